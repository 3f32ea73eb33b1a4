/*
 * Writes and reads rows of the BACK_IMAGES table through the connection returned by
 * clsDBConnections. An instance carries one image's ID and bytes. Insert writes the bytes through
 * the BKI_INSERT stored procedure and takes back the new ID, while FindByID fills both fields from
 * an existing row. The static methods delete one row, delete every row, or load all images into a
 * caller's list. Each method shows database errors in a message box and reports failure through
 * its return value instead of throwing.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.Collections;

namespace BraraTra
{
    public class clsBACK_IMAGES
    {

        #region Private fields
        private int _BKI_ID;
        private byte[]
            _BKI_IMAGE;
        #endregion
   
        #region Constructors
        public clsBACK_IMAGES()
        {
          
        }
        #endregion
    
        #region Public Properties
        public int BKI_ID 
        {
            get { return this._BKI_ID;  }
            set {  this._BKI_ID = value;  }
        }
        public byte[] BKI_IMAGE 
        {
            get { return this._BKI_IMAGE;  }
            set {  this._BKI_IMAGE = value;  }
        }
        #endregion

        /// <summary>
        /// Returns true once the procedure has run. The scalar it returns becomes BKI_ID, so that
        /// ID is meaningful only after a true result.
        /// </summary>
        public bool Insert()
        {
            FbCommand cmdInsRecord = new FbCommand("BKI_INSERT", clsDBConnections.GetDBConnection());
            cmdInsRecord.CommandType = CommandType.StoredProcedure;
            try
            {
                cmdInsRecord.Parameters.Add("BKI_IMAGE", FbDbType.Binary).Value = this._BKI_IMAGE;
                // ExecuteScalar yields the first column of the first row the procedure returns.
                this._BKI_ID = Convert.ToInt32(cmdInsRecord.ExecuteScalar());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore inserimento immagine : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }
        
        /// <summary>
        /// Returns true even when no row matches id, because the affected row count is not checked.
        /// </summary>
        public static bool Delete(int id)
        {
            FbCommand cmdDelRecord = clsDBConnections.GetDBConnection().CreateCommand();
            cmdDelRecord.CommandText = "DELETE FROM BACK_IMAGES WHERE BKI_ID = @BKI_ID";
            cmdDelRecord.Parameters.Add("@BKI_ID", FbDbType.Integer).Value = id;
            try
            {
                cmdDelRecord.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore cancellazione immagine : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Empties the whole table with no filter; true only means the statement ran.
        /// </summary>
        public static bool DeleteAll()
        {
            FbCommand cmdDelRecord = clsDBConnections.GetDBConnection().CreateCommand();
            cmdDelRecord.CommandText = "DELETE FROM BACK_IMAGES";
            try
            {
                cmdDelRecord.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore cancellazione immagine : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Returns false and leaves both fields unchanged when no row has this id; true means both
        /// fields were read from the row.
        /// </summary>
        public bool FindByID(int id)
        {
            bool result = false;
            FbCommand cmdGetRecord = clsDBConnections.GetDBConnection().CreateCommand();
            cmdGetRecord.CommandText = "SELECT * FROM BACK_IMAGES WHERE BKI_ID = @BKI_ID";
            cmdGetRecord.Parameters.Add("@BKI_ID", FbDbType.Integer).Value = id;
            try
            {
                using (FbDataReader rdr = cmdGetRecord.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        this._BKI_ID = Convert.ToInt32(rdr["BKI_ID"]);
                        // A NULL image makes this cast throw. The reader is closed, the error is
                        // shown and false is returned, with BKI_ID already overwritten.
                        this._BKI_IMAGE = (byte[])(rdr["BKI_IMAGE"]);
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore ricerca immagine : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Clears lst first, then appends one converted image per row. After an error the list
        /// holds only the images read before it.
        /// </summary>
        public static void GetImageList(ArrayList lst)
        {
            FbCommand command = clsDBConnections.GetDBConnection().CreateCommand();
            command.CommandText = "SELECT * FROM BACK_IMAGES";
            lst.Clear();

            try
            {
                FbDataReader rdr = command.ExecuteReader();

                while (rdr.Read())
                {
                    // A row whose image cannot be cast or converted is skipped silently, so lst
                    // can end up with fewer entries than the table has rows.
                    try
                    {
                        lst.Add(clsUtils.ConvertByteToImage((byte[])(rdr["BKI_IMAGE"])));
                    }
                    catch { }
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore lettura immagini : " + ex.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
