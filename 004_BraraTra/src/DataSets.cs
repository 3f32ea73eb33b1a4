/*
 * Defines DataSet schemas in code: each constructor names the set, adds typed columns and
 * registers its table. dsCategory also subclasses DataTable and DataRow, so NewRow hands back
 * CATEGORYRow objects and a row can be added with a single call.
 */
using System;
using System.Data;

namespace BraraTra
{
    /// <summary>Typed DataSet of the CATEGORY rows that the category lists show.</summary>
    public class dsCategory : DataSet
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the table already exists when
        /// it is added to Tables.
        /// </summary>
        public CATEGORYDataTable CATEGORY = new CATEGORYDataTable();

        public dsCategory()
        {
            DataSetName = "dsCategory";
            Tables.Add(CATEGORY);
        }

        public class CATEGORYDataTable : DataTable
        {
            public CATEGORYDataTable() : base("CATEGORY")
            {
                Columns.Add("CATEGORY_ID", typeof(string));
                Columns.Add("CATEGORY_NAME", typeof(string));
                Columns.Add("CATEGORY_PROGRESS", typeof(int));
                Columns.Add("SUBCATEGORY_PROGRESS", typeof(int));
            }

            public CATEGORYRow AddCATEGORYRow(string id, string name, int progress, int subProgress)
            {
                // NewRow builds its row through NewRowFromBuilder below, which is why this cast
                // succeeds.
                CATEGORYRow row = (CATEGORYRow)NewRow();
                // Values are assigned by position, so the argument order must match the column
                // order set in the constructor.
                row.ItemArray = new object[] { id, name, progress, subProgress };
                Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CATEGORYRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CATEGORYRow);
            }
        }

        public class CATEGORYRow : DataRow
        {
            internal CATEGORYRow(DataRowBuilder builder) : base(builder)
            {
            }
        }
    }

    /// <summary>Typed DataSet of the background images grid.</summary>
    public class dsBACK_IMAGES : DataSet
    {
        /// <summary>
        /// BKI_ID and BKI_IMAGE carry the same names as the columns selected by
        /// Resources.sel_BACK_IMAGES.
        /// </summary>
        public DataTable BACK_IMAGES = new DataTable("BACK_IMAGES");

        public dsBACK_IMAGES()
        {
            DataSetName = "dsBACK_IMAGES";
            BACK_IMAGES.Columns.Add("BKI_ID", typeof(int));
            BACK_IMAGES.Columns.Add("BKI_IMAGE", typeof(byte[]));
            Tables.Add(BACK_IMAGES);
        }
    }

    /// <summary>Typed DataSet of the dish picker's list.</summary>
    public class dsViewMenuList : DataSet
    {
        public DataTable VIEWMENULIST = new DataTable("VIEWMENULIST");

        public dsViewMenuList()
        {
            DataSetName = "dsViewMenuList";
            VIEWMENULIST.Columns.Add("ID", typeof(int));
            VIEWMENULIST.Columns.Add("NAME", typeof(string));
            VIEWMENULIST.Columns.Add("CATEGORY", typeof(string));
            // The nine flag columns are all int and come after CATEGORY. Positions therefore run
            // ID 0, NAME 1, CATEGORY 2, flags 3 to 11, COSTOACQUISTO 12 and DESCRIZIONE 13.
            foreach (string flag in new[] { "SHOWDETAIL", "OTHERSGROUP", "RICIBO", "SHOWOTHERS", "ADDITIONALINFO", "PRIORITY", "PRINTABLE", "HIDDENMENUITEM", "CONSOLEVIEW" })
                VIEWMENULIST.Columns.Add(flag, typeof(int));
            VIEWMENULIST.Columns.Add("COSTOACQUISTO", typeof(decimal));
            VIEWMENULIST.Columns.Add("DESCRIZIONE", typeof(string));
            Tables.Add(VIEWMENULIST);
        }
    }
}
