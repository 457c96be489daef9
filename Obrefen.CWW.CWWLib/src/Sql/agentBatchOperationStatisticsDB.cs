using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Stores one row of completed batch-operation statistics through stored procedures on the Dsn
	/// held by BaseDB.
	/// </summary>
	internal class agentBatchOperationStatisticsDB : BaseDB, IagentBatchOperationStatisticsDB
	{
		[ Obsolete ( "Don't use agentBatchOperationStatistics(); use agentBatchOperationStatistics( string Dsn ) instead" ) ]
		public agentBatchOperationStatisticsDB ()
		{ }

		public agentBatchOperationStatisticsDB ( string Dsn ) : base(Dsn)
		{ }

		/// <summary>
		/// The caller must dispose the reader, which closes the connection through CloseConnection.
		/// </summary>
		public IDataReader getStatistics()
		{
			SqlConnection myConnection = new SqlConnection( Dsn );
			SqlCommand myCommand = new SqlCommand("agentBatchOperationStatistics_Get", myConnection)
			{
				CommandTimeout = 30,
				CommandType = CommandType.StoredProcedure
			};
			myCommand.Connection.Open();
			return myCommand.ExecuteReader(CommandBehavior.CloseConnection);
		}
		public void updateStatistics ( DateTime startDate, DateTime endDate, int operation, int status, int numSuccess, int numFailed, int numCompleted)
		{
			using ( SqlConnection myConnection = new SqlConnection( Dsn ) )
			{
				using ( SqlCommand myCommand = new SqlCommand("agentBatchOperationStatistics_Update", myConnection) )
				{
					myCommand.Parameters.Add("@abo_startDate", startDate );
					myCommand.Parameters.Add("@abo_endDate", endDate );
					myCommand.Parameters.Add("@abo_operationType", operation );
					myCommand.Parameters.Add("@abo_completionStatus", status );
                    // These three parameter names use the abos_ prefix, unlike the abo_ ones
                    // above, and must match the stored procedure's names exactly.
                    myCommand.Parameters.Add("@abos_numSuccess", numSuccess );
                    myCommand.Parameters.Add("@abos_numFailed", numFailed );
                    myCommand.Parameters.Add("@abos_numCompleted", numCompleted );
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
