using System;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.GenericClient;
using Obrefen.CWW.DiscoveryDb.Entities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	/// <summary>
	/// This class is the Provider for MaintenanceAssistantGeneric Provider. 
	/// </summary>
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class GenericMaintenanceAssistantProvider : GenericMaintenanceAssistantProviderBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="GenericMaintenanceAssistantProvider"/> instance.
		/// </summary>
		public GenericMaintenanceAssistantProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) 
				: base(connectionString, useStoredProcedure , providerInvariantName)
		{
		}

		#endregion		
	}
}
