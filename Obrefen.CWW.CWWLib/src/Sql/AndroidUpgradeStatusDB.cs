using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Data access for per-printer upgrade status rows belonging to scheduled Android upgrade
    /// tasks.
    /// </summary>
    internal class AndroidUpgradeStatusDB : BaseDB, IAndroidUpgradeStatusDB
    {
        
        public AndroidUpgradeStatusDB(String Dsn)
            : base(Dsn)
        {

        }
       
        #region IAndroidUpgradeStatusLib Members
        public DataTable getDataTableByTaskId(int taskId)
        {

            // A.* puts every status column first, so callers that read by position depend on the
            // AndroidUpgradeStatus column order. The inner joins drop status rows whose printer or
            // task no longer exists.
            String sqlQuery = "SELECT A.*, P.p_model, P.p_ipAddress, S.SAUT_name " +
                        "from AndroidUpgradeStatus A " +
                        " INNER JOIN printer P on A.AUS_printerId = P.p_printerID " +
                        " INNER JOIN ScheduledAndroidUpgradeTasks S ON S.ScheduledAndroidUpgradeTaskId = A.AUS_taskId " +
                        " WHERE S.ScheduledAndroidUpgradeTaskId = @ScheduledAndroidUpgradeTaskId " ;
                       
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                DataTable printerUpgradeTables = new DataTable("Task" + taskId);
                using (SqlDataAdapter printerUpgradeSda = new SqlDataAdapter(sqlQuery, cnn))
                {
                    printerUpgradeSda.SelectCommand.CommandType = CommandType.Text;
                    printerUpgradeSda.SelectCommand.Parameters.AddWithValue("@ScheduledAndroidUpgradeTaskId", taskId);
                    printerUpgradeSda.Fill(printerUpgradeTables);
                }
                return printerUpgradeTables;
            }
        }

        /// <summary>
        /// The COUNT query always returns one row, so a missing task gives 0; -1 is returned only
        /// if no row comes back at all.
        /// </summary>
        public int getTotalUpgrades(int taskId)
        {
            int upgradeTypeCount = -1;
            using (SqlConnection cnn = new SqlConnection(this.Dsn))
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(AUS_printerId) FROM AndroidUpgradeStatus WHERE AUS_taskId = @taskId", cnn);
                cmd.Parameters.AddWithValue("@taskId", taskId);
                // A longer timeout than the other queries, since the count scans every status row
                // of the task.
                cmd.CommandTimeout = 90;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection.Open();
                using (IDataReader record = cmd.ExecuteReader())
                {
                    while (record.Read())
                    {
                        upgradeTypeCount = record.GetInt32(0);
                    }
                }
                cmd.Connection.Close();

                return upgradeTypeCount;
            }
        }

        /// <summary>
        /// This method is used to Insert UpgradeAndroidStatus
        /// </summary>
        /// <param name="androidTaskStatus"></param>
        /// <returns></returns>
        public int InsertNewUpgradeTaskStatus(UpgradeAndroidStatusData androidTaskStatus)
        {
            // Returns the affected row count from the procedure, which is -1 when the procedure
            // suppresses row counts.
            return SqlHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.StoredProcedure, "AndroidUpgradeStatus_Insert",
                                    new SqlParameter("@taskId", androidTaskStatus.TaskID),
                                    new SqlParameter("@printerId", androidTaskStatus.PrinterID),
                                    new SqlParameter("@printerUpgradeStatus", androidTaskStatus.UpgradeStatus),
                                    new SqlParameter("@statusDateTime", androidTaskStatus.StatusDateTime),
                                    new SqlParameter("@failureReason", androidTaskStatus.FailureReason)                                    
                                    );
        }

        /// <summary>
        /// This method is used to update the upgrade status in database
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="printerId"></param>
        /// <param name="dateTime"></param>
        /// <param name="upgradeStatus"></param>
        /// <param name="failureReason"></param>
        /// <returns></returns>
        public bool UpdateScheduledAndroidUpgradeStatus(string fileName, int printerId, DateTime dateTime, int upgradeStatus, string failureReason, String softwarelevel, int upgradeType)
        {
            // Matches the row by file name and printer, not by task id. False means no row was
            // updated, or the procedure suppresses counts.
            return SqlHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.StoredProcedure, "Update_AndroidUpgradeStatus",
                                    new SqlParameter("@auf_filename", fileName),
                                    new SqlParameter("@printerId", printerId),            
                                    new SqlParameter("@printerUpgradeStatus", upgradeStatus),
                                    new SqlParameter("@statusDateTime", dateTime),
                                    new SqlParameter("@failureReason", failureReason),
                                    new SqlParameter("@softwarelevel", softwarelevel),
                                    new SqlParameter("@upgradeType", upgradeType)
                                    ) > 0 ? true : false;


           
        }

        /// <summary>
        /// This method is used to Get TaskId
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int GetScheduledTaskId(int printerId, string fileName)
        {
            // -1 when no task is found or the scalar is not an int.
            Object taskId = SqlHelper.ExecuteScalar(this.Dsn, System.Data.CommandType.StoredProcedure, "Get_ScheduledAndroidUpgradeTaskId",
                                      new SqlParameter("@printerId", printerId),
                                      new SqlParameter("@auf_filename", fileName)
                                       );
                                    
            if (taskId is int)
                return Convert.ToInt32(taskId);
            else
                return -1;

        }

        /// <summary>
        /// This method is used to update the upgrade status in database after file downloaed from folder.
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool UpdateStatusAfterFileDownload(int printerId, string fileName)
        {
            return SqlHelper.ExecuteNonQuery(this.Dsn, System.Data.CommandType.StoredProcedure, "Update_AndroidUpgradeFileDownloadStatus",
                                    new SqlParameter("@printerId", printerId),
                                    new SqlParameter("@fileName", fileName)                                     
                                    ) > 0 ? true : false;
        }

        #endregion
    

        #region Printer-upgrade-status members
        // As in the SQL Server Compact edition, the Android upgrade keeps no per-row attempt, poll or
        // firmware state; these members of the shared interface are not available for it.
        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status)
        {
            throw new NotImplementedException();
        }

        public int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal)
        {
            throw new NotImplementedException();
        }

        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status)
        {
            throw new NotImplementedException();
        }

        public void addUpgradePrinters(string printerList, int taskId)
        {
            throw new NotImplementedException();
        }

        public List<int> getAllVerifyingPrinterUpgrades()
        {
            throw new NotImplementedException();
        }

        public int getAttempts(int pus_id)
        {
            throw new NotImplementedException();
        }

        public DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            throw new NotImplementedException();
        }

        public string getFinalFirmware(int pus_id)
        {
            throw new NotImplementedException();
        }

        public int getOperationStatus(int pusId)
        {
            throw new NotImplementedException();
        }

        public string getOriginalFirmware(int pus_id)
        {
            throw new NotImplementedException();
        }

        public int getPollCount(int pus_id)
        {
            throw new NotImplementedException();
        }

        public DateTime getPollDate(int pus_id)
        {
            throw new NotImplementedException();
        }

        public int getPrinterId(int pus_id)
        {
            throw new NotImplementedException();
        }

        public List<int> getPrinterIdsByTaskId(int taskId)
        {
            throw new NotImplementedException();
        }

        public int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            throw new NotImplementedException();
        }

        public int getSendStatus(int pus_id)
        {
            throw new NotImplementedException();
        }

        public int getTaskId(int pus_id)
        {
            throw new NotImplementedException();
        }

        public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            throw new NotImplementedException();
        }

        public void setAttempts(int attempt, int pus_id)
        {
            throw new NotImplementedException();
        }

        public string setFinalFirmware(int pus_id)
        {
            throw new NotImplementedException();
        }

        public void setOperationStatus(int status, int pusId)
        {
            throw new NotImplementedException();
        }

        public string setOriginalFirmware(int pus_id)
        {
            throw new NotImplementedException();
        }

        public void setPollCount(int count, int pus_id)
        {
            throw new NotImplementedException();
        }

        public void setPollDate(DateTime time, int pus_id)
        {
            throw new NotImplementedException();
        }

        public void setPreStatus(int status, int pusId)
        {
            throw new NotImplementedException();
        }

        public void setSendStatus(int status, int pusId)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
