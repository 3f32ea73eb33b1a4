using System.Collections;
using System.Linq;
using BraraTra;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MenuManager.Tests
{
    // These run against the Firebird database that setup.sh creates and MenuManager.exe.config names.
    public class DataTests
    {
        static clsMENUITEM Dish(string name, string category, int calories, short drink = 0, short vegetarian = 0)
        {
            clsMENUITEM item = new clsMENUITEM { MNU_DESCRIZIONE = name, MNU_CAT_ID = category, MNU_CALORIE = calories, MNU_FLG_BEVANDA = drink, MNU_FLG_VEGETARIANO = vegetarian };
            Assert.True(item.Insert());
            return item;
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
    }
}
