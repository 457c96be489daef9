using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SqlAddDeviceAsyncProvider is the Sql Server implementation of the abstract SqlAddDeviceAsyncProviderBase class,
	/// which defines additional provider methods that are complementary to the regenerated base classes.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlAddDeviceAsyncProvider : SqlAddDeviceAsyncProviderBase
	{
		/// <summary>
		/// Passes the connection string, stored-procedure choice and provider invariant name
		/// straight to the base class, which holds all the operations; this class adds none of its
		/// own.
		/// </summary>
		public SqlAddDeviceAsyncProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

	}
}
