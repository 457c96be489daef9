using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Internal contract. pus_id, pusId and printerUpgradeStatusID all name the same
    /// printer-upgrade-status row key.
    /// </summary>
    interface IAndroidUpgradeStatusDB
    {
        /// <summary>
        /// printerList is a single string holding several printers. Its format is set by the
        /// implementation.
        /// </summary>
        void addUpgradePrinters(string printerList, int taskId);
        /// <summary>
        /// Post-upgrade checks are keyed by status row plus checkEveryTotal, so each check count
        /// has at most one status.
        /// </summary>
        void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status);
        int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal);
        void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status);
        List<int> getAllVerifyingPrinterUpgrades();
        int getAttempts(int pus_id);
        DataTable getDataTableByTaskId(int taskId);
        DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID);
        String getFinalFirmware(int pus_id);
        int getOperationStatus(int pusId);
        String getOriginalFirmware(int pus_id);
        int getPollCount(int pus_id);
        DateTime getPollDate(int pus_id);
        int getPrinterId(int pus_id);
        List<int> getPrinterIdsByTaskId(int taskId);
        int getPrinterUpgradeStatusId(int printerId, int taskId);
        int getSendStatus(int pus_id);
        int getTaskId(int pus_id);
        int getTotalUpgrades(int taskId);
        int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId);
        void setAttempts(int attempt, int pus_id);
        /// <summary>
        /// Despite the set prefix, these return a String, the firmware value.
        /// </summary>
        String setFinalFirmware(int pus_id);
        void setOperationStatus(int status, int pusId);
        String setOriginalFirmware(int pus_id);
        void setPollCount(int count, int pus_id);
        void setPollDate(DateTime time, int pus_id);
        void setPreStatus(int status, int pusId);
        void setSendStatus(int status, int pusId);
        int InsertNewUpgradeTaskStatus(UpgradeAndroidStatusData androidTaskStatus);
        bool UpdateScheduledAndroidUpgradeStatus(String fileName, int printerId, DateTime dateTime, int upgradeStatus, String failureReason, String softwarelevel, int upgradeType);
        bool UpdateStatusAfterFileDownload(int printerId, String fileName);
    }
}
