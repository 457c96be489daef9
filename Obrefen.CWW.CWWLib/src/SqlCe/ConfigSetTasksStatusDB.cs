using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Per-printer task status is not supported in this edition. Every member throws, including
    /// both overloads of Insert and of GetPrinterStatusCount and GetPrintersTasksByStatus.
    /// </summary>
    class ConfigSetTasksStatusDB : BaseDB, IConfigSetTasksStatusDB
    {
        public ConfigSetTasksStatusDB(string Dsn) : base(Dsn)
        {
        }

        public IDataReader GetByConfigSetId(int ConfigSetId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetByTaskId(int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrintersTasksByStatus(int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call, so no DataRow is ever returned.
        /// </summary>
        public DataRow GetEmptyTaskStatusResult(int printerId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrinterResultDetails(int PrinterId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(int configSetTaskId, int printerId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(int configSetTaskId, int printerId, int statusId, int statusStringId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The printer list text is never parsed, because the method throws first.
        /// </summary>
        public int InsertTaskStatus(int configSetTaskId, string printerList)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int RecordCount(int configSetTasksId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int UpdateProgress(int configSetTaskID, int printerID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteByTaskID(int configSetTaskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetPrinterStatusCount(int configSetTaskId, int printerStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetPrintersComplete(int configSetTaskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetPrinterStatusCount(int statusId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader GetPrintersTasksByStatus(int status, int taskId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call, and no policy dates change.
        /// </summary>
        public int UpdatePolicyDeviceTranDateForDeviceDiscoveryPolicy(int configSetTaskID, DateTime configSetTaskStartTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
