using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;


namespace Obrefen.CWW.CWWLib.SqlCe
{
    #region PrinterUpgradeTaskDB
    /// <summary>
    /// Data access for printerUpgradeTasks rows, keyed by pt_id. Every command is built as SQL
    /// text: ints are formatted in directly and strings go through ConverToDBFormat, which is
    /// placed unquoted, so it must return the full SQL literal.
    /// </summary>
    internal class PrinterUpgradeTaskDB : BaseDB, IPrinterUpgradeTaskDB
    {
        const string START_TIME = "pt_startTime";
        const string END_TIME = "pt_endTime";
        const string STATUS = "pt_status";

        public PrinterUpgradeTaskDB(String Dsn)
            : base(Dsn)
        {
        }

        public void addTask(String taskName, int fileID, DateTime scheduledTime, bool isCustomerView)
        {
            // The new task starts with status 0, zero counts and pt_startTime equal to the
            // scheduled time. Status 0 rows whose scheduled time has passed are what
            // getEarliestPendingTask and getAllPendingTasks return.
            string insertCMD = string.Format(@"INSERT INTO printerUpgradeTasks(pt_name,pt_pufid,pt_scheduledTime,pt_status, 
	                                         pt_statusStringId,pt_startTime,pt_numPassed,pt_numFailed,pt_numWarnings)
	                                         VALUES ({0},{1},'{2}',0,
                                             0,'{3}',0,0,0)", ConverToDBFormat(taskName), fileID,
                                                              formatCanonicalDate(scheduledTime), formatCanonicalDate(scheduledTime));
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, insertCMD);
        }

        public void deleteTaskById(int taskId)
        {
            string deleteCmd = string.Format("DELETE FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, deleteCmd);
        }

        public int GetCheckEvery(int taskID)
        {
            int checkEvery = -1;

            string query = string.Format("select pt_checkEvery from PrinterUpgradeTasks where pt_id = {0}", taskID);
            using (IDataReader dre = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, query))
            {
                // The loop reads at most one row. It returns -1 when the task does not exist, and
                // also when the first row's value is given by getDBInt32.
                while (dre.Read())
                {
                    checkEvery = getDBInt32(dre, "pt_checkEvery");
                    break;
                }
            }
            return checkEvery;
        }

        public int GetCheckForUpTo(int taskID)
        {
            int result = -1;
            string query = string.Format("SELECT pt_checkForUpTo FROM printerUpgradeTasks WHERE pt_id = {0}", taskID);
            // Here and in the scalar getters below, a missing row gives null and a NULL column
            // gives DBNull. Both map to the default (-1, DateTime.MinValue, null or Guid.Empty).
            // The cast requires the column to be stored as int.
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                result = (int)retValue;
            }
            return result;
        }

        public int getEarliestPendingTask()
        {
            int retValue = -1;
            // A task counts as pending when its status is 0 and its scheduled time is before the
            // database's current time. The ascending order makes the first row the earliest due
            // task. The method returns -1 when none is due.
            string dsScheduleTask = string.Format("SELECT pt_id FROM printerUpgradeTasks WHERE pt_status = 0 AND pt_scheduledTime < GETDATE() ORDER BY pt_scheduledTime ASC");
            using (IDataReader dreScheduleTask = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, dsScheduleTask))
            {
                while (dreScheduleTask.Read())
                {
                    retValue = getDBInt32(dreScheduleTask, "pt_id");
                    break;
                }
            }
            return retValue;
        }

        public List<int> getAllPendingTasks()
        {
            List<int> retList = new List<int>();
            // Same filter and order as getEarliestPendingTask, but all due task ids are returned.
            // The list is empty when nothing is due.
            string dsScheduleTask = string.Format("SELECT pt_id FROM printerUpgradeTasks WHERE pt_status = 0 AND pt_scheduledTime < GETDATE() ORDER BY pt_scheduledTime ASC");
            using (IDataReader dreScheduleTask = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, dsScheduleTask))
            {
                while (dreScheduleTask.Read())
                {
                    retList.Add(getDBInt32(dreScheduleTask, "pt_id"));
                }
            }
            return retList;
        }

        public DateTime GetEndTime(int taskId)
        {
            DateTime endTime;
            string query = string.Format("SELECT pt_endTime FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                endTime = (DateTime)retValue;
            }
            else
            {
                endTime = DateTime.MinValue;
            }
            return endTime;
        }

        public int getFileIdByTaskId(int taskId)
        {
            int fileID = -1;
            string query = string.Format("SELECT pt_pufID FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                fileID = (int)retValue;
            }
            return fileID;
        }
        
        /// <summary>
        /// The nullable return type is never used for "none": a missing task or policy returns -1,
        /// as the other id getters do.
        /// </summary>
        public int? getPolicyIdByTaskId(int taskId)
        {
            int fileID = -1;
            string query = string.Format("SELECT pt_pufpID FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                fileID = (int)retValue;
            }
            return fileID;
        }

        public string getFileNameByTaskId(int taskId)
        {
            // The join returns null both when the task is missing and when its pt_pufid matches no
            // printerUpgradeFile row.
            string query = string.Format(@"select puf_filename from printerUpgradeFile inner join printerUpgradeTasks on pt_pufid = puf_id WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return null;
        }

        public int getMostRecentTask()
        {
            int retValue = -1;
            // Highest pt_id is treated as most recent. The method returns -1 on an empty table.
            string dsScheduleTask = string.Format("SELECT pt_id FROM printerUpgradeTasks ORDER BY pt_id DESC");
            using (IDataReader dreScheduleTask = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, dsScheduleTask))
            {
                while (dreScheduleTask.Read())
                {
                    retValue = getDBInt32(dreScheduleTask, "pt_id");
                    break;
                }
            }
            return retValue;
        }

        public string getPassword(int taskId)
        {
            string query = string.Format("SELECT pt_password FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return null;
        }

        public int getPercentDone(int taskId)
        {
            int percentDone = -1;
            string query = string.Format("SELECT pt_percentDone FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                percentDone = (int)retValue;
            }
            return percentDone;
        }

        public int getRunningTask()
        {
            int retValue = -1;
            // Status 1 is the running state here and in isTaskRunning. If several tasks are marked
            // running, the one with the highest id wins.
            string dsScheduleTask = string.Format("SELECT  pt_id FROM printerUpgradeTasks WHERE pt_status = 1 ORDER BY pt_id DESC ");
            using (IDataReader dreScheduleTask = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, dsScheduleTask))
            {
                while (dreScheduleTask.Read())
                {
                    retValue = getDBInt32(dreScheduleTask, "pt_id");
                    break;
                }
            }
            return retValue;
        }

        public DateTime GetScheduledTime(int taskId)
        {
            DateTime scheduledTime;
            string query = string.Format("SELECT pt_scheduledTime FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                scheduledTime = (DateTime)retValue;
            }
            else
            {
                scheduledTime = DateTime.MinValue;
            }
            return scheduledTime;
        }

        public DateTime getStartTime(int taskId)
        {
            DateTime startTime;
            string query = string.Format("SELECT pt_startTime FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                startTime = (DateTime)retValue;
            }
            else
            {
                startTime = DateTime.MinValue;
            }
            return startTime;
        }

        public int getStatus(int taskID)
        {
            int result = -1;
            string query = string.Format("SELECT pt_status FROM printerUpgradeTasks WHERE pt_id = {0}", taskID);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                result = (int)retValue;
            }
            else
                result = -1;
            return result;
        }

        public int getTaskIdByStatus(int status)
        {
            int taskId = -1;
            // Returns the earliest-scheduled task with this status, or -1 if there is none.
            string query = string.Format(@"SELECT pt_id FROM printerUpgradeTasks WHERE pt_status = {0}
                                            order by pt_scheduledTime ASC", status);
            using (IDataReader dre = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, query))
            {
                while (dre.Read())
                {
                    taskId = getDBInt32(dre, "pt_id");
                    break;
                }
            }
            return taskId;
        }
        public void SetStatusPolling(int taskID, int checkEvery, int checkForUpTo)
        {
            string cmd = string.Format(@" update PrinterUpgradeTasks set pt_checkEvery = {0},
                                            pt_checkForUpTo = {1} where pt_id = {2}", checkEvery, checkForUpTo, taskID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);

        }
        public int getTaskIdByTaskName(String taskName)
        {
            int taskId = -1;
            // If names repeat, ExecuteScalar takes the first row returned, with no order given.
            string query = string.Format("SELECT pt_id FROM printerUpgradeTasks where pt_name = {0}", ConverToDBFormat(taskName));
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                taskId = (int)retValue;
            }
            else
                taskId = -1;
            return taskId;
        }

        public string getTaskNameById(int taskId)
        {
            string query = string.Format("SELECT pt_name FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return null;
        }

        public StringCollection GetTaskNamessByFileId(int fileId)
        {
            StringCollection resultCol = new StringCollection();
            string query = string.Format("SELECT pt_name FROM printerUpgradeTasks where pt_pufid = {0}", fileId);
            using (IDataReader dre = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, query))
            {
                while (dre.Read())
                {
                    // A failed read of one name is logged as a warning and skipped, so the
                    // collection may hold fewer names than there are matching rows.
                    try
                    {
                        object value = dre["pt_name"];
                        if (!Convert.IsDBNull(value))
                        {
                            resultCol.Add(value.ToString());
                        }
                    }
                    catch (InvalidOperationException ivO)
                    {
                        StackTrace st = new StackTrace(true);
                        ErrorLog.getInstance().logWarning(String.Format("Exception:={0}, stack:={1}", ivO.ToString(), st.ToString()));
                    }
                }
            }
            return resultCol;

        }

        public DataTable getTaskTable(int taskId)
        {
            string query = string.Format("SELECT * FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            // Builds a one-row DataTable for display. pt_status is always turned into a string
            // column, and a null start or end time becomes a string column holding "-". Other
            // columns keep their database type.
            DataSet dataSet = XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, query);
            DataTable dataTable = new DataTable("Task" + taskId.ToString());
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                DataTable queryTable = dataSet.Tables[0];
                queryTable.TableName = "Task" + taskId.ToString();
                // Reads row 0. An unknown taskId gives a table with no rows, and the check above
                // then returns the empty output table.
                DataRow queryDataRow = queryTable.Rows[0];
                // Pass one builds the output columns in the same order as the query columns. The
                // value loop below relies on that order, because it fills valueList by position i.
                System.Collections.IEnumerator ide = queryTable.Columns.GetEnumerator();

                while (ide.MoveNext())
                {
                    DataColumn column = (DataColumn)ide.Current;
                    if (String.Compare(column.ColumnName, START_TIME) == 0)
                    {
                        if (queryDataRow.IsNull(column))
                        {
                            DataColumn newColumn = new DataColumn(START_TIME);
                            newColumn.DataType = System.Type.GetType("System.String");
                            dataTable.Columns.Add(newColumn);
                        }
                        else
                        {
                            dataTable.Columns.Add(column.ColumnName, column.DataType);
                        }
                    }
                    else if (String.Compare(column.ColumnName, END_TIME) == 0)
                    {
                        if (queryDataRow.IsNull(column))
                        {
                            DataColumn newColumn = new DataColumn(END_TIME);
                            newColumn.DataType = System.Type.GetType("System.String");
                            dataTable.Columns.Add(newColumn);
                        }
                        else
                        {
                            dataTable.Columns.Add(column.ColumnName, column.DataType);
                        }
                    }
                    else if (String.Compare(column.ColumnName, STATUS) == 0)
                    {
                        // Only the column type changes here. The value is still the raw status
                        // integer, and the DataTable converts it to text when the row is added.
                        DataColumn newColumn = new DataColumn(STATUS);
                        newColumn.DataType = System.Type.GetType("System.String");
                        dataTable.Columns.Add(newColumn);
                    }
                    else
                    {
                        dataTable.Columns.Add(column.ColumnName, column.DataType);
                    }
                }
                object[] valueList = new object[queryDataRow.ItemArray.Length];

                for (int i = 0; i < queryDataRow.ItemArray.Length; ++i)
                {
                    DataColumn column = queryTable.Columns[i];
                    if (String.Compare(column.ColumnName, START_TIME) == 0)
                    {
                        if (queryDataRow.IsNull(column))
                        {
                            // The "-" placeholder can only go into a string column. That is why
                            // the column pass above switches these two columns to string when the
                            // value is null.
                            valueList[i] = "-";
                        }
                        else
                        {
                            valueList[i] = queryDataRow.ItemArray[i];
                        }
                    }
                    else if (String.Compare(column.ColumnName, END_TIME) == 0)
                    {
                        if (queryDataRow.IsNull(column))
                        {
                            valueList[i] = "-";
                        }
                        else
                        {
                            valueList[i] = queryDataRow.ItemArray[i];
                        }
                    }
                    else
                    {
                        valueList[i] = queryDataRow.ItemArray[i];
                    }
                }

                // Rows.Add takes the values positionally, so valueList must line up with
                // dataTable.Columns index for index.
                dataTable.Rows.Add(valueList);
            }
            return dataTable;
        }

        public string getUserName(int taskId)
        {
            string query = string.Format("SELECT pt_userName FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return null;
        }

        public Guid GetRemoteCommandID(int taskId)
        {
            string query = string.Format("SELECT pt_remoteCommandID FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (Guid)retValue;
            }
            return Guid.Empty;
        }

        public bool isTaskRunning()
        {
            bool retValue = false;
            string queryTask = string.Format("SELECT * FROM printerUpgradeTasks WHERE pt_status = 1");
            using (IDataReader dreTask = XDADbHelper.ExecuteReader(Dsn, CommandType.Text, queryTask))
            {
                while (dreTask.Read())
                {
                    // Only a running row with a positive pt_id counts. The loop stops at the first
                    // one.
                    if ((int)dreTask["pt_id"] > 0)
                    {
                        retValue = true;
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Full rerun reset, done in three statements that are not in a transaction. First the task
        /// totals and end time are cleared. Then every printer's status row is set back to
        /// operation status 0, with its firmware and poll data cleared. Last, every post-status row
        /// linked through those status rows is marked Status = -1. If a later step fails, the
        /// earlier ones stay applied.
        /// </summary>
        public void resetStatus(int taskID)
        {
            StringBuilder cmd = new StringBuilder("update printerUpgradeTasks set pt_endTime=null,");
            cmd.Append("pt_numPassed=0,pt_numFailed=0,pt_numWarnings=0,pt_percentDone=0 ");
            cmd.AppendFormat("where pt_id={0}", taskID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());

            // Unlike the retry reset below, this also clears pus_orignalFirmware and forces
            // pus_operationStatus to 0 for every printer in the task.
            cmd = new StringBuilder("update printerUpgradeStatus set pus_operationStatus=0,pus_preStatus=null,");
            cmd.Append("pus_sendStatus=null,pus_pollDate=null,");
            cmd.Append("pus_pollCount=0,pus_attempt=0,pus_orignalFirmware=null,pus_finalFirmware=null ");
            cmd.AppendFormat("where pus_ptid={0}", taskID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());

            // The builder is cleared and reused. The third command is independent of the first
            // two, and it selects post-status rows through the status table's pus_ptid rather than
            // the task row.
            cmd.Length = 0;
            cmd.Append("update ");
            cmd.Append("    PrinterUpgradePostStatus ");
            cmd.Append("set ");
            cmd.Append("    Status = -1 ");
            cmd.Append("where ");
            cmd.Append("    PrinterUpgradePostStatus.ID ");
            cmd.Append("    in ");
            cmd.Append("    ( ");
            cmd.Append("        select ");
            cmd.Append("            PrinterUpgradePostStatus.ID ");
            cmd.Append("        from ");
            cmd.Append("            PrinterUpgradePostStatus ");
            cmd.Append("        inner join ");
            cmd.Append("            printerUpgradeStatus ");
            cmd.Append("            on ");
            cmd.Append("            PrinterUpgradePostStatus.PrinterUpgradeStatusID = printerUpgradeStatus.pus_id ");
            cmd.Append("        where ");
            cmd.AppendFormat("            printerUpgradeStatus.pus_ptid = {0} ", taskID);
            cmd.Append("    ) ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());
        }

        /// <summary>
        /// Partial reset for a retry. Printers whose pus_operationStatus equals status keep their
        /// results. For example, passing the value stored for finished printers leaves those
        /// untouched and resets only the rest. pus_orignalFirmware and pus_operationStatus are kept
        /// here.
        /// </summary>
        public void resetStatusForRetry(int taskID, int status)
        {
            StringBuilder cmd = new StringBuilder("update printerUpgradeTasks set pt_endTime=null,");
            cmd.Append("pt_numPassed=0,pt_numFailed=0,pt_numWarnings=0,pt_percentDone=0 ");
            cmd.AppendFormat("where pt_id={0}", taskID);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());

            cmd = new StringBuilder("update printerUpgradeStatus set pus_preStatus=null,");
            cmd.Append("pus_sendStatus=null,pus_pollDate=null,");
            cmd.Append("pus_pollCount=0,pus_attempt=0,pus_finalFirmware=null ");
            // This filter applies to the status rows. The task totals above are still zeroed,
            // and the post-status update below applies the same filter, so printers this filter
            // excluded keep their post-status rows.
            cmd.AppendFormat("where pus_ptid={0} and pus_operationStatus != {1}", taskID, status);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());

            cmd.Length = 0;
            cmd.Append("update ");
            cmd.Append("    PrinterUpgradePostStatus ");
            cmd.Append("set ");
            cmd.Append("    Status = -1 ");
            cmd.Append("where ");
            cmd.Append("    PrinterUpgradePostStatus.ID ");
            cmd.Append("    in ");
            cmd.Append("    ( ");
            cmd.Append("        select ");
            cmd.Append("            PrinterUpgradePostStatus.ID ");
            cmd.Append("        from ");
            cmd.Append("            PrinterUpgradePostStatus ");
            cmd.Append("        inner join ");
            cmd.Append("            printerUpgradeStatus ");
            cmd.Append("            on ");
            cmd.Append("            PrinterUpgradePostStatus.PrinterUpgradeStatusID = printerUpgradeStatus.pus_id ");
            cmd.Append("        where ");
            cmd.AppendFormat("            printerUpgradeStatus.pus_ptid = {0} and printerUpgradeStatus.pus_operationStatus != {1} ", taskID, status);
            cmd.Append("    ) ");

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd.ToString());
        }

        public void setEndTime(DateTime endTime, int taskId)
        {
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_endTime = '{0}' WHERE pt_id = {1}", formatCanonicalDate(endTime), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setCodeword(string codeword, int taskId)
        {
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_password = {0} WHERE pt_id = {1}", ConverToDBFormat(codeword), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setPercentDone(int taskId, int percent)
        {
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_percentDone = {0} WHERE pt_id = {1}", percent, taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setProgressNumbers(int passed, int failed, int warning, int taskId)
        {
            string cmd = string.Format(@" update printerUpgradeTasks SET pt_numPassed = {0}, 
            pt_numFailed = {1}, pt_numWarnings = {2} WHERE pt_id = {3} ", passed, failed, warning, taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setStartTime(DateTime startTime, int taskId)
        {
            string cmd = string.Format(@" update printerUpgradeTasks SET pt_startTime = '{0}'
             WHERE pt_id = {1} ", formatCanonicalDate(startTime), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setStatus(int status, int taskId)
        {
            // Setting any status also writes pt_statusStringId as the string '0'.
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_status = {0}, pt_statusStringId = '{1}' 
             WHERE pt_id = {2} ", status, 0, taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setUserName(string userName, int taskId)
        {
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_userName = {0} WHERE pt_id = {1}", ConverToDBFormat(userName), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void SetRemoteCommandID(Guid commandID, int taskId)
        {
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_remoteCommandID = '{0}' WHERE pt_id = {1}", commandID.ToString(), taskId);

            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public string GetCreatedByUser(int taskId)
        {
            string query = string.Format("SELECT pt_createdByUserName FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return null;
        }

        public void SetCreatedByUser(string createdByUser, int taskId)
        {
            // createdByUser must not be null, because ToString is called on it before formatting.
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_createdByUserName = {0} WHERE pt_id = {1}", ConverToDBFormat(createdByUser.ToString()), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public DateTime getNextScheduledAttempt(int taskId)
        {
            DateTime result = DateTime.MinValue;
            string query = string.Format("SELECT pt_nextAttemptAt FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                result = (DateTime)retValue;
            }
            return result;
        }

        /// <summary>
        /// This always returns 0 and does not read pt_retryCounts, which setRetryCount writes.
        /// </summary>
        public int getRetryCount(int taskId) 
        {
            return 0;
        }

        public void setNextScheduledAttempt(DateTime nextTime, int taskId)
        {
            string cmd = string.Format(@" update printerUpgradeTasks SET pt_nextAttemptAt = '{0}'
             WHERE pt_id = {1} ", formatCanonicalDate(nextTime), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public void setRetryCount(int attempt, int taskId)
        {
            // The number is written as a quoted literal, so the database converts it to the column
            // type.
            string cmd = string.Format(@" UPDATE printerUpgradeTasks SET pt_retryCounts = '{0}' WHERE pt_id = {1}", attempt, taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public DateTime getOriginalStartDate(int taskId)
        {
            DateTime result;
            string query = string.Format("SELECT pt_originalStartTime FROM printerUpgradeTasks WHERE pt_id = {0}", taskId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                result = (DateTime)retValue;
            }
            else
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        /// This does nothing. pt_originalStartTime is only read by getOriginalStartDate.
        /// </summary>
        public void setOriginalStartDate(DateTime originalStart, int taskId)
        {
        }

        /// <summary>
        /// The restart flags and window getters below are constants, and their setters store
        /// nothing.
        /// </summary>
        public bool getRestartOnlyFailed(int taskId)
        {
            return false;
        }

        public void setRestartOnlyFailed(int taskId, bool restartOnlyFailed)
        {
        }

        /// <summary>
        /// Moving pt_scheduledTime changes when a status 0 task shows up in the pending queries.
        /// </summary>
        public void setNextScheduleDate(int taskId, DateTime scheduleDate)
        {
            string cmd = string.Format("UPDATE printerUpgradeTasks SET pt_scheduledTime = '{0}' WHERE pt_id = {1}", formatCanonicalDate(scheduleDate), taskId);
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, cmd);
        }

        public bool getRestartAllPrinters(int taskId)
        {
            return false;
        }

        public void setRestartAllPrinters(int taskId, bool restartAll)
        {
        }

        public bool getWindowEnabled(int taskId) { return false; }

        public void ResetHistoricalResultsData(int taskId) { /*No Implementation required */ }

        public void ResetDeviceFileDistributionResultData(int taskId, bool resetOnlyFailed)
        {
            // No implementation required
        }
        public DateTime getWindowStartTime(int taskId)
        {
            return GetWindowTime("pt_windowStartTime", taskId);
        }

        public void setWindowStartTime(int taskId, DateTime nextStartTime)
        {
            SetWindowTime("pt_windowStartTime", taskId, nextStartTime);
        }

        public DateTime getWindowEndTime(int taskId)
        {
            return GetWindowTime("pt_windowEndTime", taskId);
        }

        public void setWindowEndTime(int taskId, DateTime nextEndTime)
        {
            SetWindowTime("pt_windowEndTime", taskId, nextEndTime);
        }

        /// <summary>
        /// DateTime.MinValue when the task has no row or no value, as for the start and end times.
        /// </summary>
        private DateTime GetWindowTime(string column, int taskId)
        {
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, "SELECT " + column + " FROM printerUpgradeTasks WHERE pt_id = @pt_id",
                new KeyValuePair<string, object>("@pt_id", taskId));
            if (retValue != null && !Convert.IsDBNull(retValue))
            {
                return (DateTime)retValue;
            }
            return DateTime.MinValue;
        }

        private void SetWindowTime(string column, int taskId, DateTime value)
        {
            XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, "UPDATE printerUpgradeTasks SET " + column + " = @value WHERE pt_id = @pt_id",
                new KeyValuePair<string, object>("@value", value), new KeyValuePair<string, object>("@pt_id", taskId));
        }
    }    
    #endregion

    #region PrinterUpgradeTypeDB
    /// <summary>
    /// Reads per-printer-type upload settings from printerUpgradeType by put_id.
    /// </summary>
    internal class PrinterUpgradeTypeDB : BaseDB, IPrinterUpgradeTypeDB
    {
        public PrinterUpgradeTypeDB(String Dsn)
            : base(Dsn)
        {
        }

        public string getPrinterControlName(int typeId)
        {
            string query = string.Format("SELECT put_inputControlName FROM printerUpgradeType WHERE put_id = {0}", typeId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            // There is no null check here. If no row matches, ExecuteScalar returns null, which
            // passes this test, and the cast returns null instead of string.Empty. Only a NULL
            // column gives string.Empty.
            if (!Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return string.Empty;
        }

        public string getPrinterControlNameAxf(int typeId)
        {
            string query = string.Format("SELECT put_inputControlNameAxf FROM printerUpgradeType WHERE put_id = {0}", typeId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (!Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return string.Empty;
        }

        public string getPrinterURLByTypeId(int typeId)
        {
            string query = string.Format("SELECT put_uploadURL FROM printerUpgradeType WHERE put_id = {0}", typeId);
            object retValue = XDADbHelper.ExecuteScalar(Dsn, CommandType.Text, query);
            if (!Convert.IsDBNull(retValue))
            {
                return (string)retValue;
            }
            return string.Empty;
        }

    }
    #endregion
}
