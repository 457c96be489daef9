using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads and writes the summary of the last agent batch operation: its dates, type, completion
    /// status and result counts.
    /// </summary>
    public class agentBatchOperationStatistics : Base
    {
        public agentBatchOperationStatistics(GlobalSettings GS)
            : base(GS)
        {
        }

        public agentBatchOperationStatisticsObject getObject()
        {
            agentBatchOperationStatisticsDB db = new agentBatchOperationStatisticsDB(Dsn);

            agentBatchOperationStatisticsObject obj = new agentBatchOperationStatisticsObject();

            using (System.Data.IDataReader dr = db.getStatistics())
            {
                // Returns null when there is no reader or no row, so callers must check for null
                // before using the result.
                if (dr == null || !dr.Read()) return null;
                obj.startDate = getDBDateTime(dr, "abo_startDate");
                obj.endDate = getDBDateTime(dr, "abo_endDate");
                // The stored integer is cast straight to the enum, so a value with no matching
                // member still becomes an enum value without error.
                obj.operation = (AgentBatchOperation)getDBInt32(dr, "abo_operationType");
                obj.status = (AgentBatchOperationCompletionStatus)getDBInt32(dr, "abo_completionStatus");
                obj.numSuccess = getDBInt32(dr, "abos_numSuccess");
                obj.numFailed = getDBInt32(dr, "abos_numFailed");
                obj.numCompleted = getDBInt32(dr, "abos_numCompleted");
            }
            return obj;
        }

        public void updateStatistics(agentBatchOperationStatisticsObject obj)
        {
            agentBatchOperationStatisticsDB db = new agentBatchOperationStatisticsDB(Dsn);
            db.updateStatistics(obj.startDate, obj.endDate, (int)obj.operation, (int)obj.status, obj.numSuccess, obj.numFailed, obj.numCompleted);
        }

    }

    /// <summary>
    /// The counts start at 0, and the dates stay at DateTime.MinValue until they are set.
    /// </summary>
    public class agentBatchOperationStatisticsObject
    {
        public DateTime startDate;
        public DateTime endDate;
        public AgentBatchOperation operation;
        public AgentBatchOperationCompletionStatus status;
        public int numSuccess = 0;
        public int numFailed = 0;
        public int numCompleted = 0;
    }
}
