/*
 * Draws a framed group panel in two passes. OnPaintBackground first fills the whole client area
 * with a solid colour or a linear gradient. OnPaint then lays a title band across the top, holding
 * an optional image and the title, draws the border, and finally lets the base class raise Paint.
 * Only GroupTitle asks for a repaint when it is set; other property changes show at the next
 * paint, which ResizeRedraw also brings on every resize.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace zaldaRex
{
    /// <summary>
    /// A panel that paints a gradient background, a border and a title band (with an optional
    /// image) above the controls it holds.
    /// </summary>
    public class miravelGroup : Panel
    {
        public enum GroupBoxStyle { Normal, System, FullTitle, AeroPlain, Custom }
        public enum GroupBoxGradientMode { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }
        public enum GroupTitleImageSize { Size16x16, Size24x24, Size32x32 }

        /// <summary>Other names under which the forms set a style.</summary>
        public static class RoundStyle
        {
            public const GroupBoxStyle All = GroupBoxStyle.Normal;
        }

        private string m_GroupTitle = "";

        public Color BackgroundColor { get; set; } = Color.White;
        public Color BackgroundGradientColor { get; set; } = Color.White;
        public GroupBoxGradientMode BackgroundGradientMode { get; set; } = GroupBoxGradientMode.None;
        public Color BorderColor { get; set; } = Color.Black;
        public float BorderThickness { get; set; } = 1F;
        public Color CustomGroupBoxColor { get; set; } = Color.White;
        public Color CustomGroupBoxGradientColor { get; set; } = Color.White;
        public Image GroupImage { get; set; }
        public GroupTitleImageSize GroupImageSize { get; set; } = GroupTitleImageSize.Size16x16;
        public int GroupTitleRoundCorners { get; set; }
        public bool GroupTitleShadowControl { get; set; }
        public bool PaintGroupBox { get; set; }
        public int RoundCorners { get; set; }
        public Color ShadowColor { get; set; } = Color.DarkGray;
        public bool ShadowControl { get; set; }
        public int ShadowThickness { get; set; }
        public GroupBoxStyle Style { get; set; } = GroupBoxStyle.Normal;

        public string GroupTitle
        {
            get { return m_GroupTitle; }
            // Null becomes an empty string, so OnPaint's Length test never meets null and an empty
            // title skips the band.
            set { m_GroupTitle = value ?? ""; Invalidate(); }
        }

        public miravelGroup()
        {
            // With UserPaint and AllPaintingInWmPaint, the background and foreground are both
            // painted from WM_PAINT into one double buffer, which stops flicker; ResizeRedraw
            // repaints the whole panel on resize so the gradient and band stretch to the new size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            // LinearGradientBrush throws on an empty rectangle, so a collapsed panel paints
            // nothing at all.
            if (area.Width <= 0 || area.Height <= 0)
                return;
            if (BackgroundGradientMode == GroupBoxGradientMode.None)
            {
                using (Brush brush = new SolidBrush(BackgroundColor))
                    e.Graphics.FillRectangle(brush, area);
            }
            else
            {
                // GroupBoxGradientMode runs one ahead of LinearGradientMode because None comes
                // first. For example, Vertical (2) minus 1 gives LinearGradientMode.Vertical (1).
                // Members must stay in this order for the mapping to hold.
                using (Brush brush = new LinearGradientBrush(area, BackgroundColor, BackgroundGradientColor, (LinearGradientMode)(BackgroundGradientMode - 1)))
                    e.Graphics.FillRectangle(brush, area);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (m_GroupTitle.Length > 0)
            {
                // Any value other than the 24 and 32 sizes, Size16x16 included, gives 16.
                int imageSize = GroupImageSize == GroupTitleImageSize.Size32x32 ? 32 : GroupImageSize == GroupTitleImageSize.Size24x24 ? 24 : 16;
                // The band is the taller of the font and the image, plus 6. For example, a
                // 13-pixel font with a 24-pixel image gives 30; without an image it gives 19.
                Rectangle band = new Rectangle(0, 0, Width, System.Math.Max(Font.Height, GroupImage != null ? imageSize : 0) + 6);
                using (Brush brush = new LinearGradientBrush(band, CustomGroupBoxColor, CustomGroupBoxGradientColor, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, band);
                // The image sits 4 pixels in and 3 down, and the text starts 4 pixels after it.
                // For a 16-pixel image, the text begins at x = 24.
                int x = 4;
                if (GroupImage != null)
                {
                    g.DrawImage(GroupImage, x, 3, imageSize, imageSize);
                    x += imageSize + 4;
                }
                // The text is centred vertically in the band and clipped to the width left after
                // the image.
                TextRenderer.DrawText(g, m_GroupTitle, Font, new Rectangle(x, 0, Width - x, band.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            if (BorderThickness > 0)
            {
                // Drawing to Width-1 and Height-1 keeps a 1-pixel pen inside the panel; thicker
                // pens are centred on that line, so part of them is cut off.
                using (Pen pen = new Pen(BorderColor, BorderThickness))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            // Runs last so that Paint handlers draw over the band and the border.
            base.OnPaint(e);
        }
    }

    /// <summary>Other names under which the forms set a miravelGroup style.</summary>
    public static class GroupFormStyle
    {
        public const miravelGroup.GroupBoxStyle Custom = miravelGroup.GroupBoxStyle.Custom;
    }
}
