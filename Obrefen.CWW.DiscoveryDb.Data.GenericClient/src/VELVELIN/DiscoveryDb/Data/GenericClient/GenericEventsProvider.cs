#region Using directives

using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// Generic implementation of the Events provider, built on <see cref="GenericEventsProviderBase"/>
	/// using Microsoft Data Access Application Block.
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	public class GenericEventsProvider : GenericEventsProviderBase
	{
		/// <summary>
		/// This concrete provider adds nothing and forwards its settings to the base constructor,
		/// which handles connection and command creation.
		/// </summary>
		public GenericEventsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
