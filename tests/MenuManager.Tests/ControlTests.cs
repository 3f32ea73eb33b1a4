/*
 * Renders the menu manager's custom controls off screen and checks their pixels. Paint clears a
 * bitmap to white and hands it to the control's protected OnPaint through Call, which reflects
 * into a non-public instance method by name. Filled makes solid 40 by 30 images to use as
 * thumbnails, icons and button states. Has scans a band of columns for any pixel that a colour
 * test such as Red, Green or Dark accepts. Each test builds its control in code, drives it through
 * the same protected handlers that input would reach, then inspects the pixels.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BraraTra;
using Xunit;
using zaldaRex;

namespace MenuManager.Tests
{
    // Draws the menu manager's own controls into bitmaps, with no window and no database.
    public class ControlTests
    {
        static object Call(object owner, string name, params object[] args)
        {
            // The lookup is by name alone, so an overloaded name makes GetMethod throw an
            // ambiguity exception. The args must match the target's parameter types.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        static Bitmap Paint(Control control, int width, int height)
        {
            // Clearing to white first makes anything the control leaves undrawn read as
            // background. The clip rectangle covers the whole bitmap, and the Graphics is disposed
            // before the bitmap is returned.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                Call(control, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, width, height)));
            }
            return bitmap;
        }

        static Bitmap Filled(Color color)
        {
            Bitmap bitmap = new Bitmap(40, 30);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        static bool Has(Bitmap bitmap, Func<Color, bool> match, int left = 0, int right = int.MaxValue)
        {
            // Scans from left up to but not including right, clamped to the bitmap, over the full
            // height, and stops at the first match. A band such as (x - 1, x) tests a single
            // column, which is how the tests walk to the first or last inked column. An empty band
            // yields false.
            for (int x = Math.Max(left, 0); x < Math.Min(right, bitmap.Width); x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (match(bitmap.GetPixel(x, y)))
                        return true;
            return false;
        }

        /// <summary>
        /// These are thresholds rather than exact colours, because gradient ends and antialiased
        /// text edges are blended. Red accepts 255,0,0 and Green accepts Color.Lime, which is
        /// 0,255,0.
        /// </summary>
        static bool Red(Color c) { return c.R > 200 && c.G < 60 && c.B < 60; }
        static bool Green(Color c) { return c.G > 100 && c.R < 60 && c.B < 60; }
        /// <summary>
        /// Black text and its darker antialiased edges pass Dark, while the white background and
        /// pure red (255 in its red channel) do not.
        /// </summary>
        static bool Dark(Color c) { return c.R < 128 && c.G < 128 && c.B < 128; }

        [Fact]
        public void ImageSelectorSelectsOnlyShownThumbnailsAndShowsAShorterList()
        {
            miravelImageSelector selector = new miravelImageSelector { Size = new Size(602, 90) };
            Image[] images = { Filled(Color.Red), Filled(Color.Red), Filled(Color.Red), Filled(Color.Red), Filled(Color.Red) };
            selector.ImagesList = new ArrayList(images);
            Rectangle strip = Ui.Field<Rectangle>(selector, "bckRectangle");
            int shown = Ui.Field<int>(selector, "worknb"), step = selector.m_ImageWidth + 4;
            // This is the precondition for the hit tests: not all five thumbnails fit, and the
            // strip runs more than two pixels past the last shown slot. The second probe therefore
            // lands inside the strip but beyond every thumbnail.
            Assert.True(shown < images.Length && strip.Width > shown * step + 2);

            // The middle of the last thumbnail shown selects it; the strip's empty end selects nothing.
            Image selected = null;
            selector.ImageSelectedEvent += (sender, e) => selected = e._Image;
            // The first probe is the middle of the last shown slot. For example, with three shown
            // and a step of 84, the probes fall at strip.X + 210 and strip.X + 254. A move
            // precedes each click, as real input would deliver it.
            foreach (int x in new[] { strip.X + shown * step - step / 2, strip.X + shown * step + 2 })
            {
                selected = null;
                Call(selector, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, 45, 0));
                Call(selector, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, 45, 0));
                // Assert.Same checks reference identity, so the event must carry the very Image
                // object put into ImagesList.
                Assert.Same(x < strip.X + shown * step ? images[shown - 1] : null, selected);
            }

            // The end button handler runs on the five-image list before a single lime image
            // replaces it. Finding green in the painted strip shows the shorter list is still
            // drawn after that.
            Call(selector, "buttonEnd_Click", selector, EventArgs.Empty);
            selector.ImagesList = new ArrayList { Filled(Color.Lime) };
            Assert.True(Has(Paint(selector, 602, 90), Green));
        }

        [Fact]
        public void PadControlFillsWithItsGradientColours()
        {
            miravelPadControl pad = new miravelPadControl { GradientColor1 = Color.Red, GradientColor2 = Color.Lime };
            Bitmap bitmap = Paint(pad, pad.Width, pad.Height);
            // Only the gradient colours are set, so the pad keeps its default size. The checks sit
            // one pixel in from each side border, at half height.
            Assert.True(Red(bitmap.GetPixel(1, pad.Height / 2)));
            Assert.True(Green(bitmap.GetPixel(pad.Width - 2, pad.Height / 2)));
        }

        [Fact]
        public void BitmapButtonFallsBackToTheNormalImageWhenHoveredOrPressed()
        {
            // Only the normal images are set, all red. Hover and press must still paint red at the
            // centre pixel (20, 15).
            BitmapButtonState button = new BitmapButtonState { Size = new Size(40, 30), ImageNormal1 = Filled(Color.Red), ImageNormal2 = Filled(Color.Red), ImageNormal3 = Filled(Color.Red) };
            Call(button, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
            Assert.True(Red(Paint(button, 40, 30).GetPixel(20, 15)));
            Call(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Assert.True(Red(Paint(button, 40, 30).GetPixel(20, 15)));
        }

        [Fact]
        public void IconLabelEndsRightAlignedTextAtTheSamePlaceWithALeftIcon()
        {
            // Paints a right-aligned label, then walks x down from the bitmap width until column x
            // - 1 holds dark ink. It returns one past the last inked column, so it relies on the
            // label drawing dark text.
            Func<Image, int> textEnd = icon =>
            {
                miravelIconLabel label = new miravelIconLabel
                {
                    Size = new Size(200, 34), LabelText = "WWW", TextAlign = StringAlignment.Far, ForeColor = Color.Black,
                    BackgroundGradientMode = miravelIconLabel.GroupBoxGradientMode.None, ImageAlign = miravelIconLabel.ImageAlignMode.Left,
                    LabelImage = icon
                };
                Bitmap bitmap = Paint(label, 260, 34);
                int x = bitmap.Width;
                while (!Has(bitmap, Dark, x - 1, x))
                    x--;
                return x;
            };
            // Red never passes Dark, so the icon's own pixels cannot be taken for text. Equal
            // results mean the left icon moves nothing at the right end.
            Assert.Equal(textEnd(null), textEnd(Filled(Color.Red)));
        }

        [Fact]
        public void MenuSheetKeepsALongDishNameClearOfItsPrice()
        {
            // Builds a one-item layout with the given name, no sub text and a price of 1234.5. It
            // then calls DrawMenu directly on an 860 by 60 white bitmap, with leader as the
            // MenuTratteggio style.
            Func<string, MenuSheet.MenuTratteggioType, Bitmap> draw = (name, leader) =>
            {
                MenuLayoutData data = new MenuLayoutData();
                data.AddMenuListItem(name, "", 1234.5M, null);
                MenuSheet sheet = new MenuSheet
                {
                    MenuTextFont = new Font("Arial", 12F), MenuSubTextType = MenuSheet.eMenuSubTextType.None,
                    ImageShow = false, MenuTratteggio = leader, MenuLayoutData = data
                };
                Bitmap bitmap = new Bitmap(860, 60);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    Call(sheet, "DrawMenu", g, true);
                }
                return bitmap;
            };
            // An empty name with no MenuTratteggio draws only the price. Walking right to the
            // first dark column therefore gives the price's left edge.
            Bitmap priceOnly = draw("", MenuSheet.MenuTratteggioType.None);
            int priceLeft = 0;
            while (!Has(priceOnly, Dark, priceLeft, priceLeft + 1))
                priceLeft++;
            // Three 30-letter words make a name far wider than the room left of the price.
            Bitmap withName = draw(string.Join(" ", new string('M', 30), new string('M', 30), new string('M', 30)), MenuSheet.MenuTratteggioType.Solid);
            // Name ink must appear somewhere more than 60 columns left of the price.
            Assert.True(Has(withName, Dark, 0, priceLeft - 60));
            // From two columns left of the price to the right edge, every pixel must equal the
            // price-only drawing. Neither the long name nor the solid MenuTratteggio may reach
            // that band.
            for (int x = priceLeft - 2; x < withName.Width; x++)
                for (int y = 0; y < withName.Height; y++)
                    Assert.Equal(priceOnly.GetPixel(x, y), withName.GetPixel(x, y));
        }
    }
}
