#region Using directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// SQL Server implementation of the ProtocolSupportedSysObjectIDsProvider.	
    /// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlProtocolSupportedSysObjectIDsProvider : GenericClient.GenericProtocolSupportedSysObjectIDsProviderBase
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlProtocolSupportedSysObjectIDsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlProtocolSupportedSysObjectIDsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName){}
	}
}
