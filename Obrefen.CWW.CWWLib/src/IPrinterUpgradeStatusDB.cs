namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Data-access contract for per-printer upgrade status rows, identified by pus_id and grouped
    /// under a task.
    /// </summary>
    internal interface IPrinterUpgradeStatusDB
    {
        /// <summary>
        /// The printers are passed as a single string, so the caller and the implementation must
        /// agree on its format.
        /// </summary>
        void addUpgradePrinters(string printerList, int taskId);
        /// <summary>
        /// Post-upgrade status is stored per status row and per check count, so polling after the
        /// upgrade can record one result for each check.
        /// </summary>
        void AddPrinterUpgradePostStatus(int printerUpgradeStatusID, int checkEveryTotal, int status);
        int GetPrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal);
        void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int printerStatusUpgradeID, int checkEveryTotal, int status);
        List<int> getAllVerifyingPrinterUpgrades();
        List<int> getAllPrinterUpgradesByOpStatus(int operationStatus);
        int getAttempts(int pus_id);
        DataTable getDataTableByTaskId(int taskId);
        DataSet getDataSetByPrinterUpgradeStatusId(int printerUpgradeStatusID);
        string getFinalFirmware(int pus_id);
        int getOperationStatus(int pusId);
        string getOriginalFirmware(int pus_id);
        int getPollCount(int pus_id);
        DateTime getPollDate(int pus_id);
        int getPrinterId(int pus_id);
        List<int> getPrinterIdsByTaskId(int taskId);
        int getPrinterUpgradeStatusId(int printerId, int taskId);
        int getNotSucceededCount(int pus_ptId);
        int getSendStatus(int pus_id);
        int getTaskId(int pus_id);
        int getTotalUpgrades(int taskId);
        int getUpgradeTypeByPrinterId(int printerId, int manufacturerID, int taskId);
        void setAttempts(int attempt, int pus_id);
        /// <summary>
        /// Despite the "set" prefix, this returns a string and takes no value to store; callers
        /// must not assume it works like the other setters.
        /// </summary>
        string setFinalFirmware(int pus_id);
        void setOperationStatus(int status, int pusId);
        /// <summary>
        /// Same shape as setFinalFirmware: it takes only the row ID and returns a string.
        /// </summary>
        string setOriginalFirmware(int pus_id);
        void setPollCount(int count, int pus_id);
        void setPollDate(DateTime time, int pus_id);
        void setPreStatus(int status, int pusId);
        void setSendStatus(int status, int pusId);
        DataSet getFinalPrinterUpgradeStatusId(int printerUpgradeStatusID);
        /// <summary>
        /// The printer hop holds the hop order the device has reached in a multi-hop upgrade.
        /// </summary>
        int getPrinterHop(int pusId);
        void setPrinterHop(int pusId, int hopOrder);
        string getCurrentFirmware(int pus_id, int hopId);
        /// <summary>
        /// The current and new firmware setters take no firmware value, so whatever is stored must
        /// come from data the implementation reads itself.
        /// </summary>
        void setCurrentFirmware(int pus_id, int hopId);
        string getNewFirmware(int pus_id, int hopId);
        void setNewFirmware(int pus_id, int hopId);
        /// <summary>
        /// Status per hop is keyed by both pus_id and hopId, apart from the overall status of the
        /// status row.
        /// </summary>
        int getHopPreStatus(int pus_id, int hopId);
        void setHopPreStatus(int pus_id, int hopId, int preStatus);
        int getHopSendStatus(int pus_id, int hopId);
        void setHopSendStatus(int pus_id, int hopId, int sendStatus);
        int getHopStatus(int pus_id, int hopId);
        void setHopStatus(int pus_id, int hopId, int status);
        void deleteByTaskId(int taskId);
        /// <summary>
        /// Differs from getDataTableByTaskId only in the case of its name; the two are separate
        /// members, so make sure you call the intended one.
        /// </summary>
        DataTable GetDataTableByTaskId(int taskId);
        void setCurrentFirmwareByOriginal(int pus_id);
    }
}
