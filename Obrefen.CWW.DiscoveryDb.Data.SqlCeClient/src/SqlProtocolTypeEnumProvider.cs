#region Using Directives

using System;
using System.ComponentModel;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the data repository for a SQL Server Compact database.
	///</summary>	
	[CLSCompliant(true)]
	[DataObject]
	public class SqlProtocolTypeEnumProvider : SqlProtocolTypeEnumProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlProtocolTypeEnumProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlProtocolTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion Constructors
	}
}
