#region Using Directives
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Security.Permissions;
using System.Transactions;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// Data access provider for events, built on <see cref="SqlEventsProviderBase"/>.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlEventsProvider : SqlEventsProviderBase
	{
		/// <summary>
		///     Initializes a new instance of the SqlEventsProvider class.
		/// </summary>
		public SqlEventsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	} // end class
}
