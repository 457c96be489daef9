using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.JobModelSchema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("InputTraysCol", Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public class CTInputTraysCol {
        
        private string inputTrayNameField;
        
        public string InputTrayName {
            get {
                return this.inputTrayNameField;
            }
            set {
                this.inputTrayNameField = value;
            }
        }
    }
}
