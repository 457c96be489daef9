namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for ComputerNamesInDomain.
    /// </summary>
    [System.Serializable]
    public enum ComputerNamesInDomainColumn
    {
        [EnumTextValue("cnd_PrimKey")]
        [ColumnEnum("cnd_PrimKey", typeof(int), DbType.Int32, true, true, false)]
        Cnd_PrimKey = 1,

        /// <summary>
        /// Refers by number to do_DomRowID. It is required, so every name belongs to a domain.
        /// </summary>
        [EnumTextValue("cnd_DomainPk")]
        [ColumnEnum("cnd_DomainPk", typeof(int), DbType.Int32, false, false, false)]
        Cnd_DomainPk = 2,

        [EnumTextValue("cnd_CompName")]
        [ColumnEnum("cnd_CompName", typeof(string), DbType.String, false, false, false, 255)]
        Cnd_CompName = 3,
    }
}
