namespace DiagDDK.Proxy {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProxySoftware))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrinterSoftware))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class Software : DeviceConfiguration {
        
        private string componentNameField;
        
        private string softwareVersionField;
        
        private System.DateTime softwareInstallDateField;
        
        private bool softwareInstallDateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ComponentName {
            get {
                return this.componentNameField;
            }
            set {
                this.componentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime SoftwareInstallDate {
            get {
                return this.softwareInstallDateField;
            }
            set {
                this.softwareInstallDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SoftwareInstallDateSpecified {
            get {
                return this.softwareInstallDateFieldSpecified;
            }
            set {
                this.softwareInstallDateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class ProxySoftware : Software {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class PrinterSoftware : Software {
        
        private string softwareElementField;
        
        private string elementStateDescriptionField;
        
        private string targetOperatingSystemNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SoftwareElement {
            get {
                return this.softwareElementField;
            }
            set {
                this.softwareElementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ElementStateDescription {
            get {
                return this.elementStateDescriptionField;
            }
            set {
                this.elementStateDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TargetOperatingSystemName {
            get {
                return this.targetOperatingSystemNameField;
            }
            set {
                this.targetOperatingSystemNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceNetworkConfiguration : DeviceConfiguration {
        
        private string iPAddressField;
        
        private string lastIPAddressField;
        
        private string iPAddressChangedField;
        
        private string iPv4AddressField;
        
        private string iPv6AddressField;
        
        private string lastIPv6AddressField;
        
        private string iPv6PrefixLengthField;
        
        private string iPv6AddressChangedField;
        
        private string iPGatewayField;
        
        private string subnetAddressField;
        
        private string subnetMaskField;
        
        private string dNSNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LastIPAddress {
            get {
                return this.lastIPAddressField;
            }
            set {
                this.lastIPAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IPAddressChanged {
            get {
                return this.iPAddressChangedField;
            }
            set {
                this.iPAddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string IPv4Address {
            get {
                return this.iPv4AddressField;
            }
            set {
                this.iPv4AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string IPv6Address {
            get {
                return this.iPv6AddressField;
            }
            set {
                this.iPv6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string LastIPv6Address {
            get {
                return this.lastIPv6AddressField;
            }
            set {
                this.lastIPv6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string IPv6PrefixLength {
            get {
                return this.iPv6PrefixLengthField;
            }
            set {
                this.iPv6PrefixLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string IPv6AddressChanged {
            get {
                return this.iPv6AddressChangedField;
            }
            set {
                this.iPv6AddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string IPGateway {
            get {
                return this.iPGatewayField;
            }
            set {
                this.iPGatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string SubnetAddress {
            get {
                return this.subnetAddressField;
            }
            set {
                this.subnetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string SubnetMask {
            get {
                return this.subnetMaskField;
            }
            set {
                this.subnetMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string DNSName {
            get {
                return this.dNSNameField;
            }
            set {
                this.dNSNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceGenericSetting : DeviceConfiguration {
        
        private string settingNameField;
        
        private string settingValueField;
        
        private string eventNameField;
        
        private string groupNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SettingName {
            get {
                return this.settingNameField;
            }
            set {
                this.settingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SettingValue {
            get {
                return this.settingValueField;
            }
            set {
                this.settingValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EventName {
            get {
                return this.eventNameField;
            }
            set {
                this.eventNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceSystemSetting : DeviceConfiguration {
        
        private string settingNameField;
        
        private string settingValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SettingName {
            get {
                return this.settingNameField;
            }
            set {
                this.settingNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SettingValue {
            get {
                return this.settingValueField;
            }
            set {
                this.settingValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DevicePlatformInformation : DeviceConfiguration {
        
        private string platformDescriptionField;
        
        private string printerNameField;
        
        private string hostNameField;
        
        private string serialNumberField;
        
        private string serialNumberScrubbedField;
        
        private string customerAssetNumberField;
        
        private string obrefenAssetNumberField;
        
        private string uniqueIDField;
        
        private string sysObjectIDField;
        
        private string printerIDField;
        
        private string hostIDField;
        
        private string modelField;
        
        private string manufacturerNameField;
        
        private string printerTypeIDField;
        
        private string complianceLevelDescriptionField;
        
        private string protocolVersionField;
        
        private string queueNameField;
        
        private string locationField;
        
        private string firmwareField;
        
        private string printerMIBLanguageCodeField;
        
        private string printerMIBCountryCodeField;
        
        private string consoleLanguageCodeField;
        
        private string consoleCountryCodeField;
        
        private string systemContactInformationField;
        
        private string lockDownField;
        
        private string numberOfProcessorsField;
        
        private string deviceTimeZoneField;
        
        private System.DateTime systemBootTimeField;
        
        private bool systemBootTimeFieldSpecified;
        
        private System.DateTime discoveryDateField;
        
        private bool discoveryDateFieldSpecified;
        
        private string discoveryTypeField;
        
        private string discoveryMethodField;
        
        private string faxPhoneNumberField;
        
        private DevicePlatformStorageInformation[] devicePlatformDiskInformationListField;
        
        private DevicePlatformStorageInformation[] devicePlatformMemoryInformationListField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PlatformDescription {
            get {
                return this.platformDescriptionField;
            }
            set {
                this.platformDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SerialNumberScrubbed {
            get {
                return this.serialNumberScrubbedField;
            }
            set {
                this.serialNumberScrubbedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CustomerAssetNumber {
            get {
                return this.customerAssetNumberField;
            }
            set {
                this.customerAssetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ObrefenAssetNumber {
            get {
                return this.obrefenAssetNumberField;
            }
            set {
                this.obrefenAssetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SysObjectID {
            get {
                return this.sysObjectIDField;
            }
            set {
                this.sysObjectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PrinterID {
            get {
                return this.printerIDField;
            }
            set {
                this.printerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string HostID {
            get {
                return this.hostIDField;
            }
            set {
                this.hostIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PrinterTypeID {
            get {
                return this.printerTypeIDField;
            }
            set {
                this.printerTypeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ComplianceLevelDescription {
            get {
                return this.complianceLevelDescriptionField;
            }
            set {
                this.complianceLevelDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ProtocolVersion {
            get {
                return this.protocolVersionField;
            }
            set {
                this.protocolVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string QueueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string Firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string PrinterMIBLanguageCode {
            get {
                return this.printerMIBLanguageCodeField;
            }
            set {
                this.printerMIBLanguageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string PrinterMIBCountryCode {
            get {
                return this.printerMIBCountryCodeField;
            }
            set {
                this.printerMIBCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ConsoleLanguageCode {
            get {
                return this.consoleLanguageCodeField;
            }
            set {
                this.consoleLanguageCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ConsoleCountryCode {
            get {
                return this.consoleCountryCodeField;
            }
            set {
                this.consoleCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SystemContactInformation {
            get {
                return this.systemContactInformationField;
            }
            set {
                this.systemContactInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string LockDown {
            get {
                return this.lockDownField;
            }
            set {
                this.lockDownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string NumberOfProcessors {
            get {
                return this.numberOfProcessorsField;
            }
            set {
                this.numberOfProcessorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string DeviceTimeZone {
            get {
                return this.deviceTimeZoneField;
            }
            set {
                this.deviceTimeZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public System.DateTime SystemBootTime {
            get {
                return this.systemBootTimeField;
            }
            set {
                this.systemBootTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemBootTimeSpecified {
            get {
                return this.systemBootTimeFieldSpecified;
            }
            set {
                this.systemBootTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public System.DateTime DiscoveryDate {
            get {
                return this.discoveryDateField;
            }
            set {
                this.discoveryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscoveryDateSpecified {
            get {
                return this.discoveryDateFieldSpecified;
            }
            set {
                this.discoveryDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string DiscoveryType {
            get {
                return this.discoveryTypeField;
            }
            set {
                this.discoveryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string DiscoveryMethod {
            get {
                return this.discoveryMethodField;
            }
            set {
                this.discoveryMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string FaxPhoneNumber {
            get {
                return this.faxPhoneNumberField;
            }
            set {
                this.faxPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DevicePlatformDiskInformation", IsNullable=false)]
        public DevicePlatformStorageInformation[] DevicePlatformDiskInformationList {
            get {
                return this.devicePlatformDiskInformationListField;
            }
            set {
                this.devicePlatformDiskInformationListField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DevicePlatformMemoryInformation", IsNullable=false)]
        public DevicePlatformStorageInformation[] DevicePlatformMemoryInformationList {
            get {
                return this.devicePlatformMemoryInformationListField;
            }
            set {
                this.devicePlatformMemoryInformationListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DevicePlatformStorageInformation {
        
        private string freeOrTotalCodeField;
        
        private string storageUnitsDescriptionField;
        
        private string storageSizeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FreeOrTotalCode {
            get {
                return this.freeOrTotalCodeField;
            }
            set {
                this.freeOrTotalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StorageUnitsDescription {
            get {
                return this.storageUnitsDescriptionField;
            }
            set {
                this.storageUnitsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StorageSize {
            get {
                return this.storageSizeField;
            }
            set {
                this.storageSizeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class Policy : DeviceConfiguration {
        
        private string payloadContentField;
        
        private string destinationURLField;
        
        private string controlCheckFrequencyField;
        
        private string dataPushFrequencyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PayloadContent {
            get {
                return this.payloadContentField;
            }
            set {
                this.payloadContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DestinationURL {
            get {
                return this.destinationURLField;
            }
            set {
                this.destinationURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ControlCheckFrequency {
            get {
                return this.controlCheckFrequencyField;
            }
            set {
                this.controlCheckFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DataPushFrequency {
            get {
                return this.dataPushFrequencyField;
            }
            set {
                this.dataPushFrequencyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class MachineModuleConfiguration : DeviceConfiguration {
        
        private string moduleTypeField;
        
        private string moduleSerialNumberField;
        
        private string modulePositionField;
        
        private System.DateTime hardwareInstallDateField;
        
        private bool hardwareInstallDateFieldSpecified;
        
        private string customerSuppliedNameField;
        
        private string softwareVersionField;
        
        private System.DateTime softwareInstallDateField;
        
        private bool softwareInstallDateFieldSpecified;
        
        private string moduleIDField;
        
        private string moduleManufacturerIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ModuleType {
            get {
                return this.moduleTypeField;
            }
            set {
                this.moduleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ModulePosition {
            get {
                return this.modulePositionField;
            }
            set {
                this.modulePositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime HardwareInstallDate {
            get {
                return this.hardwareInstallDateField;
            }
            set {
                this.hardwareInstallDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HardwareInstallDateSpecified {
            get {
                return this.hardwareInstallDateFieldSpecified;
            }
            set {
                this.hardwareInstallDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CustomerSuppliedName {
            get {
                return this.customerSuppliedNameField;
            }
            set {
                this.customerSuppliedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime SoftwareInstallDate {
            get {
                return this.softwareInstallDateField;
            }
            set {
                this.softwareInstallDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SoftwareInstallDateSpecified {
            get {
                return this.softwareInstallDateFieldSpecified;
            }
            set {
                this.softwareInstallDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ModuleID {
            get {
                return this.moduleIDField;
            }
            set {
                this.moduleIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ModuleManufacturerID {
            get {
                return this.moduleManufacturerIDField;
            }
            set {
                this.moduleManufacturerIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceEnvironmentList {
        
        private DeviceOperatingCondition[] deviceOperatingConditionListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceOperatingCondition[] DeviceOperatingConditionList {
            get {
                return this.deviceOperatingConditionListField;
            }
            set {
                this.deviceOperatingConditionListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceOperatingCondition : Environment {
        
        private string ambientRelativeHumidityField;
        
        private string ambientTemperatureField;
        
        private System.DateTime ambientConditionTimeStampField;
        
        private bool ambientConditionTimeStampFieldSpecified;
        
        private string zoneACountField;
        
        private string zoneCCountField;
        
        private string zoneFXCCountField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AmbientRelativeHumidity {
            get {
                return this.ambientRelativeHumidityField;
            }
            set {
                this.ambientRelativeHumidityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AmbientTemperature {
            get {
                return this.ambientTemperatureField;
            }
            set {
                this.ambientTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime AmbientConditionTimeStamp {
            get {
                return this.ambientConditionTimeStampField;
            }
            set {
                this.ambientConditionTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmbientConditionTimeStampSpecified {
            get {
                return this.ambientConditionTimeStampFieldSpecified;
            }
            set {
                this.ambientConditionTimeStampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ZoneACount {
            get {
                return this.zoneACountField;
            }
            set {
                this.zoneACountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ZoneCCount {
            get {
                return this.zoneCCountField;
            }
            set {
                this.zoneCCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ZoneFXCCount {
            get {
                return this.zoneFXCCountField;
            }
            set {
                this.zoneFXCCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceOperatingCondition))]
    public class Environment {
        
        private string readInstanceIDField;
        
        private System.DateTime deviceTimeStampField;
        
        private bool deviceTimeStampFieldSpecified;
        
        private System.DateTime storedTimeStampField;
        
        private bool storedTimeStampFieldSpecified;
        
        private System.DateTime serverTimeStampField;
        
        private bool serverTimeStampFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ReadInstanceID {
            get {
                return this.readInstanceIDField;
            }
            set {
                this.readInstanceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DeviceTimeStamp {
            get {
                return this.deviceTimeStampField;
            }
            set {
                this.deviceTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceTimeStampSpecified {
            get {
                return this.deviceTimeStampFieldSpecified;
            }
            set {
                this.deviceTimeStampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime StoredTimeStamp {
            get {
                return this.storedTimeStampField;
            }
            set {
                this.storedTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoredTimeStampSpecified {
            get {
                return this.storedTimeStampFieldSpecified;
            }
            set {
                this.storedTimeStampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime ServerTimeStamp {
            get {
                return this.serverTimeStampField;
            }
            set {
                this.serverTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerTimeStampSpecified {
            get {
                return this.serverTimeStampFieldSpecified;
            }
            set {
                this.serverTimeStampFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceJobList {
        
        private DeviceHistogram[] jobLengthByPagesDistributionListField;
        
        private DeviceHistogram[] jobQuantityBySetDistributionListField;
        
        private DeviceHistogram[] runLengthDistributionListField;
        
        private DeviceHistogram[] scanJobDistributionListField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("JobLengthByPagesDistribution", IsNullable=false)]
        public DeviceHistogram[] JobLengthByPagesDistributionList {
            get {
                return this.jobLengthByPagesDistributionListField;
            }
            set {
                this.jobLengthByPagesDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("JobQuantityBySetDistribution", IsNullable=false)]
        public DeviceHistogram[] JobQuantityBySetDistributionList {
            get {
                return this.jobQuantityBySetDistributionListField;
            }
            set {
                this.jobQuantityBySetDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RunLengthDistribution", IsNullable=false)]
        public DeviceHistogram[] RunLengthDistributionList {
            get {
                return this.runLengthDistributionListField;
            }
            set {
                this.runLengthDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ScanJobDistribution", IsNullable=false)]
        public DeviceHistogram[] ScanJobDistributionList {
            get {
                return this.scanJobDistributionListField;
            }
            set {
                this.scanJobDistributionListField = value;
            }
        }
    }
}
