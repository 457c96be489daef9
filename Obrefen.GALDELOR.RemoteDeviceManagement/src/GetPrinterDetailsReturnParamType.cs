namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class GetPrinterDetailsReturnParamType {
        
        private string printerUUIDField;
        
        private string modelField;
        
        private string locationField;
        
        private TriStateValues isColorField;
        
        private TriStateValues isPrintCapableField;
        
        private TriStateValues isCopyCapableField;
        
        private TriStateValues isScanCapableField;
        
        private TriStateValues isFaxCapableField;

        public string printerUUID {
            get {
                return this.printerUUIDField;
            }
            set {
                this.printerUUIDField = value;
            }
        }
        
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public TriStateValues IsPrintCapable {
            get {
                return this.isPrintCapableField;
            }
            set {
                this.isPrintCapableField = value;
            }
        }
        
        public TriStateValues IsCopyCapable {
            get {
                return this.isCopyCapableField;
            }
            set {
                this.isCopyCapableField = value;
            }
        }
        
        public TriStateValues IsScanCapable {
            get {
                return this.isScanCapableField;
            }
            set {
                this.isScanCapableField = value;
            }
        }
        
        public TriStateValues IsFaxCapable {
            get {
                return this.isFaxCapableField;
            }
            set {
                this.isFaxCapableField = value;
            }
        }
    }
}
