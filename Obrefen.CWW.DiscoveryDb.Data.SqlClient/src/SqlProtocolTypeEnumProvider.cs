using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// The SQL Server provider for <see cref="ProtocolTypeEnum"/>; custom data access goes here.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlProtocolTypeEnumProvider : GenericClient.GenericProtocolTypeEnumProviderBase
	{
		public SqlProtocolTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
