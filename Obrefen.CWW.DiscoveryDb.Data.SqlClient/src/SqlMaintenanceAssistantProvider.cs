using System;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// Represents a SQL Server implementation of the MaintenanceAssistantProvider. 
    /// </summary>
    [System.CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public class SqlMaintenanceAssistantProvider : GenericClient.GenericMaintenanceAssistantProviderBase
	{
         /// <summary>
         /// Forwards all three settings unchanged to SqlMaintenanceAssistantProviderBase; this
         /// class adds no state or behavior of its own, so any validation or defaults come from the
         /// base constructor.
         /// </summary>
         public SqlMaintenanceAssistantProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base (connectionString, useStoredProcedure, providerInvariantName) 
        {			
        }

    }
}
