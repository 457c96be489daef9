namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class GetCustomerDataReturnParamType : ParametersType {
        
        private CustomerIdentificationType[] customerDataField;
        
        private CustomerChargebackDataContainer chargebackCodeDataField;

        [System.Xml.Serialization.XmlArrayItemAttribute("customerData", IsNullable=false)]
        public CustomerIdentificationType[] customerData {
            get {
                return this.customerDataField;
            }
            set {
                this.customerDataField = value;
            }
        }
        
        public CustomerChargebackDataContainer chargebackCodeData {
            get {
                return this.chargebackCodeDataField;
            }
            set {
                this.chargebackCodeDataField = value;
            }
        }
    }
}
