namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class GetCustomerDataReturnType : CommandReturnType {
        
        private GetCustomerDataReturnParamType returnParametersField;

        public GetCustomerDataReturnParamType returnParameters {
            get {
                return this.returnParametersField;
            }
            set {
                this.returnParametersField = value;
            }
        }
    }
}
