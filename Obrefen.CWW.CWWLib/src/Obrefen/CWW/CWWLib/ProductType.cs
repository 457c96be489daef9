namespace Obrefen.CWW.CWWLib
{
    #region ProductLineType

    /// <summary>
    ///     <para>
    ///         Product Line Types
    ///     </para>
    /// </summary>
    public enum ProductLineType
    {
        /// <summary>
        ///     All products with 4 digit model numbers in the form 5xxx or 7xxx
        /// </summary>
        DCSeries = 1,

        /// <summary>
        ///     All products with 4 digit model numbers in the form 1xxx
        /// </summary>
        DPSeriesOld = 2,

        /// <summary>
        ///     Future printers with the 2 digit model number 13, 25, 36, These printers are faster than the DPSeriesOld
        ///     products.
        /// </summary>
        DPSeriesNew = 3,

        /// <summary>
        ///     All products built around the Helios and Osiris board. Color printers running the new check machine code,
        ///     Nautilus I-Fax boards, or the WC 5665.
        /// </summary>
        ColorSeries = 4,

        /// <summary> All products with the corresponding WHA flag set; is its own set because it's a completely different 
        /// protocol/method for getting and setting features</summary>
        WorkCentreSeries = 7,
    }

    #endregion

    /// <summary>
    /// Starts at XDM = 0, so a default value reads as XDM.
    /// </summary>
    public enum ProductType
    {
        XDM = 0,
        XDA = 1,
        PPA = 2,
        XDAPE = 3
    }
}
