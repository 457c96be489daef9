using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// database object that manages the table that stores the status about the current batch synchronization operation that's going on.
	/// </summary>
	public class agentBatchOperationStatusDB : BaseDB, IagentBatchOperationStatusDB
		{
		private IagentBatchOperationStatusDB mAgentBatchOperationStatusDB;

		public agentBatchOperationStatusDB( string Dsn ) : base( Dsn )
			{
			mAgentBatchOperationStatusDB = CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.agentBatchOperationStatusDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.agentBatchOperationStatusDB ) ) as IagentBatchOperationStatusDB;
			}

		/// <summary>
		/// Get the status of the batch operation
		/// </summary>
		/// <returns></returns>
		public IDataReader getStatus()
			{
			return mAgentBatchOperationStatusDB.getStatus();
			}

		/// <summary>
		/// Update the status of the batch operation
		/// </summary>
		/// <param name="startDate"></param>
		/// <param name="isOperationRunning"></param>
		/// <param name="percentComplete"></param>
		/// <param name="operation"></param>
		/// <param name="totalComputers"></param>
		/// <param name="completionCount"></param>
		/// <param name="numSuccess"></param>
		/// <param name="numFailed"></param>
		public void updateStatus( DateTime startDate, Boolean isOperationRunning, int percentComplete, int operation,
			int totalComputers, int completionCount, int numSuccess, int numFailed )
			{
			mAgentBatchOperationStatusDB.updateStatus( startDate, isOperationRunning, percentComplete, operation, totalComputers, completionCount, numSuccess, numFailed );
			}
		}
	}
