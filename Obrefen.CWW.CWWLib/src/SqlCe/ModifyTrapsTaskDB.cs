/*
 * Implements IModifyTrapsTaskDB on top of BaseDB, forwarding the data source name given to the
 * constructor.
 */
namespace Obrefen.CWW.CWWLib.SqlCe
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    internal class ModifyTrapsTaskDB : BaseDB, IModifyTrapsTaskDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">Data source name</param>
        public ModifyTrapsTaskDB(String Dsn)
            : base(Dsn)
        {
        }

        public void DeleteAll()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DeleteOld(int numberToKeep)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public IDataReader Get(int modifyTrapsID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int GetEarliestPendingTask()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public List<int> GetPrinters(int modifyTrapsID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataSet GetStatus(int modifyTrapsID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int Insert(int operation, int status, List<int> printerIDs, int printerStatus)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdatePrinterStatus(int modifyTrapsID, int printerID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateTaskEndTime(int modifyTrapsID, DateTime endTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void UpdateTaskStartTime(int modifyTrapsID, DateTime startTime)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateTaskStatus(int modifyTrapsID, int status)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
