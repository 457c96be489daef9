namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class FinisherSupplyType {
        
        private MarkerSupplyClassEnum classField;
        
        private string descriptionField;
        
        private CounterUnitEnum unitField;
        
        private long maxCapacityField;
        
        private long levelField;
        
        public MarkerSupplyClassEnum @class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        public long maxCapacity {
            get {
                return this.maxCapacityField;
            }
            set {
                this.maxCapacityField = value;
            }
        }
        
        public long level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
    }
}
