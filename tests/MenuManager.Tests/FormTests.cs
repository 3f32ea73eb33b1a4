using System;
using System.Linq;
using System.Windows.Forms;
using BraraTra;
using Xunit;

namespace MenuManager.Tests
{
    public class FormTests
    {
        [Fact]
        public void CategoriesAreMadeRenamedAndDeletedInTheCategoryManager()
        {
            clsMENUITEM.DeleteAll();
            clsCATEGORY.DeleteAll();
            frmMain main = new frmMain();
            Func<Form> manager = () => Ui.Open<frmManagerCategory>();
            Func<Form> editor = () => Ui.Open<frmEditCategory>();
            Func<string, Func<bool>> type = name => Ui.Do(() => Ui.Get<TextBox>(editor(), "txtCategoryName").Text = name);
            Func<string, ListBox> list = name => Ui.Get<ListBox>(manager(), name);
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
                Ui.Do(() => main.Close()));
            Assert.Empty(clsCATEGORY.GetCategoryFullList());
        }
    }
}
