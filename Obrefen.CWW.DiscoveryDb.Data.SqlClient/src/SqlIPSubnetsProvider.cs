using System;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the 
	/// IPSubnetsProviderBase class that is 
	/// used to access the database, and return/persist objects.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlIPSubnetsProvider : SqlIPSubnetsProviderBase
	{
	
		#region Constructors

		///<summary>
		/// Initializes a new instance of the SqlIPSubnetsProvider class.
		///</summary>
		public SqlIPSubnetsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}	
	
		#endregion
	}
}
