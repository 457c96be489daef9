using System;
using System.Text;
using System.Configuration;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Collections.Specialized;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for scheduled Android upgrade tasks. Every method opens its own connection from
    /// the Dsn passed to the base class and closes it before returning.
    /// </summary>
    internal class AndroidUpgradeTaskDB : BaseDB, IAndroidUpgradeTaskDB
    {
        /// <summary>
        /// These column names drive the reshaping in getTaskTable and must match the names returned
        /// by AndroidUpgradeTasks_GetTaskTable exactly, or the special handling silently skips the
        /// column.
        /// </summary>
        private const string START_TIME = "SAUT_upgradeStartTime";
        private const string SCHEDULED_TIME = "SAUT_scheduledTime";
        private const string END_TIME = "SAUT_upgradeEndTime";
        private const string STATUS = "SAUT_upgradeStatus";
        private const string ANDROID_UPGRADE_TASK_DELETE = "androidUpgradeTasks_deleteTaskById";

        public AndroidUpgradeTaskDB(String Dsn)
            : base(Dsn)
        {

        }

        /// <summary>
        /// Returns -1 when the procedure yields no row or its first column is null; otherwise the
        /// first column of the first row converted to int.
        /// </summary>
        public int getPercentDone(int androidUpgradeTaskId)
        {
            int percentDone = -1;
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("AndroidUpgradeTasks_GetPercentDone", cnn);
                cmd.Parameters.AddWithValue("@AUS_taskId", androidUpgradeTaskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                Object value = cmd.ExecuteScalar();
                // ExecuteScalar returns null when there is no row and DBNull when the value is
                // null; both leave the result at -1.
                if (value != null && !Convert.IsDBNull(value))
                {
                    percentDone = Convert.ToInt32(value);
                }

                cmd.Connection.Close();
            }

            return percentDone;
        }

        /// <summary>
        /// Returns an empty string when no task matches or when one of the listed exceptions is
        /// logged; other exception types still reach the caller.
        /// </summary>
        public string getTaskNameById(int taskId)
        {
            string name = "";
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.Dsn))
                {
                    SqlCommand cmd = new SqlCommand("SELECT SAUT_name FROM ScheduledAndroidUpgradeTasks WHERE ScheduledAndroidUpgradeTaskId = @taskId", cnn);
                    cmd.Parameters.AddWithValue("@taskId", taskId);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection.Open();
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // If several rows matched, the last one read wins.
                        while (reader.Read())
                        {
                            name = reader.GetString(0);
                        }
                    }
                    cmd.Connection.Close();
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (ObjectDisposedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (SqlException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (ConfigurationErrorsException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            return name;
        }

        /// <summary>
        /// Builds a one-row table for display. Start and end times that are null become the string
        /// "-"; scheduled time and status columns are typed as string so the table can hold text.
        /// </summary>
        public DataTable getTaskTable(int taskId)
        {
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {

                // No try/catch here: connection or procedure errors propagate to the caller.
                SqlCommand cmd = new SqlCommand("AndroidUpgradeTasks_GetTaskTable", cnn);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@taskId", taskId));
                cmd.Connection.Open();

                using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                {
                    sda.SelectCommand = cmd;
                    // Both tables share the name "Task" + taskId so callers see the same table
                    // name whatever the column types turned out to be.
                    DataTable initialTable = new DataTable("Task" + taskId);

                    sda.Fill(initialTable);
                    DataTable cleanTable = new DataTable("Task" + taskId);
                    // Only the first row is used. An empty result throws IndexOutOfRangeException
                    // here, and any further rows are dropped.
                    DataRow initialRow = initialTable.Rows[0];
                    // Column order in cleanTable must match initialTable one to one, because
                    // itemArray below is filled by position.
                    foreach (DataColumn col in initialTable.Columns)
                    {

                        //If a column is null - it will not be filled in the table becasue of DBNULL in the row - this will cause an exception
                        if (col.ColumnName == SCHEDULED_TIME)
                        {
                            // A null time column is retyped as string so that "-" can be stored in
                            // it later; a typed DateTime column would reject that text when the
                            // row is added.
                            if (initialRow.IsNull(col))
                            {
                                DataColumn column = new DataColumn(SCHEDULED_TIME);
                                column.DataType = System.Type.GetType("System.String");
                                cleanTable.Columns.Add(column);
                            }
                            else
                            {
                                cleanTable.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        else if (col.ColumnName == START_TIME)
                        {
                            if (initialRow.IsNull(col))
                            {
                                DataColumn column = new DataColumn(START_TIME);
                                column.DataType = System.Type.GetType("System.String");
                                cleanTable.Columns.Add(column);
                            }
                            else
                            {
                                cleanTable.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        else if (col.ColumnName == END_TIME)
                        {
                            if (initialRow.IsNull(col))
                            {
                                DataColumn column = new DataColumn(END_TIME);
                                column.DataType = System.Type.GetType("System.String");
                                cleanTable.Columns.Add(column);
                            }
                            else
                            {
                                cleanTable.Columns.Add(col.ColumnName, col.DataType);
                            }
                        }
                        else if (col.ColumnName == STATUS)
                        {
                            // Status is always retyped as string, even when not null, so the
                            // caller can later replace the numeric status with text in the same
                            // column.
                            DataColumn column = new DataColumn(STATUS);
                            column.DataType = System.Type.GetType("System.String");
                            cleanTable.Columns.Add(column);
                        }
                        else
                        {
                            cleanTable.Columns.Add(col.ColumnName, col.DataType);
                        }
                    }

                    // For scheduled time only the column type is changed; a null value is copied
                    // through as DBNull rather than replaced with "-".
                    Object[] itemArray = new object[initialRow.ItemArray.Length];

                    for (int i = 0; i < initialRow.ItemArray.Length; i++)
                    {
                        DataColumn colInitial = initialTable.Columns[i];
                        if (colInitial.ColumnName == START_TIME)
                        {
                            if (initialRow.IsNull(colInitial))
                            {
                                // "-" stands for a missing time and relies on the column having
                                // been made a string column above.
                                itemArray[i] = "-";
                            }
                            else
                            {
                                itemArray[i] = initialRow.ItemArray[i];
                            }
                        }
                        else if (colInitial.ColumnName == END_TIME)
                        {
                            if (initialRow.IsNull(colInitial))
                            {
                                itemArray[i] = "-";
                            }
                            else
                            {
                                itemArray[i] = initialRow.ItemArray[i];
                            }
                        }
                        else
                        {
                            itemArray[i] = initialRow.ItemArray[i];
                        }
                    }
                    cleanTable.Rows.Add(itemArray);
                    return cleanTable;
                }
            }
        }

        /// <summary>
        /// Returns the new task id when the procedure returns an int; any other scalar type, such
        /// as decimal from SCOPE_IDENTITY, or no value at all yields -1.
        /// </summary>
        public int InsertNewAndroidUpgradeTask(UpgradeAndroidTaskData androidTask)
        {
            Object newID = SqlHelper.ExecuteScalar(this.Dsn, System.Data.CommandType.StoredProcedure, "ScheduledAndroidUpgradeTasks_Insert",
                                    new SqlParameter("@aufId", androidTask.UpgradeFileID),
                                    new SqlParameter("@TaskName", androidTask.TaskName),
                                    new SqlParameter("@scheduledTime", androidTask.ScheduledTime),
                                    new SqlParameter("@upgradeStartTime", androidTask.UpgradeStartTime),
                                    new SqlParameter("@upgradeEndTime", androidTask.UpgradeEndTime),
                                    new SqlParameter("@upgradeStatus", androidTask.TaskStatus)
                                    );
            if (newID is int)
                return (int)newID;
            else
                return -1;
        }

        /// <summary>
        /// Returns the names of tasks that use the given upgrade file. On a logged exception the
        /// names collected so far are returned, so a partial list is possible.
        /// </summary>
        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            StringCollection tasksCollection = new StringCollection();
            try
            {
                using (SqlConnection cnn = new SqlConnection(Dsn))
                {
                    SqlCommand cmd = new SqlCommand("AndroidUpgradeTasks_GetTasksByFileId", cnn);
                    cmd.Parameters.AddWithValue("@fileId", fileId);
                    cmd.CommandTimeout = 30;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Connection.Open();
                    // CloseConnection closes the connection when the reader is disposed, so the
                    // explicit Close below runs on an already-closed connection, which is
                    // harmless.
                    using (IDataReader record = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (record.Read())
                        {
                            Object scheduledAndroidUpgradeTaskName = record["SAUT_name"];

                            // Null names are skipped, so the count may be lower than the number of
                            // matching tasks.
                            if (!Convert.IsDBNull(scheduledAndroidUpgradeTaskName))
                            {
                                tasksCollection.Add(scheduledAndroidUpgradeTaskName.ToString());
                            }
                        }
                    }

                    cmd.Connection.Close();
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("IndexOutOfRangeException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (ObjectDisposedException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("ObjectDisposedException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (InvalidOperationException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("InvalidOperationException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (SqlException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("SqlException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (ConfigurationErrorsException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("ConfigurationErrorsException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (InvalidCastException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("InvalidCastException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            catch (IOException ex)
            {
                StackTrace st = new StackTrace(true);
                ErrorLog.getInstance().logWarning(String.Format("IOException:={0}, stack:={1}", ex.ToString(), st.ToString()));
            }
            return tasksCollection;
        }

        public void deleteFileById(int id)
        {
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("AndroidUpgradeFile_DeleteFileById", cnn);
                // The parameter name ends in a space and is passed to the procedure exactly as
                // written.
                cmd.Parameters.AddWithValue("@auf_id ", id);

                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// This API is used to GetTaskDataByName for checking duplicate taskname
        /// While run task to generate taskname
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public UpgradeAndroidTaskData GetTaskDataByName(string taskName)
        {
            UpgradeAndroidTaskData upgradeAndroidTask = null;
            // Column positions 0 to 6 below depend on the order of this select list; reorder both
            // together.
            using (IDataReader dataReader = SqlHelper.ExecuteReader(this.Dsn, System.Data.CommandType.Text,
                "select ScheduledAndroidUpgradeTaskId" +
                                                   ",SAUT_aufId" +
                                                   ",SAUT_name" +
                                                   ",SAUT_scheduledTime" +
                                                   ",SAUT_upgradeStartTime" +
                                                   ",SAUT_upgradeEndTime" +
                                                   ",SAUT_upgradeStatus " +
                                                    " from ScheduledAndroidUpgradeTasks where SAUT_name = @taskName",
                    new SqlParameter("@taskName", taskName)))
            {

                // Only the first match is read. Returns null when no task has this name, and
                // callers use that to detect a free name.
                if (dataReader.Read())
                {
                    upgradeAndroidTask = new UpgradeAndroidTaskData();

                    upgradeAndroidTask.TaskID = dataReader.GetInt32(0);
                    upgradeAndroidTask.UpgradeFileID = dataReader.GetInt32(1);
                    upgradeAndroidTask.TaskName = dataReader.GetString(2);
                    // Scheduled time, file id, name and status are read without null checks; a
                    // null in any of them throws here.
                    upgradeAndroidTask.ScheduledTime = dataReader.GetDateTime(3);
                    if (dataReader.IsDBNull(4))
                    {
                        upgradeAndroidTask.UpgradeStartTime = null;
                    }
                    else
                    {
                        upgradeAndroidTask.UpgradeStartTime = dataReader.GetDateTime(4);
                    }
                    if (dataReader.IsDBNull(5))
                    {
                        upgradeAndroidTask.UpgradeEndTime = null;
                    }
                    else
                    {
                        upgradeAndroidTask.UpgradeEndTime = dataReader.GetDateTime(5);
                    }
                    // The stored integer is cast to the enum without a range check, so an unknown
                    // value passes through unchanged.
                    upgradeAndroidTask.TaskStatus = (AndroidTaskStatusType)dataReader.GetInt32(6);
                }
            }

            return upgradeAndroidTask;
        }


        public void deleteTaskById(int taskId)
        {
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand(ANDROID_UPGRADE_TASK_DELETE, cnn);
                cmd.Parameters.AddWithValue("@andTskId", taskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Selecting upgrade status for rescheduling and all file task selection condition
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int GetAndroidUpgradeStatus(int taskId)
        {
            // -1 means no such task or a null status; a real status is expected to be
            // non-negative.
            int _androidUpgradeStatus = -1;
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("SELECT SAUT_upgradeStatus from ScheduledAndroidUpgradeTasks WHERE ScheduledAndroidUpgradeTaskId=@taskId", cnn);
                cmd.Parameters.Add("@taskId", taskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection.Open();

                using (IDataReader record = cmd.ExecuteReader())
                {
                    while (record.Read())
                    {
                        if (!record.IsDBNull(0))
                        {
                            _androidUpgradeStatus = record.GetInt32(0);
                        }
                    }
                }
                cmd.Connection.Close();

                return _androidUpgradeStatus;

            }
        }

        /// <summary>
        /// This api is used to get upgrade type
        /// While get the file path for affected printers
        /// </summary>
        /// <param name="taskId"></param> 
        /// <returns></returns>
        public int GetUpgradeType(int taskId)
        {
            // -1 means no task, no joined upgrade file, or a null type.
            int _androidUpgradeType = -1;
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("SELECT AUF.auf_upgradeType FROM ScheduledAndroidUpgradeTasks S INNER JOIN androidUpgradeFile AUF ON S.SAUT_aufId = AUF.auf_id WHERE ScheduledAndroidUpgradeTaskId=@taskId", cnn);
                cmd.Parameters.Add("@taskId", taskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection.Open();

                using (IDataReader record = cmd.ExecuteReader())
                {
                    while (record.Read())
                    {
                        if (!record.IsDBNull(0))
                        {
                            _androidUpgradeType = record.GetInt32(0);
                        }
                    }
                }
                cmd.Connection.Close();

                return _androidUpgradeType;

            }
        }

        public bool StopSelectedUpgradeTask(int taskId)
        {
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("Stop_ScheduledAndroidUpgradeTask", connection);
                cmd.Parameters.AddWithValue("@taskId", taskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                Int32 rowsAffected = cmd.ExecuteNonQuery();
                cmd.Connection.Close();

                // True only if the procedure reports at least one affected row; with SET NOCOUNT
                // ON it always reports -1, giving false.
                return rowsAffected > 0;

            }

        }

        public bool RestartSelectedUpgradeTask(int taskId)
        {
            using (SqlConnection connection = new SqlConnection(Dsn))
            {
                SqlCommand cmd = new SqlCommand("Restart_ScheduledAndroidUpgradeTask", connection);
                cmd.Parameters.AddWithValue("@taskId", taskId);
                cmd.CommandTimeout = 30;
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Connection.Open();
                Int32 rowsAffected = cmd.ExecuteNonQuery();
                cmd.Connection.Close();
                return rowsAffected > 0;

            }
        }
    }
}
