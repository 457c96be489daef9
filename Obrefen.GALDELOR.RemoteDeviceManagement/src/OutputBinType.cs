namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class OutputBinType {
        
        private string descriptionField;
        
        private int remainingCapacityField;
        
        private CounterUnitEnum unitField;
        
        private int maxCapacityField;
        
        private PaperLevelEnum paperLevelField;
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public int remainingCapacity {
            get {
                return this.remainingCapacityField;
            }
            set {
                this.remainingCapacityField = value;
            }
        }
        
        public CounterUnitEnum unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        public int maxCapacity {
            get {
                return this.maxCapacityField;
            }
            set {
                this.maxCapacityField = value;
            }
        }
        
        public PaperLevelEnum paperLevel {
            get {
                return this.paperLevelField;
            }
            set {
                this.paperLevelField = value;
            }
        }
    }
}
