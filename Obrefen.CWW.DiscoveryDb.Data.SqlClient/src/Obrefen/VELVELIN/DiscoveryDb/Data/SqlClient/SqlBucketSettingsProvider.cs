namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    /// <summary>
    /// BucketSettings DataObject suitable for DataBinding.
    /// </summary>
    [System.ComponentModel.DataObject]
    [System.CLSCompliant(true)]

    public class SqlBucketSettingsProvider : SqlBucketSettingsProviderBase
    {
        /// <summary>
        /// Passes all arguments unchanged to the base provider; this class adds no behaviour of its
        /// own beyond the DataObject attribute.
        /// </summary>
        public SqlBucketSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) { }
    }
}
