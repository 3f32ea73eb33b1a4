/*
 * Draws a priced menu list on an on-screen A4 page preview that can be scrolled and zoomed, and
 * prints the same drawing. Each property setter stores its value and repaints. Setters that change
 * geometry first call RecalcLayout, which rebuilds pageRect, paperRect and up to three column
 * rectangles (sheetRects and textRects) from the layout type and the margins. DrawMenu reads those
 * rectangles on every paint and on each printed page, flowing the items of
 * MenuLayoutData.xMenuList down one column and on into the next until the columns run out.
 * MenuSheet_Load must run before drawing: it creates the fonts, sets the initial total position
 * and hooks the PrintDocument events that Print relies on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using zaldaRex;

namespace BraraTra {
    public class MenuSheet : UserControl {

         // ISO A4 210 x 297
        private const int a4_Width = 210;
        private const int a4_Height = 297;
        private System.ComponentModel.IContainer components;
        private VScrollBar vScrollBar;
        private HScrollBar hScrollBar;

        private string menuTitle = "";
        private Color menuTitleColor = Color.Black;
        private Font menuTitleFont;
        private Color menuTextColor = Color.Black;
        private Font menuTextFont;
        private Color menuSubTextColor = Color.Black;
        private Font menuSubTextFont;
        private Color menuBackColor = Color.White;
        private Color menuShadowColor = Color.DarkGray;
        private Image menuBackImage;
        private int paperMargins;
        /// <summary>
        /// The sheet margins inset each column's sheetRect to give its textRect, where the rows are
        /// drawn.
        /// </summary>
        private int sheetMarginTop;
        private int sheetMarginLeft;
        private int sheetMarginBottom;
        private int sheetMarginRight;
        /// <summary>
        /// Vertical gap added after every row in DrawMenu, together with one extra unit.
        /// </summary>
        private int rowsDistance = 22;
        /// <summary>
        /// Added to the step between column left edges in RecalcLayout, on top of a fixed gap of 2.
        /// </summary>
        private int colsDistance;
        private MenuLayoutType menuLayout;
        private MenuTratteggioType menuTratteggio = MenuTratteggioType.Dashed;
        private MenuLayoutData menuLayoutData;
        private Rectangle zoomedRect = Rectangle.Empty;
        /// <summary>
        /// pageRect is the whole page in unzoomed units. paperRect is pageRect less one unit and
        /// less paperMargins on every side.
        /// </summary>
        private Rectangle pageRect = Rectangle.Empty;
        private Rectangle paperRect = Rectangle.Empty;
        /// <summary>
        /// The arrays have three slots because the widest layout has three columns. RecalcLayout
        /// sets the slots a layout does not use to Rectangle.Empty.
        /// </summary>
        private Rectangle[] sheetRects = new Rectangle[3];
        private Rectangle[] textRects = new Rectangle[3];
        private int sheetWidth;
        private int sheetTextWidth;
        /// <summary>
        /// With the default inflate of 8, each photo box is 40 x 32.
        /// </summary>
        private int imageWidth = 32;
        private int imageHeight = 24;
        private int imageInflateSize = 8;
        private bool imageShow = true;
        private bool showBackImage = true;
        private bool showTitle;
        private bool showPrice = true;
        private bool showValuta;
        private string totPrezzo = "";
        private bool showTotale;
        private string valutaSymbol = "€";
        /// <summary>
        /// Twelve entries, so ZoomIndex accepts 0 to 11. The starting index 2 gives a zoom of 0.75.
        /// </summary>
        private float[] zoomFactors = { 0.25F, 0.5F, 0.75F, 1F, 1.25F, 1.5F, 1.75F, 2F, 2.25F, 2.5F, 2.75F, 3F };
        private int zoomIndex = 2;
        private eMenuSubTextType menuSubTextType = eMenuSubTextType.Ingredients;
        /// <summary>
        /// Position of the total text in page coordinates. It is drawn after the zoom and scroll
        /// transforms, so it moves with the page.
        /// </summary>
        private int totPrezzoX;
        private int totPrezzoY;
        /// <summary>
        /// Its print events are hooked only in MenuSheet_Load.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();

        /// <summary>
        /// RecalcLayout and DrawMenu give SingleSheet one portrait column, FourSheets two landscape
        /// columns and SixSheets three landscape columns.
        /// </summary>
        public enum MenuLayoutType {
            SingleSheet,
            FourSheets,
            SixSheets
        }

        /// <summary>
        /// Chooses the dash style of the line drawn between an item's text and its price. None
        /// draws no line at all.
        /// </summary>
        public enum MenuTratteggioType {
            None,
            Dotted,
            Dashed,
            Solid
        }

        /// <summary>
        /// Any value other than None adds the sub-text font height to every row. Only Ingredients
        /// draws item.xSubText.
        /// </summary>
        public enum eMenuSubTextType {
            None,
            Ingredients,
            Description
        }

        /// <summary>
        /// User painting with double buffering lets OnPaint draw the whole control in one pass,
        /// background included.
        /// </summary>
        public MenuSheet() {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            InitializeComponent();
        }

        /// <summary>
        /// Docks the scroll bars to the right and bottom edges, wires their Scroll events to a
        /// repaint, and hooks Load and SizeChanged.
        /// </summary>
        private void InitializeComponent() {
            this.vScrollBar = new VScrollBar();
            this.hScrollBar = new HScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(780, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 647);
            this.vScrollBar.TabIndex = 0;
            this.vScrollBar.Scroll += new ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // hScrollBar
            // 
            this.hScrollBar.Dock = DockStyle.Bottom;
            this.hScrollBar.Location = new System.Drawing.Point(0, 631);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(780, 16);
            this.hScrollBar.TabIndex = 1;
            this.hScrollBar.Scroll += new ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // MenuSheet
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.hScrollBar);
            this.Controls.Add(this.vScrollBar);
            this.DoubleBuffered = true;
            this.Name = "MenuSheet";
            this.Size = new System.Drawing.Size(796, 647);
            this.Load += new EventHandler(this.MenuSheet_Load);
            this.SizeChanged += new EventHandler(this.MenuSheet_SizeChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Setters that only change appearance just repaint. Those that change geometry call
        /// RecalcLayout first, which also resets both scroll bars to 0.
        /// </summary>
        public string MenuTitle {
            get { return this.menuTitle; }
            set {
                this.menuTitle = value;
                this.Refresh();
            }
        }

        public string TotPrezzo { 
            get { return this.totPrezzo; }
            set {
                this.totPrezzo = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Unlike MoveTotPrice, these setters take the value without checking it against paperRect.
        /// </summary>
        public int TotPrezzoX {
            get { return this.totPrezzoX; }
            set {
                this.totPrezzoX = value;
                this.Refresh();
            }
        }

        public int TotPrezzoY {
            get { return this.totPrezzoY; }
            set {
                this.totPrezzoY = value;
                this.Refresh();
            }
        }

        public Font MenuTitleFont {
            get { return this.menuTitleFont; }
            set {
                this.menuTitleFont = value;
                this.Refresh();
            }
        }

        public Color MenuTitleColor {
            get { return this.menuTitleColor; }
            set {
                this.menuTitleColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Fonts are read again on every paint: DrawMenu takes its line heights from them.
        /// </summary>
        public Font MenuTextFont {
            get { return this.menuTextFont; }
            set {
                this.menuTextFont = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public Color MenuTextColor {
            get { return this.menuTextColor; }
            set {
                this.menuTextColor = value;
                this.Refresh();
            }
        }

        public Font MenuSubTextFont {
            get { return this.menuSubTextFont; }
            set {
                this.menuSubTextFont = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public Color MenuSubTextColor {
            get { return this.menuSubTextColor; }
            set {
                this.menuSubTextColor = value;
                this.Refresh();
            }
        }

        public Color MenuBackColor {
            get { return this.menuBackColor; }
            set {
                this.menuBackColor = value;
                this.Refresh();
            }
        }

        public Color MenuShadowColor {
            get { return this.menuShadowColor; }
            set {
                this.menuShadowColor = value;
                this.Refresh();
            }
        }

        public Image MenuBackImage {
            get { return this.menuBackImage; }
            set {
                this.menuBackImage = value;
                this.Refresh();
            }
        }

        public int LayoutPaperMargins {
            get { return this.paperMargins; }
            set {
                paperMargins = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public int LayoutSheetMarginTop {
            get { return this.sheetMarginTop; }
            set {
                sheetMarginTop = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public int LayoutSheetMarginLeft {
            get { return this.sheetMarginLeft; }
            set {
                sheetMarginLeft = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public int LayoutSheetMarginBottom {
            get { return this.sheetMarginBottom; }
            set {
                sheetMarginBottom = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public int LayoutSheetMarginRight {
            get { return this.sheetMarginRight; }
            set {
                sheetMarginRight = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        /// <summary>
        /// Only DrawMenu reads this value, so a repaint is enough.
        /// </summary>
        public int LayoutRowsDistance {
            get { return this.rowsDistance; }
            set {
                this.rowsDistance = value;
                this.Refresh();
            }
        }

        public int LayoutColsDistance {
            get { return this.colsDistance; }
            set {
                this.colsDistance = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public MenuLayoutType MenuLayout {
            get { return this.menuLayout; }
            set {
                this.menuLayout = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public MenuTratteggioType MenuTratteggio {
            get { return this.menuTratteggio; }
            set {
                this.menuTratteggio = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// While this is null, DrawMenu draws nothing, not even the page background.
        /// </summary>
        public MenuLayoutData MenuLayoutData {
            get { return this.menuLayoutData; }
            set {
                this.menuLayoutData = value;
                this.Refresh();
            }
        }

        public int ImageInflateSize {
            get { return this.imageInflateSize; }
            set {
                this.imageInflateSize = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public bool ImageShow {
            get { return this.imageShow; }
            set {
                this.imageShow = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        public bool ShowBackImage {
            get { return this.showBackImage; }
            set {
                this.showBackImage = value;
                this.Refresh();
            }
        }

        public bool ShowTitle {
            get { return this.showTitle; }
            set {
                this.showTitle = value;
                this.Refresh();
            }
        }

        public bool ShowTotale {
            get { return this.showTotale; }
            set {
                this.showTotale = value;
                this.Refresh();
            }
        }

        public bool ShowPrice {
            get { return this.showPrice; }
            set {
                this.showPrice = value;
                this.Refresh();
            }
        }

        public bool ShowValuta {
            get { return this.showValuta; }
            set {
                this.showValuta = value;
                this.Refresh();
            }
        }

        public string ValutaSymbol {
            get { return this.valutaSymbol; }
            set {
                this.valutaSymbol = value;
                this.Refresh();
            }
        }

        public eMenuSubTextType MenuSubTextType {
            get{ return this.menuSubTextType; }
            set {
                this.menuSubTextType = value;
                this.RecalcLayout();
                this.Refresh();
            }
        }

        /// <summary>
        /// Out-of-range values are ignored and the current zoom stays. For example, setting 12
        /// while at 11 changes nothing. A valid value recalculates the scroll bar maxima before
        /// repainting.
        /// </summary>
        public int ZoomIndex {
            get { return this.zoomIndex; }
            set {
                if (value >= 0 && value <= this.zoomFactors.GetUpperBound(0)) {
                    this.zoomIndex = value;
                    this.RecalcLayout();
                    base.Refresh();
                }
            }
        }

        /// <summary>
        /// Raised only from OnMouseWheel.
        /// </summary>
        public event ZoomEventHandler ZoomChanged;

        /// <summary>
        /// Example: a total at (100, 200) moved by (5, -3) goes to (105, 197), but only if that
        /// point lies inside paperRect. Otherwise it stays where it is. The control repaints in
        /// both cases.
        /// </summary>
        public void MoveTotPrice(int deltaX, int deltaY) {
            int newX = deltaX + this.totPrezzoX;
            int newY = deltaY + this.totPrezzoY;
            if (this.paperRect.Contains(newX, newY)) {
                this.totPrezzoX = newX;
                this.totPrezzoY = newY;
            }
            this.Refresh();
        }

        /// <summary>
        /// RecalcLayout has to run before textRects[0] is read. Otherwise that rectangle is still
        /// Empty and the total would start at (0, 0). The total starts at the left edge of the
        /// first column, halfway down it: a column with Y 10 and height 1000 puts it at Y 510.
        /// </summary>
        private void MenuSheet_Load(object sender, EventArgs e) {
            this.menuTitleFont = new System.Drawing.Font("Arial", 12F, FontStyle.Bold);
            this.menuTextFont = new System.Drawing.Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Italic);
            this.menuSubTextFont = new System.Drawing.Font("Arial", 10F, FontStyle.Regular);
            this.RecalcLayout();
            this.totPrezzoX = this.textRects[0].X;
            this.totPrezzoY = ( this.textRects[0].Y + (this.textRects[0].Height / 2) );
            this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
            this.printDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_EndPrint);
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
        }

        /// <summary>
        /// The on-screen path: zoom, scrolling, shadow and guide lines are applied only when
        /// printing is false.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            this.DrawMenu( e.Graphics, false);
        }

        /// <summary>
        /// Draws one full page with the current settings onto either the control or a printer page.
        /// Items are placed row by row in the column rectangles built by RecalcLayout, and the
        /// layout is not changed here.
        /// </summary>
        private void DrawMenu(Graphics g, bool printing) {
            if (this.menuLayoutData != null) {
                string str = "";
                // This string holds the currency symbol and spaces. Each row measures it together
                // with its own price, and that width is kept free at the right of the row.
                if (this.showValuta && this.showPrice) {
                    str = str + this.valutaSymbol + " ";
                }
                // With the symbol "€" and both flags set, the prefix is the symbol followed by two
                // spaces. With only prices shown it is a single space, and with neither it is
                // empty.
                if (this.showPrice) str += " ";
                StringFormat format = new StringFormat();
                // Far alignment makes the x passed to DrawString the right end of the price, so
                // prices line up on the column's right edge.
                format.Alignment = StringAlignment.Far;

                g.PageUnit = GraphicsUnit.Display;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                Brush backBrush = new SolidBrush(this.menuBackColor);
                Brush shadowBrush = new SolidBrush(this.menuShadowColor);
                Brush textBrush = new SolidBrush(this.menuTextColor);
                Brush subTextBrush = new SolidBrush(this.menuSubTextColor);

                // A printed page keeps the unzoomed page coordinates. The preview scales
                // everything, including the shadow and page background, by the current zoom
                // factor.
                if (printing) {
                    g.ScaleTransform(1F, 1F);
                } else {
                    g.ScaleTransform(this.zoomFactors[this.zoomIndex], this.zoomFactors[this.zoomIndex]);
                }

                // Falls back to the control's Font if these are still null, for example when a
                // paint arrives before MenuSheet_Load has run.
                if (this.menuTextFont == null) {
                    this.menuTextFont = this.Font;
                }

                if (this.menuSubTextFont == null) {
                    this.menuSubTextFont = this.Font;
                }

                int hBreakLine = (int)this.menuTextFont.GetHeight();
                int hBreakLine2 = (int)this.menuSubTextFont.GetHeight();
                int imageBoxWidth = this.imageWidth + this.imageInflateSize;
                int imageBoxHeight = this.imageHeight + this.imageInflateSize;

                Pen sheetPen = new Pen( Color.Black );
                sheetPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                this.zoomedRect = this.pageRect;
                this.zoomedRect.Width = (int)(base.ClientRectangle.Width * this.zoomFactors[this.zoomIndex]);
                this.zoomedRect.Height = (int)(base.ClientRectangle.Height * this.zoomFactors[this.zoomIndex]);

                // The shadow, offset by 3, and the page background are drawn before the scroll
                // translation, so they stay fixed while the content drawn after it moves with the
                // scroll bars.
                if (!printing) {
                    g.FillRectangle(shadowBrush, this.pageRect.X + 3, this.pageRect.Y + 3, this.pageRect.Width, this.pageRect.Height);
                }

                g.FillRectangle(backBrush, this.pageRect);

                if (!printing) {
                    // With the default prepend order, this offset is in page units, so on screen
                    // the content shifts by the scroll value times the zoom factor.
                    g.TranslateTransform((float)-this.hScrollBar.Value, (float)-this.vScrollBar.Value);
                }

                // The background image is drawn at its own size from the paper corner and is not
                // stretched.
                if (this.menuBackImage != null && this.showBackImage) {
                    g.DrawImage(this.menuBackImage, this.paperRect.X, this.paperRect.Y);
                }

                if (!printing) {
                    g.DrawRectangle(Pens.Crimson, this.paperRect);
                }

                // Number of columns to fill: 1, 2 or 3 according to the layout.
                int sheetCount = 0;
                switch (this.menuLayout) {
                    case MenuLayoutType.SingleSheet:
                        sheetCount = 1;
                        break;

                    case MenuLayoutType.FourSheets:
                        sheetCount = 2;
                        break;

                    case MenuLayoutType.SixSheets:
                        sheetCount = 3;
                        break;
                }

                // Preview-only guides: a dashed outline around each text area, and a crimson line
                // one unit left of each sheet after the first.
                if (!printing) {
                    for (int i = 0; i < sheetCount; i++) {
                        g.DrawRectangle(sheetPen, this.textRects[i]);
                        if (i > 0) {
                            g.DrawLine(Pens.Crimson, this.sheetRects[i].X - 1, this.sheetRects[i].Y, this.sheetRects[i].X - 1, this.sheetRects[i].Y + this.sheetRects[i].Height);
                        }
                    }
                }
                sheetPen.Dispose();
                sheetPen = null;

                // For None the pen keeps its default style, but the leader line is then skipped
                // anyway.
                Pen dashPen = new Pen( Color.Black );
                switch (this.menuTratteggio) {
                    case MenuTratteggioType.Dashed:
                        dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        break;
                    case MenuTratteggioType.Dotted:
                        dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        break;
                    case MenuTratteggioType.Solid:
                        dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        break;
                }

                // Example: a 19-unit text font and a 16-unit sub-text font give a 35-unit row when
                // sub-text is on.
                int rowHeight = hBreakLine;
                if (this.MenuSubTextType != eMenuSubTextType.None) {
                    rowHeight += hBreakLine2;
                }

                if (this.menuLayoutData != null) {
                    // x is the text offset inside a column. With photos on, the default 40-unit
                    // box plus a 2-unit gap moves the text 42 units right and narrows it by the
                    // same amount.
                    int x = 0;
                    int width = this.textRects[0].Width;
                    int height = rowHeight;

                    if (this.imageShow) {
                        x += imageBoxWidth + 2;
                        width -= imageBoxWidth + 2;
                        // height is used only as the height of the sub-text rectangle.
                        height = Math.Max(imageBoxHeight, rowHeight) + this.rowsDistance;
                    }
                    
                    int col = 0;
                    int y = this.textRects[col].Y;

                    // Rows start at the top of the first column. After each row y moves down, and
                    // the next column is taken when the current one is full.
                    foreach (MenuListItem item in this.menuLayoutData.xMenuList) {
                        int textX = this.textRects[col].X + x;
                        // The prefix is measured together with the formatted price, so the
                        // reserved space covers the symbol and spaces. When prices are off, only
                        // the prefix is measured.
                        SizeF priceSize = g.MeasureString(this.showPrice ? str + Miscellanea.Miscellanea.FormattaPrezzo(item.xPrice) : str, this.menuTextFont);
                        // The item text wraps within the width left after the price. Its measured
                        // height can therefore span several lines, which pushes the sub-text down.
                        SizeF textSize = g.MeasureString(item.xText, this.menuTextFont, (int)(width - priceSize.Width));

                        RectangleF layoutRectangle = new RectangleF( (float) textX, (float) y, (float) (width - priceSize.Width), textSize.Height );
                        // The sub-text starts one unit below the wrapped text and uses the full
                        // text width, not reduced by the price.
                        RectangleF subTextRect = new RectangleF((float)textX, y + textSize.Height + 1F, (float)width, (float)height);

                        // The photo sits at the column's left edge, cropped to the image box, in
                        // the space that x left free.
                        if (item.xFoto != null && this.imageShow) {
                            Utility.CropImage.DrawCroppedImage(g, item.xFoto, this.textRects[col].X, y, imageBoxWidth, imageBoxHeight);
                        }

                        g.DrawString(item.xText, this.menuTextFont, textBrush, layoutRectangle);
                        if( this.MenuSubTextType == eMenuSubTextType.Ingredients ) {
                            g.DrawString(item.xSubText, this.menuSubTextFont, subTextBrush, subTextRect);
                        }
                        
                        if (this.showPrice) {
                            string text = Miscellanea.Miscellanea.FormattaPrezzo(item.xPrice);
                            if (this.showValuta) {
                                text = this.valutaSymbol + " " + text;
                            }
                            // The price is drawn at the top of the row, ending at the column's
                            // right edge.
                            g.DrawString(text, this.menuTextFont, textBrush, (float)(this.textRects[col].X + this.textRects[col].Width), (float)y, format);
                        }

                        if (this.menuTratteggio != MenuTratteggioType.None) {
                            // Puts the leader line near the text baseline. With a font height of
                            // 20 it sits at y + 20 - 4 = y + 16. It runs from the end of the
                            // measured text to one unit before the price area.
                            int y2 = ( y + this.menuTextFont.Height) - (this.menuTextFont.Height / 5);
                            g.DrawLine(dashPen, (float)(textX + textSize.Width), (float)y2, (this.textRects[col].X + this.textRects[col].Width) - ( priceSize.Width + 1F), (float)y2);
                        }

                        // Example: rowHeight 35, image box 32 and rowsDistance 22 give 35 + 22 + 1
                        // = 58. The column-full test below uses rowStep even when photos are off.
                        // So with rowHeight 19, rows advance 42 units, yet the test reserves 55.
                        int rowStep = Math.Max(rowHeight, imageBoxHeight) + this.rowsDistance + 1;
                        if (this.imageShow) {
                            y += rowStep;
                        } else {
                            y += rowHeight + this.rowsDistance + 1; 
                        }

                        // When the next row would pass the bottom of the text area, drawing moves
                        // to the top of the next column. In the last column the loop stops, and
                        // the remaining items are not drawn.
                        if (y + rowStep > (this.textRects[col].Y + this.textRects[col].Height)) {
                            if (col >= (sheetCount - 1)) {
                                break;
                            }
                            col++;
                            y = this.textRects[col].Y;
                        }
                    }
                }
                // On printed pages, a light gray text is repeated at x 40 every 200 units. It
                // starts from the first column's top and continues while the value stays below
                // that column's height.
                if (printing) {
                    using (Font font = new System.Drawing.Font("Arial", 36F, FontStyle.Bold)) {
                        for (int watermarkY = this.textRects[0].Y; watermarkY < this.textRects[0].Height; watermarkY += 200) {
                            g.DrawString("Copia di prova", font, System.Drawing.Brushes.LightGray, 40F, (float)watermarkY);
                        }
                    }
                }

                // The total is drawn last, so it lies over the rows, at the stored position and in
                // the same zoomed and scrolled coordinates as the items.
                if (this.showTotale) {
                    g.DrawString(this.totPrezzo, this.menuTextFont, textBrush, this.totPrezzoX, this.totPrezzoY);
                }

                // The GDI+ objects created for this pass are released here, before the next paint
                // creates new ones.
                dashPen.Dispose();
                backBrush.Dispose();
                shadowBrush.Dispose();
                textBrush.Dispose();
                subTextBrush.Dispose();
                format.Dispose();
                dashPen = null;
                backBrush = null;
                shadowBrush = null;
                textBrush = null;
                subTextBrush = null;
            }
        }

        /// <summary>
        /// Wheel up raises the zoom index and wheel down lowers it. ZoomChanged receives the index
        /// as it stands after the setter, which stays the same at either end of the range.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            if (e.Delta > 0) {
                this.ZoomIndex++;
            } else if (e.Delta < 0) {
                this.ZoomIndex--;
            }
            if (this.ZoomChanged != null) {
                this.ZoomChanged( this, new ZoomEventArgs(this.ZoomIndex));
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pageRect starts from the client rectangle, and the scroll maxima depend on the client
        /// size, so both are rebuilt on every resize.
        /// </summary>
        private void MenuSheet_SizeChanged(object sender, EventArgs e) {
            this.RecalcLayout();
            this.Refresh();
        }

        /// <summary>
        /// Builds all geometry that DrawMenu reads. The page sits at the client origin inset by 4,
        /// and its size comes from the layout, not from the control. Scroll values are reset to 0
        /// before their maxima change. Example: a 796-wide client showing a 1188-wide landscape
        /// page at zoom 1.5 gets a horizontal maximum of 1782 - 796 = 986. At zoom 1 or less, the
        /// unzoomed page size is used.
        /// </summary>
        private void RecalcLayout() {
            this.pageRect = this.ClientRectangle;
            this.pageRect.Inflate(-4,-4);
            this.hScrollBar.Value = 0;
            this.vScrollBar.Value = 0;
            
            switch (this.menuLayout) {
                case MenuLayoutType.SingleSheet:
                    this.pageRect.Width = a4_Width * 4;
                    this.pageRect.Height = a4_Height * 4;
                    break;
                case MenuLayoutType.FourSheets:
                case MenuLayoutType.SixSheets:
                    this.pageRect.Width = a4_Height * 4;
                    this.pageRect.Height = a4_Width * 4;
                    break;
            }

            if (this.zoomFactors[this.zoomIndex] > 1.0F) {
                this.hScrollBar.Maximum = (int)((float)this.pageRect.Width * this.zoomFactors[this.zoomIndex]) - base.ClientRectangle.Width;
                this.vScrollBar.Maximum = (int)((float)this.pageRect.Height * this.zoomFactors[this.zoomIndex]) - base.ClientRectangle.Height;
            } else {
                this.hScrollBar.Maximum = this.pageRect.Width - base.ClientRectangle.Width;
                this.vScrollBar.Maximum = this.pageRect.Height - base.ClientRectangle.Height;
            }

            this.paperRect = this.pageRect;
            // The extra unit keeps the crimson border, which DrawRectangle draws one unit wider
            // and taller than the rectangle, inside the page. paperMargins then insets the paper
            // on all sides.
            this.paperRect.Width--;
            this.paperRect.Height--;
            this.paperRect.Inflate(-this.paperMargins, -this.paperMargins);

            int cols = 0;
            // All three slots are cleared, so columns from a previous layout with more columns
            // become Empty.
            this.sheetRects[0] = Rectangle.Empty;
            this.sheetRects[1] = Rectangle.Empty;
            this.sheetRects[2] = Rectangle.Empty;
            this.textRects[0] = Rectangle.Empty;
            this.textRects[1] = Rectangle.Empty;
            this.textRects[2] = Rectangle.Empty;
            
            switch (this.menuLayout) {
                case MenuLayoutType.FourSheets:
                    cols = 2;
                    // Example with no paper margins: paperRect is 1187 wide, so two columns get
                    // 1187 / 2 - 1 = 592 each, and three columns get 1187 / 3 - 2 = 393.
                    this.sheetWidth = this.paperRect.Width / 2 - 1;
                    this.sheetTextWidth = this.sheetWidth - this.sheetMarginRight;
                    break;

                case MenuLayoutType.SixSheets:
                    cols = 3;
                    this.sheetWidth = this.paperRect.Width / 3 - 2;
         
                    this.sheetTextWidth = this.sheetWidth - this.sheetMarginRight;
                    break;

                default:
                    cols = 1;
                    this.sheetWidth = this.paperRect.Width;
                    this.sheetTextWidth = this.sheetWidth - this.sheetMarginRight;
                    break;
            }
            
            // Each column starts sheetWidth + 2 + colsDistance after the previous one. From X 4
            // with width 592 and no extra distance, the second column starts at 598. Each text
            // area is its sheet less the four sheet margins.
            int x = this.paperRect.X;
            for (int i = 0; i < cols; i++) {
                this.sheetRects[i].X = x;
                this.sheetRects[i].Y = this.paperRect.Y;
                this.sheetRects[i].Width = this.sheetWidth;
                this.sheetRects[i].Height = this.paperRect.Height;

                this.textRects[i].X = this.sheetRects[i].X + this.sheetMarginLeft;
                this.textRects[i].Y = this.sheetRects[i].Y + this.sheetMarginTop;
                this.textRects[i].Width = this.sheetRects[i].Width - ( this.sheetMarginRight + this.sheetMarginLeft );
                this.textRects[i].Height = this.sheetRects[i].Height - ( this.sheetMarginBottom + this.sheetMarginTop );
                
                x += this.sheetWidth + 2 + this.colsDistance;
            }
        }

        /// <summary>
        /// Repaints only, for when the item list changed but no property did.
        /// </summary>
        public void RefreshData() {
            this.Refresh();
        }

        /// <summary>
        /// Printing goes ahead only if the printer dialog returns OK. The printer name is then read
        /// from Miravel.gPrinterName, not from the dialog object.
        /// </summary>
        public void Print() {
            // Any exception thrown by printDocument.Print is caught and shown in a message box
            // with its message. The dialog is disposed in both cases.
            frmPrinterSelect select = new frmPrinterSelect();
            if (select.ShowDialog() == DialogResult.OK) {
                try {
                    this.printDocument.PrinterSettings.PrinterName = Miravel.gPrinterName;
                    this.printDocument.Print();
                } catch (Exception ex) {
                    MessageBox.Show("Errore stampa : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            select.Dispose();
        }

        /// <summary>
        /// Draws the whole menu once with printing true. HasMorePages is left false, so every job
        /// is a single page.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            this.DrawMenu( e.Graphics, true);
        }

        /// <summary>
        /// Sets A4 paper, portrait for one column and landscape for the column layouts, with zero
        /// margins so page coordinates start at the paper corner.
        /// </summary>
        private void printDocument_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            System.Drawing.Printing.PageSettings defaultPageSettings = this.printDocument.DefaultPageSettings;
            defaultPageSettings.PaperSize.RawKind = (int)System.Drawing.Printing.PaperKind.A4; // A4
            if (this.menuLayout == MenuLayoutType.SingleSheet) {
                defaultPageSettings.Landscape = false;
            } else {
                defaultPageSettings.Landscape = true;
            }
            defaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.printDocument.DefaultPageSettings = defaultPageSettings;
        }

        private void printDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
        }

        /// <summary>
        /// DrawMenu reads the scroll bar values directly, so a repaint is all a scroll needs.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e) {
            base.Refresh();
        }

        private void hScrollBar_Scroll(object sender, ScrollEventArgs e) {
            base.Refresh();
        }
    }
}
