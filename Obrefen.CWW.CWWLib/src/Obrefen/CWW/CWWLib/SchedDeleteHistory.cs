using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.EnterpriseServices;
using System.IO;
using System.Diagnostics;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class defining members of CWW historical statistics to be deleted.
    /// </summary>
    /// <remarks>
    /// wakeUp() is the main entry point for this object when it's periodic scheduled event expires.
    /// </remarks>
    /// 

    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class SchedDeleteHistory : Base
    {
        [Obsolete("Don't use SchedDeleteHistory(); use SchedDeleteHistory( GlobalSettings GS ) instead")]
        public SchedDeleteHistory()
        {
        }

        public SchedDeleteHistory(GlobalSettings GS) : base (GS)
        {
        }

        /// <summary>
        /// Scheduler entry point. It does only the history purge, so every retention rule lives in
        /// DeleteStatistics.
        /// </summary>
        public void wakeUp()
        {
            DeleteStatistics();
        }

        public void DeleteStatistics()
        {
            // historyRetain 0 means the retain setting is NONE. The page count, alert, job and log
            // purges below are then skipped.
            int historyRetain = 0;
            int historyRetainInterval = 0;
            int historyRetainIntervalType = 0;
            // Defaults to now. The value is only lowered when historyRetain is non-zero and the
            // interval type matches a case.
            DateTime nowLessHistoryRetainInterval = DateTime.Now;

            // Each purge group below reads its own retention setting.
            historyRetain = GS.gs_historyRetain;

            if (historyRetain != 0) // "Retain data for xx years, months, weeks, or days" is NOT set to NONE
            {
                historyRetainInterval = GS.gs_historyRetainInterval;
                historyRetainIntervalType = GS.gs_historyRetainIntervalType;

                // An interval type that matches no case leaves the cutoff at now. The purges below
                // then remove everything dated before the current moment.
                switch (historyRetainIntervalType)
                {
                    case (int)HistoryRetainIntervalType.Days:
                        nowLessHistoryRetainInterval = DateTime.Now.AddDays(-historyRetainInterval);
                        break;
                    case (int)HistoryRetainIntervalType.Weeks:
                        // Weeks become days. For example, 3 weeks gives 21 days back.
                        historyRetainInterval = historyRetainInterval * 7;
                        nowLessHistoryRetainInterval = DateTime.Now.AddDays(-historyRetainInterval);
                        break;
                    case (int)HistoryRetainIntervalType.Months:
                        // AddMonths clamps to the last valid day. For example, March 31 less one
                        // month gives February 28 or 29, not an invalid date.
                        nowLessHistoryRetainInterval = DateTime.Now.AddMonths(-historyRetainInterval);
                        break;
                    case (int)HistoryRetainIntervalType.Years:
                        nowLessHistoryRetainInterval = DateTime.Now.AddYears(-historyRetainInterval);
                        break;
                }

                // delete historical page acct records
                PageCountHistoryDB derived = new PageCountHistoryDB(GS.Dsn);
                // These calls use GS.Dsn, while LogEntryDB below uses this.Dsn.
                derived.deletePageCountHistoryByDate(nowLessHistoryRetainInterval);

                // delete historical printer alerts
                HistoricalAlertsDB histAlerts = new HistoricalAlertsDB(GS.Dsn);
                histAlerts.deletePrinterAlertHistoryByDate(nowLessHistoryRetainInterval);

                JobDB jobdb = new JobDB(GS.Dsn);
                jobdb.deletejobsByDate(nowLessHistoryRetainInterval);

                // Delete From LogEntry
                LogEntryDB logE = new LogEntryDB(this.Dsn);
                // The print control activity entries below go through a static manager with no
                // connection string passed.
                logE.DeleteBeforeDateTime(nowLessHistoryRetainInterval);
                
                // delete from PrintControlActvityLogDB
                PrintControlActivityLogManager.ClearEntriesByDate(nowLessHistoryRetainInterval);
                
            }

            // The action, audit and email log tables and the XML audit files are only pruned while
            // Event Viewer audit logging is on. With it off they are kept indefinitely.
            if (GS.gs_EventViewerAuditLogging)
            {
                // All four calls share one cutoff, so they prune to the same instant.
                DateTime rangeDate = DateTime.Now.AddDays(-GS.gs_RetentionDays);
                deleteActionLogsByDateRange(GS.Dsn, rangeDate);
                deleteAuditLogsByDateRange(GS.Dsn, rangeDate);
                deleteEmailLogsByDateRange(GS.Dsn, rangeDate);
                DeleteAuditLogXMLFilesByDateRange(rangeDate);
            }

            // ================= Security Event - start ===============
            deleteSecurityEventsByDate(DateTime.Now.AddDays(-GS.gs_SecurityEventDaysToKeep));
            // ================= Security Event - end =================

            // ================= Audit Log - start ===============
            deleteAuditLogsByDate(DateTime.Now.AddDays(-GS.gs_AuditLogDaysToKeep));
            // ================= Audit Log - end =================

            // ================= DRA Debug - start ===============
            deleteDraDebugHistoryByDate(DateTime.Now.AddDays(-GS.gs_DraDebugDaysToKeep));
            // ================= DRA Debug - end =================

            // ================= Config Task - start ===============
            deleteConfigTaskResultsByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // Detail rows are removed first, then the parent tasks, using the same day count. Both
            // cutoffs call DateTime.Now separately, so they can differ by a few milliseconds.
            deleteConfigTaskByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // This uses nowLessHistoryRetainInterval, not gs_RetentionDays. When historyRetain is
            // 0 the policy statistics are kept.
            if (historyRetain != 0)
                deletePolicyStatiticsDataByDate(nowLessHistoryRetainInterval);
            // ================= Config Task - end =================

            // ================= Printer Upgrade - start ===============
            deletePrinterUpgradeResultsByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // This has the same dependency on nowLessHistoryRetainInterval. With historyRetain 0
            // the audit check records are kept.
            if (historyRetain != 0)
                deletePrinterUpgradeAuditCheckByDate(nowLessHistoryRetainInterval);
            // ================= Printer Upgrade - end =================

            // ================= Cloning - start =================
            deleteCloneFilesByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // Clone files are deleted before clone tasks, with the same retention day count.
            deleteCloneTasksByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // ================= Cloning - end =================

            // ================= Password Policy - start =================
            deletePasswordPolicyResultsByDate(DateTime.Now.AddDays(-GS.gs_RetentionDays));
            // ================= Password Policy - end =================


        }

        /// <summary>
        /// <remarks>
        /// this function deletes the audit log directories by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        private void deleteAuditLogsByDate(DateTime pruneDateTime)
        {
            // The audit log root must hold subdirectories named as yyyyMMdd dates.
            string rootDirectory = GS.gs_AuditLogRootDirectory;

            // converts the pruneDateTime to yyyymmdd format so we can compare it to the directory name
            string strDate = string.Format("{0:yyyyMMdd}", pruneDateTime);
            // For example, a cutoff of 5 March 2024 becomes 20240305. Comparing these as integers
            // gives the same order as comparing the dates.
            int intDate = int.Parse(strDate);

            // A path outside the allowed directory throws. Unlike the errors below, this one is
            // not caught here and reaches the caller.
            if (!SecurityCommon.ValidatePath(rootDirectory, SecurityCommon.PathValidatorDirectories.DataTalriraDatabaseBackup))
                throw new Exception("deleteAuditLogsByDate: Invalid path " + rootDirectory);

            if (!Directory.Exists(rootDirectory))
                return;

            // The first directory that fails, such as a name that does not parse, stops the loop.
            // Directories after it are left until the next run.
            try
            {
                String[] dirs = Directory.GetDirectories(rootDirectory, "*");
                foreach (string dir in dirs)
                {
                    // The last path segment is the directory name, for example 20240301.
                    string dirName = dir.Substring(dir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    int patchDate = int.Parse(dirName);
                    
                    // The cutoff day itself is included: a directory named exactly intDate is
                    // removed.
                    if (patchDate <= intDate)
                        Directory.Delete(dir, true);
                }
            }
            catch (Exception exe)
            {
                // Failures are logged as info only and are not rethrown.
                ErrorLog.getInstance().logInfo(exe.Message);
            }
        }

        // ================= Security Event - start ===============
        public bool deleteSecurityEventsByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("securityEvent_DeleteSecurityEventsByDate", sqlConn))
                {
                    // The date is passed through GetDBValidSqlDateTime, unlike the date range
                    // deletes below, which pass the DateTime directly.
                    sqlCmd.Parameters.Add("@se_pollDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    // The timeout is one hour, because large purges can run long. The date range
                    // deletes below use 30 seconds.
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            // This always returns true. A failure throws instead of returning false.
            return true;
        }
        // ================= Security Event - end ===============

        // ================= DRA Debug - start ===============
        public bool deleteDraDebugHistoryByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("DraDebug_DeleteHistoryByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@dra_Date", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }
        // ================= DRA Debug - end ===============

        // ================= Config Task - start ===============
        /// <summary>
        /// <remarks>
        /// this function deletes the config task results by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        public bool deleteConfigTaskResultsByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("configSetTasksDetail_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@cstd_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// This function deletes the Configuration Standards Report by date
        /// </summary>
        /// <param name="pruneDateTime">The the DateTime</param>
        /// <returns></returns>
        public bool deletePolicyStatiticsDataByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("Policy_Statistics_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@ps_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// This function deletes the config task by the date.
        /// </summary>
        /// <returns></returns>
        public bool deleteConfigTaskByDate(DateTime pruneDateTime)
        {
            // IDs are collected first and each task is then deleted through configSetTasks_Delete,
            // one call per ID. This is not one bulk delete.
            List<int> expiredTaskIDs = GetAllExpiredTaskIDs(pruneDateTime);

            // When nothing has expired, no delete calls are made.
            if(expiredTaskIDs.Count==0)
                return true;

            foreach (int taskId in expiredTaskIDs)
            {
                SqlParameter[] sqlParam = new SqlParameter[1];
                sqlParam[0] = new SqlParameter("@configSetTasksId", taskId);
                // Each delete runs on its own connection through SqlHelper. The affected row count
                // is ignored.
                int affectedRows = SqlHelper.ExecuteNonQuery(this.Dsn, CommandType.StoredProcedure, "configSetTasks_Delete", sqlParam);
            }

            return true;
        }
        /// <summary>
        /// Get the expire tasks Ids
        /// </summary>
        /// <param name="pruneDateTime"></param>
        /// <returns></returns>
        private List<int> GetAllExpiredTaskIDs(DateTime pruneDateTime)
        {

            List<int> expiredTaskIDs = new List<int>();
            SqlConnection sqlConnection = null;
            SqlDataReader dr = null;
            try
            {
                sqlConnection = new SqlConnection(this.Dsn); 
                sqlConnection.Open();
                // The comparison is strictly less than: a task whose delete date equals the cutoff
                // is kept.
                SqlCommand sqlCmd = new SqlCommand("SELECT cst_id FROM configSetTasks where cst_deleteDate < @deleteDate", sqlConnection);
                sqlCmd.Parameters.Add("@deleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                using (dr = sqlCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        expiredTaskIDs.Add(dr.GetInt32(0));
                    }
                }
            }
            finally
            {
                // The reader and connection are closed even when the query throws. The exception
                // still propagates.
                if (dr != null)
                    dr.Close();
                if (sqlConnection != null)
                    sqlConnection.Close();
            }
            return expiredTaskIDs;
        }
        // ================= Config Task - end ===============


        // ================= Printer Upgrade - start ===============
        /// <summary>
        /// <remarks>
        /// this function deletes the printer upgrade results by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        public bool deletePrinterUpgradeResultsByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("printerUpgradeResults_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@pur_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// <remarks>
        /// this function deletes the printer upgrade audit check by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        public bool deletePrinterUpgradeAuditCheckByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("PrinterUpgradeAuditCheck_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@puac_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }
        // ================= Printer Upgrade - end ===============


        // ================= Cloning - start =================
        /// <summary>
        /// <remarks>
        /// this function deletes the printer clone files by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        private bool deleteCloneFilesByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("printerCloneFile_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@pcf_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// <remarks>
        /// this function deletes the Passowrd Policy reports by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        public bool deletePasswordPolicyResultsByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("PasswordAuditCheckReport_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@ppar_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// <remarks>
        /// this function deletes the printer clone tasks by the date.   
        /// </remarks>
        /// </summary>
        /// <param name="pruneDateTime">delete before or equal to this date</param>
        /// <returns>success or fail</returns>
        private bool deleteCloneTasksByDate(DateTime pruneDateTime)
        {
            using (SqlConnection sqlConn = new SqlConnection(this.Dsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("printerCloneTasks_DeleteByDate", sqlConn))
                {
                    sqlCmd.Parameters.Add("@pct_DeleteDate", Utility.GetDBValidSqlDateTime(pruneDateTime));
                    sqlCmd.CommandTimeout = 3600;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
            return true;
        }
        // ================= Cloning - end =================


        public void deleteActionLogsByDateRange(String strDsn, DateTime dateRange)
        {
            using (SqlConnection sqlConn = new SqlConnection(strDsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("actionLog_DeleteByDateRange", sqlConn))
                {
                    // The raw DateTime is sent with no GetDBValidSqlDateTime conversion. The
                    // timeout is 30 seconds.
                    sqlCmd.Parameters.Add("@rangeDate", dateRange);
                    sqlCmd.CommandTimeout = 30;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        public void DeleteAuditLogXMLFilesByDateRange(DateTime dateRange)
        {   
            // Trailing slashes are trimmed before data\EventAuditLogs\ is appended, which avoids a
            // doubled separator.
            string folderPath = string.Format("{0}\\data\\EventAuditLogs\\", Common.getCWWInstallDirectory().TrimEnd(new char[] { '/', '\\' }));

            // Ensure the path of the directory to be queried is valid
            if (!SecurityCommon.ValidatePath(folderPath, SecurityCommon.PathValidatorDirectories.DataEventAuditLogs))
                throw new DirectoryNotFoundException("DeleteAuditLogXMLFilesByDateRange: Invalid path " + folderPath);

            // A missing folder is not an error; there is simply nothing to delete.
            if (!Directory.Exists(folderPath))
                return;
            // Only the listed IO and argument exceptions are logged. Any other exception
            // propagates. One failure stops the remaining deletions.
            try
            {
                String[] files = Directory.GetFiles(folderPath);
                foreach (string file in files)
                {
                    // Make sure the file exist
                    if (File.Exists(file))
                    {
                        // delete XDM Audit Log xml files that are older than dateRange from the folder
                        if (File.GetCreationTime(file) < dateRange)
                        {
                            // Age is judged by file creation time, not by a date in the file name
                            // or contents.
                            File.Delete(file);
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                ErrorLog.getInstance().logError("XDM Audit Log file removal failed \n" + ex.ToString());
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("XDM Audit Log file removal failed \n" + ex.ToString());
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorLog.getInstance().logError("XDM Audit Log file removal failed \n" + ex.ToString());
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError("XDM Audit Log file removal failed \n" + ex.ToString());
            }
               
        }

        public void deleteAuditLogsByDateRange(String strDsn, DateTime dateRange)
        {
            using (SqlConnection sqlConn = new SqlConnection(strDsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("AuditLog_DeleteByDateRange", sqlConn))
                {
                    sqlCmd.Parameters.Add("@rangeDate", dateRange);
                    sqlCmd.CommandTimeout = 30;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }

        public void deleteEmailLogsByDateRange(String strDsn, DateTime dateRange)
        {
            using (SqlConnection sqlConn = new SqlConnection(strDsn))
            {
                using (SqlCommand sqlCmd = new SqlCommand("EmailLog_DeleteByDateRange", sqlConn))
                {
                    sqlCmd.Parameters.Add("@rangeDate", dateRange);
                    sqlCmd.CommandTimeout = 30;
                    sqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCmd.Connection.Open();

                    sqlCmd.ExecuteNonQuery();
                    sqlCmd.Connection.Close();
                }
            }
        }
    }
}
