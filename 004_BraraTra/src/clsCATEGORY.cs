/*
 * Maps rows of the CATEGORY table in a Firebird database to objects and writes them back, keeping
 * main categories and subcategories in that one table. Each row's six-character ID joins a
 * three-digit category number with a three-digit subcategory number, and a NULL subcategory number
 * marks a main category. Inserts find the next free number with a MAX query, build the ID from it
 * and pass the fields to a stored procedure. Every read fills an instance through ReadFields.
 * Int32.MinValue stands for a database NULL in both number fields, and the database methods report
 * errors in a message box and return false or the rows gathered so far instead of throwing.
 */
using System;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Data;

namespace BraraTra
{
    public class clsCATEGORY
    {

        //Class property variables
        private string _cat_id;
        private string _cat_name;
        /// <summary>
        /// Int32.MinValue means NULL here and in the subcategory field below; ReadFields, the
        /// insert and update methods and the text properties all convert between the two.
        /// </summary>
        private int _cat_progress_category;
        private int _cat_progress_subcategory;



        public string CAT_ID
        {
            get
            {
                return _cat_id;
            }
            set
            {
                _cat_id = value;
            }
        }
        public string CAT_NAME
        {
            get
            {
                return _cat_name;
            }
            set
            {
                _cat_name = value;
            }
        }
        public int CAT_PROGRESS_CATEGORY
        {
            get
            {
                return _cat_progress_category;
            }
            set
            {
                _cat_progress_category = value;
            }
        }
        /// <summary>
        /// Text form for input fields: the NULL marker reads as an empty string, and any text
        /// Convert.ToInt32 rejects, such as "" or "abc", is stored as the NULL marker. A null
        /// string gives 0, not NULL, because Convert.ToInt32 returns 0 for null.
        /// </summary>
        public string CAT_PROGRESS_CATEGORY_t
        {
            get
            {
                if (_cat_progress_category == Int32.MinValue)
                    return "";
                else
                    return _cat_progress_category.ToString();
            }
            set
            {
                try
                {
                    _cat_progress_category = Convert.ToInt32(value);
                }
                catch
                {
                    _cat_progress_category = Int32.MinValue;
                }
            }
        }
        public int CAT_PROGRESS_SUBCATEGORY
        {
            get
            {
                return _cat_progress_subcategory;
            }
            set
            {
                _cat_progress_subcategory = value;
            }
        }
        /// <summary>
        /// Same text mapping as the category number: the NULL marker reads as "", and text that
        /// will not parse becomes the marker.
        /// </summary>
        public string CAT_PROGRESS_SUBCATEGORY_t
        {
            get
            {
                if (_cat_progress_subcategory == Int32.MinValue)
                    return "";
                else
                    return _cat_progress_subcategory.ToString();
            }
            set
            {
                try
                {
                    _cat_progress_subcategory = Convert.ToInt32(value);
                }
                catch
                {
                    _cat_progress_subcategory = Int32.MinValue;
                }
            }
        }



