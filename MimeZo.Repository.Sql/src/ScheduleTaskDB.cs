using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using MimeZo.Repository.Interfaces;
namespace MimeZo.Repository.Sql
{
    public class ScheduleTaskDB : IScheduleTaskDB
    {
        private string _dsn = null;
        XSqlHelper XDbSqlHelper = null;
        public ScheduleTaskDB(string Dsn)
        {
            this._dsn = Dsn;
            this.XDbSqlHelper = new XSqlHelper(Dsn);
        }
        /// <summary>
        /// Writes the retry policy for one task through a stored procedure. The connection is
        /// opened only after every parameter is added, and the finally block closes it on success
        /// or failure.
        /// </summary>
        public void Save(ScheduleTask model)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[PrinterUpgradeRetrySchedule_InsertFWPolicy]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@purs_ptId", System.Data.SqlDbType.Int).Value = model.TaskId;
                cmd.Parameters.Add("@purs_isEnabled", System.Data.SqlDbType.Bit).Value = model.RetryEnabled;
                cmd.Parameters.Add("@pt_checkEvery", System.Data.SqlDbType.Int).Value = model.CheckEvery;
                cmd.Parameters.Add("@pt_checkForUpTo", System.Data.SqlDbType.Int).Value = model.CheckForUpTo;
                cmd.Parameters.Add("@purs_numRetries", System.Data.SqlDbType.Int).Value = model.NoOfRetries;
                cmd.Parameters.Add("@purs_hoursBetweenRetries", System.Data.SqlDbType.Int).Value = model.HoursBetweenRetries;
                cmd.Parameters.Add("@purs_retryWindowEnabled", System.Data.SqlDbType.Bit).Value = model.RetryWindowEnabled;
                // The model has no null for these times, so default(DateTime) means "not set" and
                // is written as NULL; the readers below map NULL back to default(DateTime), so the
                // two sides must keep the same sentinel.
                if (model.RetryWindowStartTime == default(DateTime))
                {
                    cmd.Parameters.Add("@purs_retryWindowStart", System.Data.SqlDbType.DateTime).Value = System.DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@purs_retryWindowStart", System.Data.SqlDbType.DateTime).Value = model.RetryWindowStartTime;
                }
                // Same rule as the start time: default(DateTime) is stored as NULL, and
                // GetByPolicyId and GetByTaskId turn NULL back into default(DateTime).
                if (model.RetryWindowEndTime == default(DateTime))
                {
                    cmd.Parameters.Add("@purs_retryWindowEnd", System.Data.SqlDbType.DateTime).Value = System.DBNull.Value;
                }
                else
                {
                    cmd.Parameters.Add("@purs_retryWindowEnd", System.Data.SqlDbType.DateTime).Value = model.RetryWindowEndTime;
                }
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Returns a new, empty ScheduleTask when no row matches, never null. If the procedure
        /// returns several rows, each one overwrites the same object, so the last row wins.
        /// </summary>
        public ScheduleTask GetByPolicyId(int policyId)
        {
            ScheduleTask task = new ScheduleTask();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerScheduleTasks_GetByPolicyId]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@pt_pufpID", System.Data.SqlDbType.Int).Value = policyId;
                cmd.Connection.Open();
                using (SqlDataReader returnData = cmd.ExecuteReader())
                {
                    while (returnData.Read())
                    {
                        // pt_id, pt_name and pt_scheduledTime have no DBNull check: a NULL in any
                        // of them becomes an empty string and makes the conversion throw. The
                        // purs_ and check columns below fall back to false or 0.
                        task.TaskId = Convert.ToInt32(returnData["pt_id"].ToString());
                        task.TaskName = Convert.ToString(returnData["pt_name"].ToString());
                        // The DateTime goes through ToString and back, so the round trip depends
                        // on the current culture and can drop fractions of a second.
                        task.ScheduleTimeInDate = Convert.ToDateTime(returnData["pt_scheduledTime"].ToString());
                        task.RetryEnabled = returnData["purs_isEnabled"] != System.DBNull.Value ? Convert.ToBoolean(returnData["purs_isEnabled"].ToString()) : false;
                        task.RetryWindowEnabled = returnData["purs_retryWindowEnabled"] != System.DBNull.Value ? Convert.ToBoolean(returnData["purs_retryWindowEnabled"].ToString()) : false;
                        task.NoOfRetries = returnData["purs_numRetries"] != System.DBNull.Value ? Convert.ToInt32(returnData["purs_numRetries"].ToString()) : 0;
                        task.HoursBetweenRetries = returnData["purs_hoursBetweenRetries"] != System.DBNull.Value ? Convert.ToInt32(returnData["purs_hoursBetweenRetries"].ToString()) : 0;
                        // NULL becomes default(DateTime), the value Save writes back as NULL.
                        task.RetryWindowStartTime = returnData["purs_retryWindowStart"] == System.DBNull.Value ? default(DateTime) : Convert.ToDateTime(returnData["purs_retryWindowStart"].ToString());
                        task.RetryWindowEndTime = returnData["purs_retryWindowEnd"] == System.DBNull.Value ? default(DateTime) : Convert.ToDateTime(returnData["purs_retryWindowEnd"].ToString());
                        task.CheckEvery = returnData["pt_checkEvery"] != System.DBNull.Value ? Convert.ToInt32(returnData["pt_checkEvery"].ToString()) : 0;
                        task.CheckForUpTo = returnData["pt_checkForUpTo"] != System.DBNull.Value ? Convert.ToInt32(returnData["pt_checkForUpTo"].ToString()) : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return task;
        }
        /// <summary>
        /// Same mapping as GetByPolicyId, keyed by task id. An unknown id gives an empty
        /// ScheduleTask, and with several rows the last one wins.
        /// </summary>
        public ScheduleTask GetByTaskId(int taskId)
        {
            ScheduleTask task = new ScheduleTask();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = new SqlConnection(_dsn);
            try
            {
                cmd.CommandText = "[printerScheduleTasks_GetByTaskId]";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add("@pt_id", System.Data.SqlDbType.Int).Value = taskId;
                cmd.Connection.Open();
                using (SqlDataReader returnData = cmd.ExecuteReader())
                {
                    while (returnData.Read())
                    {
                        task.TaskId = Convert.ToInt32(returnData["pt_id"].ToString());
                        task.TaskName = Convert.ToString(returnData["pt_name"].ToString());
                        task.ScheduleTimeInDate = Convert.ToDateTime(returnData["pt_scheduledTime"].ToString());
                        task.RetryEnabled = returnData["purs_isEnabled"]!=System.DBNull.Value ? Convert.ToBoolean(returnData["purs_isEnabled"].ToString()) : false;
                        task.RetryWindowEnabled = returnData["purs_retryWindowEnabled"] != System.DBNull.Value ? Convert.ToBoolean(returnData["purs_retryWindowEnabled"].ToString()) : false;
                        task.NoOfRetries = returnData["purs_numRetries"] != System.DBNull.Value ? Convert.ToInt32(returnData["purs_numRetries"].ToString()) : 0;
                        task.HoursBetweenRetries = returnData["purs_hoursBetweenRetries"] != System.DBNull.Value ? Convert.ToInt32(returnData["purs_hoursBetweenRetries"].ToString()) : 0;
                        task.RetryWindowStartTime = returnData["purs_retryWindowStart"] == System.DBNull.Value ? default(DateTime) : Convert.ToDateTime(returnData["purs_retryWindowStart"].ToString());
                        task.RetryWindowEndTime = returnData["purs_retryWindowEnd"] == System.DBNull.Value ? default(DateTime) : Convert.ToDateTime(returnData["purs_retryWindowEnd"].ToString());
                        task.CheckEvery = returnData["pt_checkEvery"] != System.DBNull.Value ? Convert.ToInt32(returnData["pt_checkEvery"].ToString()) : 0;
                        task.CheckForUpTo = returnData["pt_checkForUpTo"] != System.DBNull.Value ? Convert.ToInt32(returnData["pt_checkForUpTo"].ToString()) : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd.Connection.State == System.Data.ConnectionState.Open)
                {
                    cmd.Connection.Close();
                }
            }
            return task;
        }
    }
}
