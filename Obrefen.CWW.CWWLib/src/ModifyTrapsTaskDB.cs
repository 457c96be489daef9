using System;
using System.Collections.Generic;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for ModifyTrapsTaskDB.
	/// </summary>
	public class ModifyTrapsTaskDB : BaseDB, IModifyTrapsTaskDB
	{
        /// <summary>
        /// Chosen once in the constructor; every task operation below forwards to it.
        /// </summary>
        private IModifyTrapsTaskDB modifyTrapsTaskDB;

        public ModifyTrapsTaskDB(string Dsn) : base(Dsn)
        {
            // The "as" cast yields null if the created object lacks the interface.
            modifyTrapsTaskDB = CreateDatabaseObject(typeof(Sql.ModifyTrapsTaskDB), typeof(SqlCe.ModifyTrapsTaskDB), null) as IModifyTrapsTaskDB;
        }

        public void DeleteAll()
        {
            modifyTrapsTaskDB.DeleteAll();
        }

        /// <summary>
        /// The count is passed through unchanged; how zero or a negative value is treated depends
        /// on the backend.
        /// </summary>
        public void DeleteOld(int numberToKeep)
        {
            modifyTrapsTaskDB.DeleteOld(numberToKeep);
        }

        public IDataReader Get(int modifyTrapsID)
        {
            return modifyTrapsTaskDB.Get(modifyTrapsID);
        }

        public int GetEarliestPendingTask()
        {
            return modifyTrapsTaskDB.GetEarliestPendingTask();
        }

        public List<int> GetPrinters(int modifyTrapsID)
        {
            return modifyTrapsTaskDB.GetPrinters(modifyTrapsID);
        }

        public DataSet GetStatus(int modifyTrapsID)
        {
            return modifyTrapsTaskDB.GetStatus(modifyTrapsID);
        }

        /// <summary>
        /// Creates one task covering all the given printers, each starting with printerStatus, and
        /// returns the ID from the backend.
        /// </summary>
        public int Insert(int operation, int status, List<int> printerIDs, int printerStatus)
        {
            return modifyTrapsTaskDB.Insert(operation, status, printerIDs, printerStatus);
        }

        /// <summary>
        /// Updates one printer within a task, unlike UpdateTaskStatus, which updates the whole
        /// task.
        /// </summary>
        public void UpdatePrinterStatus(int modifyTrapsID, int printerID, int status)
        {
            modifyTrapsTaskDB.UpdatePrinterStatus(modifyTrapsID, printerID, status);
        }

        public void UpdateTaskEndTime(int modifyTrapsID, DateTime endTime)
        {
            modifyTrapsTaskDB.UpdateTaskEndTime(modifyTrapsID, endTime);
        }

        public void UpdateTaskStartTime(int modifyTrapsID, DateTime startTime)
        {
            modifyTrapsTaskDB.UpdateTaskStartTime(modifyTrapsID, startTime);
        }

        public void UpdateTaskStatus(int modifyTrapsID, int status)
        {
            modifyTrapsTaskDB.UpdateTaskStatus(modifyTrapsID, status);
        }
    }
}
