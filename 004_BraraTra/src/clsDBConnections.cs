using System.Configuration;
using FirebirdSql.Data.FirebirdClient;

namespace BraraTra
{
    /// <summary>
    /// The one connection to the menu database. It is built from the program's configuration file
    /// (MenuManager.exe.config: FbServer, FbDatabase, FbUser, FbPassword), opened on first use and
    /// handed to every caller; the other accessors (Database, A.cnnBraraTra, clsGlobal) pass it on.
    /// </summary>
    public static class clsDBConnections
    {
        private static FbConnection m_Connection;

        public static FbConnection GetDBConnection()
        {
            if (m_Connection == null)
            {
                KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration(typeof(clsDBConnections).Assembly.Location).AppSettings.Settings;
                FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
                builder.DataSource = settings["FbServer"].Value;
                builder.Database = settings["FbDatabase"].Value;
                builder.UserID = settings["FbUser"].Value;
                builder.Password = settings["FbPassword"].Value;
                builder.Charset = "UTF8";
                builder.Dialect = 3;
                FbConnection connection = new FbConnection(builder.ToString());
                connection.Open();
                m_Connection = connection;
            }
            return m_Connection;
        }
    }
}
