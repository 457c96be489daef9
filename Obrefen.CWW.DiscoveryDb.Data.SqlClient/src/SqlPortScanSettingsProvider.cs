#region Using Directives
using System;
using System.ComponentModel;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	///<summary>
	/// This class is the datasource for PortScanSettings.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlPortScanSettingsProvider : GenericClient.GenericPortScanSettingsProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPortScanSettingsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlPortScanSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
