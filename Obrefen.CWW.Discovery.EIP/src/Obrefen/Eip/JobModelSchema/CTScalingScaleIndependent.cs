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
    public class CTScalingScaleIndependent {
        
        private string xScalingField;
        
        private string yScalingField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string XScaling {
            get {
                return this.xScalingField;
            }
            set {
                this.xScalingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string YScaling {
            get {
                return this.yScalingField;
            }
            set {
                this.yScalingField = value;
            }
        }
    }
}
