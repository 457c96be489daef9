using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Configuration-set task scheduling is not supported in this edition. Each member throws on
    /// every call, so no task is ever stored, found or run.
    /// </summary>
    class ConfigSetTasksDB : BaseDB, IConfigSetTasksDB
    {
        public ConfigSetTasksDB(string Dsn) : base(Dsn)
        {
        }

        public bool CheckCompliance(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Delete(int configSetTasksId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int DeleteByConfigSetId(int configSetId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int DeletePendingTasksByConfigSetId(int configSetId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool DoesConfigSetExist(int configSetId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int configSetTasksID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetByConfigSetID(int configSetID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetConfigSetIdByTaskId(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetConfigSetTypeByTaskId(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws before the out parameter is assigned, so callers get no scheduled time.
        /// </summary>
        public int GetEarliestPendingTask(out DateTime scheduledTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetStatus(int configSetTasksId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetTaskIdByStatus(int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(string name, int configSetId, DateTime scheduleTime, bool check, bool rebootable, string user)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call instead of returning a running-task indicator.
        /// </summary>
        public int IsTaskRunning()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool RebootDevice(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int SetStartTask(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The three status arguments are never used, because the method throws on entry.
        /// </summary>
        public int StopConfigSetTasks(int configSetId, int runningStatus, int stoppedStatus, int pendingStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Update(int configSetTaskId, string name, int configSetId, DateTime scheduleTime, int status, int statusStringId, DateTime startTime, DateTime endTime, bool check, bool rebootable)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int UpdateProgress(int configTaskId, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
