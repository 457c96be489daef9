namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for ComputerDiscoveredBy.
    /// </summary>
    [System.Serializable]
    public enum ComputerDiscoveredByColumn
    {
        /// <summary>
        /// Key of a row linking one discovery method to one computer.
        /// </summary>
        [EnumTextValue("cdb_primKey")]
        [ColumnEnum("cdb_primKey", typeof(int), DbType.Int32, true, true, false)]
        Cdb_primKey = 1,

        [EnumTextValue("cdb_MethodPK")]
        [ColumnEnum("cdb_MethodPK", typeof(int), DbType.Int32, false, false, false)]
        Cdb_MethodPK = 2,

        /// <summary>
        /// Refers by number to a computer row's co_CompRowID. It is not nullable, so every link
        /// names a computer.
        /// </summary>
        [EnumTextValue("cdb_CompRowID")]
        [ColumnEnum("cdb_CompRowID", typeof(int), DbType.Int32, false, false, false)]
        Cdb_CompRowID = 3,

        /// <summary>
        /// This flag is required, so it must be written explicitly as true or false.
        /// </summary>
        [EnumTextValue("cdb_CurrentlyFound")]
        [ColumnEnum("cdb_CurrentlyFound", typeof(bool), DbType.Boolean, false, false, false)]
        Cdb_CurrentlyFound = 4,
    }
}
