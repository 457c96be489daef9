namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterData {
        
        private string associationIDField;
        
        private string iPv4AddressField;
        
        private string iPv6AddressField;
        
        private string uniqueIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AssociationID {
            get {
                return this.associationIDField;
            }
            set {
                this.associationIDField = value;
            }
        }
        
        /// <remarks/>
        public string IPv4Address {
            get {
                return this.iPv4AddressField;
            }
            set {
                this.iPv4AddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPv6Address {
            get {
                return this.iPv6AddressField;
            }
            set {
                this.iPv6AddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UniqueID {
            get {
                return this.uniqueIDField;
            }
            set {
                this.uniqueIDField = value;
            }
        }
    }
}
