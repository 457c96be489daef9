using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// Represents a type that is used to manipulate data for
    /// setting sweep operations within a SQL Server data store.
    /// </summary>
    [DataObject]
    [CLSCompliant(true)]
    public class SqlMethodSettingsSweepSettingsProvider : GenericClient.GenericMethodSettingsSweepSettingsProviderBase
    {
        /// <summary>
        /// Passes all three arguments unchanged to the base class, which holds the connection,
        /// stored-procedure and provider-name behaviour; this constructor adds no checks of its
        /// own.
        /// </summary>
        public SqlMethodSettingsSweepSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }
    }
}
