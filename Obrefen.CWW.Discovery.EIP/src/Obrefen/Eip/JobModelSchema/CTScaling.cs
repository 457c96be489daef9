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
    [System.Xml.Serialization.XmlRootAttribute("Scaling", Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public class CTScaling {
        
        private string scalingTypeField;
        
        private CTScalingScaleProportional scaleProportionalField;
        
        private CTScalingScaleIndependent scaleIndependentField;
        
        public string ScalingType {
            get {
                return this.scalingTypeField;
            }
            set {
                this.scalingTypeField = value;
            }
        }
        
        public CTScalingScaleProportional ScaleProportional {
            get {
                return this.scaleProportionalField;
            }
            set {
                this.scaleProportionalField = value;
            }
        }
        
        public CTScalingScaleIndependent ScaleIndependent {
            get {
                return this.scaleIndependentField;
            }
            set {
                this.scaleIndependentField = value;
            }
        }
    }
}
