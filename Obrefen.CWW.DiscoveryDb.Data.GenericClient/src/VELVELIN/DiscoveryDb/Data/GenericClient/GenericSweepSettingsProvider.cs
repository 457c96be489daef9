using System;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
    /// <summary>
    /// Generic provider for sweep settings operations.
    /// </summary>
    [DataObject]
    [CLSCompliant(true)]
    public class GenericSweepSettingsProvider : GenericSweepSettingsProviderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericSweepSettingsProvider"/> class.
        /// </summary>
        /// <param name="connectionString">Database connection string.</param>
        /// <param name="useStoredProcedure">Whether to use stored procedures.</param>
        /// <param name="providerInvariantName">Data provider invariant name.</param>
        public GenericSweepSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }
    }
}
