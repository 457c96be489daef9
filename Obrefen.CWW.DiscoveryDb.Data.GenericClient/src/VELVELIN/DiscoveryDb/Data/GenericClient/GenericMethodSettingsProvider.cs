using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
    using System.ComponentModel;
    using System.Data.Common;

    /// <summary>
    /// Marked as a data object so data-bound designers can list this provider; all data access
    /// comes from the base class.
    /// </summary>
    [ DataObject ]
    [ System.CLSCompliant( true ) ]
    public class GenericMethodSettingsProvider : GenericMethodSettingsProviderBase
    {
        /// <summary>
        /// Arguments pass unchanged to the base class.
        /// </summary>
        public GenericMethodSettingsProvider( string connectionString, bool useStoredProcedure, string providerInvariantName )
            : base( connectionString, useStoredProcedure, providerInvariantName )
        {
        }
    }
}
