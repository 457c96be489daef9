namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterInformationType {
        
        private TriStateValues duplexCapableField;
        
        private bool duplexCapableFieldSpecified;
        
        private int finishingCapField;
        
        private bool finishingCapFieldSpecified;
        
        private int advertisedPPMField;
        
        private bool advertisedPPMFieldSpecified;
        
        private int colorPPMField;
        
        private bool colorPPMFieldSpecified;
        
        private string deviceLanguageField;
        
        private string prtMibLangField;
        
        private string prtMibCountryField;
        
        private string prtConsoleLangField;
        
        private string prtConsoleCountryField;
        
        private string deviceTimeZoneField;
        
        private TriStateValues advFinisherInstalledField;
        
        private bool advFinisherInstalledFieldSpecified;
        
        private long fixedDiskSizeField;
        
        private bool fixedDiskSizeFieldSpecified;
        
        private TriStateValues fixedDiskPresentField;
        
        private bool fixedDiskPresentFieldSpecified;
        
        private TriStateValues scanFileCapableField;
        
        private bool scanFileCapableFieldSpecified;
        
        private TriStateValues scanEmailCapableField;
        
        private bool scanEmailCapableFieldSpecified;
        
        private TriStateValues scanLanFaxCapableField;
        
        private bool scanLanFaxCapableFieldSpecified;
        
        private TriStateValues scanIFaxCapableField;
        
        private bool scanIFaxCapableFieldSpecified;
        
        private int prtMarkerMarkTechField;
        
        private bool prtMarkerMarkTechFieldSpecified;
        
        private int hrMemorySizeField;
        
        private bool hrMemorySizeFieldSpecified;
        
        private TriStateValues webEnabledField;
        
        private bool webEnabledFieldSpecified;
        
        private TriStateValues scanInstalledField;
        
        private bool scanInstalledFieldSpecified;

        private TriStateValues faxInstalledField;
        
        private bool faxInstalledFieldSpecified;
        
        private TriStateValues faxCapableField;
        
        private bool faxCapableFieldSpecified;
        
        private TriStateValues trapsInstalledField;
        
        private bool trapsInstalledFieldSpecified;
        
        private TriStateValues trapsCapableField;
        
        private bool trapsCapableFieldSpecified;
        
        private System.DateTime sysUpTimeField;
        
        private bool sysUpTimeFieldSpecified;
        
        private DiscoveryTypeEnum discoveryTypeField;
        
        private bool discoveryTypeFieldSpecified;
        
        private System.DateTime discoveryDateField;
        
        private bool discoveryDateFieldSpecified;
        
        private string discoveryMethodField;
        
        private DiscoveryProtocolEnum protocolVersionField;
        
        private bool protocolVersionFieldSpecified;
        
        private TriStateValues colorCapableField;
        
        private bool colorCapableFieldSpecified;
        
        private System.DateTime lastModifiedField;
        
        private bool lastModifiedFieldSpecified;

        private TriStateValues ppaPrinterPINEnabledField;

        private bool ppaPrinterPINEnabledFieldSpecified;

        private string serviceTagField;

        public TriStateValues duplexCapable {
            get {
                return this.duplexCapableField;
            }
            set {
                this.duplexCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool duplexCapableSpecified {
            get {
                return this.duplexCapableFieldSpecified;
            }
            set {
                this.duplexCapableFieldSpecified = value;
            }
        }
        
        public int finishingCap {
            get {
                return this.finishingCapField;
            }
            set {
                this.finishingCapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finishingCapSpecified {
            get {
                return this.finishingCapFieldSpecified;
            }
            set {
                this.finishingCapFieldSpecified = value;
            }
        }
        
        public int advertisedPPM {
            get {
                return this.advertisedPPMField;
            }
            set {
                this.advertisedPPMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advertisedPPMSpecified {
            get {
                return this.advertisedPPMFieldSpecified;
            }
            set {
                this.advertisedPPMFieldSpecified = value;
            }
        }
        
        public int colorPPM {
            get {
                return this.colorPPMField;
            }
            set {
                this.colorPPMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorPPMSpecified {
            get {
                return this.colorPPMFieldSpecified;
            }
            set {
                this.colorPPMFieldSpecified = value;
            }
        }
        
        public string deviceLanguage {
            get {
                return this.deviceLanguageField;
            }
            set {
                this.deviceLanguageField = value;
            }
        }
        
        public string prtMibLang {
            get {
                return this.prtMibLangField;
            }
            set {
                this.prtMibLangField = value;
            }
        }
        
        public string prtMibCountry {
            get {
                return this.prtMibCountryField;
            }
            set {
                this.prtMibCountryField = value;
            }
        }
        
        public string prtConsoleLang {
            get {
                return this.prtConsoleLangField;
            }
            set {
                this.prtConsoleLangField = value;
            }
        }
        
        public string prtConsoleCountry {
            get {
                return this.prtConsoleCountryField;
            }
            set {
                this.prtConsoleCountryField = value;
            }
        }
        
        public string deviceTimeZone {
            get {
                return this.deviceTimeZoneField;
            }
            set {
                this.deviceTimeZoneField = value;
            }
        }
        
        public TriStateValues advFinisherInstalled {
            get {
                return this.advFinisherInstalledField;
            }
            set {
                this.advFinisherInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool advFinisherInstalledSpecified {
            get {
                return this.advFinisherInstalledFieldSpecified;
            }
            set {
                this.advFinisherInstalledFieldSpecified = value;
            }
        }
        
        public long fixedDiskSize {
            get {
                return this.fixedDiskSizeField;
            }
            set {
                this.fixedDiskSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedDiskSizeSpecified {
            get {
                return this.fixedDiskSizeFieldSpecified;
            }
            set {
                this.fixedDiskSizeFieldSpecified = value;
            }
        }
        
        public TriStateValues fixedDiskPresent {
            get {
                return this.fixedDiskPresentField;
            }
            set {
                this.fixedDiskPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fixedDiskPresentSpecified {
            get {
                return this.fixedDiskPresentFieldSpecified;
            }
            set {
                this.fixedDiskPresentFieldSpecified = value;
            }
        }
        
        public TriStateValues scanFileCapable {
            get {
                return this.scanFileCapableField;
            }
            set {
                this.scanFileCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanFileCapableSpecified {
            get {
                return this.scanFileCapableFieldSpecified;
            }
            set {
                this.scanFileCapableFieldSpecified = value;
            }
        }
        
        public TriStateValues scanEmailCapable {
            get {
                return this.scanEmailCapableField;
            }
            set {
                this.scanEmailCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanEmailCapableSpecified {
            get {
                return this.scanEmailCapableFieldSpecified;
            }
            set {
                this.scanEmailCapableFieldSpecified = value;
            }
        }
        
        public TriStateValues scanLanFaxCapable {
            get {
                return this.scanLanFaxCapableField;
            }
            set {
                this.scanLanFaxCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanLanFaxCapableSpecified {
            get {
                return this.scanLanFaxCapableFieldSpecified;
            }
            set {
                this.scanLanFaxCapableFieldSpecified = value;
            }
        }
        
        public TriStateValues scanIFaxCapable {
            get {
                return this.scanIFaxCapableField;
            }
            set {
                this.scanIFaxCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanIFaxCapableSpecified {
            get {
                return this.scanIFaxCapableFieldSpecified;
            }
            set {
                this.scanIFaxCapableFieldSpecified = value;
            }
        }
        
        public int prtMarkerMarkTech {
            get {
                return this.prtMarkerMarkTechField;
            }
            set {
                this.prtMarkerMarkTechField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prtMarkerMarkTechSpecified {
            get {
                return this.prtMarkerMarkTechFieldSpecified;
            }
            set {
                this.prtMarkerMarkTechFieldSpecified = value;
            }
        }
        
        public int hrMemorySize {
            get {
                return this.hrMemorySizeField;
            }
            set {
                this.hrMemorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hrMemorySizeSpecified {
            get {
                return this.hrMemorySizeFieldSpecified;
            }
            set {
                this.hrMemorySizeFieldSpecified = value;
            }
        }
        
        public TriStateValues webEnabled {
            get {
                return this.webEnabledField;
            }
            set {
                this.webEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool webEnabledSpecified {
            get {
                return this.webEnabledFieldSpecified;
            }
            set {
                this.webEnabledFieldSpecified = value;
            }
        }
        
        public TriStateValues scanInstalled {
            get {
                return this.scanInstalledField;
            }
            set {
                this.scanInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scanInstalledSpecified {
            get {
                return this.scanInstalledFieldSpecified;
            }
            set {
                this.scanInstalledFieldSpecified = value;
            }
        }
        
        public TriStateValues faxInstalled {
            get {
                return this.faxInstalledField;
            }
            set {
                this.faxInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxInstalledSpecified {
            get {
                return this.faxInstalledFieldSpecified;
            }
            set {
                this.faxInstalledFieldSpecified = value;
            }
        }
        
        public TriStateValues faxCapable {
            get {
                return this.faxCapableField;
            }
            set {
                this.faxCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxCapableSpecified {
            get {
                return this.faxCapableFieldSpecified;
            }
            set {
                this.faxCapableFieldSpecified = value;
            }
        }
        
        public TriStateValues trapsInstalled {
            get {
                return this.trapsInstalledField;
            }
            set {
                this.trapsInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trapsInstalledSpecified {
            get {
                return this.trapsInstalledFieldSpecified;
            }
            set {
                this.trapsInstalledFieldSpecified = value;
            }
        }
        
        public TriStateValues trapsCapable {
            get {
                return this.trapsCapableField;
            }
            set {
                this.trapsCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trapsCapableSpecified {
            get {
                return this.trapsCapableFieldSpecified;
            }
            set {
                this.trapsCapableFieldSpecified = value;
            }
        }
        
        public System.DateTime sysUpTime {
            get {
                return this.sysUpTimeField;
            }
            set {
                this.sysUpTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sysUpTimeSpecified {
            get {
                return this.sysUpTimeFieldSpecified;
            }
            set {
                this.sysUpTimeFieldSpecified = value;
            }
        }
        
        public DiscoveryTypeEnum discoveryType {
            get {
                return this.discoveryTypeField;
            }
            set {
                this.discoveryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discoveryTypeSpecified {
            get {
                return this.discoveryTypeFieldSpecified;
            }
            set {
                this.discoveryTypeFieldSpecified = value;
            }
        }
        
        public System.DateTime discoveryDate {
            get {
                return this.discoveryDateField;
            }
            set {
                this.discoveryDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discoveryDateSpecified {
            get {
                return this.discoveryDateFieldSpecified;
            }
            set {
                this.discoveryDateFieldSpecified = value;
            }
        }
        
        public string discoveryMethod {
            get {
                return this.discoveryMethodField;
            }
            set {
                this.discoveryMethodField = value;
            }
        }
        
        public DiscoveryProtocolEnum protocolVersion {
            get {
                return this.protocolVersionField;
            }
            set {
                this.protocolVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool protocolVersionSpecified {
            get {
                return this.protocolVersionFieldSpecified;
            }
            set {
                this.protocolVersionFieldSpecified = value;
            }
        }
        
        public TriStateValues colorCapable {
            get {
                return this.colorCapableField;
            }
            set {
                this.colorCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool colorCapableSpecified {
            get {
                return this.colorCapableFieldSpecified;
            }
            set {
                this.colorCapableFieldSpecified = value;
            }
        }
        
        public System.DateTime lastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastModifiedSpecified {
            get {
                return this.lastModifiedFieldSpecified;
            }
            set {
                this.lastModifiedFieldSpecified = value;
            }
        }

        public TriStateValues ppaPrinterPINEnabled
        {
            get
            {
                return this.ppaPrinterPINEnabledField;
            }
            set
            {
                this.ppaPrinterPINEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ppaPrinterPINEnabledSpecified
        {
            get
            {
                return this.ppaPrinterPINEnabledFieldSpecified;
            }
            set
            {
                this.ppaPrinterPINEnabledFieldSpecified = value;
            }
        }

        public string serviceTag
        {
            get
            {
                return this.serviceTagField;
            }
            set
            {
                this.serviceTagField = value;
            }
        }
    }
}
