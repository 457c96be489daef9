namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class FindSimilarPrinterReturnParamType {
        
        private string printerUUIDField;
        
        private string modelField;
        
        private string locationField;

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
    }
}
