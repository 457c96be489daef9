using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads and writes the per-task retry schedule. Each getter takes the first column of the last
    /// row and returns a default when there are no rows.
    /// </summary>
    internal class PrinterUpgradeRetryDB : BaseDB, IPrinterUpgradeRetryDB
    {
        public PrinterUpgradeRetryDB(string Dsn) : base(Dsn)
        {

        }

        /// <summary>
        /// Inserts the retry schedule for a task. The window times are sent as full DateTime
        /// values; a DateTime.MinValue is out of range for a SQL datetime column.
        /// </summary>
        public void addRetry(int taskId, bool retryEnabled, int retries, int hoursBeforeRetry, bool retryWindowEnabled, DateTime windowStart, DateTime windowEnd)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("PrinterUpgradeRetrySchedule_Insert", con);
                cmd.Parameters.AddWithValue("@purs_ptid", 
                    taskId);
                cmd.Parameters.AddWithValue("@purs_isEnabled", 
                    retryEnabled);
                cmd.Parameters.AddWithValue("@purs_numRetries", 
                    retries);
                cmd.Parameters.AddWithValue("@purs_hoursBetweenRetries", 
                    hoursBeforeRetry);
                cmd.Parameters.AddWithValue("@purs_retryWindowEnabled", 
                    retryWindowEnabled);
                cmd.Parameters.AddWithValue("@purs_retryWindowStart", 
                    windowStart);
                cmd.Parameters.AddWithValue("@purs_retryWindowEnd", 
                    windowEnd);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close(); 
            }
        }

        public bool getRetryEnabled(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_RetryEnabled", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                bool returnVal = false;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetBoolean throws on a NULL or non-bit column. No row gives false.
                        returnVal = reader.GetBoolean(0);
                    }
                }
                cmd.Connection.Close(); 
                return returnVal;
            }
        }

        public int getNumberOfRetires(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_NumberOfRetries", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int returnVal = 0;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetInt32 needs an int column. No row gives 0.
                        returnVal = reader.GetInt32(0);
                    }
                }
                cmd.Connection.Close(); 
                return returnVal;
            }
        }

        public int getHoursBeforeRetry(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_HoursBetweenRetries", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                int returnVal = 0;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnVal = reader.GetInt32(0);
                    }
                }
                cmd.Connection.Close(); 
                return returnVal;
            }
        }

        public bool getRetryWindowEnabled(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_RetryWindowEnabled", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                bool returnVal = false;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        returnVal = reader.GetBoolean(0);
                    }
                }
                cmd.Connection.Close(); 
                return returnVal;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when there is no row, the value is NULL, or it cannot be
        /// parsed, so callers must treat MinValue as "not set".
        /// </summary>
        public DateTime getWindowStartTime(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_GetWindowStartTime", con))
                {
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@purs_taskId", taskId);

                    object val = cmd.ExecuteScalar();
                    // The scalar is already held in memory, so the connection can be closed before
                    // the value is parsed.
                    con.Close();
                    DateTime time;
                    // Parsing through ToString depends on the current culture to round-trip the
                    // value.
                    if (val != null && !(val is DBNull) && DateTime.TryParse(val.ToString(), out time))
                    {
                        return time;
                    }

                    return DateTime.MinValue;
                }
            }
        }

        public DateTime getWindowEndTime(int taskId)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                con.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_GetWindowEndTime", con))
                {
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@purs_taskId", taskId);

                    object val = cmd.ExecuteScalar();
                    con.Close();

                    DateTime time;
                    if (val != null && !(val is DBNull) && DateTime.TryParse(val.ToString(), out time))
                    {
                        return time;
                    }

                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Overwrites only the window start for the task; the end is set separately and is not
        /// checked against it.
        /// </summary>
        public void setWindowStartTime(int taskId, DateTime windowStart)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_SetWindowStartTime", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.Parameters.AddWithValue("@purs_windowStartTime", windowStart);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close(); 
            }
        }

        public void setWindowEndTime(int taskId, DateTime windowEnd)
        {
            using (SqlConnection con = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerUpgradeRetrySchedule_SetWindowEndTime", con);
                cmd.Parameters.AddWithValue("@purs_taskId", taskId);
                cmd.Parameters.AddWithValue("@purs_windowEndTime", windowEnd);
                cmd.CommandTimeout = 30;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close(); 
            }
        }
    }
}
