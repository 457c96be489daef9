using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using MimeZo.Models;
using static MimeZo.Models.FirmwareEnums;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository.Sql
{
    /// <summary>
    /// Task data access, one new SqlConnection per call against the stored procedures; every reader
    /// method maps rows by column name, so renaming a column in a procedure breaks it at runtime.
    /// </summary>
    public class FirmwareTaskDB : IFirmwareTaskDB
    {
        private string _dsn;

        private XSqlHelper XDbSqlHelper;

        public FirmwareTaskDB(string Dsn)
        {
            _dsn = Dsn;
            XDbSqlHelper = new XSqlHelper(Dsn);
        }

        /// <summary>
        /// Get All the task
        /// </summary>
        public List<FirmwareTask> GetAllTasks()
        {
            var _result = new List<FirmwareTask>();

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);
            try
            {
                sqlCommand.CommandText = "[printerUpgradeTasks_GetAllTasks]";
                sqlCommand.CommandType = CommandType.StoredProcedure;

                sqlCommand.Connection.Open();

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Nullable dates test the column's string form, so DBNull yields "" and
                        // maps to null; any non-empty text must parse as a date under the current
                        // culture or Convert.ToDateTime throws.
                        var taskObject = new FirmwareTask()
                        {
                            FirmwareTaskID = Convert.ToInt32(reader["FirmwareTaskID"].ToString()),
                            TaskName = reader["TaskName"].ToString(),
                            TaskStatus = (FirmwareTaskStatus)Convert.ToInt32(reader["Status"].ToString()),
                            PolicyName = reader["PolicyName"].ToString(),
                            ModelSelectString = reader["ModelSelectString"].ToString(),
                            StartDate = Convert.ToString(reader["StartDate"]) != "" ? (DateTime?)Convert.ToDateTime(reader["StartDate"].ToString()) : null,
                            EndDate = Convert.ToString(reader["EndDate"]) != "" ? (DateTime?)Convert.ToDateTime(reader["EndDate"].ToString()) : null,
                            UpgradeMethod = Convert.ToInt32(reader["UpgradeMethod"].ToString()),
                            UpgradeFileName = reader["UpgradeFileName"].ToString(),
                            TaskCompleteProgress = Convert.ToInt32(reader["TaskCompleteProgress"].ToString()),
                            TaskScheduledTime = Convert.ToString(reader["TaskScheduledTime"]) != "" ? (DateTime?)Convert.ToDateTime(reader["TaskScheduledTime"].ToString()) : null,
                            RemoteCommandID = reader["RemoteCommandID"] != DBNull.Value ? (Guid)reader["RemoteCommandID"] : Guid.Empty,
                            AttachedFileName = reader["AttachedFileName"].ToString(),
                            AttachedFilePath = reader["AttachedFilePath"].ToString(),
                            IsDFDTask = Convert.ToBoolean(reader["DFDTask"].ToString()),
                            IsFirmawarePolicyEnabled = reader["pufp_enabled"] != DBNull.Value ? Convert.ToBoolean(reader["pufp_enabled"]) : false                            
                        };

                        _result.Add(taskObject);
                    }
                }
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }

            return _result;
        }

        /// <summary>
        /// Get task by Id
        /// </summary>
        /// <param name="id">task id</param>
        /// <returns>task object</returns>
        public FirmwareTask GetById(int id)
        {
            // With no matching row the caller gets an empty FirmwareTask with FirmwareTaskID 0,
            // not null; with several rows the last one wins.
            var _result = new FirmwareTask();

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[PrinterUpgradeTask_GetPolicyFileInfo_ByTaskId]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pt_id", SqlDbType.Int).Value = id;

            // This connection is closed only on the normal path; an exception while reading leaves
            // it open until the object is collected.
            sqlCommand.Connection.Open();

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    _result.FirmwareTaskID = Convert.ToInt32(reader["pt_id"].ToString());
                    _result.TaskName = reader["pt_name"].ToString();
                    _result.TaskStatus = (FirmwareTaskStatus)Convert.ToInt32(reader["pt_status"].ToString());
                    _result.TaskStatusText = reader["pt_statusStringID"].ToString();
                    _result.PolicyName = reader["pufp_policyName"].ToString();
                    _result.ModelSelectString = reader["pufp_modelSelectString"].ToString();
                    // Null columns become null here, while "True"/"False" text is required by
                    // Convert.ToBoolean; any other text throws.
                    _result.ModelSelectExact = Convert.ToString(reader["pufp_modelSelectExact"]) != "" ? (bool?)Convert.ToBoolean(reader["pufp_modelSelectExact"].ToString()) : null;
                    _result.StartDate = Convert.ToString(reader["pt_startTime"]) != "" ? (DateTime?)Convert.ToDateTime(reader["pt_startTime"].ToString()) : null;
                    _result.EndDate = Convert.ToString(reader["pt_endTime"]) != "" ? (DateTime?)Convert.ToDateTime(reader["pt_endTime"].ToString()) : null;
                    _result.TaskScheduledTime = Convert.ToString(reader["pt_scheduledTime"]) != "" ? (DateTime?)Convert.ToDateTime(reader["pt_scheduledTime"].ToString()) : null;
                    _result.RestartOnlyFailed = Convert.ToString(reader["pt_restartOnlyFailed"]) != "" ? (bool?)Convert.ToBoolean(reader["pt_restartOnlyFailed"].ToString()) : null;
                    _result.RestartAll = Convert.ToString(reader["pt_restartALL"]) != "" ? (bool?)Convert.ToBoolean(reader["pt_restartALL"].ToString()) : null;
                    _result.TaskCompleteProgress = Convert.ToInt32(reader["pt_percentDone"].ToString());
                    _result.PrinterUpgradeFirmwarePolicyId = Convert.ToString(reader["pt_pufpID"]) != "" ? (int?)Convert.ToInt32(reader["pt_pufpID"].ToString()) : null;
                    _result.RemoteCommandID = reader["pt_remoteCommandID"] != DBNull.Value ? (Guid)reader["pt_remoteCommandID"] : Guid.Empty;

                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }

        /// <summary>
        /// Total printer in a single task
        /// </summary>
        public int GetTaskTotalCount(int id)
        {
            // Stays 0 when the procedure returns no row.
            int _result = 0;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeStatus_GetTotalUpgrades]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pus_ptid", SqlDbType.Int).Value = id;

            sqlCommand.Connection.Open();

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    _result = reader.GetInt32(0);
                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }

        public int GetNotSucceededCount(int id)
        {
            // -1 marks "no row returned", so callers can tell it from a real count of 0.
            int _result = -1;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeStatus_GetNotSucceededCount]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pus_ptid", SqlDbType.Int).Value = id;

            sqlCommand.Connection.Open();

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    _result = reader.GetInt32(0);
                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }

        /// <summary>
        /// save the task
        /// </summary>
        /// <param name="task">task object</param>
        /// <returns>task id</returns>
        public int Save(FirmwareTask task)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_InsertWPolicy]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pt_name", SqlDbType.NVarChar).Value = task.TaskName;
            sqlCommand.Parameters.Add("@pt_pufid", SqlDbType.Int).Value = task.FileId;
            // StartDate feeds the scheduled, start and original start times alike, so all three
            // begin equal.
            sqlCommand.Parameters.Add("@pt_scheduledTime", SqlDbType.DateTime).Value = task.StartDate;
            sqlCommand.Parameters.Add("@pt_status", SqlDbType.Int).Value = task.TaskStatus;
            // Status text id is always written as 0 on insert.
            sqlCommand.Parameters.Add("@pt_statusStringId", SqlDbType.Int).Value = 0;
            sqlCommand.Parameters.Add("@pt_startTime", SqlDbType.DateTime).Value = task.StartDate;
            sqlCommand.Parameters.Add("@pt_customerview", SqlDbType.Bit).Value = false;
            sqlCommand.Parameters.Add("@pt_originalStartDate", SqlDbType.DateTime).Value = task.StartDate;
            // PrinterUpgradeFirmwarePolicyId is nullable elsewhere; a null here is sent as DBNull.
            sqlCommand.Parameters.Add("@pt_pufpId", SqlDbType.Int).Value = (object)task.PrinterUpgradeFirmwarePolicyId ?? DBNull.Value;

            // The new task id comes back through this output parameter and is read only after the
            // connection is closed.
            SqlParameter returnValue = new SqlParameter();
            returnValue.Direction = ParameterDirection.Output;
            returnValue.ParameterName = "@pt_id";
            returnValue.SqlDbType = SqlDbType.Int;
            returnValue.Size = 4;
            sqlCommand.Parameters.Add(returnValue);

            sqlCommand.Connection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }

            // Throws if the procedure leaves @pt_id unset, since a DBNull value cannot be unboxed
            // to int.
            return (int)returnValue.Value;
        }

        /// <summary>
        /// Update Schedule Time
        /// </summary>
        /// <param name="taskStartDate">new scheduled time</param>
        /// <param name="taskStatus">task status</param>
        /// <param name="taskPrinterUpgradeFirmwarePolicyId">firmware policy id</param>
        /// <returns>task id</returns>
        public int UpdateScheduledTime(DateTime taskStartDate, int taskStatus, int taskPrinterUpgradeFirmwarePolicyId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_UpdateScheduledTime]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pt_scheduledTime", SqlDbType.DateTime).Value = taskStartDate;
            sqlCommand.Parameters.Add("@pt_status", SqlDbType.Int).Value = taskStatus;
            sqlCommand.Parameters.Add("@pt_pufpID", SqlDbType.Int).Value = taskPrinterUpgradeFirmwarePolicyId;

            SqlParameter returnValue = new SqlParameter();
            returnValue.Direction = ParameterDirection.Output;
            returnValue.ParameterName = "@pt_id";
            returnValue.SqlDbType = SqlDbType.Int;
            returnValue.Size = 4;
            sqlCommand.Parameters.Add(returnValue);

            sqlCommand.Connection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sqlCommand.Connection.Close();
            }

            // Same output-parameter rule as Save: an unset @pt_id makes this cast throw.
            return (int)returnValue.Value;
        }

        /// <summary>
        /// get the Task status 
        /// </summary>
        /// <param name="taskID">task id</param>
        /// <returns>status</returns>
        public int getStatus(int taskID)
        {
            // -1 means no task with that id was found.
            int _result = -1;
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_GetStatusById]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pt_id", SqlDbType.Int).Value = taskID;

            sqlCommand.Connection.Open();
            // Set before execution, which is all that matters; 30 seconds is also the SqlCommand
            // default.
            sqlCommand.CommandTimeout = 30; //Would give a timeout value to access. 

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    _result = reader.GetInt32(0);
                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }

        /// <summary>
        /// Set status of task
        /// </summary>
        /// <param name="status">task status</param>
        /// <param name="taskId">task id</param>
        public void SetStatus(int status, int taskId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_setStatusById]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.AddWithValue("@pt_status", status);
            // Status text id is reset to 0 on every status change.
            sqlCommand.Parameters.AddWithValue("@pt_statusStringId", 0);
            sqlCommand.Parameters.AddWithValue("@pt_id", taskId);

            sqlCommand.Connection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Delete a task
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        public void DeleteByPolicyId(int policyId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_DeleteByPolicyId]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@pufpId", SqlDbType.Int).Value = policyId;

            sqlCommand.Connection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
        }

        public void DeleteMonitor(int policyId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeFirmwarePolicy_DeleteMonitor]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.Add("@policyId", SqlDbType.Int).Value = policyId;

            sqlCommand.Connection.Open();

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }
        }




        /// <summary>
        /// get task id by reference policy id
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>Task Id</returns>
        public int GetTaskIdByPolicyId(int policyId)
        {
            // Returns 0 when no task references the policy; with several, the last row read wins.
            var taskId = 0;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            try
            {
                sqlCommand.CommandText = "[PrinterUpgradeTask_GetPolicyInfo_ByPolicyId]";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.Add("@pt_pufpID", SqlDbType.Int).Value = policyId;

                sqlCommand.Connection.Open();

                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        taskId = Convert.ToInt32(reader["pt_id"].ToString());
                    }
                }
            }
            finally
            {
                if (sqlCommand.Connection.State == ConnectionState.Open)
                    sqlCommand.Connection.Close();
            }

            return taskId;
        }

        /// <summary>
        /// See if task is actually running
        /// </summary>
        public bool isTaskRunning()
        {
            bool _result = false;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_isTaskRunning]";
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Connection.Open();

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                int id = 0;
                while (reader.Read())
                {
                    // Direct cast requires pt_id to be a non-null int; a DBNull or other type
                    // throws InvalidCastException.
                    id = (int)(reader["pt_id"]);
                }
                // Only the last row is tested, so "running" means the last id read was positive.
                if (id > 0)
                {
                    _result = true;
                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }

        public int getEarliestPendingTask()
        {
            // -1 means no pending task was returned.
            int _result = -1;

            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = new SqlConnection(_dsn);

            sqlCommand.CommandText = "[printerUpgradeTasks_GetEarliestPendingTask]";
            sqlCommand.CommandType = CommandType.StoredProcedure;


            sqlCommand.Connection.Open();

            using (SqlDataReader reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    _result = reader.GetInt32(0);
                }
            }

            sqlCommand.Connection.Close();

            return _result;
        }


        /// <summary>
        /// Gets the task result.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public FirmwareTaskResults GetTaskResult(int id)
        {
            // An id with no row yields an empty result object; dates stay at their defaults when
            // their columns are null.
            var taskResult = new FirmwareTaskResults();
            SqlConnection conn = new SqlConnection(this._dsn);
            SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetTaskResultsById", conn);
            try
            {
                cmd.Parameters.AddWithValue("@pt_id", id);
                cmd.CommandTimeout = 60; //Would give a timeout value to access. 
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        taskResult.TaskId = Convert.ToInt32(reader["pt_id"].ToString());
                        taskResult.TaskName = reader["pt_name"].ToString();

                        taskResult.Status = (FirmwareTaskStatus)Convert.ToInt32(reader["pt_status"].ToString());

                        if (reader["pt_originalStartDate"].ToString() != "")
                            taskResult.StartDate = Convert.ToDateTime(reader["pt_originalStartDate"].ToString());

                        if (reader["pt_lastRun"].ToString() != "")
                            taskResult.LastRunDate = Convert.ToDateTime(reader["pt_lastRun"].ToString());

                        if (reader["pt_endTime"].ToString() != "")
                            taskResult.EndDate = Convert.ToDateTime(reader["pt_endTime"].ToString());

                        taskResult.Progress = Convert.ToInt32(reader["pt_percentDone"].ToString());
                        taskResult.Passed = Convert.ToInt32(reader["pt_numPassed"].ToString());
                        // Counts and progress must be non-null, otherwise Convert.ToInt32 on ""
                        // throws.
                        taskResult.Failed = Convert.ToInt32(reader["pt_numFailed"].ToString()); 
                        taskResult.Warning = Convert.ToInt32(reader["pt_numWarnings"].ToString());
                        taskResult.FileName = reader["puf_filename"].ToString();
                        taskResult.IsDFDTask = Convert.ToBoolean(reader["pufp_useDFDMethod"].ToString());
                    }
                }
            }
            finally
            {
                if (cmd.Connection.State == ConnectionState.Open)
                    cmd.Connection.Close();
            }
            return taskResult;
        }
    }
}
