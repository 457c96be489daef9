#region Using Directives
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Sql SQL Server Compact Edition implementation of the <see cref="ComputerDomainsProviderBase"/> class.
	/// </summary>
	[System.ComponentModel.DataObject]
    [System.CLSCompliant(true)]
	public class SqlComputerDomainsProvider : SqlComputerDomainsProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlComputerDomainsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param> 
		public SqlComputerDomainsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		#endregion		
	}
}
