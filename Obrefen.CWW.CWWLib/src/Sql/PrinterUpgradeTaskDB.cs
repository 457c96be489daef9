namespace Obrefen.CWW.CWWLib.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

    /// <summary>
    /// Implements <see cref="IPrinterUpgradeTaskDB"/>
    /// </summary>
    internal class PrinterUpgradeTaskDB : BaseDB, IPrinterUpgradeTaskDB
    {
        /// <summary>
        /// Constants, Column name for Data
        /// </summary>
        private const string START_TIME = "pt_startTime",
                              END_TIME = "pt_endTime",
                              STATUS = "pt_status";

        /// <summary>
        /// Sql Command timeout in second.
        /// </summary>
        private const int SQL_COMMAND_TIMEOUT = 30;

        /// <summary>
        /// Default constructor
        /// </summary>
        [Obsolete("Don't use PrinterUpgradeTaskDB( ); use PrinterUpgradeTaskDB( string Dsn ) instead.")]
        public PrinterUpgradeTaskDB()
        { }

        /// <summary>
        /// All queries open a fresh connection from this Dsn on each call; the object holds no open
        /// connection between calls.
        /// </summary>
        public PrinterUpgradeTaskDB(string Dsn) : base(Dsn)
        { }

        /// <summary>
        /// Add a task to the database.   Assumes START Time will be same as scheduled time.
        /// </summary>
        /// <param name="taskName">The name of the task</param>
        /// <param name="fileID">The ID of the firmware file</param>
        /// <param name="scheduledTime">When to do the firmware upgrade</param>
        /// <param name="isCustomerView">Should only be true if this is created in the Customer App</param>
        public void addTask(string taskName, int fileID, DateTime scheduledTime, bool isCustomerView)
        {
            // Each call opens and closes its own connection. The using blocks still dispose it if
            // ExecuteNonQuery throws before Close.
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_Insert", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_name", taskName);
                    cmd.Parameters.AddWithValue("@pt_pufid", fileID);
                    cmd.Parameters.AddWithValue("@pt_scheduledTime", scheduledTime);// set Time
                    // A new task starts with status 0, which is the status getAllPendingTasks
                    // selects.
                    cmd.Parameters.AddWithValue("@pt_status", 0);
                    cmd.Parameters.AddWithValue("@pt_statusStringId", 0);
                    // The start time and the original start date both start out equal to the
                    // scheduled time; later setters change each of them independently.
                    cmd.Parameters.AddWithValue("@pt_startTime", scheduledTime);
                    cmd.Parameters.AddWithValue("@pt_customerview", isCustomerView);
                    cmd.Parameters.AddWithValue("@pt_originalStartDate", scheduledTime);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// change the start time for a given upgrade task
        /// </summary>
        /// <param name="startTime">the new start time we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setStartTime(DateTime startTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setStartTimeById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_startTime", startTime);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// set the end time for a given upgrade task
        /// </summary>
        /// <param name="endTime">the new end time we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setEndTime(DateTime endTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setEndTimeById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_endTime", endTime);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Gets the end time for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        /// <returns>DateTime End time</returns>
        public DateTime GetEndTime(int taskId)
        {
            // MinValue is returned when there is no row or when pt_endTime is NULL, because the
            // "is DateTime" test fails for DBNull.
            DateTime val = DateTime.MinValue;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT pt_endTime FROM printerUpgradeTasks WHERE pt_id = @pt_id", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.Connection.Open();
                    using (IDataReader rs = cmd.ExecuteReader())
                    {
                        if (rs.Read() && rs.GetValue(0) is DateTime)
                        {
                            val = (DateTime)rs.GetValue(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return val;
            }
        }

        /// <summary>
        /// set the status for a given upgrade task
        /// </summary>
        /// <param name="status">the new status we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setStatus(int status, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setStatusById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_status", status);
                    // Every status change also resets the status string id to 0.
                    cmd.Parameters.AddWithValue("@pt_statusStringId", 0);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// get the check every (minutes) for a given upgrade task
        /// </summary>
        /// <param name="taskID">the taskid of the upgrade task.</param>
        public int GetCheckEvery(int taskID)
        {
            string SQL = "select pt_checkEvery from PrinterUpgradeTasks where pt_id = @pt_id";
            // -1 means the task was not found. A NULL column is handled by getDBInt32.
            int val = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskID);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader rs = cmd.ExecuteReader())
                    {
                        if (rs != null)
                        {
                            if (rs.Read())
                            {
                                val = getDBInt32(rs, "pt_checkEvery");
                            }
                        }
                    }
                    cmd.Connection.Close();
                }
                return val;
            }
        }

        /// <summary>
        /// get the check for up to value for a given upgrade task
        /// </summary>
        /// <param name="taskID">the taskid of the upgrade task.</param>
        public int GetCheckForUpTo(int taskID)
        {
            string SQL = "select pt_checkForUpTo from PrinterUpgradeTasks where pt_id = @pt_id";
            // -1 means the task was not found. A NULL column is handled by getDBInt32.
            int val = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskID);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader rs = cmd.ExecuteReader())
                    {
                        if (rs != null)
                        {
                            if (rs.Read())
                            {
                                val = getDBInt32(rs, "pt_checkForUpTo");
                            }
                        }
                    }
                    cmd.Connection.Close();
                }
                return val;
            }
        }

        /// <summary>
        /// get the status for a given upgrade task
        /// </summary>
        /// <param name="taskID">the taskid of the upgrade task.</param>
        public int getStatus(int taskID)
        {
            int status = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetStatusById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskID);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // If several rows come back, the last one wins. With no rows, the -1
                        // default is returned.
                        while (reader.Read())
                        {
                            status = reader.GetInt32(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return status;
            }
        }

        public void resetStatus(int taskID)
        {
            // Reset runs in three steps, each as a separate statement on its own connection. It
            // clears the task totals, then the per-printer status rows, then marks post-status
            // rows. If a later step throws, the earlier steps stay committed.
            StringBuilder sBuilder = new StringBuilder("update printerUpgradeTasks set pt_endTime=null,");
            sBuilder.Append("pt_numPassed=0,pt_numFailed=0,pt_numWarnings=0,pt_percentDone=0 ");
            sBuilder.AppendFormat("where pt_id={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sBuilder.ToString());
            // Every printer row of the task is reset, including the original and final firmware,
            // so the next run records both again.
            sBuilder = new StringBuilder("update printerUpgradeStatus set pus_operationStatus=0,pus_preStatus=null,");
            sBuilder.Append("pus_sendStatus=null,pus_pollDate=null,");
            sBuilder.Append("pus_pollCount=0,pus_attempt=0,pus_orignalFirmware=null,pus_finalFirmware=null ");
            sBuilder.AppendFormat("where pus_ptid={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sBuilder.ToString());
            // The builder is cleared and reused for the parameterised post-status update.
            sBuilder.Length = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand())
            {
                // The subquery finds the post-status rows that belong to this task through their
                // printer status row, and sets each of them to -1.
                sBuilder.Append("update ");
                sBuilder.Append("    PrinterUpgradePostStatus ");
                sBuilder.Append("set ");
                sBuilder.Append("    Status = -1 ");
                sBuilder.Append("where ");
                sBuilder.Append("    PrinterUpgradePostStatus.ID ");
                sBuilder.Append("    in ");
                sBuilder.Append("    ( ");
                sBuilder.Append("        select ");
                sBuilder.Append("            PrinterUpgradePostStatus.ID ");
                sBuilder.Append("        from ");
                sBuilder.Append("            PrinterUpgradePostStatus ");
                sBuilder.Append("        inner join ");
                sBuilder.Append("            printerUpgradeStatus ");
                sBuilder.Append("            on ");
                sBuilder.Append("            PrinterUpgradePostStatus.PrinterUpgradeStatusID = printerUpgradeStatus.pus_id ");
                sBuilder.Append("        where ");
                sBuilder.Append("            printerUpgradeStatus.pus_ptid = @TaskID ");
                sBuilder.Append("    ) ");
                cmd.CommandText = sBuilder.ToString();
                cmd.Parameters.AddWithValue("@TaskID", taskID);
                cmd.Connection = conn;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// This works like resetStatus, with two differences. Printer rows whose operation status
        /// already equals status are left untouched, and pus_orignalFirmware is kept on the rows
        /// that are reset. For example, with status 2, printers already at 2 keep their results and
        /// all other printers are reset.
        /// </summary>
        public void resetStatusForRetry(int taskID, int status)
        {
            StringBuilder sBuilder = new StringBuilder("update printerUpgradeTasks set pt_endTime=null,");
            sBuilder.Append("pt_numPassed=0,pt_numFailed=0,pt_numWarnings=0,pt_percentDone=0 ");
            sBuilder.AppendFormat("where pt_id={0}", taskID);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sBuilder.ToString());
            sBuilder = new StringBuilder("update printerUpgradeStatus set pus_operationStatus=0, pus_preStatus=null,");
            sBuilder.Append("pus_sendStatus=null,pus_pollDate=null,");
            sBuilder.Append("pus_pollCount=0,pus_attempt=0,pus_finalFirmware=null ");
            // The printer rows are filtered by status, and the post-status update below applies
            // the same filter, so printers already at status keep their post-status rows.
            sBuilder.AppendFormat("where pus_ptid={0} and pus_operationStatus != {1}", taskID, status);
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, sBuilder.ToString());
            sBuilder.Length = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            using (SqlCommand cmd = new SqlCommand())
            {
                // The post-status rows are marked -1 only for the printers reset above; the reset
                // set their operation status to 0, so this assumes status is not 0.
                sBuilder.Append("update ");
                sBuilder.Append("    PrinterUpgradePostStatus ");
                sBuilder.Append("set ");
                sBuilder.Append("    Status = -1 ");
                sBuilder.Append("where ");
                sBuilder.Append("    PrinterUpgradePostStatus.ID ");
                sBuilder.Append("    in ");
                sBuilder.Append("    ( ");
                sBuilder.Append("        select ");
                sBuilder.Append("            PrinterUpgradePostStatus.ID ");
                sBuilder.Append("        from ");
                sBuilder.Append("            PrinterUpgradePostStatus ");
                sBuilder.Append("        inner join ");
                sBuilder.Append("            printerUpgradeStatus ");
                sBuilder.Append("            on ");
                sBuilder.Append("            PrinterUpgradePostStatus.PrinterUpgradeStatusID = printerUpgradeStatus.pus_id ");
                sBuilder.Append("        where ");
                sBuilder.Append("            printerUpgradeStatus.pus_ptid = @TaskID and printerUpgradeStatus.pus_operationStatus != @Status ");
                sBuilder.Append("    ) ");
                cmd.CommandText = sBuilder.ToString();
                cmd.Parameters.AddWithValue("@TaskID", taskID);
                cmd.Parameters.AddWithValue("@Status", status);
                cmd.Connection = conn;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Check to see if there is a  task already runnning
        /// </summary>
        public bool isTaskRunning()
        {
            // The procedure may return several rows. Only the last pt_id read decides the result,
            // and the task counts as running only when that id is greater than zero.
            bool isTaskRunning = false;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_isTaskRunning", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader rs = cmd.ExecuteReader())
                    {
                        int id = 0;
                        while (rs.Read())
                        {
                            // This cast requires pt_id to be a non-null int column; a DBNull here
                            // throws InvalidCastException.
                            id = (int)rs["pt_id"];
                        }
                        if (id > 0)
                        {
                            isTaskRunning = true;
                        }
                    }
                    cmd.Connection.Close();
                }
                return isTaskRunning;
            }
        }

        /// <summary>
        /// return the id of the task currently running
        /// </summary>
        public int getRunningTask()
        {
            int taskId = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetRunningTask", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // The last row read wins. If no task is returned, the result stays -1.
                        while (reader.Read())
                        {
                            taskId = reader.GetInt32(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return taskId;
            }
        }

        /// <summary>
        /// return the id of the task with earliest start time
        /// </summary>
        public int getEarliestPendingTask()
        {
            int taskId = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetEarliestPendingTask", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // The last row read wins. If no pending task is returned, the result stays
                        // -1.
                        while (reader.Read())
                        {
                            taskId = reader.GetInt32(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return taskId;
            }
        }

        public List<int> getAllPendingTasks() 
        {
            List<int> tasks = new List<int>();
            // Pending means status 0, which is the status addTask writes, together with a
            // scheduled time earlier than the database server's clock. The ids are returned with
            // the oldest schedule first.
            string SQL = string.Format("SELECT pt_id FROM printerUpgradeTasks WHERE pt_status = 0 AND pt_scheduledTime < GETDATE() ORDER BY pt_scheduledTime ASC");
            using(IDataReader rs = SqlUtils.GetSQLDataReader(Dsn, CommandType.Text, SQL))
            {
                while (rs.Read())
                {
                    // The list is empty when no task qualifies.
                    tasks.Add(getDBInt32(rs, "pt_id"));
                }
            }
            return tasks;
        }

        /// <summary>
        /// get the display table for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public DataTable getTaskTable(int taskId)
        {
            // The adapter fills this table and it is then used as the source row. The table that
            // is returned is a separate copy with adjusted column types.
            DataTable taskTable = new DataTable("Task" + taskId.ToString());
            // The task id is an int, so the text built into this query can only ever be a number.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM printerUpgradeTasks WHERE pt_id = " + taskId, Dsn))
            {
                DataTable dbTable = taskTable;
                da.Fill(dbTable);

                // create the display table
                DataTable dispTable = new DataTable("Task" + taskId.ToString());
                // The row is read by index 0, so the task id must exist; an id with no row leaves
                // the table empty and this line throws IndexOutOfRangeException before any display
                // column is built.
                DataRow dbRowIndex = dbTable.Rows[0];
               
                // Display columns are added in the same order as the database columns, so index i
                // in the copy loop below refers to the same column in both tables. Any column that
                // is skipped or reordered here breaks that alignment.
                foreach (DataColumn col in dbTable.Columns)
                {
                    //start time can be null, which throws off the number of
                    //columns we create...
                    if (col.ColumnName == START_TIME)
                    {
                        if (dbRowIndex.IsNull(col))
                        {
                            DataColumn column = new DataColumn(START_TIME);
                            column.DataType = System.Type.GetType("System.String");
                            dispTable.Columns.Add(column);
                        }
                        else
                        {
                            dispTable.Columns.Add(col.ColumnName, col.DataType);
                        }
                    }
                    //end time can be null, which throws off the number of
                    //columns we create...
                    else if (col.ColumnName == END_TIME)
                    {
                        if (dbRowIndex.IsNull(col))
                        {
                            DataColumn column = new DataColumn(END_TIME);
                            column.DataType = System.Type.GetType("System.String");
                            dispTable.Columns.Add(column);
                        }
                        else
                        {
                            dispTable.Columns.Add(col.ColumnName, col.DataType);
                        }
                    }
                    else if (col.ColumnName == STATUS)
                    {
                        DataColumn column = new DataColumn(STATUS);
                        column.DataType = System.Type.GetType("System.String");
                        dispTable.Columns.Add(column);
                    }
                    else
                    {
                        dispTable.Columns.Add(col.ColumnName, col.DataType);
                    }
                }

                // insert the data
                object[] rowItems = new object[dbRowIndex.ItemArray.Length];

                for (int i = 0; i < dbRowIndex.ItemArray.Length; i++)
                {
                    DataColumn col = dbTable.Columns[i];

                    // A null start or end time is shown as "-". Every other value, DBNull
                    // included, is copied unchanged.
                    if (col.ColumnName == START_TIME)
                    {
                        if (dbRowIndex.IsNull(col))
                        {
                            rowItems[i] = "-";
                        }
                        else
                        {
                            rowItems[i] = dbRowIndex.ItemArray[i];
                        }
                    }
                    else if (col.ColumnName == END_TIME)
                    {
                        if (dbRowIndex.IsNull(col))
                        {
                            rowItems[i] = "-";
                        }
                        else
                        {
                            rowItems[i] = dbRowIndex.ItemArray[i];
                        }
                    }
                    else
                    {
                        rowItems[i] = dbRowIndex.ItemArray[i];
                    }
                }

                dispTable.Rows.Add(rowItems);
                return dispTable;
            }
        }

        /// <summary>
        /// get the name of a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public string getTaskNameById(int taskId)
        {
            string taskName = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetTaskNameById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            try
                            {
                                taskName = reader.GetString(0);
                            }
                            catch (IndexOutOfRangeException ex)
                            {
                                // A read failure on the name column is logged, and the method
                                // returns the name found so far, or "".
                                ErrorLog.getInstance().logInfo(ex.Message);
                            }

                        }
                    }
                    cmd.Connection.Close();
                }
                return taskName;
            }
        }

        /// <summary>
        /// get the id for a given upgrade task given the task name
        /// </summary>
        /// <param name="taskName">the task name that we want the id for.</param>
        /// <returns>returns the id for the upgrade task, or -1 if not found.</returns>
        public int getTaskIdByTaskName(string taskName)
        {

            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetTaskIdByTaskName", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pt_name", taskName);
                    // currently designed to retrieve the first value that exists, which is ok because the database constraints prevent the
                    // storage of tasks with identical names
                    object ret = cmd.ExecuteScalar();
                    conn.Close();
                    // The result is -1 when there is no row, the value is NULL, or the text does
                    // not parse as an int.
                    if (ret != null && !(ret is DBNull) && int.TryParse(ret.ToString(), out int taskID))
                    {
                        return taskID;
                    }

                    return -1;
                }
            }
        }

        /// <summary>
        /// get the id of the most recent upgrade task
        /// </summary>
        public int getMostRecentTask()
        {
            int taskId = 0;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetLatestTaskId", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // The result of Read is ignored. If there is no row, GetInt32 throws
                        // instead of returning the default 0.
                        reader.Read();
                        taskId = reader.GetInt32(0);
                    }
                    cmd.Connection.Close();
                }
                return taskId;
            }
        }

        /// <summary>
        /// Delete a task for a given ID
        /// </summary>
        /// <param name="taskId">the taskid of the task to delete.</param>
        public void deleteTaskById(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_deleteTaskById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// get the firmware file name for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public string getFileNameByTaskId(int taskId)
        {
            string filename = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetFileNameForTask", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row and the value must be a non-null string; otherwise
                        // GetString throws.
                        reader.Read();
                        filename = reader.GetString(0);
                    }
                    cmd.Connection.Close();
                }
                return filename;
            }
        }

        /// <summary>
        /// get the firmware file id for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public int getFileIdByTaskId(int taskId)
        {
            int fileId = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetFileIdByTaskId", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null int; the -1 default is never
                        // returned when the query succeeds.
                        reader.Read();
                        fileId = reader.GetInt32(0);
                    }
                    cmd.Connection.Close();
                }
                return fileId;
            }
        }

        /// <summary>
        /// get the policy id for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public int? getPolicyIdByTaskId(int taskId)
        {
            // The result stays null when there is no row or the column is NULL. If several rows
            // come back, the last non-null value wins.
            int? policyId = null;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetPolicyIdByTaskId", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                policyId = reader.GetInt32(0);
                            }
                        }
                    }
                    cmd.Connection.Close();
                }
                return policyId;
            }
        }

        /// <summary>
        /// get the percent done for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public int getPercentDone(int taskId)
        {
            int percentDone = -1;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetPercentDone", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null int; the -1 default is only the
                        // starting value.
                        reader.Read();
                        percentDone = reader.GetInt32(0);
                    }
                    cmd.Connection.Close();
                }
                return percentDone;
            }
        }

        /// <summary>
        /// set the percent done for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setPercentDone(int taskId, int percent)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetPercentDone", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    // Any negative percent is stored as 100, so -1 records the task as fully done.
                    // Values of zero or more, including those above 100, are passed through
                    // unchanged.
                    if (percent < 0)
                    {
                        cmd.Parameters.AddWithValue("@pt_percentDone", 100);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@pt_percentDone", percent);
                    }
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// set the progress numbers for a given upgade task
        /// </summary>
        /// <param name="taskId">the taskid of the job.</param>
        public void setProgressNumbers(int passed, int failed, int warning, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setProgressNumbersById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_numPassed", passed);
                    cmd.Parameters.AddWithValue("@pt_numFailed", failed);
                    cmd.Parameters.AddWithValue("@pt_numWarnings", warning);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// gets the username
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public string getUserName(int taskId)
        {
            string userName = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetUserName", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null user name, or GetString throws.
                        reader.Read();
                        userName = reader.GetString(0);
                    }
                    cmd.Connection.Close();
                }
                return userName;
            }
        }

        /// <summary>
        /// gets the password
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public string getPassword(int taskId)
        {
            string password = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetPassword", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null password, or GetString throws.
                        reader.Read();
                        password = reader.GetString(0);
                    }
                    cmd.Connection.Close();
                }
                return password;
            }
        }

        /// <summary>
        /// set the user name for a given upgrade task
        /// </summary>
        /// <param name="userName">the new userName we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setUserName(string userName, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetUserName", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.Parameters.AddWithValue("@pt_userName", userName);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// set the password for a given upgrade task
        /// </summary>
        /// <param name="password">the new password we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setCodeword(string password, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetPassword", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.Parameters.AddWithValue("@pt_password", password);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }
        #region Added for XST - Manual Poll
        /// <summary>
        /// Sets the status polling interval and duration for a given upgrade task
        /// </summary>
        /// <param name="taskID">the taskid of the upgrade task.</param>
        /// <param name="checkEvery">how often to check</param>
        /// <param name="checkForUpTo">how long to keep checking</param>
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            // Both polling values are written together in one statement. GetCheckEvery and
            // GetCheckForUpTo read them back one at a time.
            string SQL = "update PrinterUpgradeTasks set pt_checkEvery = @CheckEvery, pt_checkForUpTo = @CheckForUpTo where pt_id = @TaskID";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand(SQL, conn))
                {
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
        }
        #endregion
        public int getTaskIdByStatus(int status)
        {
            using(SqlConnection conn = new SqlConnection(Dsn))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetTaskIdByStatus", conn))
                    {
                        cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@pt_status", status);
                        object ret = cmd.ExecuteScalar();
                        conn.Close();
                        // The result is -1 when no task has this status or the value does not
                        // parse. If several tasks match, ExecuteScalar takes the first column of
                        // the first row.
                        if (ret != null && !(ret is DBNull) && int.TryParse(ret.ToString(), out int taskID))
                        {
                            return taskID;
                        }

                        return -1;
                    }
                }
                finally
                { 
                    // The connection is closed here as well, in case ExecuteScalar throws before
                    // the explicit Close runs.
                    if(conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                }
            }
        }

        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            StringCollection list = new StringCollection();
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetTasksByFileId", conn))
                {
                    cmd.Parameters.AddWithValue("@fileId", fileId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // CloseConnection closes the connection when the reader is disposed, so the
                    // Close call after the block finds it already closed.
                    using (IDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            object val = reader["pt_name"];
                            // Rows with a null pt_name are skipped, so the list can be shorter
                            // than the number of rows returned.
                            if (!Convert.IsDBNull(val))
                            {
                                list.Add(val.ToString());
                            }
                        }
                    }
                    cmd.Connection.Close();
                }
                return list;
            }
        }

        /// <summary>
        /// retrieves the start time for a defined task
        /// </summary>
        /// <param name="taskId">the taskid of the task.</param>
        public DateTime getStartTime(int taskId)
        {
            DateTime startTime;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetStartTime", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null DateTime, or the cast throws.
                        reader.Read();
                        startTime = (DateTime)reader.GetValue(0);
                    }
                    cmd.Connection.Close();
                }
                return startTime;
            }
        }

        /// <summary>
        /// Gets the scheduled time for a given upgrade task
        /// </summary>
        /// <param name="taskId">task identifier</param>
        /// <returns>the scheduled (start) time for the task</returns>
        public DateTime GetScheduledTime(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetScheduledTimeByTaskId", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    object ret = cmd.ExecuteScalar();
                    conn.Close();
                    // The value round-trips through ToString and DateTime.TryParse, both using the
                    // current culture. NULL, no row, or text that does not parse all return
                    // DateTime.MinValue.
                    if (ret != null && !(ret is DBNull) && DateTime.TryParse(ret.ToString(), out DateTime startTime))
                    {
                        return startTime;
                    }

                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets the Service Remote Command ID for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public Guid GetRemoteCommandID(int taskId)
        {
            Guid hjobIds;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT pt_remoteCommandID FROM printerUpgradeTasks WHERE pt_id = @pt_id", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    // No CommandTimeout is set here, so SqlCommand's own default of 30 seconds
                    // applies.
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    // CloseConnection makes disposing the reader close the connection, because
                    // this method never calls Close itself.
                    using (IDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                    {
                        // Read must find a row. A DBNull command id makes the Guid cast throw.
                        reader.Read();
                        hjobIds = (Guid)reader.GetValue(0);
                    }
                    return hjobIds;
                }
            }
        }

        /// <summary>
        /// sets the remote command id for a given upgrade task
        /// </summary>
        /// <param name="commandID">the new remote command id we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void SetRemoteCommandID(Guid commandID, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("UPDATE printerUpgradeTasks SET pt_remoteCommandID = @pt_remoteCommandID WHERE pt_id = @pt_id", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_remoteCommandID", commandID);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Gets the user name of the person who created the upgrade task
        /// </summary>
        public string GetCreatedByUser(int taskId)
        {
            string userName = "";
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                // Rows with a NULL creator are filtered out in SQL, so a missing creator yields ""
                // here rather than a read error.
                using (SqlCommand cmd = new SqlCommand("SELECT pt_createdByUserName FROM printerUpgradeTasks WHERE ((pt_id = @pt_id) AND (pt_createdByUserName IS NOT NULL))", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            userName = reader.GetString(0);
                        }

                    }
                    cmd.Connection.Close();
                }
            }
            return userName;
        }

        /// <summary>
        /// Sets the user name of the person who created the task
        /// </summary>
        public void SetCreatedByUser(string createdByUser, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("UPDATE printerUpgradeTasks SET pt_createdByUserName = @CreatedByUser WHERE pt_id = @pt_id", conn))
                {
                    // A null or empty name is stored as NULL, which GetCreatedByUser then returns
                    // as "".
                    if (string.IsNullOrEmpty(createdByUser))
                    {
                        cmd.Parameters.AddWithValue("@CreatedByUser", DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@CreatedByUser", createdByUser);
                    }
                    
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// get the next attempt for a given upgrade task or, if it hasn't been set, the scheduled time
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public DateTime getNextScheduledAttempt(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetNextAttemptTimeByTaskId", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    object ret = cmd.ExecuteScalar();
                    conn.Close();
                    // NULL, no row, or text that does not parse give DateTime.MinValue, so callers
                    // should treat MinValue as "not set".
                    if (ret != null && !(ret is DBNull) && DateTime.TryParse(ret.ToString(), out DateTime startTime))
                    {
                        return startTime;
                    }

                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// change the next attempt time for a given upgrade task
        /// NOTE: sets both the next scheduled time and the scheduled time since WPF does not retrieve the NextScheduled time.
        /// </summary>
        /// <param name="nextTime">the new next attempt time we want to set in the database</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setNextScheduledAttempt(DateTime nextTime, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setNextAttemptTimeById", conn))
                {
                    // set both next scheduled and the schedule time for front end users (they do not have access to the next scheduled)
                    // was required by customer to set it to the next scheduled time so that things can continue to rn on the front end...
                    cmd.Parameters.AddWithValue("@pt_scheduledTime", nextTime);
                    // The same time goes into both the scheduled time and the next attempt time,
                    // so anything that reads only pt_scheduledTime sees the new attempt.
                    cmd.Parameters.AddWithValue("@pt_nextTime", nextTime);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// check to see how many times a task has run
        /// </summary>
        /// <returns>the number of times a task has been run</returns>
        public int getRetryCount(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetAttempts", conn))
                {
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    object ret = cmd.ExecuteScalar();
                    conn.Close();
                    int attempts = 0;
                    // NULL or no row counts as 0 attempts. A non-numeric value makes int.Parse
                    // throw.
                    if (ret != null && !(ret is DBNull))
                    {
                        attempts = int.Parse(ret.ToString());
                    }

                    return attempts;
                }
            }
        }

        /// <summary>
        /// should be called everytime a task is executed so that th retry count is being recorded
        /// </summary>
        public void setRetryCount(int attempt, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetAttempts", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.Parameters.AddWithValue("@pt_retryCount", attempt);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Gets the original start date for a given upgrade task
        /// </summary>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public DateTime getOriginalStartDate(int taskId)
        {
            DateTime startTime;
            using (SqlConnection conn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetOriginalStartDate", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // Read must find a row with a non-null DateTime, or the cast throws.
                        reader.Read();
                        startTime = (DateTime)reader.GetValue(0);
                    }
                    cmd.Connection.Close();
                }
                return startTime;
            }
        }

        /// <summary>
        /// Set the original start date for a given upgrade task
        /// </summary>
        /// <param name="originalStart">the original start date for the task</param>
        /// <param name="taskId">the taskid of the upgrade task.</param>
        public void setOriginalStartDate(DateTime originalStart, int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_setOriginalStartDateById", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_originalStartDate", originalStart);
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// getRestartOnlyFailed
        /// </summary>
        public bool getRestartOnlyFailed(int taskId) {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                bool returnValue = false;
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetRestartOnlyFailed", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    // This read uses a 90 second timeout instead of SQL_COMMAND_TIMEOUT.
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // The last row read wins. With no rows the result is false, and a NULL
                        // value makes GetBoolean throw.
                        while (reader.Read())
                        {
                            returnValue = reader.GetBoolean(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return returnValue;
            }
        }
        /// <summary>
        /// setRestartOnlyFailed
        /// </summary>
        public void setRestartOnlyFailed(int taskId, bool restartOnlyFailed)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetRestartOnlyFailed", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);

                    cmd.Parameters.AddWithValue("@pt_restartOnlyFailed", restartOnlyFailed);

                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Set the next scheduledDate of a RetryFaild task
        /// </summary>
        public void setNextScheduleDate(int taskId, DateTime scheduleDate)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeRetryFailed_SetNextScheduledDate", conn))
                {
                    cmd.Parameters.AddWithValue("@taskId", taskId);
                    cmd.Parameters.AddWithValue("@NextScheduledDate", scheduleDate);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// getRestartAll
        /// </summary>
        public bool getRestartAllPrinters(int taskId)
        {
            bool returnValue = false;
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_GetRestartAll", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    // This read uses a 90 second timeout instead of SQL_COMMAND_TIMEOUT.
                    cmd.CommandTimeout = 90;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            returnValue = reader.GetBoolean(0);
                        }
                    }
                    cmd.Connection.Close();
                }
                return returnValue;
            }
        }

        /// <summary>
        /// setRestartAll
        /// </summary>
        public void setRestartAllPrinters(int taskId, bool restartAll)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_SetRestartAll", conn))
                {
                    cmd.Parameters.AddWithValue("@pt_id", taskId);
                    cmd.Parameters.AddWithValue("@pt_restartAll", restartAll);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns the WindowEnabled flag for the given task.
        /// </summary>
        /// <param name="taskId">task identifier</param>
        /// <returns>window enabled flag (true / false)</returns>
        public bool getWindowEnabled(int taskId)
        {
            bool windowEnabled = false;

            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCommand = new SqlCommand("PrinterUpgradeTask_GetWindowEnabledByTaskId", connection))
                {
                    sqlCommand.Parameters.AddWithValue("@pt_id", taskId);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;

                    sqlCommand.Connection.Open();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        // The result is false when there is no row. A NULL value makes GetBoolean
                        // throw.
                        if (reader.Read())
                        {
                            windowEnabled = reader.GetBoolean(0);
                        }
                        reader.Close();
                    }
                    sqlCommand.Connection.Close();
                }
            }

            return windowEnabled;
        }

        public DateTime getWindowStartTime(int taskId)
        {
            DateTime startTime = DateTime.MinValue;

            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCommand = new SqlCommand("PrinterUpgradeTask_GetWindowStartTimeByTaskId", connection))
                {
                    sqlCommand.Parameters.AddWithValue("@pt_id", taskId);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;

                    sqlCommand.Connection.Open();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        // The result is DateTime.MinValue when there is no row. A NULL value makes
                        // GetDateTime throw.
                        if (reader.Read())
                        {
                            startTime = reader.GetDateTime(0);
                        }
                        reader.Close();
                    }
                    sqlCommand.Connection.Close();
                }
            }

            return startTime;
        }

        public void setWindowStartTime(int taskId, DateTime nextStartTime)
        {
            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCommand = new SqlCommand("PrinterUpgradeTask_SetWindowStartTime", connection))
                {
                    sqlCommand.Parameters.AddWithValue("@pt_id", taskId);
                    sqlCommand.Parameters.AddWithValue("@pt_windowStartTime", nextStartTime);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;

                    sqlCommand.Connection.Open();
                    sqlCommand.ExecuteReader();
                    sqlCommand.Connection.Close();
                }
            }
        }

        public DateTime getWindowEndTime(int taskId)
        {
            DateTime endTime = DateTime.MinValue;

            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCommand = new SqlCommand("PrinterUpgradeTask_GetWindowEndTimeByTaskId ", connection))
                {
                    sqlCommand.Parameters.AddWithValue("@pt_id", taskId);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;

                    sqlCommand.Connection.Open();
                    using (SqlDataReader reader = sqlCommand.ExecuteReader())
                    {
                        // The result is DateTime.MinValue when there is no row. A NULL value makes
                        // GetDateTime throw.
                        if (reader.Read())
                        {
                            endTime = reader.GetDateTime(0);
                        }
                        reader.Close();
                    }
                    sqlCommand.Connection.Close();
                }
            }

            return endTime;
        }

        public void setWindowEndTime(int taskId, DateTime nextEndTime)
        {
            using (SqlConnection connection = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCommand = new SqlCommand("PrinterUpgradeTask_SetWindowEndTime", connection))
                {
                    sqlCommand.Parameters.AddWithValue("@pt_id", taskId);
                    sqlCommand.Parameters.AddWithValue("@pt_windowEndTime", nextEndTime);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.CommandTimeout = SQL_COMMAND_TIMEOUT;

                    sqlCommand.Connection.Open();
                    sqlCommand.ExecuteReader();
                    sqlCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Resets the Historical Uploads Result data
        /// </summary>
        public void ResetHistoricalResultsData(int taskId)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("printerUpgradeTasks_ResetHistoricalResultsData", conn))
                {
                    cmd.Parameters.AddWithValue("@taskID", taskId);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Reset the DeviceFileDistributionResult
        /// </summary>
        /// <param name="taskId">Identify the DeviceFileDistributionResult row</param>
        /// <param name="resetOnlyFailed">true -> reset only failed, false -> reset all</param>
        public void ResetDeviceFileDistributionResultData(int taskId, bool resetOnlyFailed)
        {
            using (SqlConnection conn = new SqlConnection(Dsn))
            {
                using (SqlCommand cmd = new SqlCommand("DeviceFileDistributionResult_ResetResultData", conn))
                {
                    cmd.Parameters.AddWithValue("@taskID", taskId);
                    // true resets only the failed results; false resets all results of the task.
                    cmd.Parameters.AddWithValue("@resetOnlyFailed", resetOnlyFailed);
                    cmd.CommandTimeout = SQL_COMMAND_TIMEOUT;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }
    }
}
