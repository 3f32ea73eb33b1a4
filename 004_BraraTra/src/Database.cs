using FirebirdSql.Data.FirebirdClient;

namespace BraraTra
{
    /// <summary>The open menu database connection, as clsCATEGORY reads it.</summary>
    public static class Database
    {
        public static FbConnection m_Connection
        {
            get { return clsDBConnections.GetDBConnection(); }
        }
    }

    public static partial class A
    {
        /// <summary>The open menu database connection, as clsMENUITEM reads it.</summary>
        public static class cnnBraraTra
        {
            public static FbConnection GetConnection()
            {
                return clsDBConnections.GetDBConnection();
            }
        }
    }
}
