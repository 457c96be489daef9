#region Using Directives

using System;
using System.Data.SqlClient;



using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlServerCe;
using DbParameter = System.Data.Common.DbParameter;
using DbCommand = System.Data.Common.DbCommand;
using DbDataReader = System.Data.Common.DbDataReader;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Sql Server implementation of AppRequestsProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlAppRequestsProvider : SqlAppRequestsProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlAppRequestsProvider"/> class, using the ConnectionString provided.
		/// </summary>
		/// <param name="connectionString">Connection string.</param>
		/// <param name="useStoredProcedure">A flag which specifies whether to use stored procedures or dynamic SQL.</param>
		/// <param name="providerInvariantName">Invariant Name Of the Database Provider.</param>
		public SqlAppRequestsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) { }
		#endregion
	}
}
