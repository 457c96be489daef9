using System;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// A transaction on a SQL Server Compact database: SQL Server Compact is not registered as an
	/// ADO.NET provider by name, so the transaction runs over the SqlCeDatabase it is given.
	/// </summary>
	public class CompactTransactionManager : TransactionManager
	{
		public CompactTransactionManager(string connectionString, SqlCeDatabase database)
			: base(connectionString, database)
		{
		}
	}
}
