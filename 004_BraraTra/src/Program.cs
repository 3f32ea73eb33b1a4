using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BraraTra
{
    /// <summary>The start of the menu manager: the saved language, the splash, then the main form.</summary>
    static class Program
    {
        private const string Key = @"Software\MenuManager";

        public static string m_Language = Registry.CurrentUser.OpenSubKey(Key)?.GetValue("Language") as string ?? "";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            if (m_Language.Length > 0)
                clsGlobal.SetCulture(m_Language);
            new frmSplash().ShowDialog();
            Application.Run(new frmMain());
        }

        /// <summary>Keeps the chosen language and rebuilds the main form's frames in it.</summary>
        public static void RefreshLanguage()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Key))
                key.SetValue("Language", m_Language);
            foreach (frmMain main in Application.OpenForms.OfType<frmMain>().ToArray())
                main.LoadFrames();
        }
    }
}
