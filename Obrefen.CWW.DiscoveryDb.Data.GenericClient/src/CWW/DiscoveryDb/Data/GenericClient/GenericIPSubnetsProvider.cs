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
	/// Provides data access for the [dbo].[IPSubnets] table.
	///</summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class GenericIPSubnetsProvider : GenericIPSubnetsProviderBase
	{
		/// <summary>
		/// All connection, command-mode and provider settings pass straight to the base class, so
		/// this class adds no behaviour of its own; table-specific code belongs in an override
		/// here.
		/// </summary>
		public GenericIPSubnetsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	} // end class
} // end namespace
