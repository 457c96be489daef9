using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Holds the progress of the batch operation that is currently running or ran last.
    /// </summary>
    public class agentBatchOperationStatus : Base
    {
        public agentBatchOperationStatus(GlobalSettings GS)
            : base(GS)
        {
        }

        public agentBatchOperationStatusObject getObject()
        {
            agentBatchOperationStatusDB db = new agentBatchOperationStatusDB(GS.Dsn);

            agentBatchOperationStatusObject obj = new agentBatchOperationStatusObject();

            using (System.Data.IDataReader dr = db.getStatus())
            {
                // Returns null when there is no reader or no status row.
                if (dr == null || !dr.Read()) return null;
                obj.startDate = getDBDateTime(dr, "abo_startDate");
                // Read with GetBoolean without a NULL check, so a NULL in this column throws
                // instead of falling back to a default.
                obj.isOperationRunning = dr.GetBoolean(dr.GetOrdinal("abo_isOperationRunning"));
                obj.operation = (AgentBatchOperation)getDBInt32(dr, "abo_operationType");
                obj.percentComplete = getDBInt32(dr, "abo_percentComplete");
                obj.totalComputers = getDBInt32(dr, "abo_computersCount");
                obj.completionCount = getDBInt32(dr, "abo_completionCount");
                obj.numSuccess = getDBInt32(dr, "abo_numSuccess");
                obj.numFailed = getDBInt32(dr, "abo_numFailed");
            }
            return obj;
        }

        public void updateStatus(agentBatchOperationStatusObject obj)
        {
            agentBatchOperationStatusDB db = new agentBatchOperationStatusDB(GS.Dsn);
            db.updateStatus(obj.startDate, obj.isOperationRunning, obj.percentComplete, (int)obj.operation, obj.totalComputers, obj.completionCount, obj.numSuccess, obj.numFailed);
        }

    }

    public class agentBatchOperationStatusObject
    {
        /// <summary>
        /// The defaults describe an Install that has not started, timestamped when the object is
        /// created.
        /// </summary>
        public DateTime startDate = DateTime.Now;
        public bool isOperationRunning = false;
        public int percentComplete = 0;
        public AgentBatchOperation operation = AgentBatchOperation.Install;
        public int totalComputers = 0;
        public int completionCount = 0;
        public int numSuccess = 0;
        public int numFailed = 0;

        public agentBatchOperationStatusObject()
        {
        }

        public agentBatchOperationStatusObject(AgentBatchOperation operation)
        {
            this.operation = operation;
        }
    }
}
