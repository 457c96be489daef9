namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Data;

    /// <summary>
    /// Data access contract for per-printer results of configuration set tasks, with one record for
    /// each task and printer pair.
    /// </summary>
    internal interface IConfigSetTasksStatusDB
    {
        IDataReader GetByConfigSetId(int ConfigSetId);
        IDataReader GetByTaskId(int taskId);
        /// <summary>
        /// Builds a blank result row for a printer that has no stored status.
        /// </summary>
        DataRow GetEmptyTaskStatusResult(int printerId);
        IDataReader GetPrinterResultDetails(int PrinterId);
        IDataReader GetPrintersTasksByStatus(int status, int taskId);
        IDataReader GetPrintersTasksByStatus(int status);
        /// <summary>
        /// This overload counts across all tasks; the two-argument overload counts within one task
        /// only.
        /// </summary>
        int GetPrinterStatusCount(int statusId);
        int Insert(int configSetTaskId, int printerId);
        /// <summary>
        /// Use this overload to give an initial status and its string ID; the shorter one leaves
        /// those to the implementation.
        /// </summary>
        int Insert(int configSetTaskId, int printerId, int statusId, int statusStringId);
        /// <summary>
        /// Inserts status records for many printers at once, with the printers passed as a single
        /// list string.
        /// </summary>
        int InsertTaskStatus(int configSetTaskId, string printerList);
        int RecordCount(int configSetTasksId);
        int UpdateProgress(int configSetTaskID, int printerID, int status);
        void DeleteByTaskID(int configSetTaskId);

        /// <summary>
        /// Returns the printer satus count for record linked to the specified task.
        /// </summary>
        /// <param name="configSetTaskId">The id of the task the record is linked to.</param>
        /// <param name="printerStatus">The status we are looking for.</param>
        /// <returns>The count for the specifed status.</returns>
        int GetPrinterStatusCount(int configSetTaskId, int printerStatus);

        /// <summary>
        /// Returns the count of device with the Complete status
        /// </summary>
        /// <param name="configSetTaskId">The id of the task the record is linked to.</param>
        int GetPrintersComplete(int configSetTaskId);

        /// <summary>
        /// Sets the transaction date of the devices handled by a device discovery policy task,
        /// using the given task start time.
        /// </summary>
        int UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy(int configSetTaskID, DateTime configSetTaskStartTime);
    }
}
