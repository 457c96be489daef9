using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Batch operation status for this edition. Both members throw a plain Exception, so no status
	/// can be stored or read.
	/// </summary>
	class agentBatchOperationStatusDB: BaseDB, IagentBatchOperationStatusDB
	{

        public agentBatchOperationStatusDB(string Dsn) : base(Dsn) { }

		public IDataReader getStatus()
        {
            throw new Exception("The method or operation is not implemented.");
		}

        public void updateStatus(DateTime startDate, bool isOperationRunning, int percentComplete,
            int operation, int totalComputers, int completionCount, int numSuccess, int numFailed)
        {
            throw new Exception("The method or operation is not implemented.");
		}

    }
}
