using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of SqlDiscoveryComputersProvider.
	/// </summary>
	[DataObject(true)]
	[CLSCompliant(true)]	
	public class SqlDiscoveryComputersProvider : SqlDiscoveryComputersProviderBase
	{
		/// <summary>
		/// Intializes discovery computer provider 
		/// </summary>
		/// <param name="connectionString">Database connection string</param>
		/// <param name="useStoredProcedure">True to use stored procedure</param>
		/// <param name="providerInvariantName">Database provider name</param>
		public SqlDiscoveryComputersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
