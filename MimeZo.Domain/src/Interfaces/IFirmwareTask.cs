using System;
using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Contract for the firmware task lifecycle. Restart and stop record the acting user and the
    /// remote address.
    /// </summary>
    public interface IFirmwareTask
    {
        /// <summary>
        /// To get all firmware tasks
        /// </summary>
        /// <returns></returns>
        List<FirmwareTask> GetAllTasks();
        
        /// <summary>
        /// To get firmware task by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        FirmwareTaskViewModel GetById(int id);

        /// <summary>
        /// Save firmware task
        /// </summary>
        /// <param name="task"></param>
        void Save(FirmwareTaskViewModel task);

        /// <summary>
        /// To restart all
        /// </summary>
        /// <param name="taskIds"></param>
        void RestartAll(List<int> taskIds, string remoteUser, string remoteUserAddress);

        /// <summary>
        /// To restart only failed
        /// </summary>
        /// <param name="taskIds"></param>
        void RestartOnlyFailed(List<int> taskIds, string remoteUser, string remoteUserAddress);

        /// <summary>
        /// To stop tasks
        /// </summary>
        /// <param name="taskIds"></param>
        void StopTasks(List<int> taskIds, string remoteUser, string remoteUserAddress);

        /// <summary>
        /// To get task results by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        FirmwareTaskResults GetTaskById(int id);

        /// <summary>
        /// To Get progress bar counts by task id
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        IList<ChartStatus> GetChartStatusList(Int32 taskId);

        /// <summary>
        /// Returns the printer count of a task and reports the failed and warning counts through
        /// out parameters.
        /// </summary>
        int GetPrinterListCount(int taskId, out int numFailed, out int numWarning);
    }
}
