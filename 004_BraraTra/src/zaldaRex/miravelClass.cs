using System.Drawing;
using System.Windows.Forms;

namespace zaldaRex
{
    public static class miravelClass
    {
        /// <summary>Lets only digits, one decimal separator, a minus sign and editing keys into a text box.</summary>
        public static void TextBox_NumericKeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            bool digit = (key >= Keys.D0 && key <= Keys.D9 && !e.Shift) || (key >= Keys.NumPad0 && key <= Keys.NumPad9);
            bool separator = key == Keys.Decimal || key == Keys.OemPeriod || key == Keys.Oemcomma;
            bool editing = key == Keys.Back || key == Keys.Delete || key == Keys.Left || key == Keys.Right || key == Keys.Home || key == Keys.End || key == Keys.Tab || key == Keys.Enter || key == Keys.Escape;
            if (!(digit || separator || editing || key == Keys.OemMinus || key == Keys.Subtract) || e.Control && !editing)
                e.SuppressKeyPress = true;
        }
    }

    public static class miravelGraphics
    {
        /// <summary>Draws the image stretched into the box, framed by a thin border.</summary>
        public static void BorderImage(Graphics g, Image image, int x, int y, int width, int height)
        {
            g.DrawImage(image, x, y, width, height);
            g.DrawRectangle(Pens.DimGray, x, y, width - 1, height - 1);
        }
    }
}
