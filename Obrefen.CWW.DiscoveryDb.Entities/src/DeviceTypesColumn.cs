namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for DeviceTypes.
    /// </summary>
    [System.Serializable]
    public enum DeviceTypesColumn
    {
        /// <summary>
        /// Lookup code supplied with the row. co_DevType in DiscoveryComputers holds these values.
        /// </summary>
        [EnumTextValue("dt_DevType")]
        [ColumnEnum("dt_DevType", typeof(int), DbType.Int32, true, false, false)]
        Dt_DevType = 1,

        [EnumTextValue("dt_DevTypeStr")]
        [ColumnEnum("dt_DevTypeStr", typeof(string), DbType.AnsiString, false, false, false, 255)]
        Dt_DevTypeStr = 2,
    }
}
