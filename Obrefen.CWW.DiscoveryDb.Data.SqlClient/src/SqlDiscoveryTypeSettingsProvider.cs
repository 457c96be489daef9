using System;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the 
	/// DiscoveryTypeSettingsProviderBase class that is 
	/// used to access the database, and return/persist objects.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlDiscoveryTypeSettingsProvider : SqlDiscoveryTypeSettingsProviderBase
	{
	
		#region Constructors

		///<summary>
		/// Initializes a new instance of the SqlDiscoveryTypeSettingsProvider class.
		///</summary>
		public SqlDiscoveryTypeSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}	
	
		#endregion
	}
}
