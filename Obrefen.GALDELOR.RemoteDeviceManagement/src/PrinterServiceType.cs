namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterServiceType {
        
        private PrinterServiceStatusEnum statusField;
        
        private string nameField;
        
        private PrinterServiceDetailedStatusEnum detailedStatusField;
        
        public PrinterServiceStatusEnum status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public PrinterServiceDetailedStatusEnum detailedStatus {
            get {
                return this.detailedStatusField;
            }
            set {
                this.detailedStatusField = value;
            }
        }
    }
}
