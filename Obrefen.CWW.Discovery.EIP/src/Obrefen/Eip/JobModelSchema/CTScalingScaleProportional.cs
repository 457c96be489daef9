using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Obrefen.EIP.JobModelSchema {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class CTScalingScaleProportional {
        
        private string scalingValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ScalingValue {
            get {
                return this.scalingValueField;
            }
            set {
                this.scalingValueField = value;
            }
        }
    }
}
