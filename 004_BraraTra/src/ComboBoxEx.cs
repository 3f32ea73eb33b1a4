using System.Drawing;
using System.Windows.Forms;

namespace BraraTra
{
    /// <summary>
    /// A combo box that shows main categories (ids ending in "000") as group headers, in FontGroup
    /// and GroupColor, and indents their subcategories by Indent pixels.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public Font FontGroup { get; set; }
        public Color GroupColor { get; set; } = Color.Orange;
        public int Indent { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                string value = ValueMember.Length > 0 ? FilterItemOnProperty(item, ValueMember) as string : null;
                bool group = value != null && value.EndsWith("000");
                Font font = group && FontGroup != null ? FontGroup : e.Font;
                Color color = group ? GroupColor : ((e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor);
                Rectangle bounds = new Rectangle(e.Bounds.X + (group ? 0 : Indent), e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), font, bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }
    }
}
