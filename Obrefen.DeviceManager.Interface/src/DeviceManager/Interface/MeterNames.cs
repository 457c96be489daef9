namespace Obrefen.DeviceManager.Interface
{
    /// <summary>
    /// The enumeration for meter types
    /// </summary>
    public enum MeterNames
    {
        /// <summary>
        /// The total lifetime count of pages printed by the device. This may not account for all
        /// device capabilities such as print or fax.
        /// </summary>
        PageCount,

        /// <summary>
        /// The number of pages printed since the last power on.
        /// </summary>
        PowerOnPageCount,

        /// <summary>
        /// Total 
        /// </summary>
        TotalImpressions,

        /// <summary>
        /// Black impressions.
        /// </summary>
        BlackImpressions,

        /// <summary>
        /// Color impressions.
        /// </summary>
        ColorImpressions,

        /// <summary>
        /// Number of two sided sheets.
        /// </summary>
        TwoSidedSheets,

        /// <summary>
        /// Number of Large black sheets.
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        BlackLargeSheets,

        /// <summary>
        /// Number of Large color sheets.
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        ColorLargeSheets,

        /// <summary>
        /// Printed impressions.
        /// </summary>
        PrintedImpressions,

        /// <summary>
        /// Printed black impressions.
        /// </summary>
        BlackPrintedImpressions,

        /// <summary>
        /// Printed color impressions.
        /// </summary>
        ColorPrintedImpressions,

        /// <summary>
        /// Number of printed two sided sheets.
        /// </summary>
        PrintedTwoSidedSheets,

        /// <summary>
        /// Number of printed Large black sheets.
        /// 
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        BlackPrintedLargeSheets,

        /// <summary>
        /// Number of printed Large color sheets.
        /// 
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        ColorPrintedLargeSheets,

        /// <summary>
        /// Copied impressions.
        /// </summary>
        CopiedImpressions,

        /// <summary>
        /// Copied black impressions.
        /// </summary>
        BlackCopiedImpressions,

        /// <summary>
        /// Copied color impressions.
        /// </summary>
        ColorCopiedImpressions,

        /// <summary>
        /// Number of copied two sided sheets.
        /// </summary>
        CopiedTwoSidedSheets,

        /// <summary>
        /// Number of copied Large black sheets.
        /// 
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        BlackCopiedLargeSheets,

        /// <summary>
        /// Number of copied Large color sheets.
        /// 
        /// This corresponds to the sum of the size categories of Black and Color.
        /// </summary>
        ColorCopiedLargeSheets,

        /// <summary>
        /// Embedded fax impreesions. Each Color print is counted double.
        /// </summary>
        EmbeddedFaxImpressions,

        /// <summary>
        /// Number of embedded fax Large sheets. Each Color large sheet is counted double.
        /// </summary>
        EmbeddedFaxLargeSheets,

        /// <summary>
        /// Total number of embedded fax images sent.
        /// </summary>
        EmbeddedFaxImagesSent,

        /// <summary>
        /// Total number of internet fax images sent.
        /// </summary>
        InternetFaxImagesSent,

        /// <summary>
        /// Total number of E-mail images sent.
        /// </summary>
        EMailImagesSent,

        /// <summary>
        /// Total number of fax impressions.
        /// </summary>
        FaxImpressions,

        /// <summary>
        /// Total number of large impressions.
        /// </summary>
        LargeImpressions,

        /// <summary>
        /// Total number of network scanning images sent.
        /// </summary>
        NetworkScanningImagesSent,

        /// <summary>
        /// Total number of server fax images sent.
        /// </summary>
        ServerFaxImagesSent,

        /// <summary>
        /// Total number of images sent.
        /// </summary>
        ImagesSent,

        /// <summary>
        /// Undefined.
        /// </summary>
        Unknown,
        TotalImages = 31,
        MonoImages = BlackImpressions,
        ColorImages = ColorImpressions,
        DuplexImages = TwoSidedSheets,
        LargeMonoImages = BlackLargeSheets,
        LargeColorImages = ColorLargeSheets,
        LargeTotalImages = LargeImpressions,
        TotalPrints = PrintedImpressions,
        MonoPrints = BlackPrintedImpressions,
        ColorPrints = ColorPrintedImpressions,
        DuplexPrints = PrintedTwoSidedSheets,
        LargeMonoPrints = BlackPrintedLargeSheets,
        LargeColorPrints = ColorPrintedLargeSheets,
        TotalCopies = CopiedImpressions,
        MonoCopies = BlackCopiedImpressions,
        ColorCopies = ColorCopiedImpressions,
        DuplexCopies = CopiedTwoSidedSheets,
        LargeMonoCopies = BlackCopiedLargeSheets,
        LargeColorCopies = ColorCopiedLargeSheets,
        TotalFaxes = FaxImpressions,
        FaxReceived = EmbeddedFaxImpressions,
        FaxSent = EmbeddedFaxImagesSent,
        LargeFax = EmbeddedFaxLargeSheets,
        InternetFaxSent = InternetFaxImagesSent,
        ScanToEmail = EMailImagesSent,
        ScanToFile = NetworkScanningImagesSent,
        ScanToFax = ServerFaxImagesSent
    }
}
