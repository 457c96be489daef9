namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// SQL Server provider for SNMPv3 settings; all data access logic comes from the base class.
    /// </summary>
    [System.ComponentModel.DataObject()]
    [System.CLSCompliant(true)]
    public class SqlSNMPv3SettingsProvider : SqlSNMPv3SettingsProviderBase
    {
        /// <summary>
        /// Arguments pass unchanged to the base class, which decides between stored procedures and
        /// plain SQL.
        /// </summary>
        public SqlSNMPv3SettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName
          ) : base(connectionString, useStoredProcedure, providerInvariantName) { }
    }
}
