namespace zaldaRex
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Represents a Windows button control that toggles between different states by cycling the property CurrentMultiState from 0 to 2.
    /// </summary>
    public class BitmapButtonState : System.Windows.Forms.Control
    {
        #region Property ImageNormal1
        private Image ImageNormal1_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in normal state 1
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is in normal state"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageNormal1
        {
            get { return ImageNormal1_; }
            set { ImageNormal1_ = value; }
        }
        #endregion

        #region Property ImageNormal2
        private Image ImageNormal2_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in normal state 2
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is in normal state"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageNormal2
        {
            get { return ImageNormal2_; }
            set { ImageNormal2_ = value; }
        }
        #endregion


        #region Property ImageNormal3
        private Image ImageNormal3_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in normal state 3
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is in normal state"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageNormal3
        {
            get { return ImageNormal3_; }
            set { ImageNormal3_ = value; }
        }
        #endregion

        #region Property ImagePressed1
        private Image ImagePressed1_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in pressed state
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is pressed"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImagePressed1
        {
            get { return ImagePressed1_; }
            set { ImagePressed1_ = value; }
        }
        #endregion

        #region Property ImagePressed2
        private Image ImagePressed2_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in pressed state
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is pressed"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImagePressed2
        {
            get { return ImagePressed2_; }
            set { ImagePressed2_ = value; }
        }
        #endregion

        #region Property ImagePressed3
        private Image ImagePressed3_;
        /// <summary>
        /// Gets or sets the image to be displayed when button state is in pressed state
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is pressed"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImagePressed3
        {
            get { return ImagePressed3_; }
            set { ImagePressed3_ = value; }
        }
        #endregion

        #region Property ImageMouseOver1

        private Image ImageMouseOver1_;

        /// <summary>
        /// Gets or sets the image to be displayed when button state is MouseOver StateOver
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is MouseOver"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageMouseOver1
        {
            get { return ImageMouseOver1_; }
            set { ImageMouseOver1_ = value; }
        }
        #endregion

        #region Property ImageMouseOver2

        private Image ImageMouseOver2_;

        /// <summary>
        /// Gets or sets the image to be displayed when button state is MouseOver StateOver
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is MouseOver"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageMouseOver2
        {
            get { return ImageMouseOver2_; }
            set { ImageMouseOver2_ = value; }
        }
        #endregion

        #region Property ImageMouseOver3

        private Image ImageMouseOver3_;

        /// <summary>
        /// Gets or sets the image to be displayed when button state is MouseOver StateOver
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description("Image to be displayed while the button state is MouseOver"),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public Image ImageMouseOver3
        {
            get { return ImageMouseOver3_; }
            set { ImageMouseOver3_ = value; }
        }
        #endregion

        #region Properties CurrentState

        private short CurrentState_ = 0;

        /// <summary>
        /// Gets or sets the current state of the attached image array
        /// </summary>
        [Browsable(true), Category("Appearance"),
        Description(""),
        RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        public short CurrentMultiState
        {
            get { return CurrentState_; }
            set { CurrentState_ = value; }
        }
        #endregion

        /// <summary>
        /// Current state of the button
        /// </summary>
        BtnState CurrentButtonState = BtnState.Normal;
        /// <summary>
        /// Flag that the button has been pushed
        /// </summary>
        private bool bPushed = false;

        public BitmapButtonState()
        {
            SetStyle(
                 ControlStyles.SupportsTransparentBackColor |
                 ControlStyles.ResizeRedraw, true);

            SetStyle(
                 ControlStyles.UserPaint |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.DoubleBuffer, true);

            this.BackColor = Color.Transparent;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.TextChanged += new System.EventHandler(Control_TextChanged);
            this.ResumeLayout(false);
        }
        #endregion

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            DrawControl(e);
            DrawCaption(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x20; //WS_EX_TRANSPARENT
                return parms;
            }
        }

        /// <summary>
        /// Invalidate the control plus boundaries, so that underlying controls on the parent are repainted as well
        /// </summary>
        protected void InvalidateEx()
        {
            if (Parent == null)
            {
                return;
            }
            Rectangle rc = new Rectangle(this.Location, this.Size);
            Parent.Invalidate(rc, true);
        }



        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (BackColor == Color.Transparent)
            {
                base.OnPaintBackground(pevent);
                // draw the transparent background
            }
            else
            {
                DrawBackGround(pevent);
            }
        }

        private void DrawBackGround(PaintEventArgs e)
        {
                if (e == null)
                {
                    return;
                }
                if (e.Graphics == null)
                {
                    return;
                }
                // graphics cache
                Graphics g = e.Graphics;
                // rectangle for the full area of the control
                Rectangle rc = new Rectangle(0, 0, this.Size.Width, this.Size.Height);
                // brush to fill the area with
                Brush fillBrush = new SolidBrush(this.BackColor);
                // fill the full area of the control with the specified brush
                g.FillRectangle(fillBrush, rc);
                fillBrush.Dispose();
        }

        private void DrawCaption(PaintEventArgs e)
        {


            if (e == null)
            {
                return;
            }
            if (e.Graphics == null)
            {
                return;
            }
            // string drawing format options
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.None;
            // rectangle for drawing, covering the full area of the control
            RectangleF rcOutTextRect = new RectangleF(0, 0, this.Width, this.Height);
            // drawing of the caption
            Brush textBrush = new SolidBrush(this.ForeColor);
            e.Graphics.DrawString(this.Text, this.Font, textBrush, rcOutTextRect, format);
            textBrush.Dispose();
            format.Dispose();
        }

        private void DrawControl(PaintEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (e.Graphics == null)
            {
                return;
            }
            // which image to use
            Image bmp = GetImageToUse(this.CurrentButtonState);
            // and - if an image is available - then draw it
            if (bmp != null)
            {
                // graphics cache
                Graphics g = e.Graphics;
                // set the highest drawing quality
                g.SmoothingMode = SmoothingMode.HighQuality;
                // target area
                Rectangle rcImgRect = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
                // set the buttons image in the specified area
                g.DrawImage(bmp, rcImgRect, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel);
            }
        }
 
        private Image GetCurrentStateImageNormal()
        {
            switch (CurrentState_)
            {
                case 0:
                    return ImageNormal1_;
                case 1:
                    return ImageNormal2_;
                case 2:
                    return ImageNormal3_;
                default:
                    return ImageNormal1_;
            }
        }

        private Image GetCurrentStateImagePressed()
        {
            switch (CurrentState_)
            {
                case 0:
                    return ImagePressed1_;
                case 1:
                    return ImagePressed2_;
                case 2:
                    return ImagePressed3_;
                default:
                    return ImagePressed1_;
            }
        }

        private Image GetCurrentStateImageMouseOver()
        {
            switch (CurrentState_)
            {
                case 0:
                    return ImageMouseOver1_;
                case 1:
                    return ImageMouseOver2_;
                case 2:
                    return ImageMouseOver3_;
                default:
                    return ImageMouseOver1_;
            }
        }
        private Image GetImageToUse(BtnState state)
        {
            // default image is the normal state image
            Image bmp = GetCurrentStateImageNormal();
            switch (state)
            {
                case BtnState.Normal:
                    //if we are in "normal" state - then we can stay where we are
                    break;
                case BtnState.MouseOver:
                    // if the mouse was over the control - then use the mouse over image, if any is available
                    bmp = this.GetCurrentStateImageMouseOver() ?? bmp;
                    break;
                case BtnState.Inactive:
                    // in inactive state the normal image is kept
                    break;
                case BtnState.Pushed:
                    // if the control was pushed - then use the pushed image, if any is available
                    bmp = this.GetCurrentStateImagePressed() ?? bmp;
                    break;
            }
            return bmp;
        }

        #region ConvertToGrayscale - for Water and Active mode
        public Bitmap ConvertToGrayscale(Bitmap source)
        {
            Bitmap bm = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    Color c = source.GetPixel(x, y);
                    int luma = (int)(c.R * 0.30 + c.G * 0.59 + c.B * 0.11);
                    bm.SetPixel(x, y, Color.FromArgb(luma, luma, luma));
                }
            }
            return bm;
        }
        #endregion




        #region Buttons Control Handling
        /// <summary>
        /// Updates and sets the clipping region for the control
        /// </summary>
        private void UpdateRegion(int Pixels)
        {
            GraphicsPath Path = new GraphicsPath();

            Path.AddEllipse(8, 8, this.ClientSize.Width - 16, this.ClientSize.Height - 16);
            Region = new Region(Path);
        }

        /// <summary>
        /// Event method for the MouseDown event - sets the button state
        /// and capture the mouse so that we receive all mouse related events
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Capture = true;
            bPushed = true;
            this.CurrentButtonState = BtnState.Pushed;
            CurrentState_++;
            if (CurrentState_ > 2)
            {
                CurrentState_ = 0;
            }
            Invalidate();
        }

        /// <summary>
        /// Event method for the MouseUp event - sets the button state
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.CurrentButtonState = BtnState.Normal;
            Invalidate();
            bPushed = false;
            this.Capture = false;
            Invalidate();
        }

        /// <summary>
        /// Event method for the MouseLeave event - sets the button state
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (false == bPushed)
            {
                this.CurrentButtonState = BtnState.Normal;
                Invalidate();
            }
        }

        /// <summary>
        /// Event method for the MouseMove event - sets the button state
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (true == bPushed)
            {

                Rectangle rc = new Rectangle(0, 0, this.Width, this.Height);
                this.CurrentButtonState = BtnState.Normal;
                    if (e.X >= rc.Left)
                    {
                        if (e.X <= rc.Right)
                        {
                            if (e.Y >= rc.Top)
                            {
                                if (e.Y <= rc.Bottom)
                                {
                                    this.CurrentButtonState = BtnState.Pushed;
                                }
                            }
                        }
                    }
                this.Capture = true;
                this.Invalidate();
            }
            else
            {
                if (this.CurrentButtonState != BtnState.MouseOver)
                {
                    this.CurrentButtonState = BtnState.MouseOver;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Event method for the EnableChanged event - sets the button state
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged (e);

            if (true == this.Enabled)
            {
                this.CurrentButtonState = BtnState.Normal;
            }
            else
            {
                this.CurrentButtonState = BtnState.Inactive;
            }

            Invalidate();
        }

        /// <summary>
        /// Event method for the LostFocus event - sets the button state
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus (e);
            if (true == this.Enabled)
            {
                this.CurrentButtonState = BtnState.Normal;
            }
            Invalidate();
        }

        /// <summary>
        /// Event method for the TextChanged event - invalidates the button control display
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            Invalidate();
        }
        #endregion
 
    }
}
