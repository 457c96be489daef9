namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for ComputerDomains.
    /// </summary>
    [System.Serializable]
    public enum ComputerDomainsColumn
    {
        /// <summary>
        /// This key is referenced by cnd_DomainPk in ComputerNamesInDomain.
        /// </summary>
        [EnumTextValue("do_DomRowID")]
        [ColumnEnum("do_DomRowID", typeof(int), DbType.Int32, true, true, false)]
        Do_DomRowID = 1,

        /// <summary>
        /// Both name columns are nullable, so a domain row can exist with only one of its names
        /// known, or neither.
        /// </summary>
        [EnumTextValue("do_DomName")]
        [ColumnEnum("do_DomName", typeof(string), DbType.String, false, false, true, 255)]
        Do_DomName = 2,

        [EnumTextValue("do_FQDNSDomName")]
        [ColumnEnum("do_FQDNSDomName", typeof(string), DbType.String, false, false, true, 255)]
        Do_FQDNSDomName = 3,

        /// <summary>
        /// The three management flags are required, while the trust and directory flags further
        /// down allow null, meaning not yet known.
        /// </summary>
        [EnumTextValue("do_ManagedDom")]
        [ColumnEnum("do_ManagedDom", typeof(bool), DbType.Boolean, false, false, false)]
        Do_ManagedDom = 4,

        [EnumTextValue("do_NewManagedDom")]
        [ColumnEnum("do_NewManagedDom", typeof(bool), DbType.Boolean, false, false, false)]
        Do_NewManagedDom = 5,

        [EnumTextValue("do_TrueNetworkDom")]
        [ColumnEnum("do_TrueNetworkDom", typeof(bool), DbType.Boolean, false, false, false)]
        Do_TrueNetworkDom = 6,

        /// <summary>
        /// Required code matching ds_DomStatusCode in ComputerDomainStatusStates.
        /// </summary>
        [EnumTextValue("do_DomStatusCode")]
        [ColumnEnum("do_DomStatusCode", typeof(int), DbType.Int32, false, false, false)]
        Do_DomStatusCode = 7,

        /// <summary>
        /// Both times are nullable, so a domain that has never been contacted has no value here.
        /// </summary>
        [EnumTextValue("do_LastAttemptComm")]
        [ColumnEnum("do_LastAttemptComm", typeof(DateTime), DbType.DateTime, false, false, true)]
        Do_LastAttemptComm = 8,

        [EnumTextValue("do_LastComm")]
        [ColumnEnum("do_LastComm", typeof(DateTime), DbType.DateTime, false, false, true)]
        Do_LastComm = 9,

        [EnumTextValue("do_ActiveDirectory")]
        [ColumnEnum("do_ActiveDirectory", typeof(bool), DbType.Boolean, false, false, true)]
        Do_ActiveDirectory = 10,

        [EnumTextValue("do_Trusted")]
        [ColumnEnum("do_Trusted", typeof(bool), DbType.Boolean, false, false, true)]
        Do_Trusted = 11,

        [EnumTextValue("do_Trusting")]
        [ColumnEnum("do_Trusting", typeof(bool), DbType.Boolean, false, false, true)]
        Do_Trusting = 12,

        /// <summary>
        /// These three counters are nullable integers, so callers must handle a missing count
        /// separately from zero.
        /// </summary>
        [EnumTextValue("do_NewCompDiscovered")]
        [ColumnEnum("do_NewCompDiscovered", typeof(int), DbType.Int32, false, false, true)]
        Do_NewCompDiscovered = 13,

        [EnumTextValue("do_CompChangedDom")]
        [ColumnEnum("do_CompChangedDom", typeof(int), DbType.Int32, false, false, true)]
        Do_CompChangedDom = 14,

        [EnumTextValue("do_CompRemFromDom")]
        [ColumnEnum("do_CompRemFromDom", typeof(int), DbType.Int32, false, false, true)]
        Do_CompRemFromDom = 15,
    }
}
