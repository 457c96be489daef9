namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	using System;

	using System.Data.Common;

	using System.ComponentModel;
	using System.Data.SqlClient;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Entities;

	/// <summary>
	/// This class is the Sql implementation of the AppRequestsProvider for MSSQLServer.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlAppRequestsProvider : GenericClient.GenericAppRequestsProviderBase
	{

		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlAppRequestsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">If set to true the Stored Procedures are used otherwise ADOHelper will be used</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlAppRequestsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString,useStoredProcedure,providerInvariantName)
		{
		}
	}
}
