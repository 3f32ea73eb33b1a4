/*
 * Exercises the random menu frame end to end on the live database. Show seeds two categories with
 * two dishes each and hosts a fresh frame in a plain form inside a running message loop. The
 * test's body runs there as the first step, before any further steps. F reads the frame's private
 * fields by name. ClickOn calls a control's protected mouse handlers in the order a real click
 * raises them: down, Click, MouseClick, up. Sheet and Preview read the drawn menu back as item
 * texts and as PNG bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTra;
using MenuManager.Tests;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MenuRandom.Tests
{
    // Each test shows the real frmManagerMenuRandom, embedded as the main form embeds it, on the
    // Firebird database that setup.sh creates; its controls are reached by their designer fields.
    public class MenuRandomTests
    {
        frmManagerMenuRandom frame;

        T F<T>(string name)
        {
            // Only fields declared on frmManagerMenuRandom itself are found. The cast fails when
            // the field's type is not T.
            return (T)typeof(frmManagerMenuRandom).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frame);
        }

        static void Dishes(string category, params int[] caloriesAndPrices)
        {
            // The category is inserted first so its CAT_ID exists to give each dish. The array is
            // read in pairs, calories then price. Each dish is named after the category and the
            // pair's even index, so Primi (200, 2, 900, 20) yields Primi 0 and Primi 2.
            clsCATEGORY main = new clsCATEGORY { CAT_NAME = category };
            Assert.True(main.InsertCategory());
            for (int i = 0; i < caloriesAndPrices.Length; i += 2)
                Assert.True(new clsMENUITEM { MNU_DESCRIZIONE = category + " " + i, MNU_INGREDIENTI = "with " + i, MNU_CAT_ID = main.CAT_ID, MNU_CALORIE = caloriesAndPrices[i], MNU_PREZZO = caloriesAndPrices[i + 1] }.Insert());
        }

        // Shows the frame with the categories Antipasti (100 kcal 1.00, 500 kcal 10.00) and Primi
        // (200 kcal 2.00, 900 kcal 20.00), runs body, then the steps. The random draw lets the message
        // loop run, so the next step waits until body is done.
        void Show(Action body, params Func<bool>[] steps)
        {
            // Emptying both tables makes the two seeded categories and their four dishes the only
            // data the frame loads.
            clsMENUITEM.DeleteAll();
            clsCATEGORY.DeleteAll();
            Dishes("Antipasti", 100, 1, 500, 10);
            Dishes("Primi", 200, 2, 900, 20);
            Form host = new Form { ClientSize = new Size(1100, 750) };
            frame = new frmManagerMenuRandom();
            host.Controls.Add(frame);
            frame.Show();
            // A failed step disposes the forms; that ends the message loop too.
            host.Disposed += delegate { Application.ExitThread(); };
            bool done = false;
            // done is set only when body returns without throwing, and the predicate on done is
            // placed ahead of the test's own steps.
            Func<bool>[] all = new[] { Ui.Do(() => { body(); done = true; }), () => done };
            // A closing step is appended last. Closing the host ends Application.Run.
            Ui.Run(() => Application.Run(host), all.Concat(steps).Concat(new[] { Ui.Do(() => host.Close()) }).ToArray());
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // Selects the handler overload matching e's runtime type, so MouseEventArgs reaches
            // the mouse handlers and EventArgs reaches OnScroll(EventArgs).
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        // A mouse click on one of the form's own painted controls (slot mode buttons, check boxes).
        void ClickOn(string name)
        {
            Control control = F<Control>(name);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Raise(control, "OnMouseDown", mouse);
            Raise(control, "OnClick", mouse);
            Raise(control, "OnMouseClick", mouse);
            Raise(control, "OnMouseUp", mouse);
        }

        string[] Sheet()
        {
            // Returns each entry's xText in list order, so an index is a position on the sheet,
            // not a slot number.
            return F<MenuLayoutData>("m_MenuLayout").xMenuList.Cast<MenuListItem>().Select(item => item.xText).ToArray();
        }

        byte[] Preview()
        {
            MenuSheet sheet = F<MenuSheet>("menuSheet");
            using (Bitmap bitmap = new Bitmap(sheet.Width, sheet.Height))
            using (MemoryStream png = new MemoryStream())
            {
                // DrawToBitmap captures the sheet at its current size. The PNG bytes let two
                // previews be compared exactly.
                sheet.DrawToBitmap(bitmap, new Rectangle(Point.Empty, sheet.Size));
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }

        [Fact]
        public void SlotModesCycleAndTheCategoriesComeFromTheDatabase()
        {
            Show(() =>
            {
                ComboBox combo = F<ComboBox>("cboCategory6");
                // Antipasti and Primi are the two seeded categories, with Antipasti's id selected
                // at first.
                Assert.Equal(new[] { "Antipasti", "Primi" }, combo.Items.Cast<object>().Select(combo.GetItemText));
                Assert.Equal("001000", combo.SelectedValue);
                Assert.True(combo.Visible);
                // Three clicks make a full cycle. The first shows the label with btnCategory6
                // enabled, the second the label with it disabled, and the third brings back the
                // combo box.
                ClickOn("bbsCategory6");
                Assert.True(F<Label>("lblCategory6").Visible && !combo.Visible && F<Button>("btnCategory6").Enabled);
                ClickOn("bbsCategory6");
                Assert.True(F<Label>("lblCategory6").Visible && !combo.Visible && !F<Button>("btnCategory6").Enabled);
                ClickOn("bbsCategory6");
                Assert.True(combo.Visible && !F<Label>("lblCategory6").Visible);
            });
        }

        [Fact]
        public void RandomMenuFillsTheRandomSlotsWithinTheFilterOrShowsTotalsInRed()
        {
            Show(() =>
            {
                // Slots 1-3 start excluded, 4-5 on a fixed dish not chosen yet, 6-10 random.
                F<ComboBox>("cboCategory7").SelectedIndex = 1;
                // Clicking chkTab5 leaves it unchecked.
                ClickOn("chkTab5");
                Assert.False(F<zaldaRex.miravelCheckBox>("chkTab5").Checked);
                F<Button>("btnRandom").PerformClick();
                string[] sheet = Sheet();
                // The five entries are slots 6 to 10. Slot 7, on Primi, is sheet index 1, and the
                // others draw from the default Antipasti.
                Assert.Equal(5, sheet.Length);
                Assert.All(sheet.Where((dish, slot) => slot != 1), dish => Assert.StartsWith("Antipasti", dish));
                Assert.StartsWith("Primi", sheet[1]);
                clsMENUITEM[] picks = F<clsMENUITEM[]>("m_ArrayRndMenuItems");
                Assert.All(picks.Take(5), Assert.Null);
                // m_ArrayRndMenuItems holds one dish per slot. The first five stay null, and
                // lblInfoD must show the calorie sum of the last five.
                Assert.Equal(picks.Skip(5).Sum(dish => dish.MNU_CALORIE).ToString(), F<Label>("lblInfoD").Text);
                Assert.Equal(Color.LimeGreen, F<Label>("lblInfoD").ForeColor);

                ClickOn("chkTab5");
                clsRandomMenuFilterParam.CALORIE_MAX = 700;
                F<Button>("btnRandom").PerformClick();
                // 600 is the only total within 700: four 100 kcal starters plus the 200 kcal
                // Primi. Any other pick reaches at least 1000.
                Assert.Equal("600", F<Label>("lblInfoD").Text);
                Assert.Equal(Color.LimeGreen, F<Label>("lblInfoD").ForeColor);

                // The cheapest draw costs 4 x 1.00 + 2.00, over the limit.
                clsRandomMenuFilterParam.CALORIE_MAX = 0;
                clsRandomMenuFilterParam.PREZZO_MAX = 5;
                F<Button>("btnRandom").PerformClick();
                // The expected text comes from FormattaPrezzo, so the label must use that same
                // formatting. With no calorie cap, only the price total turns red.
                Assert.Equal(Miscellanea.Miscellanea.FormattaPrezzo(6), F<Label>("lblInfoA").Text);
                Assert.Equal(Color.Red, F<Label>("lblInfoA").ForeColor);
                Assert.Equal(Color.LimeGreen, F<Label>("lblInfoD").ForeColor);
            });
        }

        [Fact]
        public void LayoutControlsChangeThePreview()
        {
            Show(() =>
            {
                // The smallest zoom shows the whole page.
                F<TrackBar>("trkZoom").Value = 0;
                // Setting Value does not raise Scroll, so the scroll handler is called directly.
                Raise(F<TrackBar>("trkZoom"), "OnScroll", EventArgs.Empty);
                ClickOn("chkTab5");
                F<Button>("btnRandom").PerformClick();
                byte[] single = Preview();
                F<RadioButton>("rdoTab2A").Checked = true;
                byte[] two = Preview();
                F<RadioButton>("rdoTab2B").Checked = true;
                byte[] three = Preview();
                F<RadioButton>("rdoTab2C").Checked = true;
                // rdoTab2C gives the same picture as before any choice, while A and B each give a
                // distinct one.
                Assert.Equal(single, Preview());
                Assert.NotEqual(single, two);
                Assert.NotEqual(single, three);
                Assert.NotEqual(two, three);

                // Each change is compared with the preview just before it, so each one alone must
                // alter the picture.
                F<TrackBar>("trkTab1D").Value = 100;
                byte[] margin = Preview();
                Assert.NotEqual(single, margin);
                F<TrackBar>("trkTab3").Value = 120;
                byte[] imageSize = Preview();
                Assert.NotEqual(margin, imageSize);
                ClickOn("chkTab3B");
                byte[] noPrices = Preview();
                Assert.NotEqual(imageSize, noPrices);
                // chkTab3D and the txtTab3 text are checked together against the preview without
                // prices.
                ClickOn("chkTab3D");
                F<TextBox>("txtTab3").Text = "Totale";
                Assert.NotEqual(noPrices, Preview());
            });
        }

        [Fact]
        public void PrintReachesTheChosenPrinter()
        {
            // Debian's cups-pdf writes what the PDF queue prints to ~/PDF.
            string printed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // A missing folder counts as 0, so a print that creates the folder still counts as one
            // more file.
            Func<int> count = () => Directory.Exists(printed) ? Directory.GetFiles(printed, "*.pdf").Length : 0;
            int before = count();
            Func<Form> chooser = () => Ui.Open<frmPrinterSelect>();
            Show(() =>
                {
                    ClickOn("chkTab5");
                    F<Button>("btnRandom").PerformClick();
                },
                Ui.Do(() => F<Button>("btnPrint").PerformClick()),
                () =>
                {
                    // This step stays false until frmPrinterSelect is open and visible. Only then
                    // does it select PDF in lstPrinters, so btnSelect is clicked with that printer
                    // chosen.
                    Form shown = chooser();
                    if (shown == null || !shown.Visible)
                        return false;
                    Ui.Get<ListBox>(shown, "lstPrinters").SelectedItem = "PDF";
                    return true;
                },
                Ui.Click(chooser, "btnSelect"),
                () => count() > before);
        }
    }
}
