namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for DiscAppSettings.
    /// </summary>
    [System.Serializable]
    public enum DiscAppSettingsColumn
    {
        /// <summary>
        /// Numbered key of a name, value and type setting row.
        /// </summary>
        [EnumTextValue("da_primKey")]
        [ColumnEnum("da_primKey", typeof(int), DbType.Int32, true, true, false)]
        Da_primKey = 1,

        [EnumTextValue("da_name")]
        [ColumnEnum("da_name", typeof(string), DbType.String, false, false, false, 255)]
        Da_name = 2,

        /// <summary>
        /// The value is stored as a string of up to 255 characters. da_type, at up to 50
        /// characters, sits beside it, so readers convert the text themselves.
        /// </summary>
        [EnumTextValue("da_value")]
        [ColumnEnum("da_value", typeof(string), DbType.String, false, false, false, 255)]
        Da_value = 3,

        [EnumTextValue("da_type")]
        [ColumnEnum("da_type", typeof(string), DbType.String, false, false, false, 50)]
        Da_type = 4,
    }
}
