using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// SecurityDashboardDataExportDB.
    /// </summary>
    internal class SecurityDashboardDataExportDB:BaseDB,ISecurityDashboardDataExportDB
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Dsn">Connection string</param>
        public SecurityDashboardDataExportDB(string Dsn) : base(Dsn)
        {

        }        

        /// <summary>
        /// get compliance count for config data. 
        /// </summary>
        /// <returns>datareader</returns>
        public IDataReader GetConfigOverallComplianceCount()
        {
            const string configName = "Policy_GetOverallDeviceComplianceChart_Count";
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand(configName, connection)
            {
                CommandType = CommandType.StoredProcedure
            };
            // Every compliance query in this class passes the same group filter "3"; the procedure
            // reads it as a string.
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            // The caller owns the reader and must dispose it; CloseConnection then closes the
            // connection.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// Gets the config set compliance by trend.
        /// </summary>
        /// <returns></returns>
        public IDataReader GetConfigSetComplianceByTrend()
        {
            // The connection lives only on the command, so disposing the reader is the only way it
            // gets closed.
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(Dsn),
                CommandText = "PolicyConfigsetTrend_GetByCompliance_Count",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetFirmwareComplianceByTrend()
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(Dsn),
                CommandText = "PolicyFirmwareTrend_GetByCompliance_Count",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetFirmwareOverallComplianceCount()
        {
            const string configName = "PolicyFirmware_GetOverallComplianceCount";
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand(configName, connection)
            {
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Unlike the compliance queries, this procedure takes no group filter.
        /// </summary>
        public IDataReader GetLastPolicyRunTime()
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(Dsn),
                CommandText = "GetLastPolicyRunTime",
                CommandType = CommandType.StoredProcedure
            };
    
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetPasswordComplianceByTrend()
        {
            SqlCommand cmd = new SqlCommand
            {
                Connection = new SqlConnection(Dsn),
                CommandText = "PolicyPassword_GetByComplianceTrend_Count",
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public IDataReader GetPasswordOverallComplianceCount()
        {
            const string configName = "PolicyPassword_GetOverallComplianceChart_Count";
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand(configName, connection)
            {
                CommandType = CommandType.StoredProcedure
            };
            cmd.Parameters.Add("@GroupIDs", SqlDbType.NVarChar).Value = "3";
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
