namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class GetPrinterInstallUrlReturnParamType {
        
        private string printerUUIDField;
        
        private string installUrlField;
        
        private string mapUrlField;
        
        private TriStateValues isColorField;

        public string printerUUID {
            get {
                return this.printerUUIDField;
            }
            set {
                this.printerUUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string installUrl {
            get {
                return this.installUrlField;
            }
            set {
                this.installUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string mapUrl {
            get {
                return this.mapUrlField;
            }
            set {
                this.mapUrlField = value;
            }
        }
        
        public TriStateValues IsColor {
            get {
                return this.isColorField;
            }
            set {
                this.isColorField = value;
            }
        }
    }
}
