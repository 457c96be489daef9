/*
 * Adds no members of its own: every operation comes from SqlComputerDiscoveredByProviderBase, and
 * the DataObject attribute lets design-time data-binding tools list it as a data source.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.ComponentModel;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the datasource for SqlComputerDiscoveredByProvider.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlComputerDiscoveredByProvider : SqlComputerDiscoveredByProviderBase
	{
		/// <summary>
		/// Passes all three arguments unchanged to the base constructor and checks none of them, so
		/// any validation is the base's.
		/// </summary>
		public SqlComputerDiscoveredByProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
