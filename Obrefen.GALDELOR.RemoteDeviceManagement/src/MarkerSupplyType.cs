namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class MarkerSupplyType {
        
        private MarkerSupplyClassEnum classField;
        
        private string descriptionField;
        
        private CounterUnitEnum unitField;
        
        private long maxCapacityField;
        
        private long levelField;
        
        private int supplyIndexField;
        
        private int supplyMarkerIndexField;
        
        private int supplyColorantIndexField;
        
        private int typeField;
        
        private DisplayTypeEnum displayTypeField;
        
        private string serialNumberField;
        
        private string prtMarkerColorantValueField;
        
        private string normalizedMarkerColorantValueField;
        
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
        
        public int supplyIndex {
            get {
                return this.supplyIndexField;
            }
            set {
                this.supplyIndexField = value;
            }
        }
        
        public int supplyMarkerIndex {
            get {
                return this.supplyMarkerIndexField;
            }
            set {
                this.supplyMarkerIndexField = value;
            }
        }
        
        public int supplyColorantIndex {
            get {
                return this.supplyColorantIndexField;
            }
            set {
                this.supplyColorantIndexField = value;
            }
        }
        
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public DisplayTypeEnum displayType {
            get {
                return this.displayTypeField;
            }
            set {
                this.displayTypeField = value;
            }
        }
        
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        public string prtMarkerColorantValue {
            get {
                return this.prtMarkerColorantValueField;
            }
            set {
                this.prtMarkerColorantValueField = value;
            }
        }
        
        public string NormalizedMarkerColorantValue {
            get {
                return this.normalizedMarkerColorantValueField;
            }
            set {
                this.normalizedMarkerColorantValueField = value;
            }
        }
    }
}
