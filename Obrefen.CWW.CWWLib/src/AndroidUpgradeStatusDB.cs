using System;
using System.Collections.Generic;
using System.Data;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Wrapper for per-printer Android upgrade status rows. Most methods take pus_id, the status
    /// row id that getPrinterUpgradeStatusId returns.
    /// </summary>
    public class AndroidUpgradeStatusDB : BaseDB, IAndroidUpgradeStatusDB
    {
        #region PRIVATE FIELDS
        private IAndroidUpgradeStatusDB mAndroidUpgradeStatusDB;

        #endregion

        #region CONSTRUCTOR
        public AndroidUpgradeStatusDB(string Dsn)
            : base(Dsn)
        {
            // A failed 'as' cast leaves the field null, and every method below would then throw
            // NullReferenceException.
            mAndroidUpgradeStatusDB = CreateDatabaseObject(
                typeof(CWWLib.Sql.AndroidUpgradeStatusDB),
                typeof(CWWLib.SqlCe.AndroidUpgradeStatusDB),
                null) as IAndroidUpgradeStatusDB;
        }
        #endregion

        #region INTERFACE METHODS
        /// <summary>
        /// The printer list is one string handed to the backend, and the parameter order here is
        /// list first, then task.
        /// </summary>
        public void addUpgradePrinters(string printerList, int taskId)
        {
            mAndroidUpgradeStatusDB.addUpgradePrinters(printerList,taskId);
        }

        /// <summary>
        /// adds the post upgrade status of printer
        /// </summary> 
        /// <param name="printerUpgradeStatusID"></param>
        public void AddPrinterUpgradePostStatus(int printerUpgradeStatusID,int checkEveryTotal, int status)
        {
            mAndroidUpgradeStatusDB.AddPrinterUpgradePostStatus(printerUpgradeStatusID,checkEveryTotal,status);
        }
        /// <summary>
        ///  This function returns the post status of the printer
        ///based on checkEveryTotal count
        /// </summary>
        /// <param name="printerStatusUpgradeID"></param>
        /// <returns></returns>
        public int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal)
        {
            return mAndroidUpgradeStatusDB.GetPrinterUpgradePostStatusByCheckEveryTotal(printerStatusUpgradeID,checkEveryTotal);
        }

        /// <summary>
        /// updates the status of the printer
        /// based on checkEveryTotal count
        /// </summary>
        /// <param name="printerStatusUpgradeID"></param>
        /// <param name="checkEveryTotal"></param>
        /// <param name="status"></param>
        public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal,int status)
        {
             mAndroidUpgradeStatusDB.UpdatePrinterUpgradePostStatusByCheckEveryTotal(printerStatusUpgradeID,checkEveryTotal,status);
        }

        /// <summary>
        /// gets All Printer id's that are verifing
        /// </summary>
        /// <returns></returns>
        public List<int> getAllVerifyingPrinterUpgrades()
        {
            return mAndroidUpgradeStatusDB.getAllVerifyingPrinterUpgrades();
        }

        /// <summary>
        /// gets attempts
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public int getAttempts(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getAttempts(pus_id);
        }

        /// <summary>
        /// gets PUS_id, printer_id, upgrade_type, status, attempts, poolCount, pollDate
        /// from a taskId
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DataTable getDataTableByTaskId(int taskId)
        {
            return mAndroidUpgradeStatusDB.getDataTableByTaskId(taskId);
        }

        /// <summary>
        /// gets the dataSet by printerUpgradedStatusId
        /// </summary>
        /// <param name="printerUpgradeStatusID"></param>
        /// <returns></returns>
        public DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID)
        {
            return mAndroidUpgradeStatusDB.getDataSetByPrinterUpgradeStatusId(printerUpgradeStatusID);
        }

        /// <summary>
        /// gets finalFirmware
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public string getFinalFirmware(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getFinalFirmware(pus_id);
        }

        /// <summary>
        /// gets operation status
        /// </summary>
        /// <param name="pusId"></param>
        /// <returns></returns>
        public int getOperationStatus(int pusId)
        {

            return mAndroidUpgradeStatusDB.getOperationStatus(pusId);
        }

        /// <summary>
        /// get original firmware
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public string getOriginalFirmware(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getOriginalFirmware(pus_id);
        }

        /// <summary>
        /// get poll count
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public int getPollCount(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getPollCount(pus_id);
        }

        /// <summary>
        /// gets poll date
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public DateTime getPollDate(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getPollDate(pus_id);
        }

        /// <summary>
        /// get printer id
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public int getPrinterId(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getPrinterId(pus_id);
        }

        /// <summary>
        /// gets printer ids from a taskId
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public List<int> getPrinterIdsByTaskId(int taskId)
        {
            return mAndroidUpgradeStatusDB.getPrinterIdsByTaskId(taskId);
        }

        /// <summary>
        /// gets printer upgradeStatusId from a printerId and a taskId
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int getPrinterUpgradeStatusId(int printerId, int taskId)
        {
            return mAndroidUpgradeStatusDB.getPrinterUpgradeStatusId(printerId,taskId);
        }

        /// <summary>
        /// get send status
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public int getSendStatus(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getSendStatus(pus_id);
        }

        /// <summary>
        /// gets task id from a pus_id
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public int getTaskId(int pus_id)
        {
            return mAndroidUpgradeStatusDB.getTaskId(pus_id);
        }

        /// <summary>
        /// get Total upgrades from task id
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public int getTotalUpgrades(int taskId)
        {
            return mAndroidUpgradeStatusDB.getTotalUpgrades(taskId);
        }

        /// <summary>
        /// gets the upgrade type per printer from a printerId
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId)
        {
            return mAndroidUpgradeStatusDB.getUpgradeTypeByPrinterId(printerId, manufacturerID, taskId);
        }

        /// <summary>
        /// sets attempt
        /// </summary>
        /// <param name="attempt"></param>
        /// <param name="pus_id"></param>
        public void setAttempts(int attempt, int pus_id)
        {
            mAndroidUpgradeStatusDB.setAttempts(attempt,pus_id);
        }

        /// <summary>
        /// sets final firmware
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public string setFinalFirmware(int pus_id)
        {
            return mAndroidUpgradeStatusDB.setFinalFirmware(pus_id);
        }

        /// <summary>
        /// set operation status
        /// </summary>
        /// <param name="status"></param>
        /// <param name="pusId"></param>
        public void setOperationStatus(int status, int pusId)
        {
            mAndroidUpgradeStatusDB.setOperationStatus(status,pusId);
        }

        /// <summary>
        /// set original firmware
        /// </summary>
        /// <param name="pus_id"></param>
        /// <returns></returns>
        public string setOriginalFirmware(int pus_id)
        {
            return mAndroidUpgradeStatusDB.setOriginalFirmware(pus_id);
        }

        /// <summary>
        /// set pollcount
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pus_id"></param>
        public void setPollCount(int count, int pus_id)
        {
            mAndroidUpgradeStatusDB.setPollCount(count,pus_id);
        }

        /// <summary>
        /// sets poll date
        /// </summary>
        /// <param name="time"></param>
        /// <param name="pus_id"></param>
        public void setPollDate(DateTime time, int pus_id)
        {
            mAndroidUpgradeStatusDB.setPollDate(time,pus_id);
        }

        /// <summary>
        /// sets the prestatus of the printerUpgrade
        /// </summary>
        /// <param name="status"></param>
        /// <param name="pusId"></param>
        public void setPreStatus(int status, int pusId)
        {
            mAndroidUpgradeStatusDB.setPreStatus(status,pusId);
        }

        /// <summary>
        /// set send status
        /// </summary>
        /// <param name="status"></param>
        /// <param name="pusId"></param>
        public void setSendStatus(int status, int pusId)
        {
            mAndroidUpgradeStatusDB.setSendStatus(status,pusId);
        }

        /// <summary>
        /// Function to insert the software upgrade details of the printer into
        /// specified psu table.
        /// </summary>
        /// <param name="androidTaskStatus"></param>
        /// <returns></returns>
        public int InsertNewUpgradeTaskStatus(UpgradeAndroidStatusData androidTaskStatus)
        {
            return mAndroidUpgradeStatusDB.InsertNewUpgradeTaskStatus(androidTaskStatus);
        }

        /// <summary>
        /// Function to update scheduled printer upgrade status
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="printerId"></param>
        /// <param name="dateTime"></param>
        /// <param name="upgradeStatus"></param>
        /// <param name="failureReason"></param>
        /// <returns></returns>
        public bool UpdateScheduledAndroidUpgradeStatus(string fileName, int printerId, DateTime dateTime,
            int upgradeStatus, string failureReason, string softwarelevel, int upgradeType)
        {
            return mAndroidUpgradeStatusDB.UpdateScheduledAndroidUpgradeStatus(fileName, printerId, dateTime,
                upgradeStatus, failureReason, softwarelevel, upgradeType);
        }

        /// <summary>
        /// Function to update scheduled printer upgrade status after file download
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="printerId"></param>
        /// <returns></returns>
        public bool UpdateStatusAfterFileDownload(int printerId, string fileName)
        {
            return mAndroidUpgradeStatusDB.UpdateStatusAfterFileDownload(printerId,fileName);
        }
        #endregion
    }
}
