/*
 * Holds the program's shared settings and its routes to the menu database, all kept in static
 * fields of clsGlobal that start up the first time the class is used. Connections are never cached
 * here: m_OrderFBConnection, GetConnection and clsDataAccess.GetActiveConnection each call
 * clsDBConnections.GetDBConnection again on every use. Query text is read from .sql files at run
 * time instead of being built into the program.
 */
using System.Configuration;
using System.Globalization;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace BraraTra
{
    /// <summary>The program's shared settings and its ways to the menu database.</summary>
    public static class clsGlobal
    {
        public static CultureInfo m_Culture = CultureInfo.CurrentUICulture;
        public static string m_LastPath { get; set; } = "";
        /// <summary>
        /// A file-dialog filter made of label|pattern pairs, so it offers two choices: the listed
        /// image types, and every file.
        /// </summary>
        public static string m_Ext = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files|*.*";
        /// <summary>
        /// Read once, from the appSettings of the program's own .exe config file; a missing
        /// HomeLink key leaves an empty string rather than null.
        /// </summary>
        public static string m_uHom = ConfigurationManager.OpenExeConfiguration(typeof(clsGlobal).Assembly.Location).AppSettings.Settings["HomeLink"]?.Value ?? "";
        public static clsDataAccess m_DataAccess = new clsDataAccess();
        public static clsStrings R = new clsStrings();

        public static FbConnection m_OrderFBConnection
        {
            get { return clsDBConnections.GetDBConnection(); }
        }

        /// <summary>
        /// Only replaces m_Culture; the culture of the running thread is left as it is.
        /// </summary>
        public static void SetCulture(string name)
        {
            m_Culture = new CultureInfo(name);
        }

        public static FbConnection GetConnection()
        {
            return clsDBConnections.GetDBConnection();
        }
    }

    public class clsDataAccess
    {
        public clsTableCATEGORYFields m_TableCATEGORY_Fields = new clsTableCATEGORYFields();

        public FbConnection GetActiveConnection()
        {
            return clsDBConnections.GetDBConnection();
        }

        /// <summary>The text of a named query, kept in db/&lt;name&gt;.sql beside the program.</summary>
        public string GetLocaleQuery(string name)
        {
            // Reads the file again on every call, so an edited .sql file takes effect without a
            // restart; a missing file or db folder makes the read throw.
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(clsDataAccess).Assembly.Location), "db", name + ".sql"));
        }
    }

    /// <summary>The CATEGORY columns that the category lists show and return.</summary>
    public class clsTableCATEGORYFields
    {
        public string CO_DESCRIZIONE = "CATEGORY_NAME";
        public string PK_CATEGORY = "CATEGORY_ID";
    }

    public partial class clsStrings
    {
        public string msgAll = "All";
    }
}
