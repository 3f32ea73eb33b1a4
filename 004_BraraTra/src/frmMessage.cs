/*
 * Wraps MessageBox.Show with fixed captions, buttons and icons; only Query returns a choice, Yes
 * or No, for the caller to test.
 */
using System.Windows.Forms;

namespace BraraTra
{
    /// <summary>The program's error and yes/no messages.</summary>
    public static class frmMessage
    {
        public static void Error(string text)
        {
            MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Query(string text)
        {
            return MessageBox.Show(text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
