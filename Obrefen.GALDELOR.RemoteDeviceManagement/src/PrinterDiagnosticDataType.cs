namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterDiagnosticDataType {
        
        private string diagnosticDataField;
        
        private System.DateTime fetchDateTimeField;
        
        private bool fetchDateTimeFieldSpecified;
        
        private string diagnosticFileNameField;
        
        public string diagnosticData {
            get {
                return this.diagnosticDataField;
            }
            set {
                this.diagnosticDataField = value;
            }
        }
        
        public System.DateTime fetchDateTime {
            get {
                return this.fetchDateTimeField;
            }
            set {
                this.fetchDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fetchDateTimeSpecified {
            get {
                return this.fetchDateTimeFieldSpecified;
            }
            set {
                this.fetchDateTimeFieldSpecified = value;
            }
        }
        
        public string diagnosticFileName {
            get {
                return this.diagnosticFileNameField;
            }
            set {
                this.diagnosticFileNameField = value;
            }
        }
    }
}
