namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SoftwareConfiguration : EntityBase<SoftwareConfiguration> {
        
        private string nameField;
        
        private System.DateTime installDateField;
        
        private bool installDateFieldSpecified;
        
        private string softwareElementIDField;
        
        private uint softwareElementStateField;
        
        private string versionField;
        
        private uint targetOperatingSystemField;

        public SoftwareConfiguration() {
            this.nameField = "unknown";
            this.softwareElementStateField = ((uint)(4));
            this.versionField = "unknown";
            this.targetOperatingSystemField = ((uint)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime InstallDate {
            get {
                return this.installDateField;
            }
            set {
                this.installDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstallDateSpecified {
            get {
                return this.installDateFieldSpecified;
            }
            set {
                this.installDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SoftwareElementID {
            get {
                return this.softwareElementIDField;
            }
            set {
                this.softwareElementIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint SoftwareElementState {
            get {
                return this.softwareElementStateField;
            }
            set {
                this.softwareElementStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint TargetOperatingSystem {
            get {
                return this.targetOperatingSystemField;
            }
            set {
                this.targetOperatingSystemField = value;
            }
        }
    }
}
