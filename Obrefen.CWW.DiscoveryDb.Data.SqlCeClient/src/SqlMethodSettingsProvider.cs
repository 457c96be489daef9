using System;
using System.ComponentModel;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{    
    /// <summary>
    /// Marked as a data object so design-time data-binding tools can list this provider; all data
    /// behaviour comes from the base class.
    /// </summary>
    [System.ComponentModel.DataObject]
    [CLSCompliant(true)]
    public class SqlMethodSettingsProvider : SqlMethodSettingsProviderBase
    {
        /// <summary>
        /// Arguments pass unchanged to the base provider, which opens the store with them.
        /// </summary>
        public SqlMethodSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            :base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }     
    }
}
