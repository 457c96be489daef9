using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    #region SubCategory: FleetOrchDB
    /// <summary>
    /// Reads the SSL and root certificate settings of the Orchestrator. 
    /// </summary>
    internal class FleetOrchDB : BaseDB, IFleetOrchDB
    {
        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="Dsn">Connection string.</param>
        public FleetOrchDB(string Dsn)
            : base(Dsn)
        {
        }
        /// <summary>
        /// Verify whether certificates are got or not.
        /// </summary>
        /// <returns>Returns the fleet id of a setting with an SSL password, or 0.</returns>
        public int ExistsCertificates()
        {
            // Only rows with an SSL password count, so a settings row without one reads as "no
            // certificates".
            const string query = "select TOP 1 fleet_Id from [fleetOrcSettings] where ssl_Password IS NOT NULL ";

            object result = SqlUtils.ExecuteScaler(Dsn, CommandType.Text, query);

            if (result != null)
            {
                int osID;
                // A value that does not parse leaves osID at 0, the same answer as no row at all.
                int.TryParse(Convert.ToString(result), out osID);

                return osID;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// get the SSL certificate path and password for Orchestrator machine from SQL database.
        /// </summary>
        /// <returns>datareader</returns>
        public IDataReader GetSSLCertificates()
        {
            // The caller owns the reader and must dispose it; CloseConnection then closes this
            // connection too.
            SqlConnection connection = new SqlConnection(Dsn);
            // With several settings rows, only the newest by Created_Dt is used.
            SqlCommand command = new SqlCommand("select TOP 1 fleet_Id,ssl_Path,ssl_Password from [fleetOrcSettings] ORDER BY Created_Dt DESC");
            command.CommandTimeout = 90;
            command.CommandType = CommandType.Text;
            command.Connection = connection;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        /// <summary>
        /// get the root certificate path and password for Orchestrator machine from SQL database.
        /// </summary>
        /// <returns>datareader</returns>
        public IDataReader GetRootCertificate()
        {

            // As with the SSL settings, the caller must dispose the reader to release the
            // connection.
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand command = new SqlCommand("select TOP 1 fleet_Id,root_Path,root_Password from [fleetOrcSettings] ORDER BY Created_Dt DESC");
            command.CommandTimeout = 90;
            command.CommandType = CommandType.Text;
            command.Connection = connection;
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
    #endregion
}
