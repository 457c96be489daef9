namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MachineModuleConfiguration : EntityBase<MachineModuleConfiguration>
    {
        
        private string softwareVersionField;
        
        private uint positionOfModuleField;
        
        private bool positionOfModuleFieldSpecified;
        
        private System.DateTime hardwareInstallDateField;

        private bool hardwareInstallDateFieldSpecified;

        private string customerSuppliedNameField;

        private string typeOfModuleField;

        private System.DateTime softwareInstallDateField;

        private bool softwareInstallDateFieldSpecified;

        private uint idOfModuleField;

        private bool idOfModuleFieldSpecified;

        private string moduleSerialNumberField;
        
        private uint manufacturerField;
        
        private bool manufacturerFieldSpecified;
        
        public MachineModuleConfiguration() {
            this.softwareVersionField = "unknown";
            this.typeOfModuleField = "IOT";
            this.moduleSerialNumberField = "unknown";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint PositionOfModule {
            get {
                return this.positionOfModuleField;
            }
            set {
                this.positionOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionOfModuleSpecified {
            get {
                return this.positionOfModuleFieldSpecified;
            }
            set {
                this.positionOfModuleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime HardwareInstallDate {
            get {
                return this.hardwareInstallDateField;
            }
            set {
                this.hardwareInstallDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HardwareInstallDateSpecified {
            get {
                return this.hardwareInstallDateFieldSpecified;
            }
            set {
                this.hardwareInstallDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CustomerSuppliedName {
            get {
                return this.customerSuppliedNameField;
            }
            set {
                this.customerSuppliedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TypeOfModule {
            get {
                return this.typeOfModuleField;
            }
            set {
                this.typeOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime SoftwareInstallDate {
            get {
                return this.softwareInstallDateField;
            }
            set {
                this.softwareInstallDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SoftwareInstallDateSpecified {
            get {
                return this.softwareInstallDateFieldSpecified;
            }
            set {
                this.softwareInstallDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public uint IdOfModule {
            get {
                return this.idOfModuleField;
            }
            set {
                this.idOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdOfModuleSpecified {
            get {
                return this.idOfModuleFieldSpecified;
            }
            set {
                this.idOfModuleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManufacturerSpecified {
            get {
                return this.manufacturerFieldSpecified;
            }
            set {
                this.manufacturerFieldSpecified = value;
            }
        }
    }

}
