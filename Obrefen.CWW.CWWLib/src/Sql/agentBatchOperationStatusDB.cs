using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Holds the progress of the current batch agent operation, read and written through stored
	/// procedures.
	/// </summary>
	internal class agentBatchOperationStatusDB : BaseDB, IagentBatchOperationStatusDB
	{
		[ Obsolete ( "Don't use agentBatchOperationStatus(); use agentBatchOperationStatus( string Dsn ) instead" ) ]
		public agentBatchOperationStatusDB ()
		{ }

		public agentBatchOperationStatusDB ( string Dsn ) : base(Dsn)
		{ }
		
		/// <summary>
		/// Disposing the returned reader is what closes the connection.
		/// </summary>
		public IDataReader getStatus()
		{
			SqlConnection myConnection = new SqlConnection( Dsn );
			SqlCommand myCommand = new SqlCommand("agentBatchOperationStatus_Get", myConnection)
			{
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
	    }

		/// <summary>
		/// The order of the arguments differs from the order the parameters are added in; the
		/// parameters are bound by name, so only the names must match the procedure.
		/// </summary>
		public void updateStatus ( DateTime startDate, bool isOperationRunning, int percentComplete, int operation, int totalComputers, int completionCount, int numSuccess, int numFailed)
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand("agentBatchOperationStatus_Update", myConnection) )
				{
					myCommand.Parameters.Add("@abo_isOperationRunning", isOperationRunning );
					myCommand.Parameters.Add("@abo_startDate", startDate );
					myCommand.Parameters.Add("@abo_operationType", operation );
					myCommand.Parameters.Add("@abo_percentComplete", percentComplete );
					myCommand.Parameters.Add("@abo_computersCount", totalComputers );
					myCommand.Parameters.Add("@abo_completionCount", completionCount );
                    myCommand.Parameters.Add("@abo_numSuccess", numSuccess );
                    myCommand.Parameters.Add("@abo_numFailed", numFailed );
					myCommand.CommandTimeout = 30;
					myCommand.CommandType = CommandType.StoredProcedure;
					myCommand.Connection.Open();
					myCommand.ExecuteNonQuery();
					myCommand.Connection.Close();
            		return;
				}
			}
		}
	}
}
