namespace MimeZo.Repository
{
    using Repository.Interfaces;
    using System;
    using System.Collections.Generic;
    using MimeZo.Models;

    /// <summary>
    /// Repository for firmware upgrade tasks; all logic lives in IFirmwareTaskDB.
    /// </summary>
    public class FirmwareTaskDB : BaseDB
    {
        private IFirmwareTaskDB oFirmwareTaskDB;

        public FirmwareTaskDB()
        {
            oFirmwareTaskDB = GetDataAccessObject<IFirmwareTaskDB>();
        }

        public FirmwareTask GetById(int id)
        {
            return oFirmwareTaskDB.GetById(id);
        }

        /// <summary>
        /// Together with GetNotSucceededCount, this gives the task's outcome; for example, a total
        /// of 10 with 2 not succeeded means 8 devices succeeded.
        /// </summary>
        public int GetTaskTotalCount(int id)
        {
            return oFirmwareTaskDB.GetTaskTotalCount(id);
        }

        public int GetNotSucceededCount(int id)
        {
            return oFirmwareTaskDB.GetNotSucceededCount(id);
        }

        /// <summary>
        /// Returns the int result of the data access Save, which the caller uses after saving.
        /// </summary>
        public int Save(FirmwareTask task)
        {
            return oFirmwareTaskDB.Save(task);
        }

        /// <summary>
        /// Updates the start date and status of the task that belongs to the given policy and
        /// returns the int result.
        /// </summary>
        public int UpdateScheduledTime(DateTime taskStartDate, int taskStatus, int taskPrinterUpgradeFirmwarePolicyId)
        {
            return oFirmwareTaskDB.UpdateScheduledTime(taskStartDate, taskStatus, taskPrinterUpgradeFirmwarePolicyId);
        }

        public int getStatus(int taskId)
        {
            return oFirmwareTaskDB.getStatus(taskId);
        }

        /// <summary>
        /// The argument order is status first, then task id, unlike getStatus, which takes only the
        /// task id.
        /// </summary>
        public void SetStatus(int status, int taskId)
        {
            oFirmwareTaskDB.SetStatus(status, taskId);
        }

        public List<FirmwareTask> GetAllTasks()
        {
            return oFirmwareTaskDB.GetAllTasks();
        }

        public void DeleteByPolicyId(int policyId)
        {
            oFirmwareTaskDB.DeleteByPolicyId(policyId);
        }

        public void DeleteMonitor(int policyId)
        {
            oFirmwareTaskDB.DeleteMonitor(policyId);
        }

        public int GetTaskIdByPolicyId(int policyId)
        {
            return oFirmwareTaskDB.GetTaskIdByPolicyId(policyId);
        }

        /// <summary>
        /// Takes no arguments, so it asks about all tasks rather than a single one.
        /// </summary>
        public bool isTaskRunning()
        {
            return oFirmwareTaskDB.isTaskRunning();
        }

        public int getEarliestPendingTask()
        {
            return oFirmwareTaskDB.getEarliestPendingTask();
        }
        public FirmwareTaskResults GetTaskResult(int id)
        {
            return oFirmwareTaskDB.GetTaskResult(id);
        }
    }
}
