using System;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the Provider.
	/// This exposes methods to Select, Insert, Update and Delete records from the database.
	/// Use this layer for accessing data from the database.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlComputerDomainStatusStatesProvider : SqlComputerDomainStatusStatesProviderBase
	{
	
		#region Constructors
	
		/// <summary>
		/// Creates a new <see cref="SqlComputerDomainStatusStatesProvider"/> instance.
		/// Nested providers are not configured.
		/// </summary>
		/// <param name="connectionString">The connectionString.</param>
		/// <param name="useStoredProcedure">True to use StoredProcedures, False to use SQL</param>
		/// <param name="providerInvariantName">Name of the data source.</param>
		public SqlComputerDomainStatusStatesProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		
	}
}
