namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    // Imports the serialization classes.
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Printer readings carried as a data contract and as XML. Every property except IsNew is an
    /// XML attribute, so each must stay a simple type; a collection or complex type here would make
    /// XmlSerializer fail.
    /// </summary>
    public interface IPrinter2
    {
        /// <summary>
        /// Unlike the rest, this member has no XmlAttribute, so XmlSerializer writes it as a child
        /// element rather than an attribute.
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_printerID { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_discoveryProtocol { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_IPAddressSource { get; set; }

        /// <summary>
        /// Each long counter is paired with an int member named for its unit. A reader must take
        /// the count together with its unit, since the same number can mean different things under
        /// different units.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        long p2_largePageCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largePageCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largePageCountMono { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largePageCountMonoUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largePageCountColor { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largePageCountColorUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largeCopyCountMono { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largeCopyCountMonoUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largeCopyCountColor { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largeCopyCountColorUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largePrintCountMono { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largePrintCountMonoUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largePrintCountColor { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largePrintCountColorUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_largeAnalogFaxCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_largeAnalogFaxCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_DayLightSavingsValue { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_DevUNCOffsetEnum { get; set; }

        /// <summary>
        /// Held as a long so the mask has 64 bits available for its flags.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        long p2_suppliesStatusMask { get; set; }

        /// <summary>
        /// An int rather than a bool, so it can hold more than two states; keep any value handling
        /// consistent with the other int flags such as p2_firmWareUpgradeEnabled.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int p2_sslEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_SheetCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_SheetCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_FaxImpressions { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_FaxImpressionsUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_FaxImagesReceived { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_FaxImagesReceivedUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_EmbeddedFaxImpressions { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_EmbeddedFaxImpressionsUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_EmbeddedFaxImagesReceived { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_EmbeddedFaxImagesReceivedUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_EmbeddedFax2SidedSheets { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_EmbeddedFax2SidedSheetsUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ServerFaxImagesReceived { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ServerFaxImagesReceivedUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ServerFaxImpressions { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ServerFaxImpressionsUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_InternetFaxImagesReceived { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_InternetFaxImagesReceivedUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_InternetFaxImpressions { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_InternetFaxImpressionsUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ScannedImagesStored { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ScannedImagesStoredUnit { get; set; }

        /// <summary>
        /// String members serialize as attributes only when set; a null value leaves the attribute
        /// out of the XML entirely.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        string p2_IPv4 { get; set; }

        [DataMember]
        [XmlAttribute]
        string p2_IPv6 { get; set; }

        [DataMember]
        [XmlAttribute]
        string p2_LastKnownIPv6 { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_IPv6Prefix { get; set; }

        [DataMember]
        [XmlAttribute]
        string p2_IPv6NetworkAddress { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_firmWareUpgradeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_IPv6AddressChanged { get; set; }

        /// <summary>
        /// DateTime attributes are written by XmlSerializer in its own date format, so every reader
        /// of this XML must parse that same format.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        DateTime p2_DetailedMeterReadDate { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_EipEnabled { get; set; }

        /// <summary>
        /// Stored as double, so prices are binary floating point and may not be exact for decimal
        /// amounts.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        double p2_ChargebackPriceMono { get; set; }

        [DataMember]
        [XmlAttribute]
        double p2_ChargebackPriceColor { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CartridgesUsedCyanCount { get; set; }

        /// <summary>
        /// These cartridge members use the suffix Units, not Unit as the meter counters do;
        /// serialized names follow the property names exactly.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int p2_CartridgesUsedCyanUnits { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CartridgesUsedMagentaCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_CartridgesUsedMagentaUnits { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CartridgesUsedYellowCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_CartridgesUsedYellowUnits { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CartridgesUsedBlackCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_CartridgesUsedBlackUnits { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ImpressionsBelowSet { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ImpressionsBelowSetUnits { get; set; }

        [DataMember]
        [XmlAttribute]
        string p2_ImpressionsBelowSetDescription { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_Meter1 { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_Meter1Unit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_Meter2 { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_Meter2Unit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_Meter3 { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_Meter3Unit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_Meter4 { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_Meter4Unit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredBlackPlusColorLevel1Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredBlackPlusColorLevel1MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredColorLevel2Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredColorLevel2MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredColorLevel3Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredColorLevel3MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredLevel1Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredLevel1MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredLevel2Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredLevel2MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_ThreeTieredLevel3Meter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_ThreeTieredLevel3MeterUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_PrintPolicyPlanID { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_DnsReverseLookupSucceeded { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_PrinterRecValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_PrintPolicyPlanUseDefault { get; set; }


        /// <summary>
        /// Held as a long like the page counters, but with no paired unit member.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        long p2_AreaCoveragePercentageCyan { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_AreaCoveragePercentageMagenta { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_AreaCoveragePercentageYellow { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_AreaCoveragePercentageBlack { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CopiesMonoDuplexCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_CopiesMonoDuplexCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_PrintsMonoDuplexCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_PrintsMonoDuplexCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_CopiesColorDuplexCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_CopiesColorDuplexCountUnit { get; set; }

        [DataMember]
        [XmlAttribute]
        long p2_PrintsColorDuplexCount { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_PrintsColorDuplexCountUnit { get; set; }

        /// <summary>
        /// Decimal, unlike the double prices, so the energy value keeps its decimal digits exactly;
        /// it comes with its own read date.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        decimal p2_LifeTimekWh { get; set; }

        [DataMember]
        [XmlAttribute]
        DateTime p2_LifeTimekWhReadDate { get; set; }

        /// <summary>
        /// The misspelling is part of the serialized name; renaming it would change the XML and
        /// data contract that other code reads.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool p2_AllwaysRecommendPrinter { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_RemoteConsolePanelValue { get; set; }

        [DataMember]
        [XmlAttribute]
        int p2_cloneFileEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool p2_IsAndroidDeviceConnected { get; set; }

        [DataMember]
        [XmlAttribute]
        string p2_AndroidSoftwareLevel { get; set; }

    }
}
