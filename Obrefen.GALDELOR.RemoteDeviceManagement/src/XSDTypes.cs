using System;
using System.Xml.Serialization;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.obrefen.com/sdi/100/")]
    [XmlRootAttribute(Namespace="http://www.obrefen.com/sdi/100/", IsNullable=false)]
    public partial class FakeElementDONOTUSE {
        
        private BoolValues homerField;
        
        private TriStateValues homer1Field;
        
        private TrapsValues homer2Field;
        
        private LangValues homer3Field;
        
        private CountryValues homer4Field;
        
        private PrinterStatusValues homer5Field;
        
        private QStatusValues homer6Field;
        
        private OSValues homer7Field;
        
        private MarkTechValues homer8Field;
        
        private PrinterTypeValues homer9Field;
        
        private IconTypeValues homer10Field;
        
        private AMRRegValues homer11Field;
        
        private FaxScanIconTypeValues homer12Field;
        
        private ManagedStateValues homer13Field;

        public BoolValues homer {
            get {
                return this.homerField;
            }
            set {
                this.homerField = value;
            }
        }

        public TriStateValues homer1 {
            get {
                return this.homer1Field;
            }
            set {
                this.homer1Field = value;
            }
        }

        public TrapsValues homer2 {
            get {
                return this.homer2Field;
            }
            set {
                this.homer2Field = value;
            }
        }

        public LangValues homer3 {
            get {
                return this.homer3Field;
            }
            set {
                this.homer3Field = value;
            }
        }

        public CountryValues homer4 {
            get {
                return this.homer4Field;
            }
            set {
                this.homer4Field = value;
            }
        }

        public PrinterStatusValues homer5 {
            get {
                return this.homer5Field;
            }
            set {
                this.homer5Field = value;
            }
        }

        public QStatusValues homer6 {
            get {
                return this.homer6Field;
            }
            set {
                this.homer6Field = value;
            }
        }

        public OSValues homer7 {
            get {
                return this.homer7Field;
            }
            set {
                this.homer7Field = value;
            }
        }

        public MarkTechValues homer8 {
            get {
                return this.homer8Field;
            }
            set {
                this.homer8Field = value;
            }
        }

        public PrinterTypeValues homer9 {
            get {
                return this.homer9Field;
            }
            set {
                this.homer9Field = value;
            }
        }

        public IconTypeValues homer10 {
            get {
                return this.homer10Field;
            }
            set {
                this.homer10Field = value;
            }
        }

        public AMRRegValues homer11 {
            get {
                return this.homer11Field;
            }
            set {
                this.homer11Field = value;
            }
        }

        public FaxScanIconTypeValues homer12 {
            get {
                return this.homer12Field;
            }
            set {
                this.homer12Field = value;
            }
        }

        public ManagedStateValues homer13 {
            get {
                return this.homer13Field;
            }
            set {
                this.homer13Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceAlertType {
        
        private DeviceDataContainer deviceDataField;
        
        private string alertProfileUuidField;
        
        private string alertUuidField;
        
        private bool isUpdateField;
        
        private bool isAlertRemovedField;
        
        private bool isAlertRemovedFieldSpecified;
        
        private bool isTrailingThresholdMetField;
        
        private bool isTrailingThresholdMetFieldSpecified;

        public DeviceDataContainer deviceData {
            get {
                return this.deviceDataField;
            }
            set {
                this.deviceDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string alertProfileUuid {
            get {
                return this.alertProfileUuidField;
            }
            set {
                this.alertProfileUuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string alertUuid {
            get {
                return this.alertUuidField;
            }
            set {
                this.alertUuidField = value;
            }
        }

        public bool isUpdate {
            get {
                return this.isUpdateField;
            }
            set {
                this.isUpdateField = value;
            }
        }

        public bool isAlertRemoved {
            get {
                return this.isAlertRemovedField;
            }
            set {
                this.isAlertRemovedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAlertRemovedSpecified {
            get {
                return this.isAlertRemovedFieldSpecified;
            }
            set {
                this.isAlertRemovedFieldSpecified = value;
            }
        }

        public bool isTrailingThresholdMet {
            get {
                return this.isTrailingThresholdMetField;
            }
            set {
                this.isTrailingThresholdMetField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrailingThresholdMetSpecified {
            get {
                return this.isTrailingThresholdMetFieldSpecified;
            }
            set {
                this.isTrailingThresholdMetFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceDataContainer {
        
        private ManagementStatusEnum managementStatusField;
        
        private string associationIdField;
        
        private DeviceBaseType deviceField;
        
        private AlertType[] alertField;
        
        private Printer2DataContainer printer2DataField;

        private CameraDataContainer cameraDataField;

        public ManagementStatusEnum managementStatus {
            get {
                return this.managementStatusField;
            }
            set {
                this.managementStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string associationId {
            get {
                return this.associationIdField;
            }
            set {
                this.associationIdField = value;
            }
        }

        public DeviceBaseType device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("alert", IsNullable=true)]
        public AlertType[] alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Printer2DataContainer printer2Data {
            get {
                return this.printer2DataField;
            }
            set {
                this.printer2DataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CameraDataContainer cameraData
        {
            get
            {
                return this.cameraDataField;
            }
            set
            {
                this.cameraDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceBaseType {
        
        private DeviceIdentificationType deviceIdentificationField;
        
        private DeviceInformationType deviceInformationField;
        
        private DeviceStatusType deviceStatusField;
        
        private Printer2BaseType printer2BaseField;

        private CameraBaseType cameraBaseField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeviceIdentificationType deviceIdentification {
            get {
                return this.deviceIdentificationField;
            }
            set {
                this.deviceIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeviceInformationType deviceInformation {
            get {
                return this.deviceInformationField;
            }
            set {
                this.deviceInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeviceStatusType deviceStatus {
            get {
                return this.deviceStatusField;
            }
            set {
                this.deviceStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Printer2BaseType printer2Base {
            get {
                return this.printer2BaseField;
            }
            set {
                this.printer2BaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CameraBaseType cameraBase
        {
            get
            {
                return this.cameraBaseField;
            }
            set
            {
                this.cameraBaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceIdentificationType {
        
        private int deviceIdField;
        
        private bool deviceIdFieldSpecified;
        
        private string uniqueIdField;
        
        private DeviceTypeEnum deviceTypeField;
        
        private bool deviceTypeFieldSpecified;
        
        private string macAddressField;
        
        private string ipAddressField;
        
        private bool ipAddressChangedField;
        
        private bool ipAddressChangedFieldSpecified;
        
        private string ipGatewayField;
        
        private string subnetMaskField;
        
        private string lastIPAddressField;
        
        private string subnetAddressField;
        
        private string deviceNameField;
        
        private string dnsNameField;
        
        private string serialNumberField;
        
        private string manufacturerNameField;
        
        private string modelField;
        
        private string descriptionField;
        
        private string sysObjectIDField;
        
        private string locationField;
        
        private string sysContactField;
        
        private string customerAssetNumberField;
        
        private string obrefenAssetNumberField;
        
        private string firmwareField;

        private string ipv4AddressField;

        private string ipv6AddressField;

        private string ipv6GatewayField;

        private int ipv6PrefixLengthField;

        private bool ipv6PrefixLengthFieldSpecified;

        private string lastIPv6AddressField;

        private bool ipv6AddressChangedField;

        private bool ipv6AddressChangedFieldSpecified;

        private bool inScopeField;

        private bool inScopeFieldSpecified;

        private Printer2IdentificationType printer2IdentificationField;

        private CameraIdentificationType cameraIdentificationField;

        public int deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceIdSpecified {
            get {
                return this.deviceIdFieldSpecified;
            }
            set {
                this.deviceIdFieldSpecified = value;
            }
        }
        
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }
        
        public DeviceTypeEnum deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceTypeSpecified {
            get {
                return this.deviceTypeFieldSpecified;
            }
            set {
                this.deviceTypeFieldSpecified = value;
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
        
        public bool ipAddressChanged {
            get {
                return this.ipAddressChangedField;
            }
            set {
                this.ipAddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipAddressChangedSpecified {
            get {
                return this.ipAddressChangedFieldSpecified;
            }
            set {
                this.ipAddressChangedFieldSpecified = value;
            }
        }
        
        public string ipGateway {
            get {
                return this.ipGatewayField;
            }
            set {
                this.ipGatewayField = value;
            }
        }
        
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
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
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
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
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
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sysObjectID {
            get {
                return this.sysObjectIDField;
            }
            set {
                this.sysObjectIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sysContact {
            get {
                return this.sysContactField;
            }
            set {
                this.sysContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string customerAssetNumber {
            get {
                return this.customerAssetNumberField;
            }
            set {
                this.customerAssetNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string obrefenAssetNumber
        {
            get
            {
                return this.obrefenAssetNumberField;
            }
            set
            {
                this.obrefenAssetNumberField = value;
            }
        }

        public string firmware
        {
            get
            {
                return this.firmwareField;
            }
            set
            {
                this.firmwareField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipv4Address
        {
            get
            {
                return this.ipv4AddressField;
            }
            set
            {
                this.ipv4AddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipv6Address
        {
            get
            {
                return this.ipv6AddressField;
            }
            set
            {
                this.ipv6AddressField = value;
            }
        }

        public string ipv6Gateway
        {
            get
            {
                return this.ipv6GatewayField;
            }
            set
            {
                this.ipv6GatewayField = value;
            }
        }

        public int ipv6PrefixLength
        {
            get
            {
                return this.ipv6PrefixLengthField;
            }
            set
            {
                this.ipv6PrefixLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6PrefixLengthSpecified
        {
            get
            {
                return this.ipv6PrefixLengthFieldSpecified;
            }
            set
            {
                this.ipv6PrefixLengthFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lastIPv6Address
        {
            get
            {
                return this.lastIPv6AddressField;
            }
            set
            {
                this.lastIPv6AddressField = value;
            }
        }

        public bool ipv6AddressChanged
        {
            get
            {
                return this.ipv6AddressChangedField;
            }
            set
            {
                this.ipv6AddressChangedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6AddressChangedSpecified
        {
            get
            {
                return this.ipv6AddressChangedFieldSpecified;
            }
            set
            {
                this.ipv6AddressChangedFieldSpecified = value;
            }
        }

        public bool inScope
        {
            get
            {
                return this.inScopeField;
            }
            set
            {
                this.inScopeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inScopeSpecified
        {
            get
            {
                return this.inScopeFieldSpecified;
            }
            set
            {
                this.inScopeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Printer2IdentificationType printer2Identification
        {
            get
            {
                return this.printer2IdentificationField;
            }
            set
            {
                this.printer2IdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public CameraIdentificationType cameraIdentification {
            get {
                return this.cameraIdentificationField;
            }
            set {
                this.cameraIdentificationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class Printer2IdentificationType {
        
        private PrinterTypeEnum printerTypeField;
        
        private bool printerTypeFieldSpecified;
        
        private ComplianceLevelEnum complianceLevelField;
        
        private bool complianceLevelFieldSpecified;
        
        private string queueNameField;
        
        private string printerNameField;
        
        private string serialNumberScrubbedField;
        
        private string ipxAddressField;
        
        private string ipxNetworkField;
        
        private string ipxServerNameField;
        
        private bool lockDownField;
        
        private bool lockDownFieldSpecified;

        public PrinterTypeEnum printerType {
            get {
                return this.printerTypeField;
            }
            set {
                this.printerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printerTypeSpecified {
            get {
                return this.printerTypeFieldSpecified;
            }
            set {
                this.printerTypeFieldSpecified = value;
            }
        }
        
        public ComplianceLevelEnum complianceLevel {
            get {
                return this.complianceLevelField;
            }
            set {
                this.complianceLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool complianceLevelSpecified {
            get {
                return this.complianceLevelFieldSpecified;
            }
            set {
                this.complianceLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string queueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string printerName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialNumberScrubbed {
            get {
                return this.serialNumberScrubbedField;
            }
            set {
                this.serialNumberScrubbedField = value;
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
        
        public bool lockDown {
            get {
                return this.lockDownField;
            }
            set {
                this.lockDownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockDownSpecified {
            get {
                return this.lockDownFieldSpecified;
            }
            set {
                this.lockDownFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.obrefen.com/sdi/100/")]
    public partial class CameraIdentificationType
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public partial class DeviceInformationType {
        
        private System.DateTime sysUpTimeField;
        
        private bool sysUpTimeFieldSpecified;
        
        private DiscoveryTypeEnum discoveryTypeField;
        
        private bool discoveryTypeFieldSpecified;
        
        private System.DateTime discoveryDateField;
        
        private bool discoveryDateFieldSpecified;
        
        private string discoveryMethodField;
        
        private DiscoveryProtocolEnum protocolVersionField;
        
        private bool protocolVersionFieldSpecified;
        
        private System.DateTime lastModifiedField;
        
        private bool lastModifiedFieldSpecified;
        
        private string serviceTagField;
        
        private Printer2InformationType printer2InformationField;

        private CameraInformationType cameraInformationField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serviceTag {
            get {
                return this.serviceTagField;
            }
            set {
                this.serviceTagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Printer2InformationType printer2Information {
            get {
                return this.printer2InformationField;
            }
            set {
                this.printer2InformationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public CameraInformationType cameraInformation
        {
            get
            {
                return this.cameraInformationField;
            }
            set
            {
                this.cameraInformationField = value;
            }
        }
    }
}
