/*
 * Borderless language dialog. On load it checks the button that matches the current culture; OK
 * stores the chosen two-letter code, applies it and closes the form.
 */
using System;
using System.Windows.Forms;

namespace BraraTra
{
    public partial class frmSelectLanguage : Form
    {
        public frmSelectLanguage()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If no button is checked, Program.m_Language keeps its previous value, and that value
            // is still passed to SetCulture.
            if (rbIT.Checked)
                Program.m_Language = "it";
            else if (rbFR.Checked)
                Program.m_Language = "fr";
            else if (rbGB.Checked)
                Program.m_Language = "en";
            else if (rbDE.Checked)
                Program.m_Language = "de";
            else if (rbRU.Checked)
                Program.m_Language = "ru";

            clsGlobal.SetCulture(Program.m_Language);

            // Runs after SetCulture, so the refresh happens with the new culture already set.
            Program.RefreshLanguage();

            this.Close();
        }

        private void frmSelectLanguage_Load(object sender, EventArgs e)
        {
            switch (clsGlobal.m_Culture.TwoLetterISOLanguageName)
            {
                case "it":
                    rbIT.Checked = true;
                    break;
                case "fr":
                    rbFR.Checked = true;
                    break;
                case "en":
                    rbGB.Checked = true;
                    break;
                case "de":
                    rbDE.Checked = true;
                    break;
                case "ru":
                    rbRU.Checked = true;
                    break;
                // Any language without its own button, such as Spanish "es", falls back to
                // Italian.
                default:
                    rbIT.Checked = true;
                    break;
            }
        }
    }
}
