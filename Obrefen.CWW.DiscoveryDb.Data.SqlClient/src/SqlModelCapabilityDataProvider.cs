using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// The SQL Server provider for <see cref="ModelCapabilityData"/>; custom data access goes here.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlModelCapabilityDataProvider : GenericClient.GenericModelCapabilityDataProviderBase
	{
		public SqlModelCapabilityDataProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
