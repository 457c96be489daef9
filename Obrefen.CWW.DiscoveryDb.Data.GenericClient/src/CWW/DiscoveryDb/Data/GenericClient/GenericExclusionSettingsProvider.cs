/*
 * Gives a concrete, creatable exclusion settings provider by deriving from the base provider and
 * passing its connection settings through unchanged, so all data access behaviour comes from the
 * base class.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
    /// <summary>
    /// DataObject marks the class for design-time data source binding, and CLSCompliant declares
    /// its public surface usable from any CLS language.
    /// </summary>
    [DataObject, CLSCompliant(true)]
    public class GenericExclusionSettingsProvider : GenericExclusionSettingsProviderBase
    {
        /// <summary>
        /// Forwards all three arguments to the base constructor unchanged, with no checks or added
        /// state.
        /// </summary>
        public GenericExclusionSettingsProvider(string connectionString,
        bool useStoredProcedure, string providerInvariantName)
        : base(
            connectionString, useStoredProcedure, providerInvariantName)
        {
        }
    }
}
