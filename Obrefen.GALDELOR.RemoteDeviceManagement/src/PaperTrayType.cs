namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PaperTrayType {
        
        private string trayField;
        
        private PaperTypeEnum paperTypeField;
        
        private bool paperTypeFieldSpecified;
        
        private float[] customPaperLoadedField;
        
        private string mediaTypeField;
        
        private int maxCapacityField;
        
        private CounterUnitEnum capacityUnitField;
        
        private MediaUnitEnum mediaUnitField;
        
        private PaperLevelEnum paperLevelField;
        
        public string tray {
            get {
                return this.trayField;
            }
            set {
                this.trayField = value;
            }
        }
        
        public PaperTypeEnum paperType {
            get {
                return this.paperTypeField;
            }
            set {
                this.paperTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paperTypeSpecified {
            get {
                return this.paperTypeFieldSpecified;
            }
            set {
                this.paperTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customPaperLoaded")]
        public float[] customPaperLoaded {
            get {
                return this.customPaperLoadedField;
            }
            set {
                this.customPaperLoadedField = value;
            }
        }
        
        public string mediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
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
        
        public CounterUnitEnum capacityUnit {
            get {
                return this.capacityUnitField;
            }
            set {
                this.capacityUnitField = value;
            }
        }
        
        public MediaUnitEnum mediaUnit {
            get {
                return this.mediaUnitField;
            }
            set {
                this.mediaUnitField = value;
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
