namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for BucketSettings.
    /// </summary>
    [System.Serializable]
    public enum BucketSettingsColumn
    {
        /// <summary>
        /// The text value must match the column name exactly. Here the first flag marks the key, so
        /// bucket settings are keyed by Name, an ANSI string of up to 255 characters. Values start
        /// at 1, follow column order, and should stay stable, since the enum is serializable.
        /// </summary>
        [EnumTextValue("Name")]
        [ColumnEnum("Name", typeof(string), DbType.AnsiString, true, false, false, 255)]
        Name = 1,

        /// <summary>
        /// This column and the thread and item limits below are non-nullable integers, so every
        /// bucket row must supply each of them.
        /// </summary>
        [EnumTextValue("MaxGlobalThreads")]
        [ColumnEnum("MaxGlobalThreads", typeof(int), DbType.Int32, false, false, false)]
        MaxGlobalThreads = 2,

        [EnumTextValue("MaxDiscThreads")]
        [ColumnEnum("MaxDiscThreads", typeof(int), DbType.Int32, false, false, false)]
        MaxDiscThreads = 3,

        [EnumTextValue("MinDiscThreads")]
        [ColumnEnum("MinDiscThreads", typeof(int), DbType.Int32, false, false, false)]
        MinDiscThreads = 4,

        [EnumTextValue("Weight")]
        [ColumnEnum("Weight", typeof(int), DbType.Int32, false, false, false)]
        Weight = 5,

        [EnumTextValue("MaxItemsPerThread")]
        [ColumnEnum("MaxItemsPerThread", typeof(int), DbType.Int32, false, false, false)]
        MaxItemsPerThread = 6,

        [EnumTextValue("MaxGlobalItems")]
        [ColumnEnum("MaxGlobalItems", typeof(int), DbType.Int32, false, false, false)]
        MaxGlobalItems = 7,

        [EnumTextValue("MinItemsPerThread")]
        [ColumnEnum("MinItemsPerThread", typeof(int), DbType.Int32, false, false, false)]
        MinItemsPerThread = 8,
    }
}
