using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// database object that contains all statistics from the last synchronization operation on all computers.
    /// </summary>
    public class agentBatchOperationStatisticsDB : BaseDB, IagentBatchOperationStatisticsDB
    {
        private IagentBatchOperationStatisticsDB mAgentBatchOperationStatisticsDB;

        public agentBatchOperationStatisticsDB( string Dsn ) : base( Dsn )
            {
            mAgentBatchOperationStatisticsDB = CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.agentBatchOperationStatisticsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.agentBatchOperationStatisticsDB ) ) as IagentBatchOperationStatisticsDB;
            }

        /// <summary>
        /// Get the statistics
        /// </summary>
        /// <returns></returns>
        public IDataReader getStatistics()
        {
            return mAgentBatchOperationStatisticsDB.getStatistics();
        }

        /// <summary>
        /// Update the statistics table
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="operation"></param>
        /// <param name="status"></param>
        /// <param name="numSuccess"></param>
        /// <param name="numFailed"></param>
        /// <param name="numCompleted"></param>
        public void updateStatistics( DateTime startDate, DateTime endDate, int operation,
            int status, int numSuccess, int numFailed, int numCompleted )
        {
            mAgentBatchOperationStatisticsDB.updateStatistics( startDate, endDate, operation, status, numSuccess, numFailed, numCompleted );
        }
    }
}
