using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib
{
    #region ICloneStatus Interface
    /// <summary>
    /// Interface for Clone.
    /// </summary>
    internal interface IPrinterCloneStatusDB
    {
        /// <summary>
        /// Printers are passed as one string list, not as separate ids.
        /// </summary>
        void addClonePrinters(string printerList, int taskId);
        /// <summary>
        /// Stores one post status per check total, so a single clone status can hold several of
        /// them.
        /// </summary>
        void AddPrinterClonePostStatus(int printerCloneStatusID, int checkEveryTotal, int status);
        int GetPrinterClonePostStatusByCheckEveryTotal(int printerStatusCloneID, int checkEveryTotal);
        void UpdatePrinterClonePostStatusByCheckEveryTotal(int printerStatusCloneID, int checkEveryTotal, int status);
        /// <summary>
        /// Returns the ids of clones still being verified.
        /// </summary>
        List<int> getAllVerifyingPrinterClones();

        int getAttempts(int pcs_id);
        DataTable getDataTableByTaskId(int taskId);
        DataSet getDataSetByPrinterCloneStatusId(int printerCloneStatusID);
        string getFinalCloneInstallDate(int pcs_id);
        /// <summary>
        /// pcs_id, pusId and printerCloneStatusID each name a clone status record.
        /// </summary>
        int getOperationStatus(int pusId);
        string getPreviousCloneInstallDate(int pcs_id);
        int getPollCount(int pcs_id);
        DateTime getPollDate(int pcs_id);
        int getPrinterId(int pcs_id);
        List<int> getPrinterIdsByTaskId(int taskId);
        int getPrinterCloneStatusId(int printerId, int taskId);
        /// <summary>
        /// Counts the printers of a task that have not succeeded.
        /// </summary>
        int getNotSucceededCount(int pcs_ptId);
        int getSendStatus(int pcs_id);
        int getTaskId(int pcs_id);
        int getTotalClones(int taskId);
        /// <summary>
        /// The clone type depends on the printer, its manufacturer and the task together.
        /// </summary>
        int getCloneTypeByPrinterId(int printerId, int manufacturerID, int taskId);

        void setAttempts(int attempt, int pcs_id);
        /// <summary>
        /// Returns a string even though it sets the date.
        /// </summary>
        string setFinalCloneInstallDate(int pcs_id);
        void setOperationStatus(int status, int pusId);
        string setPreviousCloneInstallDate(int pcs_id);
        void setPollCount(int count, int pcs_id);
        void setPollDate(DateTime time, int pcs_id);
        /// <summary>
        /// Pre status, send status and operation status are stored as separate ints.
        /// </summary>
        void setPreStatus(int status, int pusId);
        void setSendStatus(int status, int pusId);
        /// <summary>
        /// Returns a DataSet, which is filled before the call returns and holds no open connection.
        /// </summary>
        DataSet getFinalPrinterCloneStatusId(int printerCloneStatusID);
    }
    #endregion
}
