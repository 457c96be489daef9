#region Using Directives

using System;
using System.Data.SqlClient;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;


using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SQL Server CE provider for <see cref="IANAPortInfoProvider"/> derrived from <see cref="IANAPortInfoProviderBase"/>.
	/// </summary>
	[CLSCompliant(true), DataObject]
	public class SqlIANAPortInfoProvider : SqlIANAPortInfoProviderBase
	{
		/// <summary>
		///Initializes a new instance of the <see cref="SqlIANAPortInfoProvider"/> class.
		///</summary>
		public SqlIANAPortInfoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}		
	}
}
