#region Using Directives
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	///<summary>
	/// Provides data access for the [dbo].[DiscoveryTypeSettings] table.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class GenericDiscoveryTypeSettingsProvider : GenericDiscoveryTypeSettingsProviderBase
	{
		/// <summary>
		/// All connection, command-mode and provider settings pass straight to the base class;
		/// table-specific overrides for DiscoveryTypeSettings belong in this class.
		/// </summary>
		public GenericDiscoveryTypeSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	} // end class
} // end namespace
