#region using

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using System.ComponentModel;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// This class is the Sql implementation of the Obrefen.CWW.DiscoveryDb.Data.SqlSystemDefaultsProviderBase.
    /// </summary>
    [DataObject]
    [CLSCompliant(true)]
    public class SqlSystemDefaultsProvider : GenericClient.GenericSystemDefaultsProviderBase
    {
        /// <summary>
        /// Passes all three settings straight to the base provider and does nothing else. The base
        /// provider holds the connection and chooses between stored procedures and inline SQL.
        /// </summary>
        public SqlSystemDefaultsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName): base (connectionString, useStoredProcedure, providerInvariantName) {}


    }
}
