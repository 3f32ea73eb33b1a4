using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using BraraTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MenuManager.Tests
{
    // These run against the Firebird database that setup.sh creates and MenuManager.exe.config names.
    public class DataTests
    {
        static string[] Ids(ArrayList categories)
        {
            return categories.Cast<clsCATEGORY>().Select(c => c.CAT_ID).OrderBy(id => id).ToArray();
        }

        static clsMENUITEM Dish(string name, string category, int calories, short drink = 0, short vegetarian = 0)
        {
            clsMENUITEM item = new clsMENUITEM { MNU_DESCRIZIONE = name, MNU_CAT_ID = category, MNU_CALORIE = calories, MNU_FLG_BEVANDA = drink, MNU_FLG_VEGETARIANO = vegetarian };
            Assert.True(item.Insert());
            return item;
        }

        [Fact]
        public void CategoriesAreStoredListedRenamedAndDeleted()
        {
            clsCATEGORY.DeleteAll();
            clsCATEGORY first = new clsCATEGORY { CAT_NAME = "Primi" };
            clsCATEGORY second = new clsCATEGORY { CAT_NAME = "Secondi" };
            Assert.True(first.InsertCategory());
            Assert.True(second.InsertCategory());
            clsCATEGORY sub = new clsCATEGORY { CAT_NAME = "Pasta" };
            Assert.True(sub.InsertSubCategory(first.CAT_ID));

            Assert.Equal(new[] { "001000", "002000" }, Ids(clsCATEGORY.GetCategoryList()));
            Assert.Equal(new[] { "001001" }, Ids(clsCATEGORY.GetSubCategoryList("001000")));
            Assert.Equal(3, clsCATEGORY.GetNextCategoryProgress());
            Assert.Equal(2, clsCATEGORY.GetNextSubCategoryProgress("001000"));
            clsCATEGORY found = new clsCATEGORY();
            Assert.True(found.FindByName("Pasta"));
            Assert.Equal("001001", found.CAT_ID);

            found.CAT_NAME = "Pasta fresca";
            Assert.True(found.Update());
            Assert.True(sub.FindByID("001001"));
            Assert.Equal("Pasta fresca", sub.CAT_NAME);

            Assert.True(clsCATEGORY.Delete("002000"));
            Assert.Equal(new[] { "001000", "001001" }, Ids(clsCATEGORY.GetCategoryFullList()));
            Assert.True(clsCATEGORY.DeleteMainCat("001000"));
            Assert.Empty(clsCATEGORY.GetCategoryFullList());
        }

        [Fact]
        public void MenuItemsAreStoredFoundCountedAndDeleted()
        {
            clsMENUITEM.DeleteAll();
            clsMENUITEM lasagne = new clsMENUITEM { MNU_DESCRIZIONE = "Lasagne", MNU_CAT_ID = "001001", MNU_PREZZO = 9.5m, MNU_FOTO = new byte[] { 1, 2, 3 } };
            Assert.True(lasagne.Insert());
            Dish("Tiramisu", "002001", 400);
            lasagne.MNU_PREZZO = 10.5m;
            Assert.True(lasagne.Update());

            clsMENUITEM found = new clsMENUITEM();
            Assert.True(found.FindByID(lasagne.MNU_ID));
            Assert.Equal(10.5m, found.MNU_PREZZO);
            Assert.Equal(new byte[] { 1, 2, 3 }, found.MNU_FOTO);
            Assert.Equal("Lasagne", ((clsMENUITEM)Assert.Single(clsMENUITEM.GetListByCategory("001001"))).MNU_DESCRIZIONE);
            Assert.Equal(1, clsMENUITEM.CountItemsInCategory("001001"));
            Assert.Equal(1, clsMENUITEM.CountItemsInCategoryTree("001000"));
            Assert.Equal(2, clsMENUITEM.CountItems());

            Assert.True(clsMENUITEM.Delete(lasagne.MNU_ID));
            Assert.False(new clsMENUITEM().FindByID(lasagne.MNU_ID));
            Assert.Equal(1, clsMENUITEM.CountItems());
        }

        [Fact]
        public void RandomCandidatesFollowTheCategoryAndTheFilter()
        {
            clsMENUITEM.DeleteAll();
            Dish("Salad", "003002", 300, vegetarian: 1);
            Dish("Steak", "003002", 900);
            Dish("Water", "003002", 0, drink: 1);
            Dish("Soup", "003005", 200);
            clsRandomMenuFilterParam.Reset();
            try
            {
                Assert.Equal(3, clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", false).Count);
                // An id ending in "01" stands for its whole category tree.
                Assert.Equal(4, clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003001", false).Count);

                clsRandomMenuFilterParam.CALORIE_MAX = 500;
                ArrayList light = clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", true);
                Assert.Equal(new[] { "Salad", "Water" }, light.Cast<clsMENUITEM>().Select(d => d.MNU_DESCRIZIONE).OrderBy(n => n));
                // Vegetarian binds the dishes only; drinks pass on their own rules.
                clsRandomMenuFilterParam.CALORIE_MAX = 0;
                clsRandomMenuFilterParam.FLG_VEGETARIANO = true;
                ArrayList vegetarian = clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", true);
                Assert.Equal(new[] { "Salad", "Water" }, vegetarian.Cast<clsMENUITEM>().Select(d => d.MNU_DESCRIZIONE).OrderBy(n => n));
            }
            finally
            {
                clsRandomMenuFilterParam.Reset();
            }
        }

        [Fact]
        public void BackgroundImagesAreStoredListedFoundAndDeleted()
        {
            clsBACK_IMAGES.DeleteAll();
            MemoryStream png = new MemoryStream();
            new Bitmap(3, 2).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            clsBACK_IMAGES image = new clsBACK_IMAGES { BKI_IMAGE = png.ToArray() };
            Assert.True(image.Insert());

            ArrayList images = new ArrayList();
            clsBACK_IMAGES.GetImageList(images);
            Assert.Equal(3, ((Image)Assert.Single(images)).Width);
            clsBACK_IMAGES found = new clsBACK_IMAGES();
            Assert.True(found.FindByID(image.BKI_ID));
            Assert.Equal(png.ToArray(), found.BKI_IMAGE);

            Assert.True(clsBACK_IMAGES.Delete(image.BKI_ID));
            Assert.False(new clsBACK_IMAGES().FindByID(image.BKI_ID));
        }
    }
}
