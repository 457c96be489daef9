namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Fault : EntityBase<Fault> {
        private uint counterValueField;

        private bool counterValueFieldSpecified;

        private string descriptionField;

        private string faultCodeField;

        private uint idField;

        private bool idFieldSpecified;

        private System.DateTime timestampField;

        private string moduleSerialNumberField;

        private FaultDiagnosticsType diagnosticsField;

        private bool diagnosticsFieldSpecified;

        private string nameOfModuleField;

        private uint moduleFaultMeterField;

        private bool moduleFaultMeterFieldSpecified;

        private string faultTypeField;

        private bool primaryFaultField;

        private bool primaryFaultFieldSpecified;

        private StockProperties[] variableDataCollectionField;

        public Fault() {
            this.faultCodeField = "unknown";
            this.timestampField = new System.DateTime(((long)(621356166000000000)));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint CounterValue {
            get {
                return this.counterValueField;
            }
            set {
                this.counterValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterValueSpecified {
            get {
                return this.counterValueFieldSpecified;
            }
            set {
                this.counterValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FaultCode {
            get {
                return this.faultCodeField;
            }
            set {
                this.faultCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public FaultDiagnosticsType Diagnostics {
            get {
                return this.diagnosticsField;
            }
            set {
                this.diagnosticsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagnosticsSpecified {
            get {
                return this.diagnosticsFieldSpecified;
            }
            set {
                this.diagnosticsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NameOfModule {
            get {
                return this.nameOfModuleField;
            }
            set {
                this.nameOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint ModuleFaultMeter {
            get {
                return this.moduleFaultMeterField;
            }
            set {
                this.moduleFaultMeterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModuleFaultMeterSpecified {
            get {
                return this.moduleFaultMeterFieldSpecified;
            }
            set {
                this.moduleFaultMeterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FaultType {
            get {
                return this.faultTypeField;
            }
            set {
                this.faultTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool PrimaryFault {
            get {
                return this.primaryFaultField;
            }
            set {
                this.primaryFaultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimaryFaultSpecified {
            get {
                return this.primaryFaultFieldSpecified;
            }
            set {
                this.primaryFaultFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("StockProperties", IsNullable=false)]
        public StockProperties[] VariableDataCollection {
            get {
                return this.variableDataCollectionField;
            }
            set {
                this.variableDataCollectionField = value;
            }
        }


    }
}
