using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SqlCe Provider for PrtMarkerColorantTableProvider
	///</summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlPrtMarkerColorantTableProvider : SqlPrtMarkerColorantTableProviderBase
	{		
		#region Contructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPrtMarkerColorantTableProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlPrtMarkerColorantTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName){}

		#endregion Contructors
	}
}
