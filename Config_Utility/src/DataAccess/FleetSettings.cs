using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;

namespace Config_Utility.DataAccess
{
    public sealed class FleetSettings
    {
        /// <summary>
        /// Instance settings are read through the shared GlobalSettings singleton.
        /// </summary>
        private GlobalSettings m_GlobalSettings = GlobalSettings.getInstance();
        public string baseApplicationPath
        {
            get
            {
                return m_GlobalSettings.getValue("gs_ApplicationDirectory");
            }
        }

        /// <summary>
        /// Always inserts a new row; older rows remain and GetCertificates picks the newest by
        /// creation time. Returns the affected row count.
        /// </summary>
        public static int SaveFleetSettings(string sslPath, string sslPassword, string rootPath, string rootPassword)
        {
            string SQLStmt = "";

            SQLStmt = "INSERT INTO [dbo].[fleetOrcSettings]([ssl_Path],[ssl_Password],[root_Path],[root_Password],[created_Dt]) " +
                      "VALUES(@ssl_Path,@ssl_Password,@root_Path,@root_Password,@created_Dt)";

            using (var conn = new SqlConnection(AppContext.DeviceDBDSN))
            using (var cmd = new SqlCommand(SQLStmt, conn))
            {
                cmd.Parameters.AddWithValue("@ssl_Path", sslPath);
                cmd.Parameters.AddWithValue("@ssl_Password", sslPassword);
                cmd.Parameters.AddWithValue("@root_Path", rootPath);
                cmd.Parameters.AddWithValue("@root_Password", rootPassword);
                // Local time is stored; GetCertificates orders on it to find the latest settings.
                cmd.Parameters.AddWithValue("@created_Dt", DateTime.Now);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.Text;
                conn.Open();
                int ret = cmd.ExecuteNonQuery();
                conn.Close();
                return ret;
            }
        }

        /// <summary>
        /// Returns the fleet_Id of an arbitrary row, since there is no ORDER BY, or 0 when the
        /// table is empty; callers treat nonzero as enabled.
        /// </summary>
        public static int IsFleetEnabled()
        {
            string SQLStmt = "select TOP 1 fleet_Id  from [fleetOrcSettings]";

            using (SqlConnection conn = new SqlConnection(AppContext.DeviceDBDSN))
            using (SqlCommand cmd = new SqlCommand(SQLStmt, conn))
            {
                conn.Open();
                object val = cmd.ExecuteScalar();
                conn.Close();

                if (val != null)
                {
                    int.TryParse(Convert.ToString(val), out int iRetVal);
                    return iRetVal;
                }
            }

            return 0; //none
        }

        public static void GetCertificates(out string sslPath, out string sslPassword, out string rootPath, out string rootPassword)
        {
            // All outputs are empty when the table has no rows.
            sslPath = string.Empty;
            sslPassword = string.Empty;
            rootPath = string.Empty;
            rootPassword = string.Empty;

            string SQLStmt = "select TOP 1 fleet_Id,ssl_Path,ssl_Password,root_Path,root_Password from [fleetOrcSettings] ORDER BY Created_Dt DESC";
 
            using (var conn = new SqlConnection(AppContext.DeviceDBDSN))
            using (var cmd = new SqlCommand(SQLStmt, conn))
            {
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                cmd.Connection.Open();

                // CloseConnection closes the connection when the reader is disposed.
                using (IDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // TOP 1 limits this to a single row, so the loop runs at most once.
                    while (dr.Read())
                    {
                        sslPath = Convert.ToString(dr["ssl_Path"]);
                        sslPassword = Convert.ToString(dr["ssl_Password"]);
                        rootPath = Convert.ToString(dr["root_Path"]);
                        rootPassword = Convert.ToString(dr["root_Password"]);
                    }
                }

            }
        }
    }
}
