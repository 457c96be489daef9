using MimeZo.Models;
using System;
using System.Collections.Generic;
using System.Data;
using static MimeZo.Models.FirmwareEnums;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for FirmwareTaskDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.FirmwareTaskDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IFirmwareTaskDB
    {
        List<FirmwareTask> GetAllTasks();
        FirmwareTask GetById(int id);
        int GetTaskTotalCount(int id);
        int GetNotSucceededCount(int id);
        int Save(FirmwareTask task);
        int UpdateScheduledTime(DateTime taskStartDate, int taskStatus, int taskPrinterUpgradeFirmwarePolicyId);
        int getStatus(int taskID);
        void SetStatus(int status, int taskId);
        void DeleteByPolicyId(int policyId);
        void DeleteMonitor(int policyId);
        int GetTaskIdByPolicyId(int policyId);
        bool isTaskRunning();
        int getEarliestPendingTask();
        FirmwareTaskResults GetTaskResult(int id);
    }
}
