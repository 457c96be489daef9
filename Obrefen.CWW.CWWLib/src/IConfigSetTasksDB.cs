using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for scheduled configuration set tasks and their run status.
    /// </summary>
    internal interface IConfigSetTasksDB
    {
        int Delete(int configSetTasksId);
        int DeleteByConfigSetId(int configSetId);
        int DeletePendingTasksByConfigSetId(int configSetId);
        bool DoesConfigSetExist(int configSetId);
        IDataReader Get(int configSetTasksID);
        IDataReader GetAll();
        int GetConfigSetIdByTaskId(int taskId);
        int GetConfigSetTypeByTaskId(int taskId);
        /// <summary>
        /// Returns the ID of the earliest pending task and gives its scheduled time through the out
        /// parameter.
        /// </summary>
        int GetEarliestPendingTask(out DateTime scheduledTime);
        int GetStatus(int configSetTasksId);
        int GetTaskIdByStatus(int status);
        int IsTaskRunning();
        bool RebootDevice(int taskId);
        int SetStartTask(int taskId);
        /// <summary>
        /// The caller supplies the status codes, so the running, stopped and pending values must
        /// match the ones the scheduler stores.
        /// </summary>
        int StopConfigSetTasks(int configSetId, int runningStatus, int stoppedStatus, int pendingStatus);
        int UpdateProgress(int configTaskId, int status);
    }
}
