#region Using Directives
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// This class is the GenericClient implementation of generic PrtAlertGroupProviderBase.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class GenericPrtAlertGroupProvider : GenericPrtAlertGroupProviderBase
	{
		#region Constructors
	
		/// <summary>
		/// Create an instance of GenericPrtAlertGroupProvider class with the specified connection string, stored procedure and provider invariant name.
		/// </summary>
		/// <param name="connectionString">The connection string for database connection.</param>
		/// <param name="useStoredProcedure">true if use stored procedures, otherwise, false.</param>
		/// <param name="providerInvariantName">The invariant name of the provider that is used for generic db connnection.</param>
		public GenericPrtAlertGroupProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion
	}
}
