namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PowerFluctuation : EntityBase<PowerFluctuation> {
        
        private uint pFTypeField;
        
        private ushort pFThresholdField;
        
        private bool pFThresholdFieldSpecified;
        
        private ushort pFValueField;
        
        private bool pFValueFieldSpecified;
        
        private System.DateTime pFTimestampField;
        
        private bool pFTimestampFieldSpecified;
        
        private uint pFCounterField;
        
        private bool pFCounterFieldSpecified;
        
        public PowerFluctuation() {
            this.pFTypeField = 0;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint PFType {
            get {
                return this.pFTypeField;
            }
            set {
                this.pFTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ushort PFThreshold {
            get {
                return this.pFThresholdField;
            }
            set {
                this.pFThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PFThresholdSpecified {
            get {
                return this.pFThresholdFieldSpecified;
            }
            set {
                this.pFThresholdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ushort PFValue {
            get {
                return this.pFValueField;
            }
            set {
                this.pFValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PFValueSpecified {
            get {
                return this.pFValueFieldSpecified;
            }
            set {
                this.pFValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime PFTimestamp {
            get {
                return this.pFTimestampField;
            }
            set {
                this.pFTimestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PFTimestampSpecified {
            get {
                return this.pFTimestampFieldSpecified;
            }
            set {
                this.pFTimestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint PFCounter {
            get {
                return this.pFCounterField;
            }
            set {
                this.pFCounterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PFCounterSpecified {
            get {
                return this.pFCounterFieldSpecified;
            }
            set {
                this.pFCounterFieldSpecified = value;
            }
        }
    }
}
