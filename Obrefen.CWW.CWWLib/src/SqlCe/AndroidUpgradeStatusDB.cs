using Obrefen.CWW.CWWLib.interfaces;
using System;
using Obrefen.CWW.CWWLib.Entities;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.TalriraDiscoveryConst;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Android upgrade status storage is not available on this edition. Every getter and setter
    /// throws NotImplementedException, including those keyed by pus_id, taskId or printerId.
    /// </summary>
    class AndroidUpgradeStatusDB : BaseDB, IAndroidUpgradeStatusDB
    {

        public AndroidUpgradeStatusDB(string Dsn)
            : base(Dsn)
        {
        }

               public void addUpgradePrinters(string printerList, int taskId)
               {
                   throw new NotImplementedException();
               }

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

               /// <summary>
               /// Throws rather than returning an empty list, so callers cannot treat it as "no
               /// work".
               /// </summary>
               public List<int> getAllVerifyingPrinterUpgrades()
               {
                   throw new NotImplementedException();
               }

               public int getAttempts(int pus_id)
               {
                   throw new NotImplementedException();
               }

               public DataTable getDataTableByTaskId(int taskId)
               {
                   throw new NotImplementedException();
               }

               /// <summary>
               /// get data set using printer upgrade status id
               /// </summary>
               /// <param name="printerUpgradeStatusID"> </param>
               /// <returns> </returns>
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

               /// <summary>
               /// get printer Ids by task Id
               /// </summary>
               /// <param name="taskId"> </param>
               /// <returns> </returns>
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

               public int getTotalUpgrades(int taskId)
               {
                   throw new NotImplementedException();
               }

               /// <summary>
               /// GET Upgrade Type By PrinterId
               /// </summary>
               /// <param name="taskId">
               /// </param>
               /// <param name="manufacturerID">
               /// </param>
               /// <param name="printerId">
               /// </param>
               /// <returns>
               /// </returns>
               public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
               {
                   throw new NotImplementedException();
               }

               public void setAttempts(int attempt, int pus_id)
               {
                   throw new NotImplementedException();
               }

               /// <summary>
               /// Named as a setter but returns a string; it throws no matter what is passed.
               /// </summary>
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

               /// <summary>
               /// insert upgrade task status
               /// </summary>
               /// <param name="androidTaskStatus">
               /// </param>
               /// <returns>
               /// </returns>
               public int InsertNewUpgradeTaskStatus(UpgradeAndroidStatusData androidTaskStatus)
               {
                   // No status row is inserted and no id is returned.
                   throw new NotImplementedException();
               }

               /// <summary>
               /// Throws before doing any work, so no status, failure reason or software level is
               /// stored.
               /// </summary>
               public bool UpdateScheduledAndroidUpgradeStatus(string fileName, int printerId, DateTime dateTime, int upgradeStatus, string failureReason, string softwarelevel, int upgradeType)
               {
                   throw new NotImplementedException();
               }

               public bool UpdateStatusAfterFileDownload(int printerId, string fileName)
               {
                   throw new NotImplementedException();
               }
    }
}