        /// <summary>
        /// Starts with an empty ID and name and both numbers NULL; DefaultValues has an empty body,
        /// so it adds nothing after ClearFields.
        /// </summary>
        public clsCATEGORY()
        {
            ClearFields();
            DefaultValues();
        }
        /// <summary>
        /// Copies the current row of an already-advanced reader into n, turning NULL numbers into
        /// Int32.MinValue. On a failed conversion it shows the message and returns false, and
        /// fields set before the failure keep their new values.
        /// </summary>
        private static bool ReadFields(FbDataReader reader, clsCATEGORY n)
        {
            try
            {
                n.CAT_ID = Convert.ToString(reader["CATEGORY_ID"]);
                n.CAT_NAME = Convert.ToString(reader["CATEGORY_NAME"]);

                if (Convert.IsDBNull(reader["CATEGORY_PROGRESS"]))
                    n.CAT_PROGRESS_CATEGORY = Int32.MinValue;
                else
                    n.CAT_PROGRESS_CATEGORY = Convert.ToInt32(reader["CATEGORY_PROGRESS"]);

                if (Convert.IsDBNull(reader["SUBCATEGORY_PROGRESS"]))
                    n.CAT_PROGRESS_SUBCATEGORY = Int32.MinValue;
                else
                    n.CAT_PROGRESS_SUBCATEGORY = Convert.ToInt32(reader["SUBCATEGORY_PROGRESS"]);


                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
        }
        public bool InsertCategory()
        {
            // One above the highest number among main categories, or 1 when there are none.
            this.CAT_PROGRESS_CATEGORY = GetNextCategoryProgress();
            this.CAT_PROGRESS_SUBCATEGORY = Int32.MinValue;
            // No subcategory number (NULL) marks a main category. The code is three digits of category
            // number followed by "000", e.g. 7 gives "007000". Numbers above 999 give more than
            // three digits and no longer fit the six-character ID.
            this.CAT_ID = this.CAT_PROGRESS_CATEGORY.ToString("000") + "000";

            return InsertCategoryOrSubcategory();
        }
        /// <summary>
        /// id is the parent's ID, and only its first three characters are used: "007000" gives
        /// category 7. If that category's highest subcategory is 4, the new row gets 5 and the ID
        /// "007005". An id shorter than three characters throws before any try block, so the caller
        /// sees the exception.
        /// </summary>
        public bool InsertSubCategory(string id)
        {
            this.CAT_PROGRESS_CATEGORY = Convert.ToInt32(id.Substring(0, 3));
            this.CAT_PROGRESS_SUBCATEGORY = GetNextSubCategoryProgress(id);

            this.CAT_ID = this.CAT_PROGRESS_CATEGORY.ToString("000") + this.CAT_PROGRESS_SUBCATEGORY.ToString("000");

            return InsertCategoryOrSubcategory();
        }
        /// <summary>
        /// Shared by both insert paths: passes ID, name and both numbers to the stored procedure
        /// named in the resources, sending DBNull for a number holding Int32.MinValue. A null name
        /// fails at Trim inside the try and is reported like a database error.
        /// </summary>
        private bool InsertCategoryOrSubcategory()
        {
            FbCommand cmd = new FbCommand(Properties.Resources.spInsertCategory, Database.m_Connection);
            cmd.CommandType = CommandType.StoredProcedure;

            try
            {
                cmd.Parameters.Add("CATEGORY_ID", FbDbType.VarChar, 6).Value = this.CAT_ID.Trim();
                cmd.Parameters.Add("CATEGORY_NAME", FbDbType.VarChar, 40).Value = this.CAT_NAME.Trim();

                if (this.CAT_PROGRESS_CATEGORY == Int32.MinValue)
                    cmd.Parameters.Add("CATEGORY_PROGRESS", FbDbType.Integer).Value = DBNull.Value;
                else
                    cmd.Parameters.Add("CATEGORY_PROGRESS", FbDbType.Integer).Value = this.CAT_PROGRESS_CATEGORY;

                if (this.CAT_PROGRESS_SUBCATEGORY == Int32.MinValue)
                    cmd.Parameters.Add("SUBCATEGORY_PROGRESS", FbDbType.Integer).Value = DBNull.Value;
                else
                    cmd.Parameters.Add("SUBCATEGORY_PROGRESS", FbDbType.Integer).Value = this.CAT_PROGRESS_SUBCATEGORY;



                // The scalar result is discarded; only whether the call throws decides the return
                // value.
                cmd.ExecuteScalar();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Sends the same four values as an insert, but to the update stored procedure; which row
        /// changes is decided by that procedure.
        /// </summary>
        public bool Update()
        {
            FbCommand cmd = new FbCommand(Properties.Resources.spUpdateCategory, Database.m_Connection);
            cmd.CommandType = CommandType.StoredProcedure;

            try
            {
                cmd.Parameters.Add("CATEGORY_ID", FbDbType.VarChar, 6).Value = this.CAT_ID.Trim();
                cmd.Parameters.Add("CATEGORY_NAME", FbDbType.VarChar, 40).Value = this.CAT_NAME.Trim();

                if (this.CAT_PROGRESS_CATEGORY == Int32.MinValue)
                    cmd.Parameters.Add("CATEGORY_PROGRESS", FbDbType.Integer).Value = DBNull.Value;
                else
                    cmd.Parameters.Add("CATEGORY_PROGRESS", FbDbType.Integer).Value = this.CAT_PROGRESS_CATEGORY;

                if (this.CAT_PROGRESS_SUBCATEGORY == Int32.MinValue)
                    cmd.Parameters.Add("SUBCATEGORY_PROGRESS", FbDbType.Integer).Value = DBNull.Value;
                else
                    cmd.Parameters.Add("SUBCATEGORY_PROGRESS", FbDbType.Integer).Value = this.CAT_PROGRESS_SUBCATEGORY;



                cmd.ExecuteScalar();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Removes only the row whose ID matches exactly, so deleting a main category's ID here
        /// leaves its subcategories in place. A null id is sent as an empty string.
        /// </summary>
        public static bool Delete(string id)
        {
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "Delete From CATEGORY Where CATEGORY_ID = @id;";
            cmd.Parameters.AddWithValue("@id", id ?? "");

            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Removes every row whose ID starts with the same three digits: the main category and all
        /// its subcategories. Passing "007003" also deletes "007000".
        /// </summary>
        public static bool DeleteMainCat(string id)
        {
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "Delete From CATEGORY Where CATEGORY_ID Like @prefix;";
            cmd.Parameters.AddWithValue("@prefix", id.Substring(0, 3) + "%");

            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Empties the whole table, main categories and subcategories alike.
        /// </summary>
        public static bool DeleteAll()
        {
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "Delete From CATEGORY;";

            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// Returns true only when a row is found and read without error; with no match the instance
        /// keeps its previous values.
        /// </summary>
        public bool FindByID(string id)
        {
            bool ret = false;
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "select * from CATEGORY where CATEGORY_ID = @id;";
            cmd.Parameters.AddWithValue("@id", id ?? "");
            try
            {
                FbDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    ret = ReadFields(reader, this);
                }
                reader.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }
        /// <summary>
        /// Only the first returned row is read, so with duplicate names the result depends on the
        /// order the database returns.
        /// </summary>
        public bool FindByName(string name)
        {
            bool ret = false;
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "select * from CATEGORY where CATEGORY_NAME = @name;";
            cmd.Parameters.AddWithValue("@name", name ?? "");
            try
            {
                FbDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    ret = ReadFields(reader, this);
                }
                reader.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return ret;
        }



        /// <summary>
        /// Resets to the state the constructor produces: empty strings and both numbers at the NULL
        /// marker.
        /// </summary>
        public void ClearFields()
        {
            _cat_id = "";
            _cat_name = "";
            _cat_progress_category = Int32.MinValue;
            _cat_progress_subcategory = Int32.MinValue;
        }
        public void DefaultValues()
        {

        }



        /// <summary>
        /// MAX over no rows yields NULL, which the int cast rejects, so the catch returns 1 for an
        /// empty table. The same catch turns any other failure into 1 as well. With main categories
        /// 1 to 7 the result is 8.
        /// </summary>
        public static int GetNextCategoryProgress()
        {
            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = "Select Max(CATEGORY_PROGRESS) From CATEGORY Where SUBCATEGORY_PROGRESS IS NULL;";

            try
            {
                int result = (int)cmd.ExecuteScalar();
                return result + 1;
            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Counts within one category's prefix, so a category without subcategories gets 1, e.g.
        /// "007001".
        /// </summary>
        public static int GetNextSubCategoryProgress(string cat_id)
        {
            FbCommand cmd = Database.m_Connection.CreateCommand();
            // The prefix also matches the main category row, whose NULL subcategory number MAX
            // leaves out.
            cmd.CommandText = "Select Max(SUBCATEGORY_PROGRESS) From CATEGORY Where CATEGORY_ID Like @prefix;";
            cmd.Parameters.AddWithValue("@prefix", cat_id.Substring(0, 3) + "%");

            try
            {
                int result = (int)cmd.ExecuteScalar();
                return result + 1;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Runs the given SQL text as is and builds one instance per row. It stops at the first row
        /// ReadFields cannot read and, after an exception, returns the rows collected before it.
        /// </summary>
        public static ArrayList GetList(string sql)
        {
            ArrayList list = new System.Collections.ArrayList();

            FbCommand cmd = Database.m_Connection.CreateCommand();
            cmd.CommandText = sql;
            try
            {
                FbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    clsCATEGORY n = new clsCATEGORY();

                    if (!ReadFields(reader, n))
                    {
                        break;
                    }

                    list.Add(n);
                }
                reader.Close();
            }
            catch (Exception x)
            {
                MessageBox.Show("Critical error \r\n" + x.Message, "Informix", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return list;
        }
        /// <summary>
        /// Main categories only, in whatever order the database returns, since there is no ORDER
        /// BY.
        /// </summary>
        public static ArrayList GetCategoryList()
        {
            string q = "Select * From CATEGORY Where SUBCATEGORY_PROGRESS IS NULL;";
            return GetList(q);
        }
        /// <summary>
        /// The three-digit prefix is pasted into the SQL text, so any single quote is doubled to
        /// keep the literal intact. The IS NOT NULL condition leaves the main category row out.
        /// </summary>
        public static ArrayList GetSubCategoryList(string cat_id)
        {
            string q = "Select * From CATEGORY" + " Where CATEGORY_ID like '" + cat_id.Substring(0, 3).Replace("'", "''") + "%' " + " and SUBCATEGORY_PROGRESS IS NOT NULL;";
            return GetList(q);
        }
        /// <summary>
        /// Sorting by the zero-padded ID lists each main category "NNN000" right before its
        /// subcategories "NNN001", "NNN002" and so on.
        /// </summary>
        public static ArrayList GetCategoryFullList()
        {
            string q = "SELECT * FROM CATEGORY ORDER BY CATEGORY_ID ASC;";
            return GetList(q);
        }
    }
}
