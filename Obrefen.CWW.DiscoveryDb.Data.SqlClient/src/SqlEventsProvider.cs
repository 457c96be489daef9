using System;
using System.Data.SqlClient;
#region
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the Events Provider.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlEventsProvider : SqlEventsProviderBase
	{
		#region Constructors
		
		/// <summary>
		///		Initializes a new instance of the <see cref="SqlEventsProvider"/> class.
		/// </summary>		
		public SqlEventsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		#endregion Constructors
	}
}
