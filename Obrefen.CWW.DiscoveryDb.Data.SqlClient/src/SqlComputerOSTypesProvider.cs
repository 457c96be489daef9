using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// The SQL Server provider for <see cref="ComputerOSTypes"/>; custom data access goes here.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlComputerOSTypesProvider : SqlComputerOSTypesProviderBase
	{
		public SqlComputerOSTypesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
