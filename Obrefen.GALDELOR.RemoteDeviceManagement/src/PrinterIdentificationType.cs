namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterIdentificationType {
        
        private int printerIdField;
        
        private bool printerIdFieldSpecified;
        
        private string uniqueIdField;
        
        private PrinterTypeEnum printerTypeField;
        
        private bool printerTypeFieldSpecified;
        
        private ComplianceLevelEnum complianceLevelField;
        
        private bool complianceLevelFieldSpecified;
        
        private string queueNameField;
        
        private string macAddressField;
        
        private string ipAddressField;
        
        private bool ipAddressChangedField;
        
        private bool ipAddressChangedFieldSpecified;
        
        private string ipGatewayField;
        
        private string subnetMaskField;
        
        private string lastIPAddressField;
        
        private string subnetAddressField;
        
        private string printerNameField;
        
        private string dnsNameField;
        
        private string serialNumberField;
        
        private string serialNumberScrubbedField;
        
        private string ipxAddressField;
        
        private string ipxNetworkField;
        
        private string ipxServerNameField;
        
        private string manufacturerNameField;
        
        private string modelField;
        
        private string descriptionField;
        
        private string sysObjectIDField;
        
        private string locationField;
        
        private string sysContactField;
        
        private string customerAssetNumberField;
        
        private string obrefenAssetNumberField;
        
        private string firmwareField;
        
        private bool lockDownField;
        
        private bool lockDownFieldSpecified;
        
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
        
        public int printerId {
            get {
                return this.printerIdField;
            }
            set {
                this.printerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printerIdSpecified {
            get {
                return this.printerIdFieldSpecified;
            }
            set {
                this.printerIdFieldSpecified = value;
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
        public string printerName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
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
        public string obrefenAssetNumber {
            get {
                return this.obrefenAssetNumberField;
            }
            set {
                this.obrefenAssetNumberField = value;
            }
        }
        
        public string firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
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
        
        public string ipv6Gateway {
            get {
                return this.ipv6GatewayField;
            }
            set {
                this.ipv6GatewayField = value;
            }
        }
        
        public int ipv6PrefixLength {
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
        
        public bool ipv6AddressChanged {
            get {
                return this.ipv6AddressChangedField;
            }
            set {
                this.ipv6AddressChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6AddressChangedSpecified {
            get {
                return this.ipv6AddressChangedFieldSpecified;
            }
            set {
                this.ipv6AddressChangedFieldSpecified = value;
            }
        }
        
        public bool inScope {
            get {
                return this.inScopeField;
            }
            set {
                this.inScopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inScopeSpecified {
            get {
                return this.inScopeFieldSpecified;
            }
            set {
                this.inScopeFieldSpecified = value;
            }
        }
    }
}
