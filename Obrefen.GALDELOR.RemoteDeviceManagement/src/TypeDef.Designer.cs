namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PrinterResourceDetailType {
        
        private int supplyIndexField;
        
        private int supplyMarkerIndexField;

        private int detailTypeField;

        private string descriptionField;
        
        private int unitField;

        private int unitClassField;

        private int integerValueField;

        private bool integerValueFieldSpecified;

        private string stringValueField;

        public int supplyIndex {
            get {
                return this.supplyIndexField;
            }
            set {
                this.supplyIndexField = value;
            }
        }

        public int supplyMarkerIndex {
            get {
                return this.supplyMarkerIndexField;
            }
            set {
                this.supplyMarkerIndexField = value;
            }
        }
        
        public int detailType {
            get {
                return this.detailTypeField;
            }
            set {
                this.detailTypeField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }

        public int unitClass {
            get {
                return this.unitClassField;
            }
            set {
                this.unitClassField = value;
            }
        }

        public int integerValue {
            get {
                return this.integerValueField;
            }
            set {
                this.integerValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool integerValueSpecified {
            get {
                return this.integerValueFieldSpecified;
            }
            set {
                this.integerValueFieldSpecified = value;
            }
        }

        public string stringValue {
            get {
                return this.stringValueField;
            }
            set {
                this.stringValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PortableDeviceType {
        
        private string manufacturerNameField;
        
        private string modelField;
        
        private string vendorIDField;

        private string productIDField;
        
        private string typeField;
        
        private string interfaceField;
        
        private string hardwareTypeField;

        private string firmwareField;

        private string labelField;

        private string serialNumberField;

        private string macAddressField;

        private string ipAddressField;

        private System.Nullable<bool> ipAddressChangedField;

        private string ipGatewayField;

        private string subnetMaskField;

        private string lastIPAddressField;

        private string subnetAddressField;

        private string dnsNameField;

        private string ipxAddressField;

        private string ipxNetworkField;

        private string ipxServerNameField;

        private string ipv4AddressField;

        private string ipv6AddressField;

        private System.Nullable<int> ipv6PrefixLengthField;

        private bool ipv6PrefixLengthFieldSpecified;

        private string lastIPv6AddressField;

        private System.Nullable<bool> ipv6AddressChangedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string manufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string HardwareType {
            get {
                return this.hardwareTypeField;
            }
            set {
                this.hardwareTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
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
        public System.Nullable<bool> ipAddressChanged {
            get {
                return this.ipAddressChangedField;
            }
            set {
                this.ipAddressChangedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipGateway {
            get {
                return this.ipGatewayField;
            }
            set {
                this.ipGatewayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subnetMask {
            get {
                return this.subnetMaskField;
            }
            set {
                this.subnetMaskField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lastIPAddress {
            get {
                return this.lastIPAddressField;
            }
            set {
                this.lastIPAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string subnetAddress {
            get {
                return this.subnetAddressField;
            }
            set {
                this.subnetAddressField = value;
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
        public string ipxAddress {
            get {
                return this.ipxAddressField;
            }
            set {
                this.ipxAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipxNetwork {
            get {
                return this.ipxNetworkField;
            }
            set {
                this.ipxNetworkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipxServerName {
            get {
                return this.ipxServerNameField;
            }
            set {
                this.ipxServerNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipv4Address {
            get {
                return this.ipv4AddressField;
            }
            set {
                this.ipv4AddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipv6Address {
            get {
                return this.ipv6AddressField;
            }
            set {
                this.ipv6AddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ipv6PrefixLength {
            get {
                return this.ipv6PrefixLengthField;
            }
            set {
                this.ipv6PrefixLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6PrefixLengthSpecified {
            get {
                return this.ipv6PrefixLengthFieldSpecified;
            }
            set {
                this.ipv6PrefixLengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lastIPv6Address {
            get {
                return this.lastIPv6AddressField;
            }
            set {
                this.lastIPv6AddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> ipv6AddressChanged {
            get {
                return this.ipv6AddressChangedField;
            }
            set {
                this.ipv6AddressChangedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PrinterPowerUsageType {
        
        private System.DateTime lifeTimePollDateField;
        
        private System.Nullable<long> lifeTimeKwhField;

        private System.DateTime powerTimeoutPollDateField;
        
        private PowerTimeoutType[] powerTimeoutsField;
        
        private MonthlyUsageType[] monthlyUsageInfoField;

        public System.DateTime lifeTimePollDate {
            get {
                return this.lifeTimePollDateField;
            }
            set {
                this.lifeTimePollDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> lifeTimeKwh {
            get {
                return this.lifeTimeKwhField;
            }
            set {
                this.lifeTimeKwhField = value;
            }
        }

        public System.DateTime powerTimeoutPollDate {
            get {
                return this.powerTimeoutPollDateField;
            }
            set {
                this.powerTimeoutPollDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("powerTimeouts", IsNullable=true)]
        public PowerTimeoutType[] powerTimeouts {
            get {
                return this.powerTimeoutsField;
            }
            set {
                this.powerTimeoutsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("monthlyUsageInfo", IsNullable=true)]
        public MonthlyUsageType[] monthlyUsageInfo {
            get {
                return this.monthlyUsageInfoField;
            }
            set {
                this.monthlyUsageInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PowerTimeoutType {
        
        private string stateField;

        private System.Nullable<long> secondsField;

        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> seconds {
            get {
                return this.secondsField;
            }
            set {
                this.secondsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class MonthlyUsageType {
        
        private int monthField;
        
        private int yearField;

        private System.Nullable<long> monthlyKwhField;

        private System.DateTime monthlyPollDateField;

        private System.DateTime statePollDateField;

        private System.Nullable<long> sleepSecondsField;

        private System.Nullable<long> lowPowerSecondsField;

        private System.Nullable<long> idleSecondsField;

        private System.Nullable<long> scanSecondsField;

        private System.Nullable<long> markSecondsField;

        private System.Nullable<long> scanAndMarkSecondsField;

        public int month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> monthlyKwh {
            get {
                return this.monthlyKwhField;
            }
            set {
                this.monthlyKwhField = value;
            }
        }

        public System.DateTime monthlyPollDate {
            get {
                return this.monthlyPollDateField;
            }
            set {
                this.monthlyPollDateField = value;
            }
        }

        public System.DateTime statePollDate {
            get {
                return this.statePollDateField;
            }
            set {
                this.statePollDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> sleepSeconds {
            get {
                return this.sleepSecondsField;
            }
            set {
                this.sleepSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> lowPowerSeconds {
            get {
                return this.lowPowerSecondsField;
            }
            set {
                this.lowPowerSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> idleSeconds {
            get {
                return this.idleSecondsField;
            }
            set {
                this.idleSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> scanSeconds {
            get {
                return this.scanSecondsField;
            }
            set {
                this.scanSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> markSeconds {
            get {
                return this.markSecondsField;
            }
            set {
                this.markSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> scanAndMarkSeconds {
            get {
                return this.scanAndMarkSecondsField;
            }
            set {
                this.scanAndMarkSecondsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceAuditLog {
        
        private string auditIDField;
        
        private string printerUUIDField;
        
        private string taskNameField;

        private string configSetNameField;

        private AuditActionTypes actionTypeField;

        private AuditStatusTypes statusTypeField;

        private System.DateTime startTimeField;

        private System.DateTime endTimeField;

        private string userNameField;

        private string originalFirmwareField;

        private string finalFirmwareField;

        public string auditID {
            get {
                return this.auditIDField;
            }
            set {
                this.auditIDField = value;
            }
        }
        
        public string printerUUID {
            get {
                return this.printerUUIDField;
            }
            set {
                this.printerUUIDField = value;
            }
        }
        
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
        
        public string configSetName {
            get {
                return this.configSetNameField;
            }
            set {
                this.configSetNameField = value;
            }
        }
        
        public AuditActionTypes actionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
            }
        }
        
        public AuditStatusTypes statusType {
            get {
                return this.statusTypeField;
            }
            set {
                this.statusTypeField = value;
            }
        }
        
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }

        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        public string originalFirmware {
            get {
                return this.originalFirmwareField;
            }
            set {
                this.originalFirmwareField = value;
            }
        }

        public string finalFirmware {
            get {
                return this.finalFirmwareField;
            }
            set {
                this.finalFirmwareField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class CameraDataContainer {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PrinterStatusHistoryType {
        
        private string printerUUIDField;

        private long statusIDField;

        private System.DateTime pollDateField;

        private bool serviceReqField;
        
        private bool offlineField;

        private bool paperJamField;

        private bool doorOpenField;

        private bool noTonerField;

        private bool lowTonerField;

        private bool noPaperField;

        private bool lowPaperField;

        private bool overduePreventMaintField;

        private bool inputTrayEmptyField;

        private bool outputFullField;

        private bool outputNearFullField;

        private bool markerSupplyMissingField;

        private bool outputTrayMissingField;

        private bool inputTrayMissingField;

        private bool unspecifiedField;

        private bool upAndRunningField;

        private bool warningField;

        private bool testingField;

        private bool errorField;

        private bool printingField;

        private bool warmingUpField;

        private bool noResponseField;

        private bool unspecWarnField;

        private bool unspecErrorField;

        private bool offlineOnlyField;

        private bool offlineServiceReqField;

        private bool techDispatchReqField;

        private bool snmpAccessDeniedField;

        private long suppliesStatusIDField;

        public PrinterStatusHistoryType() {
            this.serviceReqField = false;
            this.offlineField = false;
            this.paperJamField = false;
            this.doorOpenField = false;
            this.noTonerField = false;
            this.lowTonerField = false;
            this.noPaperField = false;
            this.lowPaperField = false;
            this.overduePreventMaintField = false;
            this.inputTrayEmptyField = false;
            this.outputFullField = false;
            this.outputNearFullField = false;
            this.markerSupplyMissingField = false;
            this.outputTrayMissingField = false;
            this.inputTrayMissingField = false;
            this.unspecifiedField = false;
            this.upAndRunningField = false;
            this.warningField = false;
            this.testingField = false;
            this.errorField = false;
            this.printingField = false;
            this.warmingUpField = false;
            this.noResponseField = false;
            this.unspecWarnField = false;
            this.unspecErrorField = false;
            this.offlineOnlyField = false;
            this.offlineServiceReqField = false;
            this.techDispatchReqField = false;
            this.snmpAccessDeniedField = false;
        }

        public string printerUUID {
            get {
                return this.printerUUIDField;
            }
            set {
                this.printerUUIDField = value;
            }
        }

        public long StatusID {
            get {
                return this.statusIDField;
            }
            set {
                this.statusIDField = value;
            }
        }

        public System.DateTime PollDate {
            get {
                return this.pollDateField;
            }
            set {
                this.pollDateField = value;
            }
        }

        public bool ServiceReq {
            get {
                return this.serviceReqField;
            }
            set {
                this.serviceReqField = value;
            }
        }

        public bool Offline {
            get {
                return this.offlineField;
            }
            set {
                this.offlineField = value;
            }
        }

        public bool PaperJam {
            get {
                return this.paperJamField;
            }
            set {
                this.paperJamField = value;
            }
        }

        public bool DoorOpen {
            get {
                return this.doorOpenField;
            }
            set {
                this.doorOpenField = value;
            }
        }

        public bool NoToner {
            get {
                return this.noTonerField;
            }
            set {
                this.noTonerField = value;
            }
        }

        public bool LowToner {
            get {
                return this.lowTonerField;
            }
            set {
                this.lowTonerField = value;
            }
        }

        public bool NoPaper {
            get {
                return this.noPaperField;
            }
            set {
                this.noPaperField = value;
            }
        }

        public bool LowPaper {
            get {
                return this.lowPaperField;
            }
            set {
                this.lowPaperField = value;
            }
        }

        public bool OverduePreventMaint {
            get {
                return this.overduePreventMaintField;
            }
            set {
                this.overduePreventMaintField = value;
            }
        }

        public bool InputTrayEmpty {
            get {
                return this.inputTrayEmptyField;
            }
            set {
                this.inputTrayEmptyField = value;
            }
        }

        public bool OutputFull {
            get {
                return this.outputFullField;
            }
            set {
                this.outputFullField = value;
            }
        }

        public bool OutputNearFull {
            get {
                return this.outputNearFullField;
            }
            set {
                this.outputNearFullField = value;
            }
        }

        public bool MarkerSupplyMissing {
            get {
                return this.markerSupplyMissingField;
            }
            set {
                this.markerSupplyMissingField = value;
            }
        }

        public bool OutputTrayMissing {
            get {
                return this.outputTrayMissingField;
            }
            set {
                this.outputTrayMissingField = value;
            }
        }

        public bool InputTrayMissing {
            get {
                return this.inputTrayMissingField;
            }
            set {
                this.inputTrayMissingField = value;
            }
        }

        public bool Unspecified {
            get {
                return this.unspecifiedField;
            }
            set {
                this.unspecifiedField = value;
            }
        }

        public bool UpAndRunning {
            get {
                return this.upAndRunningField;
            }
            set {
                this.upAndRunningField = value;
            }
        }

        public bool Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }

        public bool Testing {
            get {
                return this.testingField;
            }
            set {
                this.testingField = value;
            }
        }

        public bool Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }

        public bool Printing {
            get {
                return this.printingField;
            }
            set {
                this.printingField = value;
            }
        }

        public bool WarmingUp {
            get {
                return this.warmingUpField;
            }
            set {
                this.warmingUpField = value;
            }
        }

        public bool NoResponse {
            get {
                return this.noResponseField;
            }
            set {
                this.noResponseField = value;
            }
        }

        public bool UnspecWarn {
            get {
                return this.unspecWarnField;
            }
            set {
                this.unspecWarnField = value;
            }
        }

        public bool UnspecError {
            get {
                return this.unspecErrorField;
            }
            set {
                this.unspecErrorField = value;
            }
        }

        public bool OfflineOnly {
            get {
                return this.offlineOnlyField;
            }
            set {
                this.offlineOnlyField = value;
            }
        }

        public bool OfflineServiceReq {
            get {
                return this.offlineServiceReqField;
            }
            set {
                this.offlineServiceReqField = value;
            }
        }

        public bool TechDispatchReq {
            get {
                return this.techDispatchReqField;
            }
            set {
                this.techDispatchReqField = value;
            }
        }

        public bool SnmpAccessDenied {
            get {
                return this.snmpAccessDeniedField;
            }
            set {
                this.snmpAccessDeniedField = value;
            }
        }

        public long SuppliesStatusID {
            get {
                return this.suppliesStatusIDField;
            }
            set {
                this.suppliesStatusIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class AlertHistoryType {
        
        private string printerUUIDField;

        private long timeField;

        private int indexField;

        private int severityLevelField;

        private int codeField;

        private int subUnitField;

        private int subUnitIndexField;

        private int subUnitLocationField;

        private int trainingLevelField;

        private string descriptionField;

        private System.DateTime alertDateField;

        private System.DateTime pollDateField;

        public string printerUUID {
            get {
                return this.printerUUIDField;
            }
            set {
                this.printerUUIDField = value;
            }
        }

        public long time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }

        public int index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }

        public int severityLevel {
            get {
                return this.severityLevelField;
            }
            set {
                this.severityLevelField = value;
            }
        }

        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        public int subUnit {
            get {
                return this.subUnitField;
            }
            set {
                this.subUnitField = value;
            }
        }

        public int subUnitIndex {
            get {
                return this.subUnitIndexField;
            }
            set {
                this.subUnitIndexField = value;
            }
        }

        public int subUnitLocation {
            get {
                return this.subUnitLocationField;
            }
            set {
                this.subUnitLocationField = value;
            }
        }

        public int trainingLevel {
            get {
                return this.trainingLevelField;
            }
            set {
                this.trainingLevelField = value;
            }
        }

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public System.DateTime alertDate {
            get {
                return this.alertDateField;
            }
            set {
                this.alertDateField = value;
            }
        }

        public System.DateTime pollDate {
            get {
                return this.pollDateField;
            }
            set {
                this.pollDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class PrintControlActivityLog {
        private string printControlActivityLogEntryIDField;

        private string userNameField;

        private System.DateTime responseTimeField;

        private byte messageTypeField;

        private string documentNameField;

        private string printerNameField;

        private double chargebackPriceField;

        private bool chargebackPriceFieldSpecified;

        private double chargebackPriceBlackField;

        private bool chargebackPriceBlackFieldSpecified;

        private double chargebackPriceColorField;

        private bool chargebackPriceColorFieldSpecified;

        private int impressionsField;

        private byte colorModeField;

        private bool oneSidedField;

        private string messageField;

        private string printPolicyPlanField;

        private string printControlRulesField;

        private string actionField;

        private string serverNameField;

        private string clientMachineField;

        private string jobIDField;

        private string messageBehaviorField;

        private string clientNotificationField;

        private System.DateTime submitTimeField;

        private bool submitTimeFieldSpecified;

        public string PrintControlActivityLogEntryID {
            get {
                return this.printControlActivityLogEntryIDField;
            }
            set {
                this.printControlActivityLogEntryIDField = value;
            }
        }

        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        public System.DateTime ResponseTime {
            get {
                return this.responseTimeField;
            }
            set {
                this.responseTimeField = value;
            }
        }

        public byte MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }

        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }

        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
            }
        }

        public double ChargebackPrice {
            get {
                return this.chargebackPriceField;
            }
            set {
                this.chargebackPriceField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceSpecified {
            get {
                return this.chargebackPriceFieldSpecified;
            }
            set {
                this.chargebackPriceFieldSpecified = value;
            }
        }

        public double ChargebackPriceBlack {
            get {
                return this.chargebackPriceBlackField;
            }
            set {
                this.chargebackPriceBlackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceBlackSpecified {
            get {
                return this.chargebackPriceBlackFieldSpecified;
            }
            set {
                this.chargebackPriceBlackFieldSpecified = value;
            }
        }

        public double ChargebackPriceColor {
            get {
                return this.chargebackPriceColorField;
            }
            set {
                this.chargebackPriceColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargebackPriceColorSpecified {
            get {
                return this.chargebackPriceColorFieldSpecified;
            }
            set {
                this.chargebackPriceColorFieldSpecified = value;
            }
        }

        public int Impressions {
            get {
                return this.impressionsField;
            }
            set {
                this.impressionsField = value;
            }
        }

        public byte ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
            }
        }

        public bool OneSided {
            get {
                return this.oneSidedField;
            }
            set {
                this.oneSidedField = value;
            }
        }

        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }

        public string PrintPolicyPlan {
            get {
                return this.printPolicyPlanField;
            }
            set {
                this.printPolicyPlanField = value;
            }
        }

        public string PrintControlRules {
            get {
                return this.printControlRulesField;
            }
            set {
                this.printControlRulesField = value;
            }
        }

        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }

        public string ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
            }
        }

        public string ClientMachine {
            get {
                return this.clientMachineField;
            }
            set {
                this.clientMachineField = value;
            }
        }

        public string JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }

        public string MessageBehavior {
            get {
                return this.messageBehaviorField;
            }
            set {
                this.messageBehaviorField = value;
            }
        }

        public string ClientNotification {
            get {
                return this.clientNotificationField;
            }
            set {
                this.clientNotificationField = value;
            }
        }

        public System.DateTime SubmitTime {
            get {
                return this.submitTimeField;
            }
            set {
                this.submitTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubmitTimeSpecified {
            get {
                return this.submitTimeFieldSpecified;
            }
            set {
                this.submitTimeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class XDATermination {
        private System.Nullable<bool> noTerminationField;

        private System.Nullable<short> terminationThresholdField;



        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> NoTermination {
            get {
                return this.noTerminationField;
            }
            set {
                this.noTerminationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> TerminationThreshold {
            get {
                return this.terminationThresholdField;
            }
            set {
                this.terminationThresholdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class TerminationSettingsType {
        private System.Nullable<bool> xDATerminationEnabledField;

        private System.Nullable<short> xDADisablementThresholdField;

        private XDATermination xDATerminationField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> XDATerminationEnabled {
            get {
                return this.xDATerminationEnabledField;
            }
            set {
                this.xDATerminationEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> XDADisablementThreshold {
            get {
                return this.xDADisablementThresholdField;
            }
            set {
                this.xDADisablementThresholdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XDATermination XDATermination {
            get {
                return this.xDATerminationField;
            }
            set {
                this.xDATerminationField = value;
            }
        }
    }
}
