using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for printer clone tasks. Every method opens its own connection from Dsn and
    /// closes it before returning, so no call shares a transaction with another. Most calls go
    /// through stored procedures; a few use inline SQL against printerCloneTasks,
    /// printerCloneStatus and PrinterClonePostStatus.
    /// </summary>
    class PrinterCloneTaskDB
        : BaseDB
        , IPrinterCloneTaskDB
    {
        private const string START_TIME = "pct_startTime";
        private const string END_TIME = "pct_endTime";
        private const string STATUS = "pct_status";

        /// <summary>
        /// Command timeout in seconds for almost every call here. getRestartOnlyFailed and
        /// getRestartAllPrinters use 90 instead, and the remote command id and created-by-user
        /// calls leave SqlCommand at its default.
        /// </summary>
        private const int SQL_COMMAND_TIMEOUT = 30;

        #region Constructors
        /// <summary>
        /// Deprecated: Use PrinterCloneTaskDB( string Dsn ).
        /// </summary>
        [Obsolete("Don't use PrinterCloneTaskDB( ); use PrinterCloneTaskDB( string Dsn ) instead.")]
        public PrinterCloneTaskDB()
        {
        }

        /// <summary>
        /// Constructs a data source from a connection string.
        /// </summary>
        public PrinterCloneTaskDB(string Dsn)
            : base(Dsn)
        {
        }

        #endregion Constructors

        /// <summary>
        /// Adds a new printer clone task.
        /// </summary>
        /// <param name="taskName">The name of the task.</param>
        /// <param name="fileID">The id of the file to use.</param>
        /// <param name="scheduledTime">The time the job is to start.</param>
        public void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, string codeword, bool isDeviceAdmin)
        {
            // Inserts a new task with status 0 and status string id 0. This makes it a candidate
            // for getAllPendingTasks once its scheduled time passes. The last-run and created
            // dates use this machine's local clock.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_Insert", conn);
                cmd.Parameters.AddWithValue("@pct_name", taskName);
                cmd.Parameters.AddWithValue("@pct_pcfid", fileID);
                cmd.Parameters.AddWithValue("@pct_scheduledTime", scheduledTime);
                cmd.Parameters.AddWithValue("@pct_status", 0);
                cmd.Parameters.AddWithValue("@pct_statusStringId", 0);
                cmd.Parameters.AddWithValue("@pct_lastRunDate", DateTime.Now);
                cmd.Parameters.AddWithValue("@pct_customerview", isCustomerView);
                cmd.Parameters.AddWithValue("@pct_createdByUser", user);
                // The codeword is stored with the task at creation. The other overload does not
                // send this parameter and uses a different procedure.
                cmd.Parameters.AddWithValue("@pct_createdByPass", codeword);
                cmd.Parameters.AddWithValue("@pct_useDeviceAdmin", isDeviceAdmin);
                cmd.Parameters.AddWithValue("@pct_createdDate", DateTime.Now);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Inserts a task without a codeword, through printerCloneTasks_InsertDeviceAdmin.
        /// Otherwise it sets the same starting status, dates and flags as the overload above.
        /// </summary>
        public void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView, string user, bool isDeviceAdmin)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_InsertDeviceAdmin", conn);
                cmd.Parameters.AddWithValue("@pct_name", taskName);
                cmd.Parameters.AddWithValue("@pct_pcfid", fileID);
                cmd.Parameters.AddWithValue("@pct_scheduledTime", scheduledTime);
                cmd.Parameters.AddWithValue("@pct_status", 0);
                cmd.Parameters.AddWithValue("@pct_statusStringId", 0);
                cmd.Parameters.AddWithValue("@pct_lastRunDate", DateTime.Now);
                cmd.Parameters.AddWithValue("@pct_customerview", isCustomerView);
                cmd.Parameters.AddWithValue("@pct_createdByUser", user);
                cmd.Parameters.AddWithValue("@pct_useDeviceAdmin", isDeviceAdmin);
                cmd.Parameters.AddWithValue("@pct_createdDate", DateTime.Now);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }


        /// <summary>
        /// Sets the start time for the printer clone task.
        /// </summary>
        /// <param name="startTime">The time to set the job as started.</param>
        /// <param name="taskId">Id of the task to update.</param>
        public void setStartTime(DateTime startTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setLastRunDateById", conn);
                cmd.Parameters.AddWithValue("@pct_lastRunDate", startTime);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the end time for the printer clone task.
        /// </summary>
        /// <param name="endTime">The time to set the job as finished.</param>
        /// <param name="taskId">Id of the task to update.</param>
        public void setEndTime(DateTime endTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setEndTimeById", conn);
                cmd.Parameters.AddWithValue("@pct_endTime", endTime);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the end time of the specified task
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DateTime GetEndTime(int taskId)
        {
            // DateTime.MinValue is returned both when no task matches and when the end time is
            // NULL, because DBNull fails the DateTime type test.
            DateTime retVal = DateTime.MinValue;
            // Create a connection
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Create the command to be executed
                SqlCommand cmd = new SqlCommand("SELECT pct_endTime FROM printerCloneTasks WHERE pct_id = @pct_id", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;

                cmd.Connection.Open();

                // Read the end time
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        // Ensure it is a DateTime object
                        if (rdr.GetValue(0) is DateTime)
                        {
                            // It is, so return it
                            retVal = (DateTime)rdr.GetValue(0);
                        }
                    }
                }

                // Close connection
                cmd.Connection.Close();

                // Return the end time
                return retVal;
            }
        }

        /// <summary>
        /// Sets the status for the printer clone task.
        /// </summary>
        /// <param name="status">The value representing the status of the task.</param>
        /// <param name="taskId">Id of the task to update.</param>
        public void setStatus(int status, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setStatusById", conn);
                cmd.Parameters.AddWithValue("@pct_status", status);
                // Each status change also resets the status string id to 0.
                cmd.Parameters.AddWithValue("@pct_statusStringId", 0);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the check every setting for the task.
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public int GetCheckEvery(int taskID)
        {
            // -1 is returned when no task row matches.
            int checkEvery = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("select pct_checkEvery from PrinterCloneTasks where pct_id = @pct_id", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskID);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // ExecuteReader returns a reader object, so this check never fails in
                    // practice. The Read check below is what handles a missing task.
                    if (rdr != null)
                    {
                        if (rdr.Read())
                        {
                            checkEvery = getDBInt32(rdr, "pct_checkEvery");
                        }
                    }
                }
                cmd.Connection.Close();

                return checkEvery;
            }
        }

        /// <summary>
        /// Gets the check for up to setting for the task.
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public int GetCheckForUpTo(int taskID)
        {
            // -1 is returned when no task row matches.
            int checkForUpTo = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("select pct_checkForUpTo from PrinterCloneTasks where pct_id = @pct_id", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskID);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr != null)
                    {
                        if (rdr.Read())
                        {
                            checkForUpTo = getDBInt32(rdr, "pct_checkForUpTo");
                        }
                    }
                }
                cmd.Connection.Close();

                return checkForUpTo;
            }
        }

        /// <summary>
        /// Gets the statusId of the task.
        /// </summary>
        /// <param name="taskID">Id of the task to get the status for.</param>
        /// <returns>The int representing the status.</returns>
        public int getStatus(int taskID)
        {
            // -1 means no row came back. If several rows come back, the last one wins.
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetStatusById", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskID);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ret = rdr.GetInt32(0);
                    }
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Resets the values for the task and printer status.
        /// </summary>
        /// <param name="taskID">Id of the task to reset.</param>
        public void resetStatus(int taskID)
        {
            // Clears the task's end time and its counters. A second statement then returns every
            // status row of the task to operation status 0 with poll and firmware fields emptied.
            // The two statements run separately, so a failure in the second leaves the task reset
            // but its status rows unchanged.
            StringBuilder builder = new StringBuilder("update printerCloneTasks set pct_endTime=null,");
            builder.Append("pct_numPassed=0,pct_numFailed=0,pct_numWarnings=0,pct_percentDone=0 ");
            // taskID is an int, so the formatted WHERE clause holds only digits and a sign.
            builder.AppendFormat("where pct_id={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, builder.ToString());

            builder = new StringBuilder("update printerCloneStatus set pcs_operationStatus=0,pcs_preStatus=null,");
            builder.Append("pcs_sendStatus=null,pcs_pollDate=null,");
            builder.Append("pcs_pollCount=0,pcs_attempt=0,pcs_orignalFirmware=null,pcs_finalFirmware=null ");
            builder.AppendFormat("where pcs_pctid={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, builder.ToString());
        }

        /// <summary>
        /// Prepares a task for a retry in three separate statements with no enclosing transaction.
        /// If a later statement fails, the earlier ones stay applied. Status rows whose operation
        /// status equals the status argument keep their values; all other rows for the task are
        /// cleared. The post-status rows of the cleared rows are then marked -1; the kept rows
        /// keep theirs.
        /// </summary>
        public void resetStatusForRetry(int taskID, int status)
        {
            //first we clear the task percent done/complete time.
            StringBuilder builder = new StringBuilder("update printerCloneTasks set pct_endTime=null,");
            builder.Append("pct_numPassed=0,pct_numFailed=0,pct_numWarnings=0,pct_percentDone=0 ");
            builder.AppendFormat("where pct_id={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, builder.ToString());

            builder = new StringBuilder("update printerCloneStatus set pcs_preStatus=null,");
            builder.Append("pcs_sendStatus=null,pcs_pollDate=null,");
            builder.Append("pcs_pollCount=0,pcs_attempt=0,pcs_finalFirmware=null ");
            // The exclusion keeps rows already at the given status. For example, with status 3 a
            // row at 3 keeps its poll and firmware data, while a row at 1 is cleared. taskID and
            // status are ints, so the formatted text holds only digits and a sign.
            builder.AppendFormat("where pcs_pctid={0} and pcs_operationStatus != {1}", taskID, status);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, builder.ToString());

            // The builder is emptied here so the post-status statement built below starts from
            // blank text. Without this, the new SQL would be appended to the previous update.
            builder.Length = 0;

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand();

                builder.Append("update ");
                builder.Append("    PrinterClonePostStatus ");
                builder.Append("set ");
                builder.Append("    Status = -1 ");
                builder.Append("where ");
                builder.Append("    PrinterClonePostStatus.ID ");
                builder.Append("    in ");
                builder.Append("    ( ");
                builder.Append("        select ");
                builder.Append("            PrinterClonePostStatus.ID ");
                builder.Append("        from ");
                builder.Append("            PrinterClonePostStatus ");
                builder.Append("        inner join ");
                builder.Append("            printerCloneStatus ");
                builder.Append("            on ");
                builder.Append("            PrinterClonePostStatus.PrinterCloneStatusID = printerCloneStatus.pcs_id ");
                builder.Append("        where ");
                builder.Append("            printerCloneStatus.pcs_pctid = @TaskID and printerCloneStatus.pcs_operationStatus != @Status ");
                builder.Append("    ) ");

                // This statement takes the task id as a parameter, unlike the two formatted
                // updates above. It runs on its own connection after both of those have committed.
                cmd.CommandText = builder.ToString();
                cmd.Parameters.AddWithValue("@TaskID", taskID);
                cmd.Parameters.AddWithValue("@Status", status);
                cmd.Connection = conn;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets if a task is currently running.
        /// </summary>
        /// <returns>true if a task is currently running.</returns>
        public bool isTaskRunning()
        {
            // isTaskRunning reports true only if the last row returned has an id above 0. It
            // returns false when there are no rows.
            bool ret = false;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_isTaskRunning", conn);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    int taskId = 0;
                    while (rdr.Read())
                    {
                        // Each row overwrites taskId, so only the final row decides the result.
                        taskId = (int)rdr["pct_id"];
                    }

                    if (taskId > 0)
                    {
                        ret = true;
                    }
                }
                cmd.Connection.Close();
            }

            return ret;
        }

        /// <summary>
        /// Gets the id of the currently running task.
        /// </summary>
        /// <returns>-1 if no task is running; task id if busy.</returns>
        public int getRunningTask()
        {
            // -1 means the procedure returned no row. With several rows, the last id read is
            // returned.
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetRunningTask", conn);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ret = rdr.GetInt32(0);
                    }
                }
                cmd.Connection.Close();

                return ret;
            }
        }

        /// <summary>
        /// Gets the earliest pending task id.
        /// </summary>
        /// <returns></returns>
        public int getEarliestPendingTask()
        {
            // -1 means no pending task was returned. With several rows, the last id read is
            // returned.
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetEarliestPendingTask", conn);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ret = rdr.GetInt32(0);
                    }
                }
                cmd.Connection.Close();

                return ret;
            }
        }

        public List<int> getAllPendingTasks()
        {
            List<int> tasks = new List<int>();
            // A task counts as pending when its status is 0 and its scheduled time is before the
            // database server's clock, with the earliest first. addTask stores status 0 and a
            // scheduled time from the caller, so new tasks land here once their time has passed.
            string sql = string.Format("SELECT pct_id FROM printerCloneTasks WHERE pct_status = 0 AND pct_scheduledTime < GETDATE() ORDER BY pct_scheduledTime ASC");
            using (IDataReader rdr = SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, sql))
            {
                while (rdr.Read())
                {
                    tasks.Add(getDBInt32(rdr, "pct_id"));
                }
            }

            return tasks;
        }

        /// <summary>
        /// Returns a one-row copy of the task that is shaped for display. A null start or end time
        /// becomes a string column holding "-". The status column becomes a string column.
        /// </summary>
        public DataTable getTaskTable(int taskId)
        {
            // Both tables are named "Task" plus the id, for example "Task42".
            DataTable table1 = new DataTable("Task" + taskId.ToString());

            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM printerCloneTasks WHERE pct_id = " + taskId, Dsn))
            {
                adapter.Fill(table1);

                //Create destination table.
                DataTable table2 = new DataTable("Task" + taskId.ToString());

                // Only the first row is used. Rows[0] throws if no task has this id.
                DataRow row = table1.Rows[0]; //get the first row.
                foreach (DataColumn column in table1.Columns)
                {
                    // The new column's type depends on this task's value. A null time makes a
                    // string column so it can hold "-"; otherwise the original DateTime type is
                    // kept.
                    if (column.ColumnName == START_TIME)
                    {
                        if (row.IsNull(column))
                        {
                            DataColumn newColumn = new DataColumn(START_TIME);
                            newColumn.DataType = System.Type.GetType("System.String");
                            table2.Columns.Add(newColumn);
                        }
                        else
                        {
                            table2.Columns.Add(column.ColumnName, column.DataType);
                        }
                    }
                    else if (column.ColumnName == END_TIME)
                    {
                        if (row.IsNull(column))
                        {
                            DataColumn newColumn = new DataColumn(END_TIME);
                            newColumn.DataType = System.Type.GetType("System.String");
                            table2.Columns.Add(newColumn);
                        }
                        else
                        {
                            table2.Columns.Add(column.ColumnName, column.DataType);
                        }
                    }
                    else if (column.ColumnName == STATUS)
                    {
                        DataColumn newColumn = new DataColumn(STATUS);
                        newColumn.DataType = System.Type.GetType("System.String");
                        table2.Columns.Add(newColumn);
                    }
                    else
                    {
                        table2.Columns.Add(column.ColumnName, column.DataType);
                    }
                }

                // Values are written by index. This relies on table2's columns having been added
                // in the same order as table1's, one for one.
                object[] objectList = new object[row.ItemArray.Length];
                for (int i = 0; i < row.ItemArray.Length; ++i)
                {
                    DataColumn column = table1.Columns[i];
                    if (column.ColumnName == START_TIME)
                    {
                        if (row.IsNull(column))
                        {
                            objectList[i] = "-";
                        }
                        else
                        {
                            objectList[i] = row.ItemArray[i];
                        }

                    }
                    else if (column.ColumnName == END_TIME)
                    {
                        if (row.IsNull(column))
                        {
                            objectList[i] = "-";
                        }
                        else
                        {
                            objectList[i] = row.ItemArray[i];
                        }
                    }
                    else
                    {
                        objectList[i] = row.ItemArray[i];
                    }
                }

                // Adding an object array fills the columns by position. A "-" can only go into a
                // start or end column because those were made string columns above in that same
                // case.
                table2.Rows.Add(objectList);

                return table2;
            }
        }

        public string getTaskNameById(int taskId)
        {
            // "" is returned when no row matches.
            string ret = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetTaskNameById", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        try
                        {
                            // Only IndexOutOfRangeException is caught and logged. Other reader
                            // errors, such as a NULL name, still propagate.
                            ret = rdr.GetString(0);
                        }
                        catch (IndexOutOfRangeException e)
                        {
                            ErrorLog.getInstance().logInfo(e.Message);
                        }
                    }
                }
                cmd.Connection.Close();

                return ret;
            }
        }

        /// <summary>
        /// Returns the taskID for the given taskName
        /// </summary>
        /// <param name="taskName">the name of the task to get the ID from</param>
        /// <returns>Returns the ID of the given name or -1 if it wasn't found</returns>
        public int getTaskIdByTaskName(string taskName)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerCloneTasks_GetTaskIdByTaskName", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pct_name", taskName);

                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    int taskID;
                    // ExecuteScalar gives null when no row comes back and DBNull when the value is
                    // NULL. Both cases, and any text that does not parse as an int, yield -1.
                    if (result != null && !(result is DBNull) && int.TryParse(result.ToString(), out taskID))
                    {
                        return taskID;
                    }
                    return -1;
                }
            }
        }

        public int getMostRecentTask()
        {
            // Read's result is ignored here, so GetInt32 throws when the procedure returns no row.
            int ret = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetLatestTaskId", conn);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    ret = rdr.GetInt32(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        public void deleteTaskById(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_deleteTaskById", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                // The delete date and deleted flag are sent to the procedure. Whether the row is
                // removed or only flagged depends on printerCloneTasks_deleteTaskById.
                cmd.Parameters.AddWithValue("@pct_deleteDate", DateTime.Now);
                cmd.Parameters.AddWithValue("@pct_deleted", true);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get the name of the file associated with a task.
        /// </summary>
        /// <param name="taskId">id of the task to retrieve the file name for.</param>
        /// <returns></returns>
        public string getFileNameByTaskId(int taskId)
        {
            string ret = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetFileNameForTask", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Read's result is ignored here, so GetString throws if no row is returned or
                    // if the name is NULL.
                    rdr.Read();
                    ret = rdr.GetString(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Gets the id of the file from the associated task.
        /// </summary>
        /// <param name="taskId">Id of the task.</param>
        /// <returns>File id.</returns>
        public int getFileIdByTaskId(int taskId)
        {
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetFileIdByTaskId", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Read's result is ignored here, so GetInt32 throws if no row is returned. The
                    // -1 starting value is never returned.
                    rdr.Read();
                    ret = rdr.GetInt32(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Gets the percentage done the task is.
        /// </summary>
        /// <param name="taskId">The id of the task.</param>
        /// <returns>Percentage the task is done 0-100.</returns>
        public int getPercentDone(int taskId)
        {
            int ret = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetPercentDone", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // -1 is returned when no task row matches.
                    if (rdr.Read())
                    {
                        ret = rdr.GetInt32(0);
                    }
                }
                cmd.Connection.Close();

                return ret;
            }
        }

        /// <summary>
        /// Sets the percent done a task is.
        /// </summary>
        /// <param name="taskId">The task id.</param>
        /// <param name="percent">The percentage that the task is complete.</param>
        public void setPercentDone(int taskId, int percent)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetPercentDone", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_percentDone", percent);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the number of devices that passed, failed and had a warning.
        /// </summary>
        /// <param name="passed">Number of devices that passed.</param>
        /// <param name="failed">Number of devices that failed.</param>
        /// <param name="warning">Number of devices that had a warning.</param>
        /// <param name="taskId">Id of the task to set the numbers for.</param>
        public void setProgressNumbers(int passed, int failed, int warning, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setProgressNumbersById", conn);
                cmd.Parameters.AddWithValue("@pct_numPassed", passed);
                cmd.Parameters.AddWithValue("@pct_numFailed", failed);
                cmd.Parameters.AddWithValue("@pct_numWarnings", warning);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Get the username responsible for creating the task.
        /// </summary>
        /// <param name="taskId">the id of the task to get the user name for.</param>
        /// <returns></returns>
        public string getUserName(int taskId)
        {
            string ret = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetCreatedByUserName", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Read's result is ignored here, so GetString throws if no row is returned or
                    // if the value is NULL.
                    rdr.Read();
                    ret = rdr.GetString(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Gets the password associated with a task.  If no password is associated an empty string will be returned.
        /// </summary>
        /// <param name="taskId">the task id to get the password of.</param>
        /// <returns></returns>
        public string getPassword(int taskId)
        {
            string ret = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetCreatedByPassword", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    // A NULL password comes back as "". The column is read by name, so the
                    // procedure's result must carry exactly this column name.
                    object tmp = rdr["pct_createByPassword"];
                    if (!Convert.IsDBNull(tmp))
                    {
                        ret = tmp.ToString();
                    }
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Sets the device admin account username to use when clicking in.
        /// </summary>
        /// <param name="userName">The username to set this to.</param>
        /// <param name="taskId">The taskid to set this for.</param>
        public void setDeviceUserName(string userName, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetDeviceUserName", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_deviceUserName", userName);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the device admin password to use when clicking in.
        /// </summary>
        /// <param name="codeword">The code word to use when clicking into the device.</param>
        /// <param name="taskId">the task id to set this for.</param>
        public void setDeviceCodeword(string codeword, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetDevicePassword", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_password", codeword);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the status polling options.
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="checkEvery"></param>
        /// <param name="checkForUpTo"></param>
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Both polling values are written together in one statement.
                SqlCommand cmd = new SqlCommand("update PrinterCloneTasks set pct_checkEvery = @CheckEvery, pct_checkForUpTo = @CheckForUpTo where pct_id = @TaskID", conn);
                cmd.Parameters.AddWithValue("@CheckEvery", checkEvery);
                cmd.Parameters.AddWithValue("@CheckForUpTo", checkForUpTo);
                cmd.Parameters.AddWithValue("@TaskID", taskID);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Returns one task id with the given status, or -1 when there is none, the value is NULL,
        /// or it does not parse as an int.
        /// </summary>
        public int getTaskIdByStatus(int status)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerCloneTasks_GetTaskIdByStatus", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pct_status", status);

                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    int taskID;
                    if (result != null && !(result is DBNull) && int.TryParse(result.ToString(), out taskID))
                    {
                        return taskID;
                    }
                    return -1;
                }
            }
        }

        /// <summary>
        /// Gets the tasks that use a specific file id.
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            StringCollection ret = new StringCollection();

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetTasksByFileId", conn);
                cmd.Parameters.AddWithValue("@fileId", fileId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();

                // CloseConnection shuts the connection when the reader is disposed. The later
                // Close call is then a no-op.
                using (IDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (rdr.Read())
                    {
                        // NULL names are skipped, so the collection can hold fewer entries than
                        // the rows returned.
                        object tmp = rdr["pct_name"];
                        if (!Convert.IsDBNull(tmp))
                        {
                            ret.Add(tmp.ToString());
                        }
                    }
                }
                cmd.Connection.Close();
            }

            return ret;
        }

        /// <summary>
        /// Gets the starttime for the task.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DateTime getStartTime(int taskId)
        {
            DateTime ret;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetStartTime", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Read's result is ignored here. The cast throws if no row is returned or if
                    // the start time is NULL.
                    rdr.Read();
                    ret = (DateTime)rdr.GetValue(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Gets the time the task is scheduled to run next or start if not done yet.
        /// </summary>
        /// <param name="taskId">The id of the task to get the schedule time for.</param>
        /// <returns></returns>
        public DateTime GetScheduledTime(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerCloneTasks_GetScheduledTimeByTaskId", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pct_id", taskId);

                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    DateTime taskID;
                    // The value is turned into text and parsed back with the current culture. A
                    // null result, a NULL value or an unparseable value gives DateTime.MinValue.
                    if (result != null && !(result is DBNull) && DateTime.TryParse(result.ToString(), out taskID))
                    {
                        return taskID;
                    }
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets the remote command id stored for the task.
        /// </summary>
        /// <param name="taskId">The id of the task to get the command id for.</param>
        /// <returns></returns>
        public Guid GetRemoteCommandID(int taskId)
        {
            Guid remoteCommandID;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("SELECT pct_remoteCommandID FROM printerCloneTasks WHERE pct_id = @pct_id", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                // No CommandTimeout is set here, so SqlCommand's default applies.
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    // The cast throws when no row matches or when the command id is NULL.
                    remoteCommandID = (Guid)rdr.GetValue(0);
                }
                cmd.Connection.Close();
            }

            return remoteCommandID;
        }

        /// <summary>
        /// Sets the command id.
        /// </summary>
        /// <param name="commandID"></param>
        /// <param name="taskId"></param>
        public void SetRemoteCommandID(Guid commandID, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("UPDATE printerCloneTasks SET pct_remoteCommandID = @pct_remoteCommandID WHERE pct_id = @pct_id", conn);
                cmd.Parameters.AddWithValue("@pct_remoteCommandID", commandID);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                // No CommandTimeout is set here, so SqlCommand's default applies.
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the originally logged in user that created the task.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public string GetCreatedByUser(int taskId)
        {
            string user = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // The IS NOT NULL filter makes a NULL name return no row, so the method returns
                // the initial "". GetString is never reached for a NULL value.
                SqlCommand cmd = new SqlCommand("SELECT pct_createdByUserName FROM printerCloneTasks WHERE ((pct_id = @pct_id) AND (pct_createdByUserName IS NOT NULL))", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                    {
                        user = rdr.GetString(0);
                    }
                }
                cmd.Connection.Close();

                return user;
            }
        }

        /// <summary>
        /// Sets the user that created the task.
        /// </summary>
        /// <param name="createdByUser"></param>
        /// <param name="taskId"></param>
        public void SetCreatedByUser(string createdByUser, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("UPDATE printerCloneTasks SET pct_createdByUserName = @CreatedByUser WHERE pct_id = @pct_id", conn);
                // A null or empty name is stored as NULL. GetCreatedByUser filters out NULL rows,
                // so it then returns "".
                if (string.IsNullOrEmpty(createdByUser))
                {
                    cmd.Parameters.AddWithValue("@CreatedByUser", DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue("@CreatedByUser", createdByUser);
                }
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                // No CommandTimeout is set here, so SqlCommand's default applies.
                cmd.CommandType = CommandType.Text;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the next schedule time for a retry attempt.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DateTime getNextScheduledAttempt(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("printerCloneTasks_GetNextAttemptTimeByTaskId", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pct_id", taskId);

                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    DateTime taskID;
                    // Same conversion as GetScheduledTime: a missing or NULL value returns
                    // DateTime.MinValue.
                    if (result != null && !(result is DBNull) && DateTime.TryParse(result.ToString(), out taskID))
                    {
                        return taskID;
                    }
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Sets the next attempt time for the task.
        /// </summary>
        /// <param name="nextTime">The time the next attempt will be made.</param>
        /// <param name="taskId">The id of the task to update.</param>
        public void setNextScheduledAttempt(DateTime nextTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setNextAttemptTimeById", conn);
                // The same time is passed as both the scheduled time and the next time.
                cmd.Parameters.AddWithValue("@pct_scheduledTime", nextTime);
                cmd.Parameters.AddWithValue("@pct_nextTime", nextTime);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the number of retries that have occurred for the printer clone task.
        /// </summary>
        /// <param name="taskId">Id of the task to get the number of retries.</param>
        /// <returns></returns>
        public int getRetryCount(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerCloneTasks_GetAttempts", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pct_id", taskId);

                    object result = cmd.ExecuteScalar();
                    conn.Close();

                    int retryCount = 0;
                    // A null or NULL result means 0 retries. int.Parse throws if the value is not
                    // numeric text.
                    if (result != null && !(result is DBNull))
                    {
                        retryCount = int.Parse(result.ToString());
                    }
                    return retryCount;
                }
            }
        }

        /// <summary>
        /// Sets the current number of attempts made.
        /// </summary>
        /// <param name="attempt">The current number of attempts.</param>
        /// <param name="taskId">The id of the task to update.</param>
        public void setRetryCount(int attempt, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetAttempts", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_retryCount", attempt);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets the original start date.
        /// </summary>
        /// <param name="taskId">The id of the task to get the original start date of.</param>
        /// <returns></returns>
        public DateTime getOriginalStartDate(int taskId)
        {
            DateTime ret;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetOriginalStartDate", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    // Read's result is ignored here. The cast throws if no row is returned or if
                    // the date is NULL.
                    rdr.Read();
                    ret = (DateTime)rdr.GetValue(0);
                }
                cmd.Connection.Close();
                return ret;
            }
        }

        /// <summary>
        /// Sets the original start date.
        /// </summary>
        /// <param name="originalStart">The time the job started.</param>
        /// <param name="taskId">The id of the task to update.</param>
        public void setOriginalStartDate(DateTime originalStart, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_setOriginalStartDateById", conn);
                cmd.Parameters.AddWithValue("@pct_originalStartDate", originalStart);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets if the retry task is to only restart failed printers or not.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool getRestartOnlyFailed(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetRestartOnlyFailed", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                // false is returned when no row comes back. With several rows, the last value read
                // is returned.
                bool restartOnlyFailed = false;
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        restartOnlyFailed = rdr.GetBoolean(0);
                    }
                }
                cmd.Connection.Close();

                return restartOnlyFailed;
            }
        }

        /// <summary>
        /// Sets the option to only restart failed printers or not.
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="restartOnlyFailed"></param>
        public void setRestartOnlyFailed(int taskId, bool restartOnlyFailed)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetRestartOnlyFailed", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_restartOnlyFailed", restartOnlyFailed);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Sets the next schedule date time for a retry attempt.
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="scheduleDate"></param>
        public void setNextScheduleDate(int taskId, DateTime scheduleDate)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // This writes through a printerCloneRetryFailed procedure rather than a
                // printerCloneTasks one. The scheduled time itself is set by
                // setNextScheduledAttempt.
                SqlCommand cmd = new SqlCommand("printerCloneRetryFailed_SetNextScheduledDate", conn);
                cmd.Parameters.AddWithValue("@taskId", taskId);
                cmd.Parameters.AddWithValue("@NextScheduledDate", scheduleDate);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets if the retry task is to restart all printers or not.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool getRestartAllPrinters(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetRestartAll", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = 90;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                // false is returned when no row comes back. With several rows, the last value read
                // is returned.
                bool restartAll = false;
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        restartAll = rdr.GetBoolean(0);
                    }
                }
                cmd.Connection.Close();

                return restartAll;
            }
        }

        /// <summary>
        /// Sets the option to restart to all printers or not.
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="restartAll"></param>
        public void setRestartAllPrinters(int taskId, bool restartAll)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_SetRestartAll", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_restartAll", restartAll);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Gets whether the task uses the device admin account.
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool getUseDeviceAdmin(int taskId)
        {
            // The starting value of true is always overwritten. GetBoolean throws when no row is
            // returned or the value is NULL, so the default is never returned.
            bool taskUseDeviceAdmin = true;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("printerCloneTasks_GetUseDeviceAdmin", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    rdr.Read();
                    taskUseDeviceAdmin = rdr.GetBoolean(0);
                }

                // Close connection
                cmd.Connection.Close();

                return taskUseDeviceAdmin;
            }
        }

        public void setTaskCodeWord(int taskId, string codeWord)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Stores the task's codeword through its own procedure, separate from the device
                // password set by setDeviceCodeword.
                SqlCommand cmd = new SqlCommand("PrinterCloneTask_SetPassword", conn);
                cmd.Parameters.AddWithValue("@pct_id", taskId);
                cmd.Parameters.AddWithValue("@pct_codeWord", codeWord);
                cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }
    }
}
