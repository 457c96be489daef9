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
    public class CTNup {
        
        private string numberUpRowField;
        
        private string numberUpColumnField;
        
        private string readingOrderField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberUpRow {
            get {
                return this.numberUpRowField;
            }
            set {
                this.numberUpRowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NumberUpColumn {
            get {
                return this.numberUpColumnField;
            }
            set {
                this.numberUpColumnField = value;
            }
        }
        
        public string ReadingOrder {
            get {
                return this.readingOrderField;
            }
            set {
                this.readingOrderField = value;
            }
        }
    }
}
