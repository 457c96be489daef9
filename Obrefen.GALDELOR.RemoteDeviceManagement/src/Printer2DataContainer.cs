namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class Printer2DataContainer {
        
        private PrinterQueue queueField;
        
        private AdvancedPrinterStatusType advancedPrinterStatusField;
        
        private DeviceAuditLog[] auditField;
        
        public PrinterQueue queue {
            get {
                return this.queueField;
            }
            set {
                this.queueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AdvancedPrinterStatusType advancedPrinterStatus {
            get {
                return this.advancedPrinterStatusField;
            }
            set {
                this.advancedPrinterStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("audit", IsNullable=true)]
        public DeviceAuditLog[] audit {
            get {
                return this.auditField;
            }
            set {
                this.auditField = value;
            }
        }
    }
}
