namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class ComputerType {
        
        private int computersIdField;
        
        private int domainsIdField;
        
        private bool domainsIdFieldSpecified;
        
        private bool managedField;
        
        private bool managedFieldSpecified;
        
        private bool domainImportAddedField;
        
        private bool domainImportAddedFieldSpecified;
        
        private bool adQueueEnumAddedField;
        
        private bool adQueueEnumAddedFieldSpecified;
        
        private string nameField;
        
        private string dnsNameField;
        
        private string adNameField;
        
        private string domainNamePreviousField;
        
        private string ipAddressField;
        
        private string macAddressField;
        
        private int osTypeField;
        
        private bool osTypeFieldSpecified;
        
        private int osTypeStringIdField;
        
        private bool osTypeStringIdFieldSpecified;
        
        private int osTypeEXField;
        
        private bool osTypeEXFieldSpecified;
        
        private int osTypeEXStringIdField;
        
        private bool osTypeEXStringIdFieldSpecified;
        
        private string osVersionField;
        
        private string osBuildNumberField;
        
        private string osCommentField;
        
        private string osManufacturerField;
        
        private string osSerialNumberField;
        
        private string osServicePackLevelField;
        
        private string osOwnerNameField;
        
        private string osTimeZoneField;
        
        private int cpuProcessorsField;
        
        private bool cpuProcessorsFieldSpecified;
        
        private string cpuTypeField;
        
        private int cpuSpeedMHzField;
        
        private bool cpuSpeedMHzFieldSpecified;
        
        private int cpuLoadPercenField;
        
        private bool cpuLoadPercenFieldSpecified;
        
        private int devTypeField;
        
        private bool devTypeFieldSpecified;
        
        private string devSerialNumberField;
        
        private string devManufacturerField;
        
        private string devModelField;
        
        private int devChassisTypeField;
        
        private bool devChassisTypeFieldSpecified;
        
        private string devBIOSVersionField;
        
        private int physMemTotalMBField;
        
        private bool physMemTotalMBFieldSpecified;
        
        private int physMemFreeMBField;
        
        private bool physMemFreeMBFieldSpecified;
        
        private int hDiskTotalMBField;
        
        private bool hDiskTotalMBFieldSpecified;
        
        private int hDiskFreeMBField;
        
        private bool hDiskFreeMBFieldSpecified;
        
        private int hDiskSpoolerFreeMBField;
        
        private bool hDiskSpoolerFreeMBFieldSpecified;
        
        private bool xrxAcctAgentField;
        
        private bool xrxAcctAgentFieldSpecified;
        
        private System.DateTime discoveryDateField;
        
        private bool discoveryDateFieldSpecified;
        
        private string iconField;
        
        private int pollingSelectionField;
        
        private bool pollingSelectionFieldSpecified;
        
        private int pollingSettingsField;
        
        private bool pollingSettingsFieldSpecified;
        
        private string ownerNameField;
        
        private string ownerEmailField;
        
        private string ownerLocationField;
        
        private string ownerPhoneField;
        
        private string ownerCommentField;
        
        private string ownerURLField;
        
        private int assetMgrExportSchedField;
        
        private bool assetMgrExportSchedFieldSpecified;
        
        private int assetMgrExportEventField;
        
        private bool assetMgrExportEventFieldSpecified;
        
        private int howFirstDiscoveredField;
        
        private bool howFirstDiscoveredFieldSpecified;
        
        private int basicStatusCodeField;
        
        private bool basicStatusCodeFieldSpecified;
        
        private System.DateTime basicFetchDateField;
        
        private bool basicFetchDateFieldSpecified;
        
        private System.DateTime basicAttemptDateField;
        
        private bool basicAttemptDateFieldSpecified;
        
        private int detailedStatusCodeField;
        
        private bool detailedStatusCodeFieldSpecified;
        
        private System.DateTime detailedFetchDateField;
        
        private bool detailedFetchDateFieldSpecified;
        
        private System.DateTime detailedAttemptDateField;
        
        private bool detailedAttemptDateFieldSpecified;
        
        private int combinedStatusCodeStringIDField;
        
        private bool combinedStatusCodeStringIDFieldSpecified;
        
        private string doWindowsNameField;

        public int computersId {
            get {
                return this.computersIdField;
            }
            set {
                this.computersIdField = value;
            }
        }
        
        public int domainsId {
            get {
                return this.domainsIdField;
            }
            set {
                this.domainsIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool domainsIdSpecified {
            get {
                return this.domainsIdFieldSpecified;
            }
            set {
                this.domainsIdFieldSpecified = value;
            }
        }
        
        public bool managed {
            get {
                return this.managedField;
            }
            set {
                this.managedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool managedSpecified {
            get {
                return this.managedFieldSpecified;
            }
            set {
                this.managedFieldSpecified = value;
            }
        }
        
        public bool domainImportAdded {
            get {
                return this.domainImportAddedField;
            }
            set {
                this.domainImportAddedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool domainImportAddedSpecified {
            get {
                return this.domainImportAddedFieldSpecified;
            }
            set {
                this.domainImportAddedFieldSpecified = value;
            }
        }
        
        public bool adQueueEnumAdded {
            get {
                return this.adQueueEnumAddedField;
            }
            set {
                this.adQueueEnumAddedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adQueueEnumAddedSpecified {
            get {
                return this.adQueueEnumAddedFieldSpecified;
            }
            set {
                this.adQueueEnumAddedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string dnsName {
            get {
                return this.dnsNameField;
            }
            set {
                this.dnsNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string adName {
            get {
                return this.adNameField;
            }
            set {
                this.adNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string domainNamePrevious {
            get {
                return this.domainNamePreviousField;
            }
            set {
                this.domainNamePreviousField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        public int osType {
            get {
                return this.osTypeField;
            }
            set {
                this.osTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osTypeSpecified {
            get {
                return this.osTypeFieldSpecified;
            }
            set {
                this.osTypeFieldSpecified = value;
            }
        }
        
        public int osTypeStringId {
            get {
                return this.osTypeStringIdField;
            }
            set {
                this.osTypeStringIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osTypeStringIdSpecified {
            get {
                return this.osTypeStringIdFieldSpecified;
            }
            set {
                this.osTypeStringIdFieldSpecified = value;
            }
        }
        
        public int osTypeEX {
            get {
                return this.osTypeEXField;
            }
            set {
                this.osTypeEXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osTypeEXSpecified {
            get {
                return this.osTypeEXFieldSpecified;
            }
            set {
                this.osTypeEXFieldSpecified = value;
            }
        }
        
        public int osTypeEXStringId {
            get {
                return this.osTypeEXStringIdField;
            }
            set {
                this.osTypeEXStringIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osTypeEXStringIdSpecified {
            get {
                return this.osTypeEXStringIdFieldSpecified;
            }
            set {
                this.osTypeEXStringIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osBuildNumber {
            get {
                return this.osBuildNumberField;
            }
            set {
                this.osBuildNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osComment {
            get {
                return this.osCommentField;
            }
            set {
                this.osCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osManufacturer {
            get {
                return this.osManufacturerField;
            }
            set {
                this.osManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osSerialNumber {
            get {
                return this.osSerialNumberField;
            }
            set {
                this.osSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osServicePackLevel {
            get {
                return this.osServicePackLevelField;
            }
            set {
                this.osServicePackLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osOwnerName {
            get {
                return this.osOwnerNameField;
            }
            set {
                this.osOwnerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string osTimeZone {
            get {
                return this.osTimeZoneField;
            }
            set {
                this.osTimeZoneField = value;
            }
        }
        
        public int cpuProcessors {
            get {
                return this.cpuProcessorsField;
            }
            set {
                this.cpuProcessorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuProcessorsSpecified {
            get {
                return this.cpuProcessorsFieldSpecified;
            }
            set {
                this.cpuProcessorsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cpuType {
            get {
                return this.cpuTypeField;
            }
            set {
                this.cpuTypeField = value;
            }
        }
        
        public int cpuSpeedMHz {
            get {
                return this.cpuSpeedMHzField;
            }
            set {
                this.cpuSpeedMHzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuSpeedMHzSpecified {
            get {
                return this.cpuSpeedMHzFieldSpecified;
            }
            set {
                this.cpuSpeedMHzFieldSpecified = value;
            }
        }
        
        public int cpuLoadPercen {
            get {
                return this.cpuLoadPercenField;
            }
            set {
                this.cpuLoadPercenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuLoadPercenSpecified {
            get {
                return this.cpuLoadPercenFieldSpecified;
            }
            set {
                this.cpuLoadPercenFieldSpecified = value;
            }
        }
        
        public int devType {
            get {
                return this.devTypeField;
            }
            set {
                this.devTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool devTypeSpecified {
            get {
                return this.devTypeFieldSpecified;
            }
            set {
                this.devTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string devSerialNumber {
            get {
                return this.devSerialNumberField;
            }
            set {
                this.devSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string devManufacturer {
            get {
                return this.devManufacturerField;
            }
            set {
                this.devManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string devModel {
            get {
                return this.devModelField;
            }
            set {
                this.devModelField = value;
            }
        }
        
        public int devChassisType {
            get {
                return this.devChassisTypeField;
            }
            set {
                this.devChassisTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool devChassisTypeSpecified {
            get {
                return this.devChassisTypeFieldSpecified;
            }
            set {
                this.devChassisTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string devBIOSVersion {
            get {
                return this.devBIOSVersionField;
            }
            set {
                this.devBIOSVersionField = value;
            }
        }
        
        public int physMemTotalMB {
            get {
                return this.physMemTotalMBField;
            }
            set {
                this.physMemTotalMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physMemTotalMBSpecified {
            get {
                return this.physMemTotalMBFieldSpecified;
            }
            set {
                this.physMemTotalMBFieldSpecified = value;
            }
        }
        
        public int physMemFreeMB {
            get {
                return this.physMemFreeMBField;
            }
            set {
                this.physMemFreeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physMemFreeMBSpecified {
            get {
                return this.physMemFreeMBFieldSpecified;
            }
            set {
                this.physMemFreeMBFieldSpecified = value;
            }
        }
        
        public int hDiskTotalMB {
            get {
                return this.hDiskTotalMBField;
            }
            set {
                this.hDiskTotalMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hDiskTotalMBSpecified {
            get {
                return this.hDiskTotalMBFieldSpecified;
            }
            set {
                this.hDiskTotalMBFieldSpecified = value;
            }
        }
        
        public int hDiskFreeMB {
            get {
                return this.hDiskFreeMBField;
            }
            set {
                this.hDiskFreeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hDiskFreeMBSpecified {
            get {
                return this.hDiskFreeMBFieldSpecified;
            }
            set {
                this.hDiskFreeMBFieldSpecified = value;
            }
        }
        
        public int hDiskSpoolerFreeMB {
            get {
                return this.hDiskSpoolerFreeMBField;
            }
            set {
                this.hDiskSpoolerFreeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hDiskSpoolerFreeMBSpecified {
            get {
                return this.hDiskSpoolerFreeMBFieldSpecified;
            }
            set {
                this.hDiskSpoolerFreeMBFieldSpecified = value;
            }
        }
        
        public bool xrxAcctAgent {
            get {
                return this.xrxAcctAgentField;
            }
            set {
                this.xrxAcctAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xrxAcctAgentSpecified {
            get {
                return this.xrxAcctAgentFieldSpecified;
            }
            set {
                this.xrxAcctAgentFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string icon {
            get {
                return this.iconField;
            }
            set {
                this.iconField = value;
            }
        }
        
        public int pollingSelection {
            get {
                return this.pollingSelectionField;
            }
            set {
                this.pollingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pollingSelectionSpecified {
            get {
                return this.pollingSelectionFieldSpecified;
            }
            set {
                this.pollingSelectionFieldSpecified = value;
            }
        }
        
        public int pollingSettings {
            get {
                return this.pollingSettingsField;
            }
            set {
                this.pollingSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pollingSettingsSpecified {
            get {
                return this.pollingSettingsFieldSpecified;
            }
            set {
                this.pollingSettingsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                this.ownerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerEmail {
            get {
                return this.ownerEmailField;
            }
            set {
                this.ownerEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerLocation {
            get {
                return this.ownerLocationField;
            }
            set {
                this.ownerLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerPhone {
            get {
                return this.ownerPhoneField;
            }
            set {
                this.ownerPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerComment {
            get {
                return this.ownerCommentField;
            }
            set {
                this.ownerCommentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ownerURL {
            get {
                return this.ownerURLField;
            }
            set {
                this.ownerURLField = value;
            }
        }
        
        public int assetMgrExportSched {
            get {
                return this.assetMgrExportSchedField;
            }
            set {
                this.assetMgrExportSchedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assetMgrExportSchedSpecified {
            get {
                return this.assetMgrExportSchedFieldSpecified;
            }
            set {
                this.assetMgrExportSchedFieldSpecified = value;
            }
        }
        
        public int assetMgrExportEvent {
            get {
                return this.assetMgrExportEventField;
            }
            set {
                this.assetMgrExportEventField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assetMgrExportEventSpecified {
            get {
                return this.assetMgrExportEventFieldSpecified;
            }
            set {
                this.assetMgrExportEventFieldSpecified = value;
            }
        }
        
        public int howFirstDiscovered {
            get {
                return this.howFirstDiscoveredField;
            }
            set {
                this.howFirstDiscoveredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool howFirstDiscoveredSpecified {
            get {
                return this.howFirstDiscoveredFieldSpecified;
            }
            set {
                this.howFirstDiscoveredFieldSpecified = value;
            }
        }
        
        public int basicStatusCode {
            get {
                return this.basicStatusCodeField;
            }
            set {
                this.basicStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicStatusCodeSpecified {
            get {
                return this.basicStatusCodeFieldSpecified;
            }
            set {
                this.basicStatusCodeFieldSpecified = value;
            }
        }
        
        public System.DateTime basicFetchDate {
            get {
                return this.basicFetchDateField;
            }
            set {
                this.basicFetchDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicFetchDateSpecified {
            get {
                return this.basicFetchDateFieldSpecified;
            }
            set {
                this.basicFetchDateFieldSpecified = value;
            }
        }
        
        public System.DateTime basicAttemptDate {
            get {
                return this.basicAttemptDateField;
            }
            set {
                this.basicAttemptDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool basicAttemptDateSpecified {
            get {
                return this.basicAttemptDateFieldSpecified;
            }
            set {
                this.basicAttemptDateFieldSpecified = value;
            }
        }
        
        public int detailedStatusCode {
            get {
                return this.detailedStatusCodeField;
            }
            set {
                this.detailedStatusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detailedStatusCodeSpecified {
            get {
                return this.detailedStatusCodeFieldSpecified;
            }
            set {
                this.detailedStatusCodeFieldSpecified = value;
            }
        }
        
        public System.DateTime detailedFetchDate {
            get {
                return this.detailedFetchDateField;
            }
            set {
                this.detailedFetchDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detailedFetchDateSpecified {
            get {
                return this.detailedFetchDateFieldSpecified;
            }
            set {
                this.detailedFetchDateFieldSpecified = value;
            }
        }
        
        public System.DateTime detailedAttemptDate {
            get {
                return this.detailedAttemptDateField;
            }
            set {
                this.detailedAttemptDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detailedAttemptDateSpecified {
            get {
                return this.detailedAttemptDateFieldSpecified;
            }
            set {
                this.detailedAttemptDateFieldSpecified = value;
            }
        }
        
        public int combinedStatusCodeStringID {
            get {
                return this.combinedStatusCodeStringIDField;
            }
            set {
                this.combinedStatusCodeStringIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool combinedStatusCodeStringIDSpecified {
            get {
                return this.combinedStatusCodeStringIDFieldSpecified;
            }
            set {
                this.combinedStatusCodeStringIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string doWindowsName {
            get {
                return this.doWindowsNameField;
            }
            set {
                this.doWindowsNameField = value;
            }
        }
    }
}
