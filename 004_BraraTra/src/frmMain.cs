using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraraTra
{
    /// <summary>
    /// The main form: it embeds the frames (the menu composer and the background images), one at a
    /// time, opens the category manager and the language choice, and tells the frames of changes.
    /// </summary>
    public class frmMain : Form
    {
        private Panel pnlFrame = new Panel();
        private FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private FrameDialog[] m_Frames = new FrameDialog[0];
        private frmManagerBackImages m_BackImages;

        public frmMain()
        {
            Text = "Menu manager";
            ClientSize = new Size(1100, 780);
            StartPosition = FormStartPosition.CenterScreen;
            pnlFrame.Dock = DockStyle.Fill;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            AddButton("btnMenu", "Menu", delegate { ShowFrame(m_Frames[0]); });
            AddButton("btnBackImages", "Background images", delegate { ShowFrame(m_BackImages); });
            AddButton("btnCategories", "Categories", delegate { OpenCategories(); });
            AddButton("btnLanguage", "Language", delegate { new frmSelectLanguage().ShowDialog(this); });
            Controls.Add(pnlFrame);
            Controls.Add(pnlButtons);
            LoadFrames();
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            pnlButtons.Controls.Add(button);
        }

        /// <summary>Builds the frames anew, in the current culture, and shows the first.</summary>
        public void LoadFrames()
        {
            foreach (FrameDialog frame in m_Frames)
                frame.Dispose();
            m_BackImages = new frmManagerBackImages();
            m_Frames = new FrameDialog[] { new frmManagerMenuRandom(), m_BackImages };
            foreach (FrameDialog frame in m_Frames)
            {
                pnlFrame.Controls.Add(frame);
                frame.FormClosed += Frame_FormClosed;
            }
            ShowFrame(m_Frames[0]);
        }

        private void ShowFrame(FrameDialog shown)
        {
            if (shown != m_BackImages)
                BackImagesDone();
            foreach (FrameDialog frame in m_Frames)
                frame.Visible = frame == shown;
        }

        /// <summary>After images were added or deleted, every frame hears of it once.</summary>
        private void BackImagesDone()
        {
            if (!m_BackImages.IsChanged)
                return;
            foreach (FrameDialog frame in m_Frames)
                frame.BackgroundChanged();
            frmManagerBackImages old = m_BackImages;
            m_BackImages = new frmManagerBackImages();
            m_Frames[Array.IndexOf(m_Frames, old)] = m_BackImages;
            pnlFrame.Controls.Add(m_BackImages);
            m_BackImages.FormClosed += Frame_FormClosed;
            old.Dispose();
        }

        /// <summary>The exit of the background images frame goes back to the first frame; the menu's closes the program.</summary>
        private void Frame_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender != m_BackImages)
            {
                Close();
                return;
            }
            BackImagesDone();
            ShowFrame(m_Frames[0]);
        }

        private void OpenCategories()
        {
            frmManagerCategory categories = new frmManagerCategory();
            categories.ShowDialog(this);
            if (categories.IsChanged)
            {
                foreach (FrameDialog frame in m_Frames)
                    frame.CategoryChanged();
            }
        }
    }
}
