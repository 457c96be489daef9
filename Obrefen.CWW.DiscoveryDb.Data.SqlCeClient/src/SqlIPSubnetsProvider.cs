using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Sql Server Compact Edition implementation of IPSubnetsProvider.
	/// </summary>
	[CLSCompliantAttribute(true)]
	[DataObject]
	public class SqlIPSubnetsProvider : SqlIPSubnetsProviderBase
	{
		/// <summary>
		/// Constructs a new instance of <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlCeClient.SqlIPSubnetsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">Database connection string used to connect to the SQLCE database.</param>
		/// <param name="useStoredProcedure">Enables or disables the use of a stored procedure.</param>
		/// <param name="providerInvariantName">Name of the data provider.</param>
		public SqlIPSubnetsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
