#region Using Directives
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation of the <see cref="ComputerNamesInDomainProviderBase"/> .
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlComputerNamesInDomainProvider : SqlComputerNamesInDomainProviderBase
	{	
		#region Constructors
		
		///<summary>
		///  Initializes a new instance.
		///</summary>
		///<param name="useStoredProcedure"> if set to <c>true</c> [use stored procedure].</param>
		///<param name="connectionString"> The connection string.</param>
		///<param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlComputerNamesInDomainProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){}

		#endregion
	}
}
