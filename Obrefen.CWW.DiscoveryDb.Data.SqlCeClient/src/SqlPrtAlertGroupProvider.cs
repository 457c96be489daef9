#region Using Directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.SqlCeClient;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlCe Data Access Layer for the database PrtAlertGroup table.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlPrtAlertGroupProvider : SqlPrtAlertGroupProviderBase
	{
		// Constructors
		//----------------------------------------------------------------------------------------------------
		/// <summary>
		///  This class is the SqlCe Data Access Layer for the database PrtAlertGroup table.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlPrtAlertGroupProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

	} // End of class
} // End of namespace
