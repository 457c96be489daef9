using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Batch operation statistics for this edition. Reading and updating both throw a plain
	/// Exception, so callers must not depend on either.
	/// </summary>
	class agentBatchOperationStatisticsDB : BaseDB, IagentBatchOperationStatisticsDB
	{
		
		public agentBatchOperationStatisticsDB(string Dsn) : base(Dsn)
		{
		}

        public IDataReader getStatistics()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void updateStatistics(DateTime startDate, DateTime endDate,
                                    int operation, int status, int numSuccess,
                                    int numFailed, int numCompleted)
        {
            throw new Exception("The method or operation is not implemented.");
        }
	}
}
