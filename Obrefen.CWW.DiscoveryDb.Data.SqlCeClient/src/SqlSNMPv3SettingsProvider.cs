#region Using Directives
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlTypes;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data.Configuration;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the SQL Server Compact implementation of the SNMPv3Settings provider.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlSNMPv3SettingsProvider : SqlSNMPv3SettingsProviderBase
	{	
		#region Constructors

		/// <summary>
		///		Initializes a new instance of the SqlSNMPv3SettingsProvider class
		///		with the specified connection string.
		/// </summary>
		/// <param name="connectionString">The database connection string.</param>
		public SqlSNMPv3SettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{}
		#endregion Constructors
	}
}
