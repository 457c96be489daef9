using System.Data;
using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Aggregate statistics of agent batch operations.
    /// </summary>
    internal interface IagentBatchOperationStatisticsDB
    {
        IDataReader getStatistics();

        void updateStatistics(DateTime startDate, DateTime endDate, int operation, int status, int numSuccess, int numFailed, int numCompleted);
    }
}
