using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Writes, reads and purges transaction log rows through stored procedures, opening a new
    /// connection for each call.
    /// </summary>
    class TransactionLogDB : BaseDB, ITransactionLogDB
    {
        public TransactionLogDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// Returns the id the insert procedure hands back in its output parameter. Throws on a null
        /// messageEnum or parameters, since their Length is read without a null check.
        /// </summary>
        public int addLog(int severity, System.DateTime timeOccurred, int category,
                                        string messageEnum, string parameters, string userInfo)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("amrTransactionLog_Insert", conn))
                {
                    cmd.Parameters.Add("@atl_severity", severity);
                    cmd.Parameters.Add("@atl_date", timeOccurred);
                    cmd.Parameters.Add("@atl_category", category);
                    // Text longer than 500 characters is cut to its first 500; for example, 620
                    // characters are stored as 500.
                    if (messageEnum.Length > 500)
                        messageEnum = messageEnum.Substring(0, 500);
                    cmd.Parameters.Add("@atl_description", messageEnum);
                    // Parameters longer than 1000 characters are cut to their first 1000.
                    if (parameters.Length > 1000)
                        parameters = parameters.Substring(0, 1000);
                    cmd.Parameters.Add("@atl_parameters", parameters);
                    string parms = "";
                    // A null or empty userInfo is sent as an empty string, never as a database
                    // null.
                    if (userInfo != null && userInfo.Length != 0)
                        parms = userInfo;
                    cmd.Parameters.Add("@atl_userInformation", parms);

                    // Add output parameter so we can get back the new id
                    SqlParameter retParm = new SqlParameter();
                    retParm.Direction = ParameterDirection.Output;
                    retParm.ParameterName = "@atl_id";
                    retParm.SqlDbType = SqlDbType.Int;
                    retParm.Value = 0;
                    cmd.Parameters.Add(retParm);

                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                    // The output value is read only after ExecuteNonQuery has run; before that it
                    // still holds the 0 set above.
                    return (int.Parse(retParm.Value.ToString()));
                }
            }
        }

        /// <summary>
        /// Fills a DataSet with every log row. The connection is closed on both success and
        /// failure.
        /// </summary>
        public DataSet getAllLogs()
        {
            SqlConnection sqlConn = new SqlConnection(Dsn);
            SqlCommand cmd = new SqlCommand("amrTransactionLog_GetAll", sqlConn);
            cmd.CommandTimeout = 30;
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Connection.Open();
            DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                try
                {
                    da.Fill(ds);
                }
                catch (System.Exception ex)
                {
                    sqlConn.Close();
                    // Rethrowing with "throw ex" resets the stack trace to this line.
                    throw ex;
                }
                finally
                {
                    sqlConn.Close();
                }
            return ds;
        }

        /// <summary>
        /// strExceptCategories is passed through as-is, and its format is decided by the stored
        /// procedure. Always returns true, because failures surface only as exceptions.
        /// </summary>
        public bool deleteLogsByDateRange(System.DateTime dateRange, string strExceptCategories)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("amrTransactionLog_DeleteByDateRange", conn))
                {
                    cmd.Parameters.Add("@rangeDate", dateRange);
                    cmd.Parameters.Add("@nvcExceptCategories", strExceptCategories);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
            return true;
        }

        public bool deleteAllLogsByDateRange(System.DateTime dateRange)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("amrTransactionLog_DeleteByDateRange", conn))
                {
                    cmd.Parameters.Add("@rangeDate", dateRange);
                    // Sends "-1" as the except-categories value so that this call differs from
                    // deleteLogsByDateRange only in that argument.
                    cmd.Parameters.Add("@nvcExceptCategories", "-1");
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
        /// Removes every log row. Always returns true, because failures surface as exceptions.
        /// </summary>
        public bool deleteAllLogs()
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("amrTransactionLog_DeleteAll", conn))
                {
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
