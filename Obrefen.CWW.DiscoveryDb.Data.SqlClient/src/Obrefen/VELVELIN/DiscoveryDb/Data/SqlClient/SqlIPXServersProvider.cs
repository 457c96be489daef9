using System;





using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
/// <summary>
/// Exposes the provider to design-time data-source tooling; all data work comes from the shared
/// base class.
/// </summary>
[System.ComponentModel.DataObject]
[CLSCompliant(true)]
public class SqlIPXServersProvider:SqlIPXServersProviderBase
{
#region Constructors
    /// <summary>
    /// Passes all three settings through to the base unchanged.
    /// </summary>
    public SqlIPXServersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
     : base (connectionString , useStoredProcedure , providerInvariantName)
    {
    }
#endregion
}
}
