namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PlatformInformation : EntityBase<PlatformInformation> {
        private string obrefenAssetNumberField;

        private uint printerIdField;

        private bool printerIdFieldSpecified;

        private string printerNameField;

        private System.DateTime sysBootTimeField;

        private bool sysBootTimeFieldSpecified;

        private bool lockDownField;

        private bool lockDownFieldSpecified;

        private uint numberOfProcessorsField;

        private bool numberOfProcessorsFieldSpecified;

        private string prtMibCountryField;

        private MemorySizeType freeDiskSpaceField;

        private string manufacturerNameField;

        private string hostIDField;

        private string printerTypeField;

        private string queueNameField;

        private string sysContactField;

        private string descriptionField;

        private uint complianceLevelField;

        private bool complianceLevelFieldSpecified;

        private string prtConsoleCountryField;

        private string locationField;

        private string deviceTimeZoneField;

        private string uniqueIdField;

        private string customerAssetNumberField;

        private string hostNameField;

        private uint protocolVersionField;

        private bool protocolVersionFieldSpecified;

        private MemorySizeType totalDiskSpaceField;

        private string sysObjectIDField;

        private string prtMibLangField;

        private string prtConsoleLangField;

        private string serialNumberScrubbedField;

        private System.DateTime lastModifiedField;

        private bool lastModifiedFieldSpecified;

        private MemorySizeType freeMemorySizeField;

        private MemorySizeType totalMemorySizeField;

        private string firmwareField;

        private System.DateTime discoveryDateField;

        private bool discoveryDateFieldSpecified;

        private string discoveryMethodField;

        private DiscoveryTypeType discoveryTypeField;
        
        private bool discoveryTypeFieldSpecified;
        
        private string faxPhoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ObrefenAssetNumber {
            get {
                return this.obrefenAssetNumberField;
            }
            set {
                this.obrefenAssetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint PrinterId {
            get {
                return this.printerIdField;
            }
            set {
                this.printerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrinterIdSpecified {
            get {
                return this.printerIdFieldSpecified;
            }
            set {
                this.printerIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime SysBootTime {
            get {
                return this.sysBootTimeField;
            }
            set {
                this.sysBootTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SysBootTimeSpecified {
            get {
                return this.sysBootTimeFieldSpecified;
            }
            set {
                this.sysBootTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool LockDown {
            get {
                return this.lockDownField;
            }
            set {
                this.lockDownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockDownSpecified {
            get {
                return this.lockDownFieldSpecified;
            }
            set {
                this.lockDownFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint NumberOfProcessors {
            get {
                return this.numberOfProcessorsField;
            }
            set {
                this.numberOfProcessorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfProcessorsSpecified {
            get {
                return this.numberOfProcessorsFieldSpecified;
            }
            set {
                this.numberOfProcessorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PrtMibCountry {
            get {
                return this.prtMibCountryField;
            }
            set {
                this.prtMibCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MemorySizeType FreeDiskSpace {
            get {
                return this.freeDiskSpaceField;
            }
            set {
                this.freeDiskSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string HostID {
            get {
                return this.hostIDField;
            }
            set {
                this.hostIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PrinterType {
            get {
                return this.printerTypeField;
            }
            set {
                this.printerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string QueueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string SysContact {
            get {
                return this.sysContactField;
            }
            set {
                this.sysContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public uint ComplianceLevel {
            get {
                return this.complianceLevelField;
            }
            set {
                this.complianceLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplianceLevelSpecified {
            get {
                return this.complianceLevelFieldSpecified;
            }
            set {
                this.complianceLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string PrtConsoleCountry {
            get {
                return this.prtConsoleCountryField;
            }
            set {
                this.prtConsoleCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DeviceTimeZone {
            get {
                return this.deviceTimeZoneField;
            }
            set {
                this.deviceTimeZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string UniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string CustomerAssetNumber {
            get {
                return this.customerAssetNumberField;
            }
            set {
                this.customerAssetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string HostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public uint ProtocolVersion {
            get {
                return this.protocolVersionField;
            }
            set {
                this.protocolVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtocolVersionSpecified {
            get {
                return this.protocolVersionFieldSpecified;
            }
            set {
                this.protocolVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public MemorySizeType TotalDiskSpace {
            get {
                return this.totalDiskSpaceField;
            }
            set {
                this.totalDiskSpaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SysObjectID {
            get {
                return this.sysObjectIDField;
            }
            set {
                this.sysObjectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string PrtMibLang {
            get {
                return this.prtMibLangField;
            }
            set {
                this.prtMibLangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string PrtConsoleLang {
            get {
                return this.prtConsoleLangField;
            }
            set {
                this.prtConsoleLangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string SerialNumberScrubbed {
            get {
                return this.serialNumberScrubbedField;
            }
            set {
                this.serialNumberScrubbedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedSpecified {
            get {
                return this.lastModifiedFieldSpecified;
            }
            set {
                this.lastModifiedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public MemorySizeType FreeMemorySize {
            get {
                return this.freeMemorySizeField;
            }
            set {
                this.freeMemorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public MemorySizeType TotalMemorySize {
            get {
                return this.totalMemorySizeField;
            }
            set {
                this.totalMemorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string Firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string DiscoveryMethod {
            get {
                return this.discoveryMethodField;
            }
            set {
                this.discoveryMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public DiscoveryTypeType DiscoveryType {
            get {
                return this.discoveryTypeField;
            }
            set {
                this.discoveryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscoveryTypeSpecified {
            get {
                return this.discoveryTypeFieldSpecified;
            }
            set {
                this.discoveryTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string FaxPhoneNumber {
            get {
                return this.faxPhoneNumberField;
            }
            set {
                this.faxPhoneNumberField = value;
            }
        }
    }
}
