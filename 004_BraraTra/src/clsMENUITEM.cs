/*
 * Maps rows of the Firebird MENUITEM table to clsMENUITEM objects and back. Each instance keeps
 * one row's columns in private fields, exposed as typed properties and as "_t" string twins for
 * text entry. Numeric fields use their type's MinValue to mean NULL: FillFields sets it when a
 * column is DBNull, and Insert and Update send it back as DBNull. Insert and Update call stored
 * procedures, while reads, deletes and counts run SQL text on a command from
 * A.cnnBraraTra.GetConnection(). Every method that builds objects passes each row through
 * FillFields, and database errors inside the try blocks end up in a dialog, so callers only see
 * false, 0 or a shorter list.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;

namespace BraraTra
{
    /// <summary>
    /// One object holds one MENUITEM row; the static members work on the table as a whole, and the
    /// instance members read or write the row held in the fields.
    /// </summary>
    public class clsMENUITEM
    {
        /// <summary>
        /// Numeric fields use MinValue of their own type (int, short or decimal) to mean "no
        /// value". Insert and Update check this marker before binding each parameter.
        /// </summary>
        private int _MNU_ID;
        private string _MNU_DESCRIZIONE;
        private string _MNU_DESCRIZIONE_LONG;
        private string _MNU_INGREDIENTI;
        private string _MNU_CAT_ID;
        /// <summary>
        /// The eight MNU_FLG_ fields are shorts compared with 0 and 1. ClearFields starts six of
        /// them at 0 and the two ENABLED flags at 1, and the count and list queries only return
        /// rows whose MNU_FLG_ENABLED is 1.
        /// </summary>
        private short _MNU_FLG_BEVANDA;
        private short _MNU_FLG_NO_GLUTINE;
        private short _MNU_FLG_NO_ZUCCHERO;
        private short _MNU_FLG_VEGETARIANO;
        private short _MNU_FLG_ALCOLICO;
        private short _MNU_FLG_AFRODISIACO;
        private short _MNU_FLG_RANDOM_ENABLED;
        private short _MNU_FLG_ENABLED;
        /// <summary>
        /// Price is a decimal whose missing-value marker is decimal.MinValue, not 0, so a price of
        /// 0 is stored as 0.
        /// </summary>
        private decimal _MNU_PREZZO;
        private int _MNU_CALORIE;
        /// <summary>
        /// A null array means the row has no photo. FillFields sets null when the column is DBNull,
        /// and Insert and Update pass the array as it is.
        /// </summary>
        private byte[] _MNU_FOTO;

        /// <summary>
        /// After both calls the strings are empty, the numbers and six flags are 0, both ENABLED
        /// flags are 1 and the photo is null. A new object therefore never holds the MinValue
        /// markers until a _t setter or FillFields puts them there.
        /// </summary>
        public clsMENUITEM()
        {
            ClearFields();
            DefaultValues();
        }

        public int MNU_ID
        {
            get { return this._MNU_ID; } set { this._MNU_ID = value; }
        }
        /// <summary>
        /// The string twin lets a text box edit the id. The MinValue marker reads as "", so a
        /// missing id shows as an empty box instead of -2147483648.
        /// </summary>
        public string MNU_ID_t
        {
            // A stored 42 reads as "42", and int.MinValue reads as "".
            get { if (this._MNU_ID != int.MinValue) { return this._MNU_ID.ToString(); } else { return ""; } }
            // Text that does not parse, such as "" or "abc", turns into the int.MinValue marker
            // instead of throwing. Convert.ToInt32 of a null string gives 0, not the marker.
            set { try { this._MNU_ID = Convert.ToInt32(value); } catch { this._MNU_ID = int.MinValue; } }
        }
        public string MNU_DESCRIZIONE
        {
            get { return this._MNU_DESCRIZIONE; } set { this._MNU_DESCRIZIONE = value; }
        }
        public string MNU_DESCRIZIONE_LONG
        {
            get { return this._MNU_DESCRIZIONE_LONG; } set { this._MNU_DESCRIZIONE_LONG = value; }
        }
        public string MNU_INGREDIENTI
        {
            get { return this._MNU_INGREDIENTI; } set { this._MNU_INGREDIENTI = value; }
        }
        public string MNU_CAT_ID
        {
            get { return this._MNU_CAT_ID; } set { this._MNU_CAT_ID = value; }
        }
        public short MNU_FLG_BEVANDA
        {
            get { return this._MNU_FLG_BEVANDA; } set { this._MNU_FLG_BEVANDA = value; }
        }
        /// <summary>
        /// The _t properties for each flag follow the same pattern as MNU_ID_t with short: "1"
        /// stores 1, while "" or "x" stores short.MinValue, which Insert and Update then send as
        /// NULL.
        /// </summary>
        public string MNU_FLG_BEVANDA_t
        {
            get { if (this._MNU_FLG_BEVANDA != short.MinValue) { return this._MNU_FLG_BEVANDA.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_BEVANDA = Convert.ToInt16(value); } catch { this._MNU_FLG_BEVANDA = short.MinValue; } }
        }
        public short MNU_FLG_NO_GLUTINE
        {
            get { return this._MNU_FLG_NO_GLUTINE; } set { this._MNU_FLG_NO_GLUTINE = value; }
        }
        public string MNU_FLG_NO_GLUTINE_t
        {
            get { if (this._MNU_FLG_NO_GLUTINE != short.MinValue) { return this._MNU_FLG_NO_GLUTINE.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_NO_GLUTINE = Convert.ToInt16(value); } catch { this._MNU_FLG_NO_GLUTINE = short.MinValue; } }
        }
        public short MNU_FLG_NO_ZUCCHERO
        {
            get { return this._MNU_FLG_NO_ZUCCHERO; } set { this._MNU_FLG_NO_ZUCCHERO = value; }
        }
        public string MNU_FLG_NO_ZUCCHERO_t
        {
            get { if (this._MNU_FLG_NO_ZUCCHERO != short.MinValue) { return this._MNU_FLG_NO_ZUCCHERO.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_NO_ZUCCHERO = Convert.ToInt16(value); } catch { this._MNU_FLG_NO_ZUCCHERO = short.MinValue; } }
        }
        public short MNU_FLG_VEGETARIANO
        {
            get { return this._MNU_FLG_VEGETARIANO; } set { this._MNU_FLG_VEGETARIANO = value; }
        }
        public string MNU_FLG_VEGETARIANO_t
        {
            get { if (this._MNU_FLG_VEGETARIANO != short.MinValue) { return this._MNU_FLG_VEGETARIANO.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_VEGETARIANO = Convert.ToInt16(value); } catch { this._MNU_FLG_VEGETARIANO = short.MinValue; } }
        }
        public short MNU_FLG_ALCOLICO
        {
            get { return this._MNU_FLG_ALCOLICO; } set { this._MNU_FLG_ALCOLICO = value; }
        }
        public string MNU_FLG_ALCOLICO_t
        {
            get { if (this._MNU_FLG_ALCOLICO != short.MinValue) { return this._MNU_FLG_ALCOLICO.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_ALCOLICO = Convert.ToInt16(value); } catch { this._MNU_FLG_ALCOLICO = short.MinValue; } }
        }
        public short MNU_FLG_AFRODISIACO
        {
            get { return this._MNU_FLG_AFRODISIACO; } set { this._MNU_FLG_AFRODISIACO = value; }
        }
        public string MNU_FLG_AFRODISIACO_t
        {
            get { if (this._MNU_FLG_AFRODISIACO != short.MinValue) { return this._MNU_FLG_AFRODISIACO.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_AFRODISIACO = Convert.ToInt16(value); } catch { this._MNU_FLG_AFRODISIACO = short.MinValue; } }
        }
        public short MNU_FLG_RANDOM_ENABLED
        {
            get { return this._MNU_FLG_RANDOM_ENABLED; } set { this._MNU_FLG_RANDOM_ENABLED = value; }
        }
        public string MNU_FLG_RANDOM_ENABLED_t
        {
            get { if (this._MNU_FLG_RANDOM_ENABLED != short.MinValue) { return this._MNU_FLG_RANDOM_ENABLED.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_RANDOM_ENABLED = Convert.ToInt16(value); } catch { this._MNU_FLG_RANDOM_ENABLED = short.MinValue; } }
        }
        public short MNU_FLG_ENABLED
        {
            get { return this._MNU_FLG_ENABLED; } set { this._MNU_FLG_ENABLED = value; }
        }
        public string MNU_FLG_ENABLED_t
        {
            get { if (this._MNU_FLG_ENABLED != short.MinValue) { return this._MNU_FLG_ENABLED.ToString(); } else { return ""; } }
            set { try { this._MNU_FLG_ENABLED = Convert.ToInt16(value); } catch { this._MNU_FLG_ENABLED = short.MinValue; } }
        }
        public decimal MNU_PREZZO
        {
            get { return this._MNU_PREZZO; } set { this._MNU_PREZZO = value; }
        }
        /// <summary>
        /// Convert.ToDecimal and decimal.ToString use the current culture. With a comma-decimal
        /// culture, "2,50" parses to 2.5 and reads back as "2,50".
        /// </summary>
        public string MNU_PREZZO_t
        {
            get { if (this._MNU_PREZZO != decimal.MinValue) { return this._MNU_PREZZO.ToString(); } else { return ""; } }
            // Unparsable price text stores decimal.MinValue, so the price goes to the database as
            // NULL, not 0.
            set { try { this._MNU_PREZZO = Convert.ToDecimal(value); } catch { this._MNU_PREZZO = decimal.MinValue; } }
        }
        public int MNU_CALORIE
        {
            get { return this._MNU_CALORIE; } set { this._MNU_CALORIE = value; }
        }
        public string MNU_CALORIE_t
        {
            get { if (this._MNU_CALORIE != int.MinValue) { return this._MNU_CALORIE.ToString(); } else { return ""; } }
            set { try { this._MNU_CALORIE = Convert.ToInt32(value); } catch { this._MNU_CALORIE = int.MinValue; } }
        }
        /// <summary>
        /// The getter hands out the same array the object holds, so changes made to it through the
        /// returned reference change this object's photo.
        /// </summary>
        public byte[] MNU_FOTO
        {
            get { return this._MNU_FOTO; } set { this._MNU_FOTO = value; }
        }

        /// <summary>
        /// The stored procedure INS_MenuItem gets the row's values. Its scalar result becomes the
        /// new MNU_ID, and true is returned. Any exception, including one from trimming a null
        /// string, shows "Errore aggiunta" and returns false, and MNU_ID keeps its old value.
        /// </summary>
        public Boolean Insert()
        {
            // MNU_ID is not passed, because the id is read back from the procedure's result.
            FbCommand fbComm = new FbCommand("INS_MenuItem", A.cnnBraraTra.GetConnection());
            fbComm.CommandType = CommandType.StoredProcedure;
            try
            {
                // Text is trimmed before binding. The sizes 40, 512, 512 and 6 give each VarChar
                // parameter's declared length.
                fbComm.Parameters.Add("@MNU_DESCRIZIONE", FbDbType.VarChar, 40).Value = this._MNU_DESCRIZIONE.Trim();
                fbComm.Parameters.Add("@MNU_DESCRIZIONE_LONG", FbDbType.VarChar, 512).Value = this._MNU_DESCRIZIONE_LONG.Trim();
                fbComm.Parameters.Add("@MNU_INGREDIENTI", FbDbType.VarChar, 512).Value = this._MNU_INGREDIENTI.Trim();
                fbComm.Parameters.Add("@MNU_CAT_ID", FbDbType.VarChar, 6).Value = this._MNU_CAT_ID.Trim();
                // Each flag, the price and the calories go through the same test: the MinValue
                // marker becomes DBNull.Value, and any other value, including 0, is bound as it
                // is.
                if (this._MNU_FLG_BEVANDA == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_BEVANDA", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_BEVANDA", FbDbType.SmallInt).Value = this._MNU_FLG_BEVANDA;
                if (this._MNU_FLG_NO_GLUTINE == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_NO_GLUTINE", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_NO_GLUTINE", FbDbType.SmallInt).Value = this._MNU_FLG_NO_GLUTINE;
                if (this._MNU_FLG_NO_ZUCCHERO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_NO_ZUCCHERO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_NO_ZUCCHERO", FbDbType.SmallInt).Value = this._MNU_FLG_NO_ZUCCHERO;
                if (this._MNU_FLG_VEGETARIANO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_VEGETARIANO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_VEGETARIANO", FbDbType.SmallInt).Value = this._MNU_FLG_VEGETARIANO;
                if (this._MNU_FLG_ALCOLICO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_ALCOLICO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_ALCOLICO", FbDbType.SmallInt).Value = this._MNU_FLG_ALCOLICO;
                if (this._MNU_FLG_AFRODISIACO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_AFRODISIACO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_AFRODISIACO", FbDbType.SmallInt).Value = this._MNU_FLG_AFRODISIACO;
                if (this._MNU_FLG_RANDOM_ENABLED == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_RANDOM_ENABLED", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_RANDOM_ENABLED", FbDbType.SmallInt).Value = this._MNU_FLG_RANDOM_ENABLED;
                if (this._MNU_FLG_ENABLED == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_ENABLED", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_ENABLED", FbDbType.SmallInt).Value = this._MNU_FLG_ENABLED;
                // Only decimal.MinValue maps to NULL. A price of 0 left by ClearFields is sent as
                // 0.
                if (this._MNU_PREZZO  == decimal.MinValue)
                    fbComm.Parameters.Add("@MNU_PREZZO", FbDbType.Decimal).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_PREZZO", FbDbType.Decimal).Value = this._MNU_PREZZO;
                if (this._MNU_CALORIE == int.MinValue)
                    fbComm.Parameters.Add("@MNU_CALORIE", FbDbType.Integer).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_CALORIE", FbDbType.Integer).Value = this._MNU_CALORIE;
                // The photo array is bound without a null check, so an item with no photo passes
                // null as the parameter value.
                fbComm.Parameters.Add("@MNU_FOTO", FbDbType.Binary).Value = this._MNU_FOTO;
                // ExecuteScalar returns the first column of the first row the procedure yields.
                // That value is converted to int and kept as this object's id, so a later Update
                // or Delete can use it.
                this._MNU_ID = Convert.ToInt32(fbComm.ExecuteScalar());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore aggiunta: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Sends every field, MNU_ID included, to the stored procedure UPD_MenuItem. The parameters
        /// are the same as Insert's, plus the id in front. True means only that no exception was
        /// raised; the scalar result is not examined. On an exception it shows "Errore
        /// aggiornamento" and returns false.
        /// </summary>
        public Boolean Update()
        {
            FbCommand fbComm = new FbCommand("UPD_MenuItem", A.cnnBraraTra.GetConnection());
            fbComm.CommandType = CommandType.StoredProcedure;
            try
            {
                // An id holding int.MinValue, for example from FillFields reading a NULL MNU_ID or
                // from unparsable MNU_ID_t text, is sent as DBNull. The MNU_DESCRIZIONE parameter
                // is added at the end of the else line, after the id.
                if (this._MNU_ID == int.MinValue)
                    fbComm.Parameters.Add("@MNU_ID", FbDbType.Integer).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_ID", FbDbType.Integer).Value = this._MNU_ID;                fbComm.Parameters.Add("@MNU_DESCRIZIONE", FbDbType.VarChar, 40).Value = this._MNU_DESCRIZIONE.Trim();
                fbComm.Parameters.Add("@MNU_DESCRIZIONE_LONG", FbDbType.VarChar, 512).Value = this._MNU_DESCRIZIONE_LONG.Trim();
                fbComm.Parameters.Add("@MNU_INGREDIENTI", FbDbType.VarChar, 512).Value = this._MNU_INGREDIENTI.Trim();
                fbComm.Parameters.Add("@MNU_CAT_ID", FbDbType.VarChar, 6).Value = this._MNU_CAT_ID.Trim();
                if (this._MNU_FLG_BEVANDA == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_BEVANDA", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_BEVANDA", FbDbType.SmallInt).Value = this._MNU_FLG_BEVANDA;
                if (this._MNU_FLG_NO_GLUTINE == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_NO_GLUTINE", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_NO_GLUTINE", FbDbType.SmallInt).Value = this._MNU_FLG_NO_GLUTINE;
                if (this._MNU_FLG_NO_ZUCCHERO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_NO_ZUCCHERO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_NO_ZUCCHERO", FbDbType.SmallInt).Value = this._MNU_FLG_NO_ZUCCHERO;
                if (this._MNU_FLG_VEGETARIANO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_VEGETARIANO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_VEGETARIANO", FbDbType.SmallInt).Value = this._MNU_FLG_VEGETARIANO;
                if (this._MNU_FLG_ALCOLICO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_ALCOLICO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_ALCOLICO", FbDbType.SmallInt).Value = this._MNU_FLG_ALCOLICO;
                if (this._MNU_FLG_AFRODISIACO == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_AFRODISIACO", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_AFRODISIACO", FbDbType.SmallInt).Value = this._MNU_FLG_AFRODISIACO;
                if (this._MNU_FLG_RANDOM_ENABLED == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_RANDOM_ENABLED", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_RANDOM_ENABLED", FbDbType.SmallInt).Value = this._MNU_FLG_RANDOM_ENABLED;
                if (this._MNU_FLG_ENABLED == short.MinValue)
                    fbComm.Parameters.Add("@MNU_FLG_ENABLED", FbDbType.SmallInt).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_FLG_ENABLED", FbDbType.SmallInt).Value = this._MNU_FLG_ENABLED;
                if (this._MNU_PREZZO  == decimal.MinValue)
                    fbComm.Parameters.Add("@MNU_PREZZO", FbDbType.Decimal).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_PREZZO", FbDbType.Decimal).Value = this._MNU_PREZZO;
                if (this._MNU_CALORIE == int.MinValue)
                    fbComm.Parameters.Add("@MNU_CALORIE", FbDbType.Integer).Value = DBNull.Value;
                else
                    fbComm.Parameters.Add("@MNU_CALORIE", FbDbType.Integer).Value = this._MNU_CALORIE;
                fbComm.Parameters.Add("@MNU_FOTO", FbDbType.Binary).Value = this._MNU_FOTO;
                // The returned object is stored in ret and not read again, so its value does not
                // affect the result.
                object ret = fbComm.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore aggiornamento: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Deletes the row with the given id. True means ExecuteNonQuery ran without an exception;
        /// an id that matches no row still returns true, because the affected count is not tested.
        /// </summary>
        public static Boolean Delete(Int32 id)
        {
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            // The id is an Int32, so the concatenated text is always an integer literal, for
            // example "... WHERE MNU_ID=17".
            fbComm.CommandText = "DELETE FROM MENUITEM WHERE MNU_ID=" + id;
            try
            {
                int check = fbComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore eliminazione: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Deletes every MENUITEM row, enabled or not, with no filter.
        /// </summary>
        public static Boolean DeleteAll()
        {
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "DELETE FROM MENUITEM";
            try
            {
                int check = fbComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore eliminazione: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Loads the row with the given id into this object. It returns true only when a row exists
        /// and FillFields copies it. If no row matches, the fields are left as they were and the
        /// result is false.
        /// </summary>
        public Boolean FindByID(Int32 id)
        {
            Boolean blnValue = false;

            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT * FROM MENUITEM WHERE MNU_ID="+id;
            try
            {
                // The id is concatenated as an integer, as in Delete. Only the first row is read.
                FbDataReader dr = fbComm.ExecuteReader();
                // FillFields writes the fields in order, so if it fails partway, the earlier
                // fields keep the new row's values and the rest keep their old ones.
                if (dr.Read())
                    blnValue = FillFields(dr, this);
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore ricerca: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return blnValue;
        }

        /// <summary>
        /// Returns every row, including disabled items, as new clsMENUITEM objects in an ArrayList.
        /// On an error the list holds whatever was read before the failure, possibly nothing.
        /// </summary>
        public static System.Collections.ArrayList GetListAll()
        {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();

            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT * FROM MENUITEM";
            try
            {
                FbDataReader dr = fbComm.ExecuteReader();
                // Each row gets a fresh object, so no state carries from one row to the next.
                while (dr.Read())
                {
                    clsMENUITEM f = new clsMENUITEM();
                    // If one row fails in FillFields (which shows its own error), reading stops
                    // there. Rows already added stay in the list and later rows are skipped.
                    if (!FillFields(dr, f))
                        break;
                    ret.Add(f);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore ricerca: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Returns only enabled items whose category equals cat_id exactly. The rows are read with
        /// the same stop-at-first-bad-row loop as GetListAll.
        /// </summary>
        public static System.Collections.ArrayList GetListByCategory(string cat_id)
        {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();

            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT * FROM MENUITEM WHERE MNU_CAT_ID=@CAT_ID AND MNU_FLG_ENABLED=1";
            // A null cat_id is bound as DBNull, and because NULL never compares equal in SQL, the
            // query then returns no rows.
            fbComm.Parameters.Add("@CAT_ID", FbDbType.VarChar, 6).Value = (object)cat_id ?? DBNull.Value;
            try
            {
                FbDataReader dr = fbComm.ExecuteReader();
                while (dr.Read())
                {
                    clsMENUITEM f = new clsMENUITEM();
                    if (!FillFields(dr, f))
                        break;
                    ret.Add(f);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore ricerca: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Counts enabled items in exactly one category. A failed query shows "Errore count" and
        /// returns 0, so 0 can mean either none or an error.
        /// </summary>
        public static int CountItemsInCategory(string cat_id)
        {
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT Count(*) FROM MENUITEM WHERE MNU_CAT_ID=@CAT_ID AND MNU_FLG_ENABLED=1";
            fbComm.Parameters.Add("@CAT_ID", FbDbType.VarChar, 6).Value = (object)cat_id ?? DBNull.Value;
            int ret = 0;
            try
            {
                // COUNT(*) always gives one row, so ExecuteScalar's value converts directly to
                // int.
                ret = Convert.ToInt32(fbComm.ExecuteScalar());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore count: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Counts every enabled item in the table, regardless of category.
        /// </summary>
        public static int CountItems()
        {
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT Count(*) FROM MENUITEM WHERE MNU_FLG_ENABLED=1";
            int ret = 0;
            try
            {
                ret = Convert.ToInt32(fbComm.ExecuteScalar());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore count: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Counts enabled items whose category id starts with the same three characters as cat_id,
        /// so "123045" counts every category beginning with "123".
        /// </summary>
        public static int CountItemsInCategoryTree(string cat_id)
        {
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = "SELECT Count(*) FROM MENUITEM WHERE MNU_CAT_ID LIKE @CAT_ID AND MNU_FLG_ENABLED=1";
            // Substring(0,3) runs before the try, so a null cat_id, or one shorter than 3
            // characters, throws to the caller instead of showing a dialog. The pattern "123%"
            // fits inside the 6-character parameter.
            fbComm.Parameters.Add("@CAT_ID", FbDbType.VarChar, 6).Value = cat_id.Substring(0,3) + "%";
            int ret = 0;
            try
            {
                ret = Convert.ToInt32(fbComm.ExecuteScalar());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore count: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Appends matching enabled items to the caller's ItemList and returns that same list, so
        /// rows already in it are kept. Category matching follows the existing comment below. When
        /// filter_enabled is true, the smart-menu settings in clsRandomMenuFilterParam add a
        /// condition that accepts a row matching either of two filter groups.
        /// </summary>
        public static System.Collections.ArrayList GetListByCategoryAndCriterio(System.Collections.ArrayList ItemList, string cat_id, bool filter_enabled)
        {
            string sql ="";
            string sql_params="";
            string sql_param_filter ="";
            string cat_value = "";

            clsFilter fltr_A = new clsFilter();
            clsFilter fltr_B = new clsFilter();

            // Ids shorter than 6 characters, or null, leave the list unchanged and run no query.
            // This also keeps the Substring(0,3) below in range.
            if (cat_id == null || cat_id.Length < 6)
                return ItemList;

            // Seleziona solo la categoria richiesta
            if (cat_id.EndsWith("01"))
            {
                // An id ending in "01" selects every enabled item whose category shares its first
                // three characters, so "123001" becomes "123%". Any other id must match the
                // category exactly.
                sql_params = "MNU_CAT_ID LIKE @CAT_ID AND MNU_FLG_ENABLED=1";
                cat_value = cat_id.Substring(0,3) + "%";
            }
            else
            {
                sql_params = "MNU_CAT_ID=@CAT_ID AND MNU_FLG_ENABLED=1";
                cat_value = cat_id;
            }

            // Cerca con i criteri dello smart menu
            if (filter_enabled)
            { 
                // Group A covers rows whose MNU_FLG_BEVANDA equals
                // clsMenuItemFilterVar.FALSE_VALUE. To it are added the calorie and price limits,
                // when they are not 0, and whichever of the afrodisiaco, no-glutine, no-zucchero
                // and vegetariano options are set.
                fltr_A.AddParam("MNU_FLG_BEVANDA", clsMenuItemFilterVar.FALSE_VALUE, clsFilter.Operator.Equal);
                // A CALORIE_MAX or PREZZO_MAX of 0 adds no condition on that column, so 0 means
                // "no limit given".
                if (clsRandomMenuFilterParam.CALORIE_MAX != 0) fltr_A.AddParam("MNU_CALORIE", clsRandomMenuFilterParam.CALORIE_MAX, clsFilter.Operator.MinEqual);
                if (clsRandomMenuFilterParam.PREZZO_MAX != 0) fltr_A.AddParam("MNU_PREZZO", clsRandomMenuFilterParam.PREZZO_MAX, clsFilter.Operator.MinEqual);
                if (clsRandomMenuFilterParam.FLG_AFRODISIACO) fltr_A.AddParam("MNU_FLG_AFRODISIACO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.FLG_NO_GLUTINE) fltr_A.AddParam("MNU_FLG_NO_GLUTINE", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.FLG_NO_ZUCCHERO) fltr_A.AddParam("MNU_FLG_NO_ZUCCHERO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.FLG_VEGETARIANO) fltr_A.AddParam("MNU_FLG_VEGETARIANO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal); 

                // Group B covers rows whose MNU_FLG_BEVANDA equals TRUE_VALUE. It uses the same
                // calorie, price, afrodisiaco and no-zucchero options, takes the alcolico option
                // in place of no-glutine and vegetariano, and ignores those two.
                fltr_B.AddParam("MNU_FLG_BEVANDA",clsMenuItemFilterVar.TRUE_VALUE,clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.CALORIE_MAX != 0) fltr_B.AddParam("MNU_CALORIE", clsRandomMenuFilterParam.CALORIE_MAX, clsFilter.Operator.MinEqual);
                if (clsRandomMenuFilterParam.PREZZO_MAX != 0) fltr_B.AddParam("MNU_PREZZO", clsRandomMenuFilterParam.PREZZO_MAX, clsFilter.Operator.MinEqual);
                if (clsRandomMenuFilterParam.FLG_AFRODISIACO) fltr_B.AddParam("MNU_FLG_AFRODISIACO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.FLG_ALCOLICO) fltr_B.AddParam("MNU_FLG_ALCOLICO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                if (clsRandomMenuFilterParam.FLG_NO_ZUCCHERO) fltr_B.AddParam("MNU_FLG_NO_ZUCCHERO", clsMenuItemFilterVar.TRUE_VALUE, clsFilter.Operator.Equal);
                // The two groups are joined with OR and the pair is joined to the category test
                // with AND. The result is "... AND MNU_FLG_ENABLED=1 AND ((A) OR (B))". With
                // filter_enabled false, this string stays empty.
                sql_param_filter = string.Format(" AND (({0}) OR ({1}))", fltr_A.getParams(), fltr_B.getParams());
            }

            // The filter text from clsFilter goes into the SQL as getParams returns it; the values
            // it names are bound below with @CAT_ID.
            sql = "SELECT * FROM MENUITEM WHERE " + sql_params + sql_param_filter;

            // The command text is set before any parameter is added, and @CAT_ID is added before
            // the filters add theirs.
            FbCommand fbComm = A.cnnBraraTra.GetConnection().CreateCommand();
            fbComm.CommandText = sql;
            fbComm.Parameters.Add("@CAT_ID", FbDbType.VarChar, 6).Value = cat_value;
            // SetParams is called on both filters even when filter_enabled is false and neither
            // holds any params.
            fltr_A.SetParams(fbComm);
            fltr_B.SetParams(fbComm);
            try
            {
                // Rows are read with the same loop as GetListAll: a row that FillFields cannot
                // copy ends the loop, and rows added before it stay in the list.
                FbDataReader dr = fbComm.ExecuteReader();
                while (dr.Read())
                {
                    clsMENUITEM f = new clsMENUITEM();
                    if (!FillFields(dr, f))
                        break;
                    // New items go to the end of the caller's list, after any it already held.
                    ItemList.Add(f);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore ricerca: " + ex.Message, "MenuItem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The same list reference is returned on every path, including the early return and
            // the error path.
            return ItemList;
        }

        /// <summary>
        /// Copies one reader row into f, column by column and by name. A DBNull numeric column
        /// becomes its MinValue marker, and a DBNull photo becomes null. Any exception, such as a
        /// missing column or a failed cast, shows frmMessage.Error and returns false, and each
        /// caller then stops reading.
        /// </summary>
        static Boolean FillFields(FbDataReader dr, clsMENUITEM f)
        {
            try
            {
                // An id read as NULL becomes int.MinValue, which MNU_ID_t shows as "" and Update
                // sends as DBNull.
                if (Convert.IsDBNull(dr["MNU_ID"]))
                    f.MNU_ID = int.MinValue;
                else
                    f.MNU_ID = Convert.ToInt32(dr["MNU_ID"]);
                // Convert.ToString turns DBNull into "", so the text fields are never null after a
                // load. That keeps the Trim calls in Insert and Update from meeting null for
                // loaded rows.
                f.MNU_DESCRIZIONE = Convert.ToString(dr["MNU_DESCRIZIONE"]);
                f.MNU_DESCRIZIONE_LONG = Convert.ToString(dr["MNU_DESCRIZIONE_LONG"]);
                f.MNU_INGREDIENTI = Convert.ToString(dr["MNU_INGREDIENTI"]);
                f.MNU_CAT_ID = Convert.ToString(dr["MNU_CAT_ID"]);
                if (Convert.IsDBNull(dr["MNU_FLG_BEVANDA"]))
                    f.MNU_FLG_BEVANDA = short.MinValue;
                else
                    f.MNU_FLG_BEVANDA = Convert.ToInt16(dr["MNU_FLG_BEVANDA"]);
                if (Convert.IsDBNull(dr["MNU_FLG_NO_GLUTINE"]))
                    f.MNU_FLG_NO_GLUTINE = short.MinValue;
                else
                    f.MNU_FLG_NO_GLUTINE = Convert.ToInt16(dr["MNU_FLG_NO_GLUTINE"]);
                if (Convert.IsDBNull(dr["MNU_FLG_NO_ZUCCHERO"]))
                    f.MNU_FLG_NO_ZUCCHERO = short.MinValue;
                else
                    f.MNU_FLG_NO_ZUCCHERO = Convert.ToInt16(dr["MNU_FLG_NO_ZUCCHERO"]);
                if (Convert.IsDBNull(dr["MNU_FLG_VEGETARIANO"]))
                    f.MNU_FLG_VEGETARIANO = short.MinValue;
                else
                    f.MNU_FLG_VEGETARIANO = Convert.ToInt16(dr["MNU_FLG_VEGETARIANO"]);
                if (Convert.IsDBNull(dr["MNU_FLG_ALCOLICO"]))
                    f.MNU_FLG_ALCOLICO = short.MinValue;
                else
                    f.MNU_FLG_ALCOLICO = Convert.ToInt16(dr["MNU_FLG_ALCOLICO"]);
                if (Convert.IsDBNull(dr["MNU_FLG_AFRODISIACO"]))
                    f.MNU_FLG_AFRODISIACO = short.MinValue;
                else
                    f.MNU_FLG_AFRODISIACO = Convert.ToInt16(dr["MNU_FLG_AFRODISIACO"]);
                if (Convert.IsDBNull(dr["MNU_FLG_RANDOM_ENABLED"]))
                    f.MNU_FLG_RANDOM_ENABLED = short.MinValue;
                else
                    f.MNU_FLG_RANDOM_ENABLED = Convert.ToInt16(dr["MNU_FLG_RANDOM_ENABLED"]);
                if (Convert.IsDBNull(dr["MNU_FLG_ENABLED"]))
                    f.MNU_FLG_ENABLED = short.MinValue;
                else
                    f.MNU_FLG_ENABLED = Convert.ToInt16(dr["MNU_FLG_ENABLED"]);
                if (Convert.IsDBNull(dr["MNU_PREZZO"]))
                    f.MNU_PREZZO = decimal.MinValue;
                else
                    f.MNU_PREZZO = Convert.ToDecimal(dr["MNU_PREZZO"]);
                if (Convert.IsDBNull(dr["MNU_CALORIE"]))
                    f.MNU_CALORIE = int.MinValue;
                else
                    f.MNU_CALORIE = Convert.ToInt32(dr["MNU_CALORIE"]);
                // A non-null photo is cast straight to byte[], so a value that is not a byte array
                // throws and ends up in the catch.
                if (Convert.IsDBNull(dr["MNU_FOTO"]))
                    f.MNU_FOTO = null;
                else
                    f.MNU_FOTO = (byte[])dr["MNU_FOTO"];
                return true;
            }
            catch (Exception ex)
            {
                // The error goes to frmMessage.Error instead of the MessageBox the other methods
                // use.
                frmMessage.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets the object to a blank new item. The values are not the MinValue markers, so a
        /// cleared item would be saved with 0s rather than NULLs.
        /// </summary>
        public void ClearFields()
        {
            this._MNU_ID = 0;
            this._MNU_DESCRIZIONE = "";
            this._MNU_DESCRIZIONE_LONG = "";
            this._MNU_INGREDIENTI = "";
            this._MNU_CAT_ID = "";
            this._MNU_FLG_BEVANDA = 0;
            this._MNU_FLG_NO_GLUTINE = 0;
            this._MNU_FLG_NO_ZUCCHERO = 0;
            this._MNU_FLG_VEGETARIANO = 0;
            this._MNU_FLG_ALCOLICO = 0;
            this._MNU_FLG_AFRODISIACO = 0;
            // Both ENABLED flags start at 1. A newly saved item is therefore picked up by the
            // queries that require MNU_FLG_ENABLED=1.
            this._MNU_FLG_RANDOM_ENABLED = 1;
            this._MNU_FLG_ENABLED = 1;
            this._MNU_PREZZO = 0;
            this._MNU_CALORIE = 0;
            this._MNU_FOTO = null;
        }

        /// <summary>
        /// Sets the same values as ClearFields. Because the constructor calls it second, these are
        /// the values a new object keeps.
        /// </summary>
        public void DefaultValues()
        {
            this._MNU_ID = 0;
            this._MNU_DESCRIZIONE = "";
            this._MNU_DESCRIZIONE_LONG = "";
            this._MNU_INGREDIENTI = "";
            this._MNU_CAT_ID = "";
            this._MNU_FLG_BEVANDA = 0;
            this._MNU_FLG_NO_GLUTINE = 0;
            this._MNU_FLG_NO_ZUCCHERO = 0;
            this._MNU_FLG_VEGETARIANO = 0;
            this._MNU_FLG_ALCOLICO = 0;
            this._MNU_FLG_AFRODISIACO = 0;
            this._MNU_FLG_RANDOM_ENABLED = 1;
            this._MNU_FLG_ENABLED = 1;
            this._MNU_PREZZO = 0;
            this._MNU_CALORIE = 0;
            this._MNU_FOTO = null;
        }
    }
}
