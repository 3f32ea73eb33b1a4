/*
 * Paints a label control whose body is a rounded rectangle, a shape rounded only at the top, or an
 * ellipse, with an optional offset shadow, a solid or gradient fill, text with an optional 3D
 * shadow, and an optional icon. Every appearance property stores its value, clamping the numeric
 * ones, and calls Refresh, which repaints through OnPaint into DrawControl; a resize repaints the
 * same way. DrawControl paints in a fixed order (shadow, body, text shadow, text, icon), so each
 * layer covers the ones before it. One set of sizes derived from Width, Height, RoundCorners and
 * ShadowThickness places the shape, the text and the icon.
 */
namespace zaldaRex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;



    public class miravelIconLabel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each corner arc sweeps a quarter turn, and the gradient angles in arcrotationangles are
        /// multiples of it.
        /// </summary>
        public const int SweepAngle = 90;
        /// <summary>
        /// The int value of the first four modes indexes arcrotationangles, so their order sets the
        /// gradient direction; None is handled before that lookup.
        /// </summary>
        public enum GroupBoxGradientMode : int { LeftToRight, TopToBottom, RightToLeft, BottomToTop, None }
        public enum ImageAlignMode : int { Left, Right }
        public enum ShapeType : int { Rectagle, TopRound, Circle }
        public enum TextDirectionMode : int { Horizontal, Vertical }

        public const int MinControlHeight = 32;
        public const int MinControlWidth = 96;

        private System.ComponentModel.Container components = null;
        private string labeltxt = "Hello";
        private Color backcol = Color.White;
        private int roundcornervalue = 1;
        private int shadowthickness = 0;
        /// <summary>
        /// Indexed by GroupBoxGradientMode: LeftToRight gives 0 degrees, TopToBottom 90,
        /// RightToLeft 180 and BottomToTop 270.
        /// </summary>
        private float[] arcrotationangles = { 0, SweepAngle, 2 * 90, 3 * SweepAngle };
        private Color shadowColor = Color.DarkGray;
        private Color labelshadowcolor = Color.White;
        private Color gradcol = Color.SteelBlue;
        /// <summary>
        /// Because this is not None, a new control paints a gradient by default.
        /// </summary>
        private GroupBoxGradientMode grouppanelgradientmode = GroupBoxGradientMode.BottomToTop;
        private StringAlignment textalign;
        private ImageAlignMode imagealign;
        private TextDirectionMode textDirection;
        private ShapeType shape;
        private Image icon;
        private bool text3d;


        public miravelIconLabel()
        {
            // The Resize handler is attached only inside InitializeComponent, so this first size
            // change does not yet trigger a Refresh.
            this.Height = 34;
            this.InitializeComponent();
        }

        [Description("Testo Label.")]
        [Category("Appearance")]
        [Localizable(true)]
        public string LabelText
        {
            get { return this.labeltxt; }
            set
            {
                this.labeltxt = value;
                // Refresh repaints at once, so every property change is visible immediately; each
                // setter below does the same.
                Refresh();

            }
        }

        [Description("BackgroundColor.")]
        [Category("Appearance")]
        public Color BackgroundColor
        {
            get { return this.backcol; }
            set
            {
                this.backcol = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("This feature will round the corners of the control.")]
        public int RoundCorners
        {
            get { return this.roundcornervalue; }
            set
            {
                // Clamps to the range 1 to 25, so 40 becomes 25 and 0 becomes 1; the value is the
                // width and height of each corner arc's bounding box.
                if (value > 25) this.roundcornervalue = 25;
                else if (value < 1) this.roundcornervalue = 1;
                else this.roundcornervalue = value;
                Refresh();
            }
        }

        [Description("This feature will change the control's shadow color.")]
        [Category("Appearance")]
        public Color ShadowColor
        {
            get { return this.shadowColor; }
            set
            {
                this.shadowColor = value;
                Refresh();
            }
        }

        [Description("This feature will change the control's text shadow color.")]
        [Category("Appearance")]
        public Color TextShadowColor
        {
            get { return this.labelshadowcolor; }
            set
            {
                this.labelshadowcolor = value;
                Refresh();
            }
        }

        [Description("This feature will change the control's shadow color.")]
        [Category("Appearance")]
        public Color GradientColor
        {
            get { return this.gradcol; }
            set
            {
                this.gradcol = value;
                Refresh();
            }
        }


        [Category("Appearance")]
        [Description("Text3D.")]
        public bool Text3D
        {
            get { return this.text3d; }
            set
            {
                this.text3d = value;
                Refresh();
            }
        }

        [Description("This feature will change the size of the shadow border.")]
        [Category("Appearance")]
        public int ShadowThickness
        {
            get { return this.shadowthickness; }
            set
            {
                // Clamps to the range 0 to 10; at 0 the Rectagle and TopRound shapes draw no
                // shadow.
                if (value > 10) this.shadowthickness = 10;
                else if (value < 0) this.shadowthickness = 0;
                else this.shadowthickness = value;
                Refresh();
            }
        }

        [Description("This feature turns on background gradient painting.")]
        [Category("Appearance")]
        public GroupBoxGradientMode BackgroundGradientMode
        {
            get { return this.grouppanelgradientmode; }
            set
            {
                this.grouppanelgradientmode = value;
                Refresh();
            }
        }
        /// <summary>
        /// With Circle, a shadow ellipse is drawn even when ShadowThickness is 0, and RoundCorners
        /// sets the spacing of the inner rings.
        /// </summary>
        [Description("")]
        [Category("Appearance")]
        public ShapeType Shape
        {
            get { return this.shape; }
            set
            {
                this.shape = value;
                Refresh();
            }
        }

        /// <summary>
        /// Becomes StringFormat.Alignment, which follows the text flow, so in vertical mode it
        /// places the text along the height.
        /// </summary>
        [Category("Appearance")]
        [Description("Text Align.")]
        public StringAlignment TextAlign
        {
            get { return this.textalign; }
            set
            {
                this.textalign = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Description("Image Align.")]
        public ImageAlignMode ImageAlign
        {
            get { return this.imagealign; }
            set
            {
                this.imagealign = value;
                Refresh();
            }
        }

        [Description("TextDirectionMode.")]
        [Category("Appearance")]
        public TextDirectionMode TextDirection
        {
            get { return this.textDirection; }
            set
            {
                this.textDirection = value;
                Refresh();
            }
        }

        /// <summary>
        /// The image width widens the text indent, and its height is used to center it vertically.
        /// </summary>
        [Description("Immagine")]
        [Category("Appearance")]
        public Image LabelImage
        {
            get { return this.icon; }
            set
            {
                this.icon = value;
                Refresh();
            }
        }



        /// <summary>
        /// Releases the designer container, if one was created, before the base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer.  It can be modified using the Windows Form Designer.  Do not modify the following procedure using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabStop = false;
            this.Name = "FredericksBox";
            this.Load += new EventHandler(FredericksBox_Load);
            this.Resize += new EventHandler(FredericksBox_Resize);
            this.BackColor = Color.Transparent;

        }

        /// <summary>
        /// All painting happens in DrawControl, using the Graphics object of this paint pass.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawControl(e.Graphics);
        }

        private void FredericksBox_Load(object sender, EventArgs e) { }

        /// <summary>
        /// Repainting on resize keeps the shape, which is computed from the current Width and
        /// Height, matched to the control.
        /// </summary>
        private void FredericksBox_Resize(object sender, EventArgs e) { this.Refresh(); }

        private void DrawControl(System.Drawing.Graphics g)
        {
            // Antialiasing smooths the arcs and ellipses, and the ClearType hint applies to both
            // text draws.
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // These brushes, the body path and the string format are disposed at the end of
            // DrawControl.
            SolidBrush textbrush = new SolidBrush(ForeColor);
            Brush backbrush = new SolidBrush(this.BackgroundColor);

            //just to make the whole thing simpler, declaring all those values
            int tw = Width - RoundCorners - (ShadowThickness + 1);
            // tw and rh are the x and y of the right and bottom corner arcs, so their boxes end
            // ShadowThickness + 1 pixels inside the edge; with Width 96, RoundCorners 10 and
            // ShadowThickness 2, tw = 96 - 10 - 3 = 83 and the arc spans 83 to 93.
            int rh = Height - RoundCorners - (ShadowThickness + 1);
            int bh = Height - (ShadowThickness + 1);
            // wi and bh are the width and height of the body before the shadow offset; for Width
            // 96 and ShadowThickness 2, wi is 93.
            int wi = Width - (ShadowThickness + 1); //no need to use relative width here

            SolidBrush shadowbrush;
            GraphicsPath shadowpath;

            // The shadow is the body outline shifted right and down by ShadowThickness and is
            // painted first, so only the offset strip stays visible.
            if (ShadowThickness > 0 || shape == ShapeType.Circle)
            {
                shadowbrush = new SolidBrush(ShadowColor);
                shadowpath = new GraphicsPath();

                if (shape == ShapeType.Rectagle)
                {
                    // The arcs start at 180, 270, 360 and 90 degrees and run clockwise around the
                    // corners; the path joins consecutive arcs with straight lines and FillPath
                    // closes the figure.
                    shadowpath.AddArc(ShadowThickness, ShadowThickness, RoundCorners, RoundCorners, 180, SweepAngle);
                    shadowpath.AddArc(tw + ShadowThickness, ShadowThickness, RoundCorners, RoundCorners, 270, SweepAngle);
                    shadowpath.AddArc(tw + ShadowThickness, rh + ShadowThickness, RoundCorners, RoundCorners, 360, SweepAngle);
                    shadowpath.AddArc(ShadowThickness, rh + ShadowThickness, RoundCorners, RoundCorners, 90, SweepAngle);
                }
                else if (shape == ShapeType.TopRound)
                {
                    shadowpath.AddArc(ShadowThickness, ShadowThickness, RoundCorners, RoundCorners, 180, SweepAngle);
                    shadowpath.AddArc(tw + ShadowThickness, ShadowThickness, RoundCorners, RoundCorners, 270, SweepAngle);
                    // The bottom edge of the TopRound shadow is a straight line at the last pixel
                    // row, drawn from the right edge back to the shadow's left side.
                    shadowpath.AddLine(Width, Height - 1, ShadowThickness, Height - 1);
                }
                else if (shape == ShapeType.Circle)
                {
                    shadowpath.AddEllipse(ShadowThickness, ShadowThickness, wi, bh);
                }

                g.FillPath(shadowbrush, shadowpath);

                //it's always a good idea to dispose, unmanaged resources, you know...
                shadowpath.Dispose();
                shadowbrush.Dispose();
            }

            GraphicsPath btnpath = new GraphicsPath(); //btn=button
            if (shape == ShapeType.Rectagle)
            {
                // Uses the same corners as the shadow with no offset, so both outlines have the
                // same shape.
                btnpath.AddArc(0, 0, RoundCorners, RoundCorners, 180, SweepAngle);
                btnpath.AddArc(tw, 0, RoundCorners, RoundCorners, 270, SweepAngle);
                btnpath.AddArc(tw, rh, RoundCorners, RoundCorners, 360, SweepAngle);
                btnpath.AddArc(0, rh, RoundCorners, RoundCorners, 90, SweepAngle);
            }
            else if (shape == ShapeType.TopRound)
            {
                btnpath.AddArc(0, 0, RoundCorners, RoundCorners, 180, SweepAngle);
                btnpath.AddArc(tw, 0, RoundCorners, RoundCorners, 270, SweepAngle);
                // TopRound keeps square bottom corners: after the two top arcs, one line runs
                // along the last pixel row from right to left.
                btnpath.AddLine(wi, Height - 1, 0, Height - 1);
            }
            else if (shape == ShapeType.Circle)
            {
                btnpath.AddEllipse(0, 0, wi, bh);
                // The path uses the default alternate fill, so three nested ellipses paint an
                // outer ring, an unfilled band and a filled center; with wi 93, bh 31 and
                // RoundCorners 4, the inner ellipses are 85 by 23 at (4,4) and 77 by 15 at (8,8).
                if (RoundCorners > 1)
                {
                    btnpath.AddEllipse(RoundCorners, RoundCorners, wi - (RoundCorners << 1), bh - (RoundCorners << 1));
                    btnpath.AddEllipse(RoundCorners * 2, RoundCorners * 2, wi - (RoundCorners << 2), bh - (RoundCorners << 2));
                }
            }


            // With no gradient, the body is filled with BackgroundColor alone.
            if (BackgroundGradientMode == GroupBoxGradientMode.None) //if gradient is turned off, just fill the damn thing.
            {
                g.FillPath(backbrush, btnpath);
            }
            else //if it's on.
            {
                LinearGradientBrush gradientbrush;
                int gradientHeight = 0;

                if (shape == ShapeType.Rectagle)
                {
                    // The gradient box starts at (-1,-1) and is a little larger than the body, so
                    // the blend covers the whole shape; only Rectagle uses bh + 2 as its height,
                    // and the other shapes use the full Height.
                    gradientHeight = bh + 2; //use relative height
                }
                else
                {
                    gradientHeight = Height;
                }

                // The blend runs from GradientColor to BackgroundColor at the angle chosen by the
                // mode; BottomToTop uses 270 degrees, so GradientColor starts at the bottom.
                gradientbrush = new LinearGradientBrush(new Rectangle(-1, -1, wi + 2, gradientHeight),
                    GradientColor, BackgroundColor, arcrotationangles[(int)this.BackgroundGradientMode]);

                g.FillPath(gradientbrush, btnpath);

                gradientbrush.Dispose();
            }

            // Stringa formatta
            StringFormat stringformat = new StringFormat();
            // LineAlignment centers the text across the flow direction.
            stringformat.Alignment = textalign;
            stringformat.LineAlignment = StringAlignment.Center;




            int trc = 0;  //temp round corner value
            int tvrc = 0; //temp VERTICAL round corner value
            // Direzione Orizzontale o Veritcale
            if (textDirection == TextDirectionMode.Horizontal)
            {
                // Half of RoundCorners insets the text from the rounded ends: horizontally for
                // horizontal text, or at top and bottom once the text runs vertically.
                trc = RoundCorners >> 1; //I don't like divining...
                tvrc = 0;
            }
            else
            {
                trc = 0;
                tvrc = RoundCorners >> 1; //I don't like divining...
                stringformat.FormatFlags = StringFormatFlags.DirectionVertical;
            }

            int tempheight;

            // TopRound text uses the full Height; the other shapes use the body height minus the
            // vertical inset on both ends.
            if (shape == ShapeType.TopRound) tempheight = Height;
            else tempheight = bh - (tvrc << 1);

            // Only one of these is non-zero: ti moves the text start right past a left icon, and
            // rti shortens the text box for a right icon.
            int ti = 0; //just to save some space: ti = Text Indentation, if there's an icon to display.
            int rti = 0; //different indentation if the icon is on the right side.

            //test for null value just to avoid exceptions
            if (icon != null)
            {
                //so that the image and the text don't touch each other
                if (imagealign == ImageAlignMode.Left)
                {
                    // The 10 extra pixels keep a gap between the image and the text.
                    ti = icon.Width + 10;
                }
                else
                {
                    rti = icon.Width + 10;
                }
            }

            // Example: wi 93, trc 5, a 16 px icon on the left (ti 26) gives X = 3 + 5 + 26 = 34
            // and width = 93 - 10 - 26 = 57.
            Rectangle textrect = new Rectangle(3 + trc + ti, 1 + tvrc, wi - (trc << 1) - rti - ti, tempheight);

            // The shadow copy is drawn at the unshifted box, and the main text goes one pixel up
            // and left, so the shadow shows one pixel down and right; the shift happens even
            // without Text3D.
            if (text3d)
            {
                SolidBrush _3dbrush = new SolidBrush(TextShadowColor);
                g.DrawString(LabelText, this.Font, _3dbrush, textrect, stringformat);
                _3dbrush.Dispose();
            }

            textrect.Offset(-1, -1);
            g.DrawString(LabelText, this.Font, textbrush, textrect, stringformat);

            //draw image
            if (icon != null)
            {
                // Centers the icon in the body height; with bh 31 and a 16-pixel icon, (31 - 16)
                // >> 1 gives 7.
                int vertposition = (bh - icon.Height) >> 1;
                switch (imagealign)
                {
                    case ImageAlignMode.Left:
                        // A left icon sits 6 pixels past the horizontal inset, before the text
                        // that starts at 3 + trc + ti.
                        g.DrawImage(icon, trc + 6, vertposition);
                        break;
                    case ImageAlignMode.Right:
                        // A right icon's x is wi - icon.Width - 16, so its right edge is 6 pixels
                        // short of where the 10-pixel gap ends at wi.
                        g.DrawImage(icon, wi - (rti + 6), vertposition);
                        break;
                }
            }

            //dispose them        
            if (btnpath != null) btnpath.Dispose();
            // These drawing objects were created in this paint pass and are released before it
            // returns.
            if (backbrush != null) backbrush.Dispose();
            if (textbrush != null) textbrush.Dispose();
            stringformat.Dispose();

        }
    }
}
