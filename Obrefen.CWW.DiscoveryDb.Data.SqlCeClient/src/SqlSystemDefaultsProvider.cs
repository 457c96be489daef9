using System;
using System.Data.SqlServerCe;
using System.Security;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities; 

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SQL client implementation of a Provider for 
	/// SystemDefaults objects.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlSystemDefaultsProvider : SqlSystemDefaultsProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlSystemDefaultsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlSystemDefaultsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
