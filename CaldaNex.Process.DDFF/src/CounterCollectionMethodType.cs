namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public enum CounterCollectionMethodType {
        
        unknown,
        
        Device,
        
        Proxy,
        
        Manual,
        
        [System.Xml.Serialization.XmlEnumAttribute("CD Upload Tool")]
        CDUploadTool,
        
        [System.Xml.Serialization.XmlEnumAttribute("Data Collection")]
        DataCollection,
        
        EMP,
        
        Edge,
        
        eHUB,
        
        Estimate,
        
        [System.Xml.Serialization.XmlEnumAttribute("File Import")]
        FileImport,
        
        [System.Xml.Serialization.XmlEnumAttribute("File Import 3rd Party")]
        FileImport3rdParty,
        
        FWSS,
        
        HDIAPI,
        
        [System.Xml.Serialization.XmlEnumAttribute("HelpDesk Incident")]
        HelpDeskIncident,
        
        [System.Xml.Serialization.XmlEnumAttribute("Manual")]
        Manual1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Meter Read System")]
        MeterReadSystem,
        
        [System.Xml.Serialization.XmlEnumAttribute("Non Obrefen Device")]
        NonObrefenDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("PagePack Assistant")]
        PagePackAssistant,
        
        [System.Xml.Serialization.XmlEnumAttribute("Page Pack Web Assistant")]
        PagePackWebAssistant,
        
        PDA,
        
        [System.Xml.Serialization.XmlEnumAttribute("Plug-In")]
        PlugIn,
        
        Portal,
        
        [System.Xml.Serialization.XmlEnumAttribute("Remote Assistant")]
        RemoteAssistant,
        
        [System.Xml.Serialization.XmlEnumAttribute("Open UpTime")]
        OpenUpTime,
        
        PPWA,
        
        [System.Xml.Serialization.XmlEnumAttribute("Smart Device")]
        SmartDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Transportation Fleet Device Manager")]
        TransportationFleetDeviceManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("XDA Lite")]
        XDALite,
        
        [System.Xml.Serialization.XmlEnumAttribute("XDM Express")]
        CaldaNex,
        
        [System.Xml.Serialization.XmlEnumAttribute("XDM Job Data")]
        XDMJobData,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen CentreWare Web")]
        ObrefenCentreWareWeb,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device")]
        ObrefenDevice,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Agent")]
        ObrefenDeviceAgent,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Agent w/Chargeback")]
        ObrefenDeviceAgentwChargeback,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Date Collector")]
        ObrefenDeviceDateCollector,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Manager")]
        ObrefenDeviceManager,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Device Manager Legacy")]
        ObrefenDeviceManagerLegacy,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen Embedded Device Agent")]
        ObrefenEmbeddedDeviceAgent,
        
        [System.Xml.Serialization.XmlEnumAttribute("Obrefen SMart eSolutions Client")]
        ObrefenSMarteSolutionsClient,
        
        [System.Xml.Serialization.XmlEnumAttribute("Web-based Data Collection Agent")]
        WebbasedDataCollectionAgent,
    }
}
