using System;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class XDMLogType
    {

        private LogEntryType[] logEntryField;

        private LogEntryCategoryType[] logEntryCategoryField;

        private LogEntryDetailChangeType[] logEntryDetailChangeField;

        private LogEntryDetailChangeNameType[] logEntryDetailChangeNameField;

        private LogEntryDetailChangeNewValueType[] logEntryDetailChangeNewValueField;

        private LogEntryDetailChangeNewValuePartType[] logEntryDetailChangeNewValuePartField;

        private LogEntryDetailChangeOldValueType[] logEntryDetailChangeOldValueField;

        private LogEntryDetailChangeOldValuePartType[] logEntryDetailChangeOldValuePartField;

        private LogEntryDetailMessageType[] logEntryDetailMessageField;

        private LogEntryDetailOperationType[] logEntryDetailOperationField;

        private LogEntryPriorityType[] logEntryPriorityField;

        private LogEntrySourceType[] logEntrySourceField;

        private LogEntrySubCategoryType[] logEntrySubCategoryField;

        private LogEntrySubSubCategoryType[] logEntrySubSubCategoryField;

        private LogEntryTypeType[] logEntryTypeField;

        [System.Xml.Serialization.XmlElementAttribute("logEntry", IsNullable = true)]
        public LogEntryType[] logEntry
        {
            get
            {
                return this.logEntryField;
            }
            set
            {
                this.logEntryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryCategory", IsNullable = true)]
        public LogEntryCategoryType[] logEntryCategory
        {
            get
            {
                return this.logEntryCategoryField;
            }
            set
            {
                this.logEntryCategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChange", IsNullable = true)]
        public LogEntryDetailChangeType[] logEntryDetailChange
        {
            get
            {
                return this.logEntryDetailChangeField;
            }
            set
            {
                this.logEntryDetailChangeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChangeName", IsNullable = true)]
        public LogEntryDetailChangeNameType[] logEntryDetailChangeName
        {
            get
            {
                return this.logEntryDetailChangeNameField;
            }
            set
            {
                this.logEntryDetailChangeNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChangeNewValue", IsNullable = true)]
        public LogEntryDetailChangeNewValueType[] logEntryDetailChangeNewValue
        {
            get
            {
                return this.logEntryDetailChangeNewValueField;
            }
            set
            {
                this.logEntryDetailChangeNewValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChangeNewValuePart", IsNullable = true)]
        public LogEntryDetailChangeNewValuePartType[] logEntryDetailChangeNewValuePart
        {
            get
            {
                return this.logEntryDetailChangeNewValuePartField;
            }
            set
            {
                this.logEntryDetailChangeNewValuePartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChangeOldValue", IsNullable = true)]
        public LogEntryDetailChangeOldValueType[] logEntryDetailChangeOldValue
        {
            get
            {
                return this.logEntryDetailChangeOldValueField;
            }
            set
            {
                this.logEntryDetailChangeOldValueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailChangeOldValuePart", IsNullable = true)]
        public LogEntryDetailChangeOldValuePartType[] logEntryDetailChangeOldValuePart
        {
            get
            {
                return this.logEntryDetailChangeOldValuePartField;
            }
            set
            {
                this.logEntryDetailChangeOldValuePartField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailMessage", IsNullable = true)]
        public LogEntryDetailMessageType[] logEntryDetailMessage
        {
            get
            {
                return this.logEntryDetailMessageField;
            }
            set
            {
                this.logEntryDetailMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryDetailOperation", IsNullable = true)]
        public LogEntryDetailOperationType[] logEntryDetailOperation
        {
            get
            {
                return this.logEntryDetailOperationField;
            }
            set
            {
                this.logEntryDetailOperationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryPriority", IsNullable = true)]
        public LogEntryPriorityType[] logEntryPriority
        {
            get
            {
                return this.logEntryPriorityField;
            }
            set
            {
                this.logEntryPriorityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntrySource", IsNullable = true)]
        public LogEntrySourceType[] logEntrySource
        {
            get
            {
                return this.logEntrySourceField;
            }
            set
            {
                this.logEntrySourceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntrySubCategory", IsNullable = true)]
        public LogEntrySubCategoryType[] logEntrySubCategory
        {
            get
            {
                return this.logEntrySubCategoryField;
            }
            set
            {
                this.logEntrySubCategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LogEntrySubSubCategory", IsNullable = true)]
        public LogEntrySubSubCategoryType[] LogEntrySubSubCategory
        {
            get
            {
                return this.logEntrySubSubCategoryField;
            }
            set
            {
                this.logEntrySubSubCategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("logEntryType", IsNullable = true)]
        public LogEntryTypeType[] logEntryType
        {
            get
            {
                return this.logEntryTypeField;
            }
            set
            {
                this.logEntryTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class PrintAgentVersionStatsType
    {

        private string printAgentVersionField;

        private int agentsInstalledVersionField;

        private bool agentsInstalledVersionFieldSpecified;

        public string printAgentVersion
        {
            get
            {
                return this.printAgentVersionField;
            }
            set
            {
                this.printAgentVersionField = value;
            }
        }

        public int agentsInstalledVersion
        {
            get
            {
                return this.agentsInstalledVersionField;
            }
            set
            {
                this.agentsInstalledVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentsInstalledVersionSpecified
        {
            get
            {
                return this.agentsInstalledVersionFieldSpecified;
            }
            set
            {
                this.agentsInstalledVersionFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class PrintAgentStatsType
    {

        private int computersFoundField;

        private bool computersFoundFieldSpecified;

        private int agentsInstalledField;

        private bool agentsInstalledFieldSpecified;

        private PrintAgentVersionStatsType[] printAgentVersionStatsField;

        public int computersFound
        {
            get
            {
                return this.computersFoundField;
            }
            set
            {
                this.computersFoundField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool computersFoundSpecified
        {
            get
            {
                return this.computersFoundFieldSpecified;
            }
            set
            {
                this.computersFoundFieldSpecified = value;
            }
        }

        public int agentsInstalled
        {
            get
            {
                return this.agentsInstalledField;
            }
            set
            {
                this.agentsInstalledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentsInstalledSpecified
        {
            get
            {
                return this.agentsInstalledFieldSpecified;
            }
            set
            {
                this.agentsInstalledFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("printAgentVersionStats", IsNullable = true)]
        public PrintAgentVersionStatsType[] printAgentVersionStats
        {
            get
            {
                return this.printAgentVersionStatsField;
            }
            set
            {
                this.printAgentVersionStatsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteLicenseType
    {

        private string newLicenseIDField;

        private string currentLicenseIDField;

        private string currentLicenseKeyField;

        public string newLicenseID
        {
            get
            {
                return this.newLicenseIDField;
            }
            set
            {
                this.newLicenseIDField = value;
            }
        }

        public string currentLicenseID
        {
            get
            {
                return this.currentLicenseIDField;
            }
            set
            {
                this.currentLicenseIDField = value;
            }
        }

        public string currentLicenseKey
        {
            get
            {
                return this.currentLicenseKeyField;
            }
            set
            {
                this.currentLicenseKeyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SystemServiceType
    {

        private string nameField;

        private string descriptionField;

        private string statusField;

        private string startUpTypeField;

        private string logOnAsField;

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string startUpType
        {
            get
            {
                return this.startUpTypeField;
            }
            set
            {
                this.startUpTypeField = value;
            }
        }

        public string logOnAs
        {
            get
            {
                return this.logOnAsField;
            }
            set
            {
                this.logOnAsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteDbInfoType
    {

        private double discoveryDbSizeField;

        private bool discoveryDbSizeFieldSpecified;

        private double xdmDbSizeField;

        private bool xdmDbSizeFieldSpecified;

        private int printerCountField;

        private bool printerCountFieldSpecified;

        private int mngdPrinterCountField;

        private bool mngdPrinterCountFieldSpecified;

        private string databaseTypeField;

        public double discoveryDbSize
        {
            get
            {
                return this.discoveryDbSizeField;
            }
            set
            {
                this.discoveryDbSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discoveryDbSizeSpecified
        {
            get
            {
                return this.discoveryDbSizeFieldSpecified;
            }
            set
            {
                this.discoveryDbSizeFieldSpecified = value;
            }
        }

        public double xdmDbSize
        {
            get
            {
                return this.xdmDbSizeField;
            }
            set
            {
                this.xdmDbSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xdmDbSizeSpecified
        {
            get
            {
                return this.xdmDbSizeFieldSpecified;
            }
            set
            {
                this.xdmDbSizeFieldSpecified = value;
            }
        }

        public int printerCount
        {
            get
            {
                return this.printerCountField;
            }
            set
            {
                this.printerCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printerCountSpecified
        {
            get
            {
                return this.printerCountFieldSpecified;
            }
            set
            {
                this.printerCountFieldSpecified = value;
            }
        }

        public int mngdPrinterCount
        {
            get
            {
                return this.mngdPrinterCountField;
            }
            set
            {
                this.mngdPrinterCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mngdPrinterCountSpecified
        {
            get
            {
                return this.mngdPrinterCountFieldSpecified;
            }
            set
            {
                this.mngdPrinterCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string databaseType
        {
            get
            {
                return this.databaseTypeField;
            }
            set
            {
                this.databaseTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteHardwareStatsType
    {

        private int physMemoryTotalField;

        private bool physMemoryTotalFieldSpecified;

        private int physMemoryFreeField;

        private bool physMemoryFreeFieldSpecified;

        private int hdTotalField;

        private bool hdTotalFieldSpecified;

        private int hdFreeField;

        private bool hdFreeFieldSpecified;

        private string osnameField;

        private string ostypeField;

        private string processorField;

        public int physMemoryTotal
        {
            get
            {
                return this.physMemoryTotalField;
            }
            set
            {
                this.physMemoryTotalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physMemoryTotalSpecified
        {
            get
            {
                return this.physMemoryTotalFieldSpecified;
            }
            set
            {
                this.physMemoryTotalFieldSpecified = value;
            }
        }

        public int physMemoryFree
        {
            get
            {
                return this.physMemoryFreeField;
            }
            set
            {
                this.physMemoryFreeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physMemoryFreeSpecified
        {
            get
            {
                return this.physMemoryFreeFieldSpecified;
            }
            set
            {
                this.physMemoryFreeFieldSpecified = value;
            }
        }

        public int hdTotal
        {
            get
            {
                return this.hdTotalField;
            }
            set
            {
                this.hdTotalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hdTotalSpecified
        {
            get
            {
                return this.hdTotalFieldSpecified;
            }
            set
            {
                this.hdTotalFieldSpecified = value;
            }
        }

        public int hdFree
        {
            get
            {
                return this.hdFreeField;
            }
            set
            {
                this.hdFreeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hdFreeSpecified
        {
            get
            {
                return this.hdFreeFieldSpecified;
            }
            set
            {
                this.hdFreeFieldSpecified = value;
            }
        }

        public string osname
        {
            get
            {
                return this.osnameField;
            }
            set
            {
                this.osnameField = value;
            }
        }

        public string ostype
        {
            get
            {
                return this.ostypeField;
            }
            set
            {
                this.ostypeField = value;
            }
        }

        public string processor
        {
            get
            {
                return this.processorField;
            }
            set
            {
                this.processorField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteNetworkInfoType
    {

        private string serverNameField;

        private string ipAddressField;

        private string macAddressInitialField;

        private string macAddressCurrentField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string serverName
        {
            get
            {
                return this.serverNameField;
            }
            set
            {
                this.serverNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ipAddress
        {
            get
            {
                return this.ipAddressField;
            }
            set
            {
                this.ipAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string macAddressInitial
        {
            get
            {
                return this.macAddressInitialField;
            }
            set
            {
                this.macAddressInitialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string macAddressCurrent
        {
            get
            {
                return this.macAddressCurrentField;
            }
            set
            {
                this.macAddressCurrentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class AddOn
    {

        private int idField;

        private string nameField;

        private System.DateTime expDateField;

        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        public System.DateTime expDate
        {
            get
            {
                return this.expDateField;
            }
            set
            {
                this.expDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteIdentificationType
    {

        private string siteNameField;

        private SiteType siteTypeField;

        private string softwareVersionField;

        private string buildVersionField;

        private string xcgPublisherGuidField;

        private string companyIdField;

        private System.DateTime licenseExpirationDateField;

        private int timeZoneField;

        private string discoveryComponentVersionField;

        private AddOn[] addOnListField;

        public string siteName
        {
            get
            {
                return this.siteNameField;
            }
            set
            {
                this.siteNameField = value;
            }
        }

        public SiteType siteType
        {
            get
            {
                return this.siteTypeField;
            }
            set
            {
                this.siteTypeField = value;
            }
        }

        public string softwareVersion
        {
            get
            {
                return this.softwareVersionField;
            }
            set
            {
                this.softwareVersionField = value;
            }
        }

        public string buildVersion
        {
            get
            {
                return this.buildVersionField;
            }
            set
            {
                this.buildVersionField = value;
            }
        }

        public string xcgPublisherGuid
        {
            get
            {
                return this.xcgPublisherGuidField;
            }
            set
            {
                this.xcgPublisherGuidField = value;
            }
        }

        public string companyId
        {
            get
            {
                return this.companyIdField;
            }
            set
            {
                this.companyIdField = value;
            }
        }

        public System.DateTime licenseExpirationDate
        {
            get
            {
                return this.licenseExpirationDateField;
            }
            set
            {
                this.licenseExpirationDateField = value;
            }
        }

        public int timeZone
        {
            get
            {
                return this.timeZoneField;
            }
            set
            {
                this.timeZoneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string discoveryComponentVersion
        {
            get
            {
                return this.discoveryComponentVersionField;
            }
            set
            {
                this.discoveryComponentVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("addOnList", IsNullable = true)]
        public AddOn[] addOnList
        {
            get
            {
                return this.addOnListField;
            }
            set
            {
                this.addOnListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class SiteInfoType
    {

        private SiteIdentificationType siteIdentificationField;

        private SiteNetworkInfoType siteNetworkInfoField;

        private SiteHardwareStatsType siteHardwareStatusField;

        private SiteDbInfoType siteDbInfoField;

        private string[] supportedCommandTypesField;

        private SystemServiceType[] systemCriticalServiceField;

        private SystemServiceType[] systemRelatedServiceField;

        private DiscoveryStatisticsType[] discoveryStatisticsField;

        private ulong supportedCapabilitiesField;

        private SiteLicenseType licenseField;

        private PrintAgentStatsType printAgentStatsField;

        private XDMLogType xdmLogTypeField;

        private bool? supportedCommandsLockedField;

        private bool supportedCommandsLockedFieldSpecified;

        private SupportedCommandType[] supportedCommandTypesExField;

        private DeviceManagementAutoUpdateOptionsType autoUpdateStatusField;

        private int? devicesInLastDiscoveryField;

        private bool devicesInLastDiscoveryFieldSpecified;

        public SiteIdentificationType siteIdentification
        {
            get
            {
                return this.siteIdentificationField;
            }
            set
            {
                this.siteIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SiteNetworkInfoType siteNetworkInfo
        {
            get
            {
                return this.siteNetworkInfoField;
            }
            set
            {
                this.siteNetworkInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SiteHardwareStatsType siteHardwareStatus
        {
            get
            {
                return this.siteHardwareStatusField;
            }
            set
            {
                this.siteHardwareStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SiteDbInfoType siteDbInfo
        {
            get
            {
                return this.siteDbInfoField;
            }
            set
            {
                this.siteDbInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("supportedCommandTypes", IsNullable = true)]
        public string[] supportedCommandTypes
        {
            get
            {
                return this.supportedCommandTypesField;
            }
            set
            {
                this.supportedCommandTypesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("systemCriticalService", IsNullable = true)]
        public SystemServiceType[] systemCriticalService
        {
            get
            {
                return this.systemCriticalServiceField;
            }
            set
            {
                this.systemCriticalServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("systemRelatedService", IsNullable = true)]
        public SystemServiceType[] systemRelatedService
        {
            get
            {
                return this.systemRelatedServiceField;
            }
            set
            {
                this.systemRelatedServiceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("discoveryStatistics", IsNullable = true)]
        public DiscoveryStatisticsType[] discoveryStatistics
        {
            get
            {
                return this.discoveryStatisticsField;
            }
            set
            {
                this.discoveryStatisticsField = value;
            }
        }

        public ulong supportedCapabilities
        {
            get
            {
                return this.supportedCapabilitiesField;
            }
            set
            {
                this.supportedCapabilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SiteLicenseType license
        {
            get
            {
                return this.licenseField;
            }
            set
            {
                this.licenseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public PrintAgentStatsType printAgentStats
        {
            get
            {
                return this.printAgentStatsField;
            }
            set
            {
                this.printAgentStatsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public XDMLogType xdmLogType
        {
            get
            {
                return this.xdmLogTypeField;
            }
            set
            {
                this.xdmLogTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public bool? supportedCommandsLocked
        {
            get
            {
                return this.supportedCommandsLockedField;
            }
            set
            {
                this.supportedCommandsLockedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportedCommandsLockedSpecified
        {
            get
            {
                return this.supportedCommandsLockedFieldSpecified;
            }
            set
            {
                this.supportedCommandsLockedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("supportedCommandTypesEx", IsNullable = true)]
        public SupportedCommandType[] supportedCommandTypesEx
        {
            get
            {
                return this.supportedCommandTypesExField;
            }
            set
            {
                this.supportedCommandTypesExField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public DeviceManagementAutoUpdateOptionsType autoUpdateStatus
        {
            get
            {
                return this.autoUpdateStatusField;
            }
            set
            {
                this.autoUpdateStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public int? devicesInLastDiscovery
        {
            get
            {
                return this.devicesInLastDiscoveryField;
            }
            set
            {
                this.devicesInLastDiscoveryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool devicesInLastDiscoverySpecified
        {
            get
            {
                return this.devicesInLastDiscoveryFieldSpecified;
            }
            set
            {
                this.devicesInLastDiscoveryFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public class DiscoveryStatisticsType
    {

        private DiscoveryMethodStatusTypeEnum statusField;

        private System.DateTime startTimeField;

        private System.DateTime endTimeField;

        private int newDevicesFoundField;

        private int percentCompleteField;

        private int totalDevicesFoundField;

        private string associationTokenField;

        public DiscoveryMethodStatusTypeEnum status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public System.DateTime startTime
        {
            get
            {
                return this.startTimeField;
            }
            set
            {
                this.startTimeField = value;
            }
        }

        public System.DateTime endTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }

        public int newDevicesFound
        {
            get
            {
                return this.newDevicesFoundField;
            }
            set
            {
                this.newDevicesFoundField = value;
            }
        }

        public int percentComplete
        {
            get
            {
                return this.percentCompleteField;
            }
            set
            {
                this.percentCompleteField = value;
            }
        }

        public int totalDevicesFound
        {
            get
            {
                return this.totalDevicesFoundField;
            }
            set
            {
                this.totalDevicesFoundField = value;
            }
        }

        public string associationToken
        {
            get
            {
                return this.associationTokenField;
            }
            set
            {
                this.associationTokenField = value;
            }
        }
    }
}
