using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the Data Access Logic Component for the PrtAlertCode table.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlPrtAlertCodeProvider : SqlPrtAlertCodeProviderBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlPrtAlertCodeProvider"/> class.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="useStoredProcedure">Bool for using Stored Procedures.</param>
		/// <param name="providerInvariantName">Provider invariant name for instantiating DbFactory for SqlCeClient.</param>
		public SqlPrtAlertCodeProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion Constructor
	}
	
	
}
