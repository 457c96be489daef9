using System.Xml.Serialization;

namespace CaldaNex.Process.DDFF
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public enum CoherenceNameType
    {

        /// <remarks/>
        unknown,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1FullColorBilling")]
        Item1FullColorBilling,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2LowColorBilling")]
        Item2LowColorBilling,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3ProcessBlackCYMKBilling")]
        Item3ProcessBlackCYMKBilling,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4BlackKBilling")]
        Item4BlackKBilling,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8x10SheetsUsed")]
        Item8x10SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8.5x13SheetsUsed")]
        Item85x13SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9x11SheetsUsed")]
        Item9x11SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12x18SheetsUsed")]
        Item12x18SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12x19SheetsUsed")]
        Item12x19SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13x19SheetsUsed")]
        Item13x19SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("60-80BinHistogramMWH")]
        Item6080BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("72x72ScannedLifetimeDocuments")]
        Item72x72ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("81-105HistogramMWH")]
        Item81105HistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("100x100ScannedLifetimeDocuments")]
        Item100x100ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("106-135BinHistogramMWH")]
        Item106135BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("136-186BinHistogramMWH")]
        Item136186BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("187-220BinHistogramMWH")]
        Item187220BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("200x100ScannedLifetimeDocuments")]
        Item200x100ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("200x200ScannedLifetimeDocuments")]
        Item200x200ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221-300BinHistogramMWH")]
        Item221300BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("300x300ScannedLifetimeDocuments")]
        Item300x300ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("301-350BinHistogramMWH")]
        Item301350BinHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("351-600PlusBinHighCaliperHistogramMWH")]
        Item351600PlusBinHighCaliperHistogramMWH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("400x400ScannedLifetimeDocuments")]
        Item400x400ScannedLifetimeDocuments,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("600x600ScannedLifetimeDocuments")]
        Item600x600ScannedLifetimeDocuments,

        /// <remarks/>
        A3SheetsUsed,

        /// <remarks/>
        A4EquivalentImpressions,

        /// <remarks/>
        A4SheetsUsed,

        /// <remarks/>
        A5SheetsUsed,

        /// <remarks/>
        A6SheetsUsed,

        /// <remarks/>
        ADFCopiedLifetimeImages,

        /// <remarks/>
        ADFEmbeddedFaxLifetimeImages,

        /// <remarks/>
        ADFLifetime1SidedSheets,

        /// <remarks/>
        ADFLifetime2SidedSheets,

        /// <remarks/>
        ADFScannedLifetimeImages,

        /// <remarks/>
        AllHistogramAC,

        /// <remarks/>
        AllHistogramRLD,

        /// <remarks/>
        AllBlackJobsHistogramJLBPD,

        /// <remarks/>
        AllBlackJobsHistogramJQBSD,

        /// <remarks/>
        AllColorJobsHistogramJLBPD,

        /// <remarks/>
        AllColorJobsHistogramJQBSD,

        /// <remarks/>
        AllHighlightJobsHistogramJLBPD,

        /// <remarks/>
        AllHighlightJobsHistogramJQBSD,

        /// <remarks/>
        AllJobsHistogramJLBPD,

        /// <remarks/>
        AllJobsHistogramJQBSD,

        /// <remarks/>
        ArchivalSheetsUsed,

        /// <remarks/>
        AutomaticSoftwareUpgradeService,

        /// <remarks/>
        B4SheetsUsed,

        /// <remarks/>
        B5SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Black>1to2%AreaCoverageImpressions")]
        Black1to2AreaCoverageImpressions,

        /// <remarks/>
        BlackA4EquivalentImpressions,

        /// <remarks/>
        BlackDrumCartridgeinPositionR1CycleCount,

        /// <remarks/>
        BlackDrumCartridgeinPositionR1Replacements,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan10Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan20Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan30Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan40Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan50Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan60Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan70Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan80Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan90Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithLessThan100Percentusage,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithGreaterThan100Percentusage,

        /// <remarks/>
        BlackCopied2SidedSheets,

        /// <remarks/>
        BlackCopiedImpressions,

        /// <remarks/>
        BlackCopiedLargeSheets,

        /// <remarks/>
        BlackCopiedSheets,

        /// <remarks/>
        BlackCopyJobsHistogramJLBPD,

        /// <remarks/>
        BlackCopyJobsHistogramJQBSD,

        /// <remarks/>
        BlackFaxJobsJLBPD,

        /// <remarks/>
        BlackHistogramAC,

        /// <remarks/>
        BlackHistogramRLD,

        /// <remarks/>
        BlackinColorModeImpressions,

        /// <remarks/>
        BlackDrumCartridgeReplacementswithGreaterThan100PercentUsage,

        /// <remarks/>
        BlackinBlackModeAveragePercentAreaCoverage,

        /// <remarks/>
        BlackinColorModeAveragePercentAreaCoverage,

        /// <remarks/>
        BlackIFaxJobsJLBPD,

        /// <remarks/>
        BlackKPixelsMarkedinBlackModeHigh,

        /// <remarks/>
        BlackKPixelsMarkedinBlackModeLow,

        /// <remarks/>
        BlackKPixelsMarkedinColorModeHigh,

        /// <remarks/>
        BlackKPixelsMarkedinColorModeLow,

        /// <remarks/>
        BlackMaintenanceImpressions,

        /// <remarks/>
        BlackManualOverride,

        /// <remarks/>
        BlackPlusColorLevel1Impressions_T2,

        /// <remarks/>
        BlackPlusColorLevel1SingleImpressions_T2,

        /// <remarks/>
        BlackPlusColorLevel1Impressions_T3,

        /// <remarks/>
        BlackPlusColorLevel1SingleImpressions_T3,

        /// <remarks/>
        BlackPlusColorLevel1Impressions_U,

        /// <remarks/>
        BlackPrintJobsHistogramJLBPD,

        /// <remarks/>
        BlackPrintJobsHistogramJQBSD,

        /// <remarks/>
        BlackPrinted2SidedSheets,

        /// <remarks/>
        BlackPrintedImpressions,

        /// <remarks/>
        BlackPrintedLargeSheets,

        /// <remarks/>
        BlackPrintedSheets,

        /// <remarks/>
        BlackPrinterImpressions,

        /// <remarks/>
        BlackScannedLifetimeDocuments,

        /// <remarks/>
        BlackSingleImpressions,

        /// <remarks/>
        BlackTonerCartridgeImpressions,

        /// <remarks/>
        BlackTonerReplacements,

        /// <remarks/>
        BlackWhiteExtraLarge,

        /// <remarks/>
        BlackWhiteImages,

        /// <remarks/>
        BlackWhitePages,

        /// <remarks/>
        BookletMakerErrors,

        /// <remarks/>
        BondLargeSheetsUsed,

        /// <remarks/>
        BondSheetsUsed,

        /// <remarks/>
        CanonBlackSmallImpressions,

        /// <remarks/>
        CanonColorSmallImpressions,

        /// <remarks/>
        CanonBlackImpressions2,

        /// <remarks/>
        CanonColorImpressions2,

        /// <remarks/>
        CanonTotalImpressions2,

        /// <remarks/>
        CardstockLargeSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CardstockReloadedLargeSheetsUsed\u00A0")]
        CardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        CardstockReloadedSheetsUsed,

        /// <remarks/>
        CardstockSheetsUsed,

        /// <remarks/>
        ChargeCorotronCount,

        /// <remarks/>
        ChargeCorotronReplacements,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan10Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan20Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan30Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan40Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan50Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan60Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan70Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan80Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan90Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithLessThan100Percentusage,

        /// <remarks/>
        ChargeCorotronReplacementswithGreaterThan100Percentusage,

        /// <remarks/>
        CleaningPages,

        /// <remarks/>
        ColdPrintProcessPages,

        /// <remarks/>
        ColorA4EquivalentImpressions,

        /// <remarks/>
        ColorCopied2SidedSheets,

        /// <remarks/>
        ColorCopiedImpressions,

        /// <remarks/>
        ColorCopiedLargeSheets,

        /// <remarks/>
        ColorCopiedSheets,

        /// <remarks/>
        ColorCopyJobsHistogramJLBPD,

        /// <remarks/>
        ColorCopyJobsHistogramJQBSD,

        /// <remarks/>
        ColorDrumCartridgeinPositionR2Replacements,

        /// <remarks/>
        ColorDrumCartridgeinPositionR3Replacements,

        /// <remarks/>
        ColorDrumCartridgeinPositionR4Replacements,

        /// <remarks/>
        ColorDrumCartridgeinPositionR2CycleCount,

        /// <remarks/>
        ColorDrumCartridgeinPositionR3CycleCount,

        /// <remarks/>
        ColorDrumCartridgeinPositionR4CycleCount,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan10Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan20Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan30Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan40Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan50Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan60Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan70Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan80Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan90Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithLessThan100Percentusage,

        /// <remarks/>
        ColorDrumCartridgeReplacementswithGreaterThan100Percentusage,

        /// <remarks/>
        ColorExtraLarge,

        /// <remarks/>
        ColorHistogramAC,

        /// <remarks/>
        ColorHistorgramRLD,

        /// <remarks/>
        ColorImages,

        /// <remarks/>
        ColorLevel1Impressions_U,

        /// <remarks/>
        ColorLevel2Impressions_T2,

        /// <remarks/>
        ColorLevel2Impressions_T3,

        /// <remarks/>
        ColorLevel2Impressions_U,

        /// <remarks/>
        ColorLevel3Impressions_T3,

        /// <remarks/>
        ColorMaintenanceImpressions,

        /// <remarks/>
        ColorManualOverride,

        /// <remarks/>
        ColorPages,

        /// <remarks/>
        ColorPrintJobsHistogramJLBPD,

        /// <remarks/>
        ColorPrintJobsHistogramJQBSD,

        /// <remarks/>
        ColorPrinted2SidedSheets,

        /// <remarks/>
        ColorPrintedImpressions,

        /// <remarks/>
        ColorPrintedLargeSheets,

        /// <remarks/>
        ColorPrintedSheets,

        /// <remarks/>
        ColorScannedLifetimeDocuments,

        /// <remarks/>
        ColorSingleImpressions,

        /// <remarks/>
        CompileJams,

        /// <remarks/>
        ControllerCommunicationFaults,

        /// <remarks/>
        CopiedImpressions,

        /// <remarks/>
        CopyJobsHistogramJLBPD,

        /// <remarks/>
        CopyJobsHistogramJQBSD,

        /// <remarks/>
        Counter1,

        /// <remarks/>
        Counter4,

        /// <remarks/>
        Counter9,

        /// <remarks/>
        CurrentCTonerCartridgeAveragePercentAreaCoverage,

        /// <remarks/>
        CurrentKTonerCartridgeAveragePercentAreaCoverage,

        /// <remarks/>
        CurrentMTonerCartridgeAveragePercentAreaCoverage,

        /// <remarks/>
        CurrentYTonerCartridgeAveragePercentAreaCoverage,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CustomerInitiatedJetfix-HeadAlignAdjust")]
        CustomerInitiatedJetfixHeadAlignAdjust,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CustomerInitiatedJetfix-JetSubstitution")]
        CustomerInitiatedJetfixJetSubstitution,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CustomerInitiatedJetfix-NoProblem")]
        CustomerInitiatedJetfixNoProblem,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CustomerInitiatedJetfix-Purge")]
        CustomerInitiatedJetfixPurge,

        /// <remarks/>
        CustomPaperTypesSheetsUsed,

        /// <remarks/>
        CustomSizeSheetsUsed,

        /// <remarks/>
        CyaninColorModeAveragePercentAreaCoverage,

        /// <remarks/>
        CyanKPixelsMarkedinBlackModeHigh,

        /// <remarks/>
        CyanKPixelsMarkedinBlackModeLow,

        /// <remarks/>
        CyanKPixelsMarkedinColorModeHigh,

        /// <remarks/>
        CyanKPixelsMarkedinColorModeLow,

        /// <remarks/>
        CyanTonerReplacements,

        /// <remarks/>
        DuplexDropOutPages,

        /// <remarks/>
        DuplexPaperFeedCounter,

        /// <remarks/>
        DuplexSheets,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("E-mailImagesSent")]
        EmailImagesSent,

        /// <remarks/>
        EmbeddedFax2SidedSheets,

        /// <remarks/>
        EmbeddedFaxImagesSent,

        /// <remarks/>
        EmbeddedFaxLargeSheets,

        /// <remarks/>
        EmbeddedFaxImagesRecieved,

        /// <remarks/>
        EmbeddedFaxImagesReceived,

        /// <remarks/>
        EmbeddedFaxSheets,

        /// <remarks/>
        EnvelopesUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Executive(7.25x10.5)SheetsUsed")]
        Executive725x105SheetsUsed,

        /// <remarks/>
        ExtraHeavyweightGlossCoatingLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightGlossCoatingReloadedLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightGlossCoatingReloadedSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightGlossCoatingSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightPlusLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightPlusReloadedLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightPlusReloadedSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightPlusSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightReloadedLargeSheetsUsed,

        /// <remarks/>
        ExtraHeavyweightReloadedSheetsUsed,

        /// <remarks/>
        FaxCommunicationFaults,

        /// <remarks/>
        FaxImages,

        /// <remarks/>
        FaxJobsJLBPD,

        /// <remarks/>
        FaxImagesReceived,

        /// <remarks/>
        FaxImagesSent,

        /// <remarks/>
        FinisherCommunicationFaults,

        /// <remarks/>
        FirstTenCopiesImpressions,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Folio(8.5x13)SheetsUsed")]
        Folio85x13SheetsUsed,

        /// <remarks/>
        FuserCycleCount,

        /// <remarks/>
        FuserReplacements,

        /// <remarks/>
        FuserReplacementswithLessThan10Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan20Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan30Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan40Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan50Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan60Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan70Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan80Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan90Percentusage,

        /// <remarks/>
        FuserReplacementswithLessThan100Percentusage,

        /// <remarks/>
        FuserReplacementswithGreaterThan100Percentusage,

        /// <remarks/>
        TalviTecMeter,

        /// <remarks/>
        TalviTecMeter1,

        /// <remarks/>
        TalviTecMeter2,

        /// <remarks/>
        TalviTecMeter3,

        /// <remarks/>
        GlossCoatingLargeSheetsUsed,

        /// <remarks/>
        GlossCoatingReloadedLargeSheetsUsed,

        /// <remarks/>
        GlossCoatingReloadedSheetsUsed,

        /// <remarks/>
        GlossCoatingSheetsUsed,

        /// <remarks/>
        GlossyCardstockLargeSheetsUsed,

        /// <remarks/>
        GlossyCardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        GlossyCardstockReloadedSheetsUsed,

        /// <remarks/>
        GlossyCardstockSheetsUsed,

        /// <remarks/>
        GoldImpressions,

        /// <remarks/>
        GoldLargeImpressions,

        /// <remarks/>
        GreyscaleScannedLifetimeDocuments,

        /// <remarks/>
        HeavyGlossyCardstockReloadedSheetsUsed,

        /// <remarks/>
        HeavyGlossyCardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        HeavyGlossyCardstockLargeSheetsUsed,

        /// <remarks/>
        HeavyGlossyCardstockSheetsUsed,

        /// <remarks/>
        HeavyweightCardstockLargeSheetsUsed,

        /// <remarks/>
        HeavyweightCardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        HeavyweightCardstockReloadedSheetsUsed,

        /// <remarks/>
        HeavyweightCardstockSheetsUsed,

        /// <remarks/>
        HeavyweightGlossCoatingLargeSheetsUsed,

        /// <remarks/>
        HeavyweightGlossCoatingReloadedLargeSheetsUsed,

        /// <remarks/>
        HeavyweightGlossCoatingReloadedSheetsUsed,

        /// <remarks/>
        HeavyweightGlossCoatingSheetsUsed,

        /// <remarks/>
        HeavyweightLabelsSheetsUsed,

        /// <remarks/>
        HeavyweightLargeSheetsUsed,

        /// <remarks/>
        HeavyweightReloadedSheetsUsed,

        /// <remarks/>
        HeavyweightSheetsUsed,

        /// <remarks/>
        HighCaliperTotalImages,

        /// <remarks/>
        HighCoveragePages,

        /// <remarks/>
        HighFrequencyBandingPages,

        /// <remarks/>
        HighlightCopyJobsHistogramJLBPD,

        /// <remarks/>
        HighlightCopyJobsHistogramJQBSD,

        /// <remarks/>
        HighlightPrintJobsHistogramJLBPD,

        /// <remarks/>
        HighlightPrintJobsHistogramJQBSD,

        /// <remarks/>
        HoursSinceLastPowerOn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HotY-AxisMotorPages")]
        HotYAxisMotorPages,

        /// <remarks/>
        IFaxJobsJLBPD,

        /// <remarks/>
        IITCommunicationFaults,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IndexCard(3x5)SheetsUsed")]
        IndexCard3x5SheetsUsed,

        /// <remarks/>
        InternetFaxImagesReceived,

        /// <remarks/>
        InternetFaxImagesSent,

        /// <remarks/>
        IOTCommunicationFaults,

        /// <remarks/>
        ISOB5SheetsUsed,

        /// <remarks/>
        JetSubstitution1PitchImpressions,

        /// <remarks/>
        JetSubstitution2PitchImpressions,

        /// <remarks/>
        JISB4SheetsUsed,

        /// <remarks/>
        JISB5SheetsUsed,

        /// <remarks/>
        LabelsExtraHeavyweightUsed,

        /// <remarks/>
        LabelsSheetsUsed,

        /// <remarks/>
        LargeBlackWhitePages,

        /// <remarks/>
        LargeColorPages,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Legal(8.5x14)SheetsUsed")]
        Legal85x14SheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Letter(8.5x11)SheetsUsed")]
        Letter85x11SheetsUsed,

        /// <remarks/>
        LetterheadLargeSheetsUsed,

        /// <remarks/>
        LetterheadSheetsUsed,

        /// <remarks/>
        Level1Impressions,

        /// <remarks/>
        Level2Impressions,

        /// <remarks/>
        Level3Impressions,

        /// <remarks/>
        LifetimeSheets,

        /// <remarks/>
        LightGlossyCardstockLargeSheetsUsed,

        /// <remarks/>
        LightGlossyCardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        LightGlossyCardstockReloadedSheetsUsed,

        /// <remarks/>
        LightGlossyCardstockSheetsUsed,

        /// <remarks/>
        LightweightCardstockLargeSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HeavyweightLargeSheetsUsed")]
        HeavyweightLargeSheetsUsed1,

        /// <remarks/>
        LightweightCardstockReloadedLargeSheetsUsed,

        /// <remarks/>
        LightweightCardstockReloadedSheetsUsed,

        /// <remarks/>
        LightweightCardstockSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HeavyweightSheetsUsed")]
        HeavyweightSheetsUsed1,

        /// <remarks/>
        LightweightLargeSheetsUsed,

        /// <remarks/>
        LightweightSheetsUsed,

        /// <remarks/>
        LinearUnitMetric,

        /// <remarks/>
        LinearUnitNonMetric,

        /// <remarks/>
        MagentainColorModeAveragePercentAreaCoverage,

        /// <remarks/>
        MagentaKPixelsMarkedinBlackModeHigh,

        /// <remarks/>
        MagentaKPixelsMarkedinBlackModeLow,

        /// <remarks/>
        MagentaKPixelsMarkedinColorModeHigh,

        /// <remarks/>
        MagentaKPixelsMarkedinColorModeLow,

        /// <remarks/>
        MagentaTonerReplacements,

        /// <remarks/>
        MaintenanceKitInstallationImpressions,

        /// <remarks/>
        MaintenanceKitPercentLifeRemaining,

        /// <remarks/>
        MeterR,

        /// <remarks/>
        MeterX,

        /// <remarks/>
        MeterY,

        /// <remarks/>
        MeterZ,

        /// <remarks/>
        MixedScannedLifetimeDocuments,

        /// <remarks/>
        Modal,

        /// <remarks/>
        ModalColorImpressions,

        /// <remarks/>
        ModalFullColor,

        /// <remarks/>
        NetworkScanningImagesSent,

        /// <remarks/>
        OCRScanCharacters,

        /// <remarks/>
        OCRScanImages,

        /// <remarks/>
        OCRScanJobs,

        /// <remarks/>
        OCRScanSuspectCharacters,

        /// <remarks/>
        OCRScanUnrecognizedCharacters,

        /// <remarks/>
        OCRScanWords,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Oficio(8.5x13.5)SheetsUsed")]
        Oficio85x135SheetsUsed,

        /// <remarks/>
        OHPTransparency,

        /// <remarks/>
        OtherPaperTypeLargeSheetsUsed,

        /// <remarks/>
        OtherSheetsUsed,

        /// <remarks/>
        OtherSizeSheets,

        /// <remarks/>
        OtherSizeSheetsUsed,

        /// <remarks/>
        OutputJams,

        /// <remarks/>
        PageCount,

        /// <remarks/>
        PhotoScannedLifetimeDocuments,

        /// <remarks/>
        PlainLargeSheetsUsed,

        /// <remarks/>
        PlainReloadedSheetsUsed,

        /// <remarks/>
        PlainReloadedLargeSheetsUsed,

        /// <remarks/>
        PlainSheetsUsed,

        /// <remarks/>
        PlatenCopiedLifetimeImages,

        /// <remarks/>
        PlatenEmbeddedFaxLifetimeImages,

        /// <remarks/>
        PlatenLifetimeImages,

        /// <remarks/>
        PlatenScannedLifetimeImages,

        /// <remarks/>
        PostageMeter,

        /// <remarks/>
        PostcardsUsed,

        /// <remarks/>
        PowerOnCount,

        /// <remarks/>
        PowerOnImpressions,

        /// <remarks/>
        PowerOnImpressionsLog,

        /// <remarks/>
        PowerOnInitiated,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-CutTabsSheetsUsed")]
        PreCutTabsSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-PrintedLargeSheetsUsed")]
        PrePrintedLargeSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pre-PrintedSheetsUsed")]
        PrePrintedSheetsUsed,

        /// <remarks/>
        PrintEngineLifetimeJams,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PrintheadCleanCount-ColdPurge")]
        PrintheadCleanCountColdPurge,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PrintheadCleanCount-Freezeoff")]
        PrintheadCleanCountFreezeoff,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PrintheadCleanCount-WarmPurge")]
        PrintheadCleanCountWarmPurge,

        /// <remarks/>
        PrintJobsHistogramJLBPD,

        /// <remarks/>
        PrintJobsHistogramJQBSD,

        /// <remarks/>
        PrintOutputQualityEnhancedLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityEnhancedPCLLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityFastLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityHighSpeedLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityHighSpeedPCLLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityHiResPhotoLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityOHPTransparency,

        /// <remarks/>
        PrintOutputQualityStandardLifetimeImpressions,

        /// <remarks/>
        PrintOutputQualityStandardPCLLifetimeImpressions,

        /// <remarks/>
        ProtocolCommunicationFaults,

        /// <remarks/>
        PunchedLargeSheetsUsed,

        /// <remarks/>
        PunchedSheetsUsed,

        /// <remarks/>
        RecycledLargeSheetsUsed,

        /// <remarks/>
        RecycledSheetsUsed,

        /// <remarks/>
        RegistrationJams,

        /// <remarks/>
        ResourceIncidentFaults,

        /// <remarks/>
        ScanImages,

        /// <remarks/>
        ScanJobs,

        /// <remarks/>
        ScannerJams,

        /// <remarks/>
        ServerFaxImagesReceived,

        /// <remarks/>
        ServerFaxImagesSent,

        /// <remarks/>
        SilverImpressions,

        /// <remarks/>
        SilverLargeImpressions,

        /// <remarks/>
        SimplexSheets,

        /// <remarks/>
        SingleImpressions,

        /// <remarks/>
        SpecialSheetsUsed,

        /// <remarks/>
        SquareUnitMetric,

        /// <remarks/>
        SquareUnitNonMetric,

        /// <remarks/>
        SRA3SheetsUsed,

        /// <remarks/>
        StackOverflowFaults,

        /// <remarks/>
        StandardLabelsSheetsUsed,

        /// <remarks/>
        StandBy,

        /// <remarks/>
        StapleErrors,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Statement(5.5x8.5)SheetsUsed")]
        Statement55x85SheetsUsed,

        /// <remarks/>
        Station2Impressions,

        /// <remarks/>
        Station2LargeImpressions,

        /// <remarks/>
        TabbedMediaSheetsUsed,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tabloid(11x17)SheetsUsed")]
        Tabloid11x17SheetsUsed,

        /// <remarks/>
        TextScannedLifetimeDocuments,

        /// <remarks/>
        TotalBlackImpressions,

        /// <remarks/>
        TotalClearImpressions,

        /// <remarks/>
        TotalColorImpressions,

        /// <remarks/>
        TotalCopied2SidedSheets,

        /// <remarks/>
        TotalEmbeddedFaxReceiveJobs,

        /// <remarks/>
        TotalExtendedMaintenanceKitsInstalled,

        /// <remarks/>
        TotalExtraLarge,

        /// <remarks/>
        TotalImages,

        /// <remarks/>
        TotalGenericMaintenanceKitsInstalled,

        /// <remarks/>
        TotalImpressions,

        /// <remarks/>
        TotalLargeBlackImpressions,

        /// <remarks/>
        TotalLargeClearImpressions,

        /// <remarks/>
        TotalLargeColorImpressions,

        /// <remarks/>
        TotalLargeImpressions,

        /// <remarks/>
        TotalLargePages,

        /// <remarks/>
        TotalMaintenanceKitsInstalled,

        /// <remarks/>
        TotalPages,

        /// <remarks/>
        TotalPrinted2SidedSheets,

        /// <remarks/>
        TotalPrintedImpressions,

        /// <remarks/>
        TotalSheets,

        /// <remarks/>
        TotalStandardMaintenanceKitsInstalled,

        /// <remarks/>
        TotalStandbyTimeHours,

        /// <remarks/>
        TotalTimeOnHours,

        /// <remarks/>
        TotalWebImaged,

        /// <remarks/>
        TransferRollerImpressions,

        /// <remarks/>
        TransparencySheetsUsed,

        /// <remarks/>
        Tray1Jams,

        /// <remarks/>
        Tray2Jams,

        /// <remarks/>
        Tray3Jams,

        /// <remarks/>
        Tray4Jams,

        /// <remarks/>
        Tray5Jams,

        /// <remarks/>
        Tray6Jams,

        /// <remarks/>
        Tray7Jams,

        /// <remarks/>
        Tray8Jams,

        /// <remarks/>
        Tray1Inserts,

        /// <remarks/>
        Tray2Inserts,

        /// <remarks/>
        Tray3Inserts,

        /// <remarks/>
        Tray4Inserts,

        /// <remarks/>
        Tray1Sheets,

        /// <remarks/>
        Tray2Sheets,

        /// <remarks/>
        Tray3Sheets,

        /// <remarks/>
        Tray4Sheets,

        /// <remarks/>
        Tray5Sheets,

        /// <remarks/>
        Tray6Sheets,

        /// <remarks/>
        Tray7Sheets,

        /// <remarks/>
        Tray8Sheets,

        /// <remarks/>
        UICommunicationFaults,

        /// <remarks/>
        WasteContainerReplacements,

        /// <remarks/>
        WatchDogTimerFaults,

        /// <remarks/>
        YellowinColorModeAveragePercentAreaCoverage,

        /// <remarks/>
        YellowKPixelsMarkedinBlackModeHigh,

        /// <remarks/>
        YellowKPixelsMarkedinBlackModeLow,

        /// <remarks/>
        YellowKPixelsMarkedinColorModeHigh,

        /// <remarks/>
        YellowKPixelsMarkedinColorModeLow,

        /// <remarks/>
        YellowTonerReplacements,

        /// <remarks/>
        ExtraLongImpressions,

        /// <remarks/>
        ExtraLongSheets,

        /// <remarks/>
        ColorExtraLongImpressions,

        /// <remarks/>
        BlackExtraLongImpressions,

        /// <remarks/>
        BlackExtraLongSheets,

        /// <remarks/>
        BlackCopiedExtraLongSheets,

        /// <remarks/>
        BlackPrintedExtraLongSheets,

        /// <remarks/>
        ColorExtraLongSheets,

        /// <remarks/>
        ColorCopiedExtraLongSheets,

        /// <remarks/>
        ColorPrintedExtraLongSheets,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3xA4LongImpressions")]
        Item3xA4LongImpressions,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4xA4LongImpressions")]
        Item4xA4LongImpressions,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5xA4LongImpressions")]
        Item5xA4LongImpressions,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6xA4LongImpressions")]
        Item6xA4LongImpressions,

        /// <remarks/>
        Black3xA4LongImpressions,

        /// <remarks/>
        Black4xA4LongImpressions,

        /// <remarks/>
        Black5xA4LongImpressions,

        /// <remarks/>
        Black6xA4LongImpressions,

        /// <remarks/>
        BlackCopied3xA4LongImpressions,

        /// <remarks/>
        BlackCopied4xA4LongImpressions,

        /// <remarks/>
        BlackCopied5xA4LongImpressions,

        /// <remarks/>
        BlackCopied6xA4LongImpressions,

        /// <remarks/>
        BlackPrinted3xA4LongImpressions,

        /// <remarks/>
        BlackPrinted4xA4LongImpressions,

        /// <remarks/>
        BlackPrinted5xA4LongImpressions,

        /// <remarks/>
        BlackPrinted6xA4LongImpressions,

        /// <remarks/>
        Color3xA4LongImpressions,

        /// <remarks/>
        Color4xA4LongImpressions,

        /// <remarks/>
        Color5xA4LongImpressions,

        /// <remarks/>
        Color6xA4LongImpressions,

        /// <remarks/>
        ColorCopied3xA4LongImpressions,

        /// <remarks/>
        ColorCopied4xA4LongImpressions,

        /// <remarks/>
        ColorCopied5xA4LongImpressions,

        /// <remarks/>
        ColorCopied6xA4LongImpressions,

        /// <remarks/>
        ColorPrinted3xA4LongImpressions,

        /// <remarks/>
        ColorPrinted4xA4LongImpressions,

        /// <remarks/>
        ColorPrinted5xA4LongImpressions,

        /// <remarks/>
        ColorPrinted6xA4LongImpressions,

        /// <remarks/>
        PrintOutputQualityHiResolutionPhotoPCLLifetimeImpressions,
    }
}
