namespace Obrefen.CWW.DiscoveryDb.Entities
{
    #region Using Directives

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// Provides a list of column for ComputerDomainStatusStates.
    /// </summary>
    [System.Serializable]
    public enum ComputerDomainStatusStatesColumn
    {
        /// <summary>
        /// This lookup key lacks the second flag that the numbered keys carry, so its codes are
        /// supplied with the row. do_DomStatusCode stores these codes.
        /// </summary>
        [EnumTextValue("ds_DomStatusCode")]
        [ColumnEnum("ds_DomStatusCode", typeof(int), DbType.Int32, true, false, false)]
        Ds_DomStatusCode = 1,

        [EnumTextValue("ds_DomStatusStr")]
        [ColumnEnum("ds_DomStatusStr", typeof(string), DbType.AnsiString, false, false, false, 255)]
        Ds_DomStatusStr = 2,
    }
}
