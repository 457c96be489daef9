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
    public class CopyJobTicketJobProcessingOutput {
        
        private CTFinishings finishingsField;
        
        private string colorEffectsTypeField;
        
        private string sheetCollateField;
        
        private string copiesField;
        
        private string sidesField;
        
        private object itemField;
        
        public CTFinishings Finishings {
            get {
                return this.finishingsField;
            }
            set {
                this.finishingsField = value;
            }
        }
        
        public string ColorEffectsType {
            get {
                return this.colorEffectsTypeField;
            }
            set {
                this.colorEffectsTypeField = value;
            }
        }
        
        public string SheetCollate {
            get {
                return this.sheetCollateField;
            }
            set {
                this.sheetCollateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        public string Sides {
            get {
                return this.sidesField;
            }
            set {
                this.sidesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("InputTraysCol", typeof(CTInputTraysCol))]
        [System.Xml.Serialization.XmlElementAttribute("MediaCol", typeof(CTMediaCol))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
