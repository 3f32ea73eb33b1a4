/*
 * Drives the real forms of the menu manager on the live database. Each test shows a form modally
 * and lists what happens while it is open: clicks, typing, answers to message boxes and asserts.
 * Frames reads frmMain's private m_Frames array, where index 0 is the random menu frame and index
 * 1 the background images frame. Through it the tests check that a change made in one frame
 * reaches the other. Tests that touch categories, images, the filter or the language empty or
 * restore that state for the tests after them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraraTra;
using Xunit;

namespace MenuManager.Tests
{
    public class FormTests
    {
        static FrameDialog[] Frames(frmMain main)
        {
            // The start test asserts that index 0 holds frmManagerMenuRandom and index 1 holds
            // frmManagerBackImages.
            return Ui.Field<FrameDialog[]>(main, "m_Frames");
        }

        [Fact]
        public void StartShowsTheSplashThenTheMainFormWithItsFrames()
        {
            // Invokes the program's entry point as a normal start would. The first two predicates
            // require the splash to be open, and then the main form to be open with the splash
            // gone, before the frames are checked.
            Ui.Run(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null),
                () => Ui.Open<frmSplash>() != null,
                () => Ui.Open<frmMain>() != null && Ui.Open<frmSplash>() == null,
                Ui.Do(() => Assert.True(Frames(Ui.Open<frmMain>())[0] is frmManagerMenuRandom && Frames(Ui.Open<frmMain>())[0].Visible)),
                Ui.Do(() => Assert.IsType<frmManagerBackImages>(Frames(Ui.Open<frmMain>())[1])),
                Ui.Do(() => Ui.Open<frmMain>().Close()));
        }

        [Fact]
        public void CategoriesAreMadeRenamedAndDeletedInTheCategoryManager()
        {
            clsMENUITEM.DeleteAll();
            // Both tables start empty, so the lists below hold only what this test creates.
            clsCATEGORY.DeleteAll();
            frmMain main = new frmMain();
            Func<Form> manager = () => Ui.Open<frmManagerCategory>();
            Func<Form> editor = () => Ui.Open<frmEditCategory>();
            // Every create or rename opens frmEditCategory. type fills its txtCategoryName, and
            // the btnOk click that follows confirms it.
            Func<string, Func<bool>> type = name => Ui.Do(() => Ui.Get<TextBox>(editor(), "txtCategoryName").Text = name);
            Func<string, ListBox> list = name => Ui.Get<ListBox>(manager(), name);
            // The asserts fix where each name shows. Rosse is in lstSubCategory after the first
            // rename, and Pizze al forno is in lstMainCat after the add. Later, Margherita is
            // inserted under 001001 before cmdDelCategory. After the OK answer, lstMainCat must
            // still hold one entry. Only after the items are cleared do the Yes answers empty the
            // sub category list and then the main list. The menu frame's cboCategory1 must follow
            // each change.
            Ui.Run(() => main.ShowDialog(),
                Ui.Click(() => main, "btnCategories"),
                Ui.Click(manager, "cmdNew"),
                type("Pizze"), Ui.Click(editor, "btnOk"),
                Ui.Click(manager, "cmdEditCategory"),
                type("Rosse"), Ui.Click(editor, "btnOk"),
                Ui.Do(() => Assert.Equal(new object[] { "Rosse" }, list("lstSubCategory").Items.Cast<object>())),
                Ui.Do(() => list("lstSubCategory").SelectedIndex = 0),
                Ui.Click(manager, "cmdEditSubCategory"),
                type("Rosse classiche"), Ui.Click(editor, "btnOk"),
                Ui.Click(manager, "cmdAddSubCategory"),
                type("Pizze al forno"), Ui.Click(editor, "btnOk"),
                Ui.Do(() => Assert.Equal(new object[] { "Pizze al forno" }, list("lstMainCat").Items.Cast<object>())),
                Ui.Do(() => Assert.Equal(new object[] { "Rosse classiche" }, list("lstSubCategory").Items.Cast<object>())),
                Ui.Click(manager, "cmdClose"),
                // The menu frame heard of the change: its category lists were loaded anew.
                Ui.Do(() => Assert.Equal(2, Ui.Field<ComboBox>(Frames(main)[0], "cboCategory1").Items.Count)),
                Ui.Click(() => main, "btnCategories"),
                Ui.Do(() => new clsMENUITEM { MNU_DESCRIZIONE = "Margherita", MNU_CAT_ID = "001001" }.Insert()),
                Ui.Click(manager, "cmdDelCategory"),
                Ui.Answer(DialogResult.OK),
                Ui.Do(() => Assert.Single(list("lstMainCat").Items)),
                Ui.Do(() => clsMENUITEM.DeleteAll()),
                Ui.Do(() => list("lstSubCategory").SelectedIndex = 0),
                Ui.Click(manager, "cmdDelSubCategory"),
                Ui.Answer(DialogResult.Yes),
                Ui.Do(() => Assert.Empty(list("lstSubCategory").Items)),
                Ui.Click(manager, "cmdDelCategory"),
                Ui.Answer(DialogResult.Yes),
                Ui.Do(() => Assert.Empty(list("lstMainCat").Items)),
                Ui.Click(manager, "cmdClose"),
                Ui.Do(() => Assert.Empty(Ui.Field<ComboBox>(Frames(main)[0], "cboCategory1").Items)),
                Ui.Do(() => main.Close()));
            // After the form has closed, the database itself must hold no category, so the deletes
            // reached storage and not only the lists.
            Assert.Empty(clsCATEGORY.GetCategoryFullList());
        }
    
        [Fact]
        public void BackgroundImagesAreAddedListedAndDeletedAndTheMenuFrameHears()
        {
            clsBACK_IMAGES.DeleteAll();
            string file = Path.Combine(Path.GetTempPath(), "menu-background.png");
            // A 4 by 4 PNG in the temp folder is the file the dialog will open.
            new Bitmap(4, 4).Save(file, System.Drawing.Imaging.ImageFormat.Png);
            frmMain main = new frmMain();
            // Searches the frame's nested controls for this name and requires exactly one match.
            Func<DataGridView> grid = () => (DataGridView)Frames(main)[1].Controls.Find("c84f67234665a841278fc3a458f196e49", true).Single();
            // Takes the newest open form whose type is named DialogForm. The steps put the file
            // path into its combo box that has empty text, then press its Open button.
            Func<Form> fileDialog = () => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "DialogForm");
            // The first named click on frame 1 opens the file dialog, and after Open the grid must
            // hold one row. Switching to btnMenu must then show one entry in frame 0's
            // m_BackgroundImages. The second named click must leave both the grid and that list
            // empty.
            Ui.Run(() => main.ShowDialog(),
                Ui.Click(() => main, "btnBackImages"),
                Ui.Click(() => Frames(main)[1], "cacae49dc135d9cb53820f6f12283face"),
                () => fileDialog() != null,
                Ui.Do(() => fileDialog().Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = file),
                Ui.Do(() => fileDialog().Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick()),
                Ui.Do(() => Assert.Equal(1, grid().Rows.Count)),
                Ui.Click(() => main, "btnMenu"),
                Ui.Do(() => Assert.Single(Ui.Field<ArrayList>(Frames(main)[0], "m_BackgroundImages"))),
                Ui.Click(() => main, "btnBackImages"),
                Ui.Click(() => Frames(main)[1], "c52ed6e9a7d7c59948990ce1c3a776068"),
                Ui.Do(() => Assert.Equal(0, grid().Rows.Count)),
                Ui.Click(() => main, "btnMenu"),
                Ui.Do(() => Assert.Empty(Ui.Field<ArrayList>(Frames(main)[0], "m_BackgroundImages"))),
                Ui.Do(() => main.Close()));
        }

        [Fact]
        public void ChosenLanguageRebuildsTheFramesInIt()
        {
            frmMain main = new frmMain();
            // The first frame object is kept so that a rebuilt frame can be told apart by
            // reference.
            FrameDialog before = Frames(main)[0];
            try
            {
                // Choosing rbDE and OK must replace frame 0 with a new object. It must also set
                // both the thread's UI culture and clsGlobal.m_Culture to de.
                Ui.Run(() => main.ShowDialog(),
                    Ui.Click(() => main, "btnLanguage"),
                    Ui.Do(() => Ui.Get<RadioButton>(Ui.Open<frmSelectLanguage>(), "rbDE").Checked = true),
                    Ui.Click(() => Ui.Open<frmSelectLanguage>(), "btnOK"),
                    Ui.Do(() => Assert.NotSame(before, Frames(main)[0])),
                    Ui.Do(() => Assert.Equal("de", System.Threading.Thread.CurrentThread.CurrentUICulture.Name)),
                    Ui.Do(() => Assert.Equal("de", clsGlobal.m_Culture.Name)),
                    Ui.Do(() => main.Close()));
            }
            finally
            {
                // Restores English for later tests. DeleteValue throws when the value is absent,
                // so this step also requires that the choice was saved under the MenuManager key.
                clsGlobal.SetCulture("en");
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\MenuManager", true).DeleteValue("Language");
            }
        }

        [Fact]
        public void FilterValuesAreKeptLettersRefusedAndClearEmptiesTheFields()
        {
            clsRandomMenuFilterParam.Reset();
            frmMenuFilterParam filter = new frmMenuFilterParam();
            Func<string, TextBox> box = name => Ui.Get<TextBox>(filter, name);
            // Raises OnKeyDown on the calorie box. A key counts as refused when SuppressKeyPress
            // comes back set: A must be refused and the digit 7 allowed.
            Func<Keys, bool> refused = key =>
            {
                KeyEventArgs e = new KeyEventArgs(key);
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box("txtCALORIE_MAX"), new object[] { e });
                return e.SuppressKeyPress;
            };
            try
            {
                // OK with 700, 25 and vegetarian checked must store all three in
                // clsRandomMenuFilterParam by the time the dialog returns.
                Ui.Run(() => filter.ShowDialog(),
                    Ui.Do(() => Assert.True(refused(Keys.A))),
                    Ui.Do(() => Assert.False(refused(Keys.D7))),
                    Ui.Do(() => { box("txtCALORIE_MAX").Text = "700"; box("txtPREZZO_MAX").Text = "25"; }),
                    Ui.Do(() => Ui.Get<zaldaRex.miravelCheckBox>(filter, "chkFLG_VEGETARIANO").Checked = true),
                    Ui.Click(() => filter, "btnOk"));
                Assert.Equal(700, clsRandomMenuFilterParam.CALORIE_MAX);
                Assert.Equal(25m, clsRandomMenuFilterParam.PREZZO_MAX);
                Assert.True(clsRandomMenuFilterParam.FLG_VEGETARIANO);

                // Reassigning filter also retargets box, because the lambda captures the variable,
                // not the first form. The new dialog must open showing 700. btnCancella empties
                // the fields and unchecks vegetarian, yet leaving by btnCancel keeps the stored
                // 700.
                filter = new frmMenuFilterParam();
                Ui.Run(() => filter.ShowDialog(),
                    Ui.Do(() => Assert.Equal("700", box("txtCALORIE_MAX").Text)),
                    Ui.Click(() => filter, "btnCancella"),
                    Ui.Do(() => Assert.Equal("", box("txtCALORIE_MAX").Text + box("txtPREZZO_MAX").Text)),
                    Ui.Do(() => Assert.False(Ui.Get<zaldaRex.miravelCheckBox>(filter, "chkFLG_VEGETARIANO").Checked)),
                    Ui.Click(() => filter, "btnCancel"));
                Assert.Equal(700, clsRandomMenuFilterParam.CALORIE_MAX);
            }
            finally
            {
                clsRandomMenuFilterParam.Reset();
            }
        }
    }
}
