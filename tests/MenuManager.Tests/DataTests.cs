/*
 * Checks menu item queries against a live Firebird database. Each test empties MENUITEM, inserts
 * its own rows, and reads them back either through GetListByCategoryAndCriterio or through a
 * command built from a clsFilter. The random-menu filter lives in static members of
 * clsRandomMenuFilterParam shared by every test, so each test resets it in a finally block.
 * Parallel runs are turned off for the assembly because all tests share one database and that
 * static state.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BraraTra;
using FirebirdSql.Data.FirebirdClient;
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
            // A failed insert stops the test at once, so no count below can rest on a row that
            // never arrived.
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
            Assert.True(new clsMENUITEM { MNU_DESCRIZIONE = "Off the menu", MNU_CAT_ID = "003002", MNU_FLG_ENABLED = 0 }.Insert());
            clsRandomMenuFilterParam.Reset();
            try
            {
                // With false as the last argument, the count is Salad, Steak and Water. The row
                // whose MNU_FLG_ENABLED is 0 is left out.
                Assert.Equal(3, clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", false).Count);
                // An id ending in "01" stands for its whole category tree.
                Assert.Equal(4, clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003001", false).Count);

                // Under a 500 calorie cap, Steak at 900 drops while Salad at 300 and Water at 0
                // stay.
                clsRandomMenuFilterParam.CALORIE_MAX = 500;
                ArrayList light = clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", true);
                Assert.Equal(new[] { "Salad", "Water" }, light.Cast<clsMENUITEM>().Select(d => d.MNU_DESCRIZIONE).OrderBy(n => n));
                // Vegetarian binds the dishes only; drinks pass on their own rules.
                clsRandomMenuFilterParam.CALORIE_MAX = 0;
                clsRandomMenuFilterParam.FLG_VEGETARIANO = true;
                // Steak drops for not being vegetarian. Water stays although its vegetarian flag
                // is 0, because its drink flag is set.
                ArrayList vegetarian = clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", true);
                Assert.Equal(new[] { "Salad", "Water" }, vegetarian.Cast<clsMENUITEM>().Select(d => d.MNU_DESCRIZIONE).OrderBy(n => n));
            }
            finally
            {
                clsRandomMenuFilterParam.Reset();
            }
        }

        // A text with an apostrophe, a date, and a price under a culture that writes a decimal comma.
        [Fact]
        public void FilterValuesReachTheQueryAsTheyAre()
        {
            clsMENUITEM.DeleteAll();
            // Two prices, 4.50 and 30, let the culture check below tell the right row from the
            // wrong one.
            Assert.True(new clsMENUITEM { MNU_DESCRIZIONE = "Chef's salad", MNU_CAT_ID = "003002", MNU_PREZZO = 4.50m }.Insert());
            Assert.True(new clsMENUITEM { MNU_DESCRIZIONE = "Lobster", MNU_CAT_ID = "003002", MNU_PREZZO = 30m }.Insert());
            clsFilter filter = new clsFilter();
            filter.AddParam("MNU_DESCRIZIONE", "Chef's salad", clsFilter.Operator.Equal);
            filter.AddParam("DATE '2026-05-04'", new DateTime(2026, 5, 4), clsFilter.Operator.MajEqual);
            FbCommand command = A.cnnBraraTra.GetConnection().CreateCommand();
            command.CommandText = "SELECT COUNT(*) FROM MENUITEM WHERE " + filter.getParams();
            filter.SetParams(command);
            // A count of 1 needs the apostrophe to reach the database intact. It also needs the
            // date condition to hold for the bound DateTime.
            Assert.Equal(1, Convert.ToInt32(command.ExecuteScalar()));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Italian formatting writes 4,50. The result must still be only the 4.50 dish, which
            // also shows the price cap includes its limit while Lobster at 30 is excluded.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            clsRandomMenuFilterParam.PREZZO_MAX = 4.50m;
            Form host = new Form();
            ArrayList found = null;
            try
            {
                // A failed query shows a message box, in which the second step runs.
                Ui.Run(() => host.ShowDialog(),
                    Ui.Do(() => found = clsMENUITEM.GetListByCategoryAndCriterio(new ArrayList(), "003002", true)),
                    Ui.Do(() => Assert.Equal(new[] { "Chef's salad" }, found.Cast<clsMENUITEM>().Select(d => d.MNU_DESCRIZIONE))),
                    Ui.Do(() => host.Close()));
            }
            finally
            {
                // The thread's culture is restored so that later tests format and parse numbers as
                // before.
                Thread.CurrentThread.CurrentCulture = culture;
                clsRandomMenuFilterParam.Reset();
            }
        }
    }
}
