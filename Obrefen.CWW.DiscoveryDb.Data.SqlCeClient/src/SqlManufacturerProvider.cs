using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlServerCe;

// Custom namespaces
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// Concrete SQL Server Compact provider for manufacturer records; all data logic lives in
	/// SqlManufacturerProviderBase, this class only fixes the type.
	/// </summary>
	[System.CLSCompliant(true)]
	[global::System.ComponentModel.DataObjectAttribute()]
	public class SqlManufacturerProvider : SqlManufacturerProviderBase
	{
		/// <summary>
		/// Passes all three settings unchanged to the base class, which does any validation.
		/// </summary>
		public SqlManufacturerProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) 
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{ }
	}

}
