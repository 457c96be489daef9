namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum InstalledComponentNameType {
        
        unknown,
        
        [System.Xml.Serialization.XmlEnumAttribute("1AdjustableHighCapacityFeederInstalled")]
        Item1AdjustableHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("1StandardPaperTrayInstalled")]
        Item1StandardPaperTrayInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("1TInterposerModuleInstalled")]
        Item1TInterposerModuleInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("2AdjustableHighCapacityFeedersInstalled")]
        Item2AdjustableHighCapacityFeedersInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("2StandardPaperTraysInstalled")]
        Item2StandardPaperTraysInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("2TInterposerInstalled")]
        Item2TInterposerInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("1TInterposerInstalled")]
        Item1TInterposerInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("3AdjustableHighCapacityFeedersInstalled")]
        Item3AdjustableHighCapacityFeedersInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("3StandardPaperTraysInstalled")]
        Item3StandardPaperTraysInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("4AdjustableHighCapacityFeedersInstalled")]
        Item4AdjustableHighCapacityFeedersInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("4StandardPaperTraysInstalled")]
        Item4StandardPaperTraysInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("Accessory-ConvenienceStaplerInstalled")]
        AccessoryConvenienceStaplerInstalled,
        
        AdditionalMemoryOptionInstalled,
        
        AutomaticDocumentFeeder,
        
        BWScannerInstalled,
        
        CoolingDecurlingModuleInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("CH-FinisherBaseInstalled")]
        CHFinisherBaseInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("CH-FinisherBookletInstalled")]
        CHFinisherBookletInstalled,
        
        ColorScannerInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("C-PF3.5TwoTrayOversizeHighCapFeederInstalled")]
        CPF35TwoTrayOversizeHighCapFeederInstalled,
        
        CZFoldInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenBaseInstalled")]
        DFin2GenBaseInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenBookletInstalled")]
        DFin2GenBookletInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenTransportInstalled")]
        DFin2GenTransportInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenCZFoldInstalled")]
        DFin2GenCZFoldInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenSquareFoldTrimmerInstalled")]
        DFin2GenSquareFoldTrimmerInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-Fin2GenPunchInstalled")]
        DFin2GenPunchInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-FinisherBaseInstalled")]
        DFinisherBaseInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-FinisherBookletInstalled")]
        DFinisherBookletInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("D-FinisherTransportInstalled")]
        DFinisherTransportInstalled,
        
        DedicatedHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("Device Service Configuration")]
        DeviceServiceConfiguration,
        
        DuplexAutomaticDocumentFeeder,
        
        EmbeddedFaxInstalled,
        
        EnvelopeTrayInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("ExternalDigitalFrontEndServerInstalled-FFPS")]
        ExternalDigitalFrontEndServerInstalledFFPS,
        
        [System.Xml.Serialization.XmlEnumAttribute("ExternalDigitalFrontEndServerInstalled-EFI")]
        ExternalDigitalFrontEndServerInstalledEFI,
        
        [System.Xml.Serialization.XmlEnumAttribute("ExternalDigitalFrontEndServerInstalled-CREO")]
        ExternalDigitalFrontEndServerInstalledCREO,
        
        ForeignDeviceInterfaceInstalled,
        
        GBCCoilPunchInstalled,
        
        GBCCoilPunchPROInstalled,
        
        HardDriveInstalled,
        
        HighCapacityStacker1Installed,
        
        HighCapacityStacker2Installed,
        
        IntegratedCoolingModuleInstalled,
        
        IntegratedOfficeFinisher,
        
        InterFaceModuleInstalled,
        
        ManualSheetInserterTrayInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("NoFinisher-DualCatchTrayInstalled")]
        NoFinisherDualCatchTrayInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("NoFinisher-OffsetCatchTrayInstalled")]
        NoFinisherOffsetCatchTrayInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Stack")]
        OfficeFinisherInstalledStack,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Staple")]
        OfficeFinisherInstalledStaple,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Punch")]
        OfficeFinisherInstalledPunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Booklet")]
        OfficeFinisherInstalledBooklet,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Stack-Staple")]
        OfficeFinisherInstalledStackStaple,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Stack-Staple-Punch")]
        OfficeFinisherInstalledStackStaplePunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-HighVolumeStack-Staple-Punch")]
        OfficeFinisherInstalledHighVolumeStackStaplePunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-Stack-Staple-Punch-Booklet")]
        OfficeFinisherInstalledStackStaplePunchBooklet,
        
        [System.Xml.Serialization.XmlEnumAttribute("OfficeFinisherInstalled-HighVolumeStack-Staple-Punch-Booklet")]
        OfficeFinisherInstalledHighVolumeStackStaplePunchBooklet,
        
        OfficePostProcessInserterInstalled,
        
        OptionalHardDriveInstalled,
        
        PlatForm2SingleHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("PlatForm3.1SingleOversizedHighCapacityFeederInstalled")]
        PlatForm31SingleOversizedHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("PlatForm3.2TwoTrayOversizedHighCapacityFeederInstalled")]
        PlatForm32TwoTrayOversizedHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("PlatForm3.5TwoTrayOversizedHighCapacityFeederInstalled")]
        PlatForm35TwoTrayOversizedHighCapacityFeederInstalled,
        
        PartnerFinishingInterfaceModuleInstalled,
        
        ProductionContinuousFeedRollInstalled,
        
        ProductionFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-BookBinder")]
        ProductionFinisherInstalledBookBinder,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-BookletMaker")]
        ProductionFinisherInstalledBookletMaker,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-CoatingSystem")]
        ProductionFinisherInstalledCoatingSystem,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Cutter")]
        ProductionFinisherInstalledCutter,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Folder")]
        ProductionFinisherInstalledFolder,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-HighCapacityStacker")]
        ProductionFinisherInstalledHighCapacityStacker,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-HighCapacityStack-Staple")]
        ProductionFinisherInstalledHighCapacityStackStaple,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-HighVolumeStack-Staple-Punch")]
        ProductionFinisherInstalledHighVolumeStackStaplePunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Laminator")]
        ProductionFinisherInstalledLaminator,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-LargeBookletMaker")]
        ProductionFinisherInstalledLargeBookletMaker,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Punch")]
        ProductionFinisherInstalledPunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Score-Cut-Slit-Perforate")]
        ProductionFinisherInstalledScoreCutSlitPerforate,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-SquareFoldTrimmer")]
        ProductionFinisherInstalledSquareFoldTrimmer,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Stacker")]
        ProductionFinisherInstalledStacker,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Stack-Staple")]
        ProductionFinisherInstalledStackStaple,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-Stack-Staple-Punch")]
        ProductionFinisherInstalledStackStaplePunch,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProductionFinisherInstalled-TapeBinder")]
        ProductionFinisherInstalledTapeBinder,
        
        ProductionFinisherInterfaceKitInstalled,
        
        ProductionHighCapacityFeederInstalled,
        
        ProductionPostProcessInserterInstalled,
        
        ProductionPostProcessOversizedInserterInstalled,
        
        ProductionOversizedHighCapacityFeederInstalled,
        
        PunchAndTransportInstalled,
        
        PunchTransportInstalled,
        
        ProductionTandemPrinterInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("ProfessionalFinisherInstalled-Stack-Staple-Punch-Booklet")]
        ProfessionalFinisherInstalledStackStaplePunchBooklet,
        
        [System.Xml.Serialization.XmlEnumAttribute("ScannerOptionInstalled-AutomaticDocumentFeeder")]
        ScannerOptionInstalledAutomaticDocumentFeeder,
        
        [System.Xml.Serialization.XmlEnumAttribute("ScannerOptionInstalled-DuplexAutomaticDocumentFeeder")]
        ScannerOptionInstalledDuplexAutomaticDocumentFeeder,
        
        SpecialMaterialHandlerTrayInstalled,
        
        SquareFoldTrimmerInstalled,
        
        TrimBufferInstalled,
        
        TrimCreaseBufferInstalled,
        
        WirelessNetworkCardOptionInstalled,
        
        Model,
        
        [System.Xml.Serialization.XmlEnumAttribute("Install Date")]
        InstallDate,
        
        [System.Xml.Serialization.XmlEnumAttribute("Finisher Type")]
        FinisherType,
        
        [System.Xml.Serialization.XmlEnumAttribute("A4/Letter High Capacity Feeder Installed")]
        A4LetterHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("A3/Ledger High Capacity Feeder Installed")]
        A3LedgerHighCapacityFeederInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("DADF Installed")]
        DADFInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("Inserter Installed")]
        InserterInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("Booklet Maker Installed")]
        BookletMakerInstalled,
        
        [System.Xml.Serialization.XmlEnumAttribute("Folder Unit Installed")]
        FolderUnitInstalled,
        
        Scanner,
        
        [System.Xml.Serialization.XmlEnumAttribute("Finisher Installed")]
        FinisherInstalled,
        
        ADF,
    }
}
