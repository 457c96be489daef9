namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for CommunityStrings.
    /// </summary>
    [System.Serializable]
    public enum CommunityStringsColumn
    {
        /// <summary>
        /// The first two flags are set on this key. Only some keys in these tables carry the second
        /// flag; names and lookup codes do not.
        /// </summary>
        [EnumTextValue("PrimKey")]
        [ColumnEnum("PrimKey", typeof(int), DbType.Int32, true, true, false)]
        PrimKey = 1,

        [EnumTextValue("CommStringType")]
        [ColumnEnum("CommStringType", typeof(int), DbType.Int32, false, false, false)]
        CommStringType = 2,

        /// <summary>
        /// DbType.String is Unicode, unlike the ANSI columns elsewhere. The value is limited to 255
        /// characters and is never null.
        /// </summary>
        [EnumTextValue("CommString")]
        [ColumnEnum("CommString", typeof(string), DbType.String, false, false, false, 255)]
        CommString = 3,
    }
}
