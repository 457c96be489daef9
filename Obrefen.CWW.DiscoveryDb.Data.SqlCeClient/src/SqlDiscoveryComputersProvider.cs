namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
    using System;
    using System.Data.Common;
    using System.Data.SqlServerCe;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #region Using Directives

    using Obrefen.CWW.DiscoveryDb.Data;
    using Obrefen.CWW.DiscoveryDb.Entities;

    #endregion

    /// <summary>
    /// SqlDiscoveryComputersProvider for SQL CE specific data used for the DiscoveryComputers Entity.
    /// </summary>
    [DataObject]
    [CLSCompliant(true)]
    public class SqlDiscoveryComputersProvider : SqlDiscoveryComputersProviderBase
    {
        #region contructors

        /// <summary>
        /// Initializes a new instance of the SqlDiscoveryComputersProvider class.
        /// </summary>
        public SqlDiscoveryComputersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString,  useStoredProcedure, providerInvariantName)
        {
        }

        #endregion
    }
}
