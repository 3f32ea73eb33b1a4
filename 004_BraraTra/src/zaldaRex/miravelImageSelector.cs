/*
 * Shows a horizontal strip of images taken from a list, with home, back, forward and end buttons
 * docked on either side that move the visible window. Each size change recomputes the image size
 * from the height, how many slots fit (worknb) and the area between the buttons, and OnPaint draws
 * the images from indexFirstImage on. Moving the mouse sets imageHit to the slot under the
 * pointer, and that slot is highlighted. A click raises ImageSelectedEvent with that image. Every
 * handler updates this shared state and then calls Refresh to repaint.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace zaldaRex
{
    public class miravelImageSelector : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Button button2;
        private Button button4;
        private Button button3;
        /// <summary>
        /// Recomputed on every size change, so values assigned from outside are overwritten.
        /// </summary>
        public int m_ImageWidth;
        public int m_ImageHeight;
        ArrayList lstImages;
        int indexFirstImage;
        /// <summary>
        /// Number of image slots that fit between the buttons, never less than 1.
        /// </summary>
        int worknb;
        /// <summary>
        /// Slot under the mouse, counted from indexFirstImage; -1 means none.
        /// </summary>
        int imageHit = -1;
        /// <summary>
        /// Area between the buttons where images are drawn and clipped.
        /// </summary>
        Rectangle bckRectangle = Rectangle.Empty;

        public miravelImageSelector()
        {
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.UserPaint,
                true);

            InitializeComponent();
            // Run once here because the SizeChanged handler is attached only after the size is
            // set, and worknb and bckRectangle must be ready before the first paint.
            miravelImageSelector_SizeChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Dock = System.Windows.Forms.DockStyle.Right;
            this.button3.Image = global::BraraTra.Properties.Resources.media_seek_forward__1_;
            this.button3.Location = new System.Drawing.Point(490, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 90);
            this.button3.TabIndex = 0;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Right;
            this.button4.Image = global::BraraTra.Properties.Resources.media_skip_forward__2_;
            this.button4.Location = new System.Drawing.Point(546, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(56, 90);
            this.button4.TabIndex = 0;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.Image = global::BraraTra.Properties.Resources.media_seek_backward__3_;
            this.button2.Location = new System.Drawing.Point(56, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(56, 90);
            this.button2.TabIndex = 0;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.buttonBackward_Click);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Image = global::BraraTra.Properties.Resources.media_skip_backward__1_;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 90);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // miravelImageSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "miravelImageSelector";
            this.Size = new System.Drawing.Size(602, 90);
            this.SizeChanged += new System.EventHandler(this.miravelImageSelector_SizeChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.miravelImageSelector_MouseClick);
            this.MouseLeave += new System.EventHandler(this.miravelImageSelector_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.miravelImageSelector_MouseMove);
            this.ResumeLayout(false);

        }

        #region New Event Handler
        public delegate void ImageSelectedEventDelegate(
            object sender,
            ImageSelectedEventArgs e);

        public event ImageSelectedEventDelegate
            ImageSelectedEvent;
        #endregion

        #region [WRITE] Accessor
        public ArrayList ImagesList
        {
            set
            {
                // Items must be Image objects, because OnPaint and the click handler cast them.
                lstImages = value;
                indexFirstImage = 0;
                this.Refresh();
            }
        }
        #endregion

        #region ScrollBar Event Handlers
        private void buttonHome_Click(object sender, EventArgs e)
        {
            indexFirstImage = 0;
            imageHit = -1;
            this.Refresh();
        }

        private void buttonBackward_Click(object sender, EventArgs e)
        {
            if (indexFirstImage > 0)
            {
                indexFirstImage--;
                imageHit = -1;
                this.Refresh();
            }
        }

        private void buttonForward_Click(object sender, EventArgs e)
        {
            // Stops once the last image is in the last slot: with 10 images and 4 slots,
            // indexFirstImage ends at 6.
            if (lstImages != null && indexFirstImage + worknb < lstImages.Count)
            {
                indexFirstImage++;
                imageHit = -1;
                this.Refresh();
            }
        }

        private void buttonEnd_Click(object sender, EventArgs e)
        {
            // Shows the last worknb images (10 images, 4 slots gives 6); with fewer images than
            // slots it starts at 0.
            if (lstImages != null && lstImages.Count >= worknb)
            {
                indexFirstImage = lstImages.Count - worknb;
            }
            else
            {
                indexFirstImage = 0;
            }
            imageHit = -1;
            this.Refresh();
        }
        #endregion

        #region Handler for the painting asked by windows
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle clientRectangle = this.ClientRectangle;
            Graphics g = e.Graphics;

            //Inflate the drawing zone
            clientRectangle.Inflate(-1, -1);

            // Paint the visible zone
            g.FillRectangle(Brushes.Gray, clientRectangle);
            g.DrawRectangle(Pens.DarkGray, bckRectangle);

            // Each slot is the image width plus 4 pixels of spacing, starting one pixel inside the
            // border.
            int x = bckRectangle.X + 1;
            Pen pHit = new Pen(Color.Yellow, 4);

            // Clipping cuts off a slot that runs past the right edge of the area.
            g.SetClip(bckRectangle);

            if (lstImages != null)
            {
                for (int i = 0; i < worknb; i++)
                {
                    if (i + indexFirstImage < lstImages.Count)
                    {
                        Image img = (Image)lstImages[i + indexFirstImage];

                        miravelGraphics.BorderImage(g, img, x, 2, m_ImageWidth, m_ImageHeight - 4);

                        if (imageHit == i)
                        {
                            // A thick yellow frame with a thin orange one on top marks the hovered
                            // slot, drawn only when that slot holds an image.
                            g.DrawRectangle(pHit, bckRectangle.X+1 + imageHit * (m_ImageWidth + 4), 2, m_ImageWidth, m_ImageHeight - 4);
                            g.DrawRectangle(Pens.Orange, bckRectangle.X+1 + imageHit * (m_ImageWidth + 4), 2, m_ImageWidth, m_ImageHeight - 4);
                        }

                        x += m_ImageWidth + 4;
                    }
                }
            }
            pHit.Dispose();
        }
        #endregion

        private void miravelImageSelector_SizeChanged(object sender, EventArgs e)
        {
            int screenWidth = button2.Width + button3.Width + button1.Width + button4.Width;
            m_ImageHeight = this.Height - 2;
            // Width is about 4:3 of the height: a height of 90 gives 88 by 117.
            m_ImageWidth = (int)(m_ImageHeight*1.333);
            // With the default size, (602 - 224) / 117 gives 3 slots.
            worknb = (this.Width - screenWidth) / m_ImageWidth;
            if (worknb < 1)
            {
                worknb = 1;
            }
            bckRectangle = new Rectangle(button1.Width + button2.Width + 1, 1, this.Width - (screenWidth + 2), this.Height - 2);
            this.Refresh();
        }

        private void miravelImageSelector_MouseClick(object sender, MouseEventArgs e)
        {
            if (ImageSelectedEvent != null)
            {
                if (lstImages != null)
                {
                    if (lstImages.Count > 0)
                    {
                        // The hovered slot can lie past the end of the list, so it is checked
                        // against the count before casting.
                        if (imageHit >= 0 && indexFirstImage + imageHit < lstImages.Count)
                        {
                            ImageSelectedEventArgs Evt = new ImageSelectedEventArgs((Image)lstImages[indexFirstImage+imageHit]);
                            ImageSelectedEvent(this, Evt);
                        }
                    }
                }
            }
        }

        private int getImageFromMouse(Point p)
        {
            // The slot index is the offset divided by the slot pitch: an offset of 250 with width
            // 117 gives 250 / 121 = 2.
            if (bckRectangle.Contains(p) && (p.X - bckRectangle.X) / (m_ImageWidth + 4) < worknb)
            {
                imageHit = (p.X - bckRectangle.X) / (m_ImageWidth + 4);
            }
            else
            {
                imageHit = -1;
            }
            return imageHit;
        }

        private void miravelImageSelector_MouseMove(object sender, MouseEventArgs e)
        {
            int currentHit = getImageFromMouse(e.Location);
            // Repainting on every move makes the highlight follow the pointer.
            this.Refresh();
        }

        private void miravelImageSelector_MouseLeave(object sender, EventArgs e)
        {
            // Clears the highlight when the pointer leaves, so a later click selects nothing.
            imageHit = -1;
            this.Refresh();
        }

    }
}
