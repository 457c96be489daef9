using System.Data;
using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Progress of the current agent batch operation. percentComplete is a percentage.
    /// </summary>
    internal interface IagentBatchOperationStatusDB
    {
        IDataReader getStatus();

        void updateStatus(DateTime startDate, bool isOperationRunning, int percentComplete, int operation, int totalComputers, int completionCount, int numSuccess, int numFailed);
    }
}
