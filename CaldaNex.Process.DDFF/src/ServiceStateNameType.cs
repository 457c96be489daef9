namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum ServiceStateNameType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Copy Service")]
        CopyService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Print Service")]
        PrintService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Printer Neighborhood")]
        PrinterNeighborhood,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Embedded Fax Service")]
        EmbeddedFaxService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fax Send Service")]
        FaxSendService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fax Receive Service")]
        FaxReceiveService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Lan Fax Service")]
        LanFaxService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Server Fax Service")]
        ServerFaxService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Internet Fax Service")]
        InternetFaxService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scanning Service")]
        ScanningService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Network Scan Service")]
        NetworkScanService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Distribution Service")]
        DistributionService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scan-to-Email Service")]
        ScantoEmailService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scan to Mailbox Service")]
        ScantoMailboxService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scan to Home Service")]
        ScantoHomeService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Scan to Searchable File Format Service")]
        ScantoSearchableFileFormatService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TWAIN Scanning Service")]
        TWAINScanningService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Capture/Print/> Save/> and Reprint Service")]
        CapturePrintSaveandReprintService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Metadata Validation Web Client Service")]
        MetadataValidationWebClientService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Template Management Web Server Service")]
        TemplateManagementWebServerService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Web Services")]
        ObrefenDeviceWebServices,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Job Based Accounting Service")]
        JobBasedAccountingService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Standard Accounting Service")]
        ObrefenStandardAccountingService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tiered Billing Service")]
        TieredBillingService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Local Authentication Service")]
        LocalAuthenticationService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Remote Authentication Service")]
        RemoteAuthenticationService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Data Encryption Service")]
        DataEncryptionService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ID Card Service")]
        IDCardService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Color Access Control Service")]
        ColorAccessControlService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("802.1x – Port-based Network Access Control Service")]
        Item8021xPortbasedNetworkAccessControlService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("On Demand Image Overwrite Service")]
        OnDemandImageOverwriteService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Immediate Image Overwrite Service")]
        ImmediateImageOverwriteService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Extensible Interface Platform UI Service")]
        ExtensibleInterfacePlatformUIService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Customized UI Web Service")]
        CustomizedUIWebService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Manual Software Upgrade Service")]
        ManualSoftwareUpgradeService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Software Upgrade Service")]
        AutomaticSoftwareUpgradeService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PagePack PIN Service")]
        PagePackPINService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Meter Assistant Service")]
        MeterAssistantService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Supplies Assistant Service")]
        SuppliesAssistantService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Maintenance Assistant Service")]
        MaintenanceAssistantService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Remote Monitoring Service")]
        RemoteMonitoringService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Data Collection Service")]
        ObrefenDataCollectionService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Manual Software Upgrade Service")]
        ManualSoftwareUpgradeService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Automatic Software Upgrade Service")]
        AutomaticSoftwareUpgradeService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PagePack PIN Service")]
        PagePackPINService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Meter Assistant Service")]
        MeterAssistantService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Supplies Assistant Service")]
        SuppliesAssistantService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Maintenance Assistant Service")]
        MaintenanceAssistantService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Remote Monitoring Service")]
        RemoteMonitoringService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Data Collection Service")]
        ObrefenDataCollectionService1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SMart eSolutions Service")]
        SMarteSolutionsService,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Authentication Service")]
        AuthenticationService,
    }
}
