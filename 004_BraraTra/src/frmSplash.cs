/*
 * Splash window that shows `clsGlobal.m_uHom` as a clickable link that opens it. It blocks every
 * close request until a one-second timer counts `secondsLeft` below zero.
 */
using System;
using System.Windows.Forms;

namespace BraraTra
{
    public partial class frmSplash : Form
    {

        int secondsLeft = 7;
        public frmSplash()
        {
            InitializeComponent();
        }

        private void frmSplash_Load(object sender, EventArgs e)
        {
            lnkWeb.Text = clsGlobal.m_uHom;
            lnkWeb.Links.Add(0, clsGlobal.m_uHom.Length, clsGlobal.m_uHom);

            timer1.Start();
        }

        private void frmSplash_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The counter is 0 after the seventh tick and goes negative on the eighth. Only then
            // does `Close` get through, about eight seconds after load.
            if (secondsLeft > 0)
            {
                e.Cancel = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if ((secondsLeft = secondsLeft - 1) < 0)
            {
                timer1.Stop();
                this.Close();
            }
        }

        private void lnkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failure to launch the link is ignored, and the splash keeps running.
                System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
            }
            catch
            {

            }
        }
    }
}
