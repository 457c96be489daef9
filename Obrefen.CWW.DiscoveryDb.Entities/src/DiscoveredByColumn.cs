namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for DiscoveredBy.
    /// </summary>
    [System.Serializable]
    public enum DiscoveredByColumn
    {
        [EnumTextValue("PrimKey")]
        [ColumnEnum("PrimKey", typeof(int), DbType.Int32, true, true, false)]
        PrimKey = 1,

        [EnumTextValue("MethodPK")]
        [ColumnEnum("MethodPK", typeof(int), DbType.Int32, false, false, false)]
        MethodPK = 2,

        /// <summary>
        /// Required numeric reference to the found device's row.
        /// </summary>
        [EnumTextValue("DeviceDataPK")]
        [ColumnEnum("DeviceDataPK", typeof(int), DbType.Int32, false, false, false)]
        DeviceDataPK = 3,

        [EnumTextValue("CurrentFound")]
        [ColumnEnum("CurrentFound", typeof(bool), DbType.Boolean, false, false, false)]
        CurrentFound = 4,

        /// <summary>
        /// Nullable, unlike CurrentFound, so a link can exist without a recorded date.
        /// </summary>
        [EnumTextValue("LastDateFoundByMethod")]
        [ColumnEnum("LastDateFoundByMethod", typeof(DateTime), DbType.DateTime, false, false, true)]
        LastDateFoundByMethod = 5,
    }
}
