namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ManagementCapability : EntityBase<ManagementCapability>
    {
        
        private uint managementCapabilityDescriptionIDField;
        
        private uint managementCapabilityIsInstalledField;
        
        private uint managementCapabilityIsEnabledField;
        
        private uint managementCapabilityIsCapableField;
        
        private System.DateTime managementCapabilityLastModifiedField;
        
        public ManagementCapability() {
            this.managementCapabilityDescriptionIDField = ((uint)(0));
            this.managementCapabilityIsInstalledField = ((uint)(0));
            this.managementCapabilityIsEnabledField = ((uint)(0));
            this.managementCapabilityIsCapableField = ((uint)(0));
            this.managementCapabilityLastModifiedField = System.DateTime.Parse("01/01/1970 05:30:00", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint ManagementCapabilityDescriptionID {
            get {
                return this.managementCapabilityDescriptionIDField;
            }
            set {
                this.managementCapabilityDescriptionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint ManagementCapabilityIsInstalled {
            get {
                return this.managementCapabilityIsInstalledField;
            }
            set {
                this.managementCapabilityIsInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint ManagementCapabilityIsEnabled {
            get {
                return this.managementCapabilityIsEnabledField;
            }
            set {
                this.managementCapabilityIsEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint ManagementCapabilityIsCapable {
            get {
                return this.managementCapabilityIsCapableField;
            }
            set {
                this.managementCapabilityIsCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1970-01-01T05:30:00+05:30")]
        public System.DateTime ManagementCapabilityLastModified {
            get {
                return this.managementCapabilityLastModifiedField;
            }
            set {
                this.managementCapabilityLastModifiedField = value;
            }
        }
    }

}
