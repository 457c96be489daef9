using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// The SQL Server provider for <see cref="PrtMarkerColorantTable"/>; custom data access goes here.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlPrtMarkerColorantTableProvider : GenericClient.GenericPrtMarkerColorantTableProviderBase
	{
		public SqlPrtMarkerColorantTableProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
