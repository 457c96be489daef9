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
    public class CTBuildJobSegmentListType {
        
        private string buildJobSegmentCountField;
        
        private string[] buildJobSegmentImageCountListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string BuildJobSegmentCount {
            get {
                return this.buildJobSegmentCountField;
            }
            set {
                this.buildJobSegmentCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ImageCount", DataType="integer", IsNullable=false)]
        public string[] BuildJobSegmentImageCountList {
            get {
                return this.buildJobSegmentImageCountListField;
            }
            set {
                this.buildJobSegmentImageCountListField = value;
            }
        }
    }
}
