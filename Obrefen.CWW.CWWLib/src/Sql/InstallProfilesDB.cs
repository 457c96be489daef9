using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Install profiles, keyed by the sysDescr text passed as ip_description.
    /// </summary>
    internal class InstallProfilesDB : BaseDB, IInstallProfilesDB
    {
        /// <summary>
        /// Leaves Dsn unset, so the data methods have no connection string to use.
        /// </summary>
        [System.Obsolete("Don't use InstallProfilesDB(); use InstallProfilesDB( string Dsn ) instead")]
        public InstallProfilesDB() { }

        public InstallProfilesDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Looks up profiles by the sysDescr text. The caller must close the returned reader.
        /// </summary>
        public IDataReader getInstallProfilesBySysDescr(string strSysDescr)
        {
            var cn = new SqlConnection(Dsn);
            var cmd = new SqlCommand("installProfiles_Get", cn);

            cmd.Parameters.Add("@ip_description", strSysDescr);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Always returns true. Failures come out as exceptions, not as false.
        /// </summary>
        public bool addInstallProfiles(string strSysDescr,
            string strPort,
            string strLPRQueueName,
            string strPrintVia,
            bool blnShare,
            string strQueueNameType,
            string strQueueNameCustom,
            bool blAccounting)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("installProfiles_Insert", cn))
                {
                    cmd.Parameters.Add("@ip_description", (SqlString)strSysDescr);
                    cmd.Parameters.Add("@ip_port", (SqlString)strPort);
                    cmd.Parameters.Add("@ip_lprQueueName", (SqlString)strLPRQueueName);
                    cmd.Parameters.Add("@ip_printVia", (SqlString)strPrintVia);
                    cmd.Parameters.Add("@ip_enableSharing", blnShare);
                    cmd.Parameters.Add("@ip_queueNameType", (SqlString)strQueueNameType);
                    cmd.Parameters.Add("@ip_queueNameCustom", (SqlString)strQueueNameCustom);
                    cmd.Parameters.Add("@ip_accounting", blAccounting);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// The profile to update is matched on strSysDescr. The other fields replace the stored
        /// values.
        /// </summary>
        public bool updateInstallProfiles(string strSysDescr, 
            string strPort, 
            string strLPRQueueName, 
            string strPrintVia, 
            bool blnShare, 
            string strQueueNameType, 
            string strQueueNameCustom,
            bool blnAccounting)
        {
            using (var cn = new SqlConnection(Dsn))
            {
                using (var cmd = new SqlCommand("installProfiles_Update", cn))
                {
                    cmd.Parameters.Add("@ip_description", (SqlString)strSysDescr);
                    cmd.Parameters.Add("@ip_port", (SqlString)strPort);
                    cmd.Parameters.Add("@ip_lprQueueName", (SqlString)strLPRQueueName);
                    cmd.Parameters.Add("@ip_printVia", (SqlString)strPrintVia);
                    cmd.Parameters.Add("@ip_enableSharing", blnShare);
                    cmd.Parameters.Add("@ip_queueNameType", (SqlString)strQueueNameType);
                    cmd.Parameters.Add("@ip_queueNameCustom", (SqlString)strQueueNameCustom);
                    cmd.Parameters.Add("@ip_accounting", blnAccounting);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }
    }
}
