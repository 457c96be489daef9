namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// SqlApplicationsProvider class
    /// </summary>
    [System.ComponentModel.DataObject]
    [CLSCompliant(true)]
    public class SqlApplicationsProvider : SqlApplicationsProviderBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SqlApplicationsProvider"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
        /// <param name="providerInvariantName">Name of the provider invariant.</param>
        public SqlApplicationsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString,useStoredProcedure,providerInvariantName)
        {
        }
    }
}
