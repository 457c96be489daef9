namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for ComputerOSTypes.
    /// </summary>
    [System.Serializable]
    public enum ComputerOSTypesColumn
    {
        /// <summary>
        /// Lookup code supplied with the row. co_OSTypeID in DiscoveryComputers holds these values.
        /// </summary>
        [EnumTextValue("os_OSTypeID")]
        [ColumnEnum("os_OSTypeID", typeof(int), DbType.Int32, true, false, false)]
        Os_OSTypeID = 1,

        /// <summary>
        /// Fixed-length ANSI of 50 characters, so values read back may be padded with trailing
        /// spaces.
        /// </summary>
        [EnumTextValue("os_OSTypeStr")]
        [ColumnEnum("os_OSTypeStr", typeof(string), DbType.AnsiStringFixedLength, false, false, false, 50)]
        Os_OSTypeStr = 2,
    }
}
