using System;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient {
	/// <summary>
	/// Marks the class as a data object so design-time tools can bind to it.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlManufacturerProvider : SqlManufacturerProviderBase {
		/// <summary>
		/// All three arguments pass unchanged to the base provider, which does the work.
		/// </summary>
		public SqlManufacturerProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName) {
		}
	}
}
