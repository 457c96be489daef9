using System;
using System.ComponentModel;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the MaintenanceAssistant table that inherits the 
	/// SqlMaintenanceAssistantProviderBase base class that allows interaction with a SQL Server DB.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlMaintenanceAssistantProvider : SqlMaintenanceAssistantProviderBase
	{

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="SqlMaintenanceAssistantProvider"/> class with the specified settings.
		/// </summary>
		/// <param name="connectionString">Connection string to the SQL Server database</param>
		/// <param name="useStoredProcedure">True to use stored procedures for data access, false to use dynamic SQL</param>
		/// <param name="providerInvariantName">Provider Invariant Name</param>
		public SqlMaintenanceAssistantProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion
	} // end class
} // end namespace
