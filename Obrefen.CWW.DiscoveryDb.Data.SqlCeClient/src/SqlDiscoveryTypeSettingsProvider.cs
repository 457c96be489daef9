#region Using Directives
using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	#region SqlDiscoveryTypeSettingsProvider
	
	/// <summary>
	/// This class is the ADO.NET data access class for interacting with the discovery type settings table.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlDiscoveryTypeSettingsProvider : SqlDiscoveryTypeSettingsProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the SqlDiscoveryTypeSettingsProvider class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlDiscoveryTypeSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion Constructors
	} // end class
	#endregion
} // end namespace
