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
    public class CTChildJobListType {
        
        private bool childJobListCompleteField;
        
        private string[] childJobIdListField;
        
        public bool ChildJobListComplete {
            get {
                return this.childJobListCompleteField;
            }
            set {
                this.childJobListCompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("JobId", IsNullable=false)]
        public string[] ChildJobIdList {
            get {
                return this.childJobIdListField;
            }
            set {
                this.childJobIdListField = value;
            }
        }
    }
}
