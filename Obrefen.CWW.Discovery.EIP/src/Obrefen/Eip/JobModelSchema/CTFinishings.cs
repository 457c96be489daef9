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
    [System.Xml.Serialization.XmlRootAttribute("Finishings", Namespace="http://schemas.obrefen.com/enterprise/eipjobmodel/1", IsNullable=false)]
    public class CTFinishings {
        
        private string stapleFinishingField;
        
        private string punchFinishingField;
        
        private string foldFinishingField;
        
        private string crimpFinishingField;
        
        public string StapleFinishing {
            get {
                return this.stapleFinishingField;
            }
            set {
                this.stapleFinishingField = value;
            }
        }
        
        public string PunchFinishing {
            get {
                return this.punchFinishingField;
            }
            set {
                this.punchFinishingField = value;
            }
        }
        
        public string FoldFinishing {
            get {
                return this.foldFinishingField;
            }
            set {
                this.foldFinishingField = value;
            }
        }
        
        public string CrimpFinishing {
            get {
                return this.crimpFinishingField;
            }
            set {
                this.crimpFinishingField = value;
            }
        }
    }
}
