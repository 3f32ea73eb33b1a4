using System;
using System.Windows.Forms;

namespace BraraTra
{
    /// <summary>The start of the menu manager.</summary>
    static class Program
    {
        public static string m_Language = "";

        [STAThread]
        static void Main()
        {
        }
    }
}
