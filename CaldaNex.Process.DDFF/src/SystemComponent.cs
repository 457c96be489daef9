namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemComponent : EntityBase<SystemComponent>
    {
        
        private uint systemComponentDescriptionIDField;
        
        private string systemComponentDescriptionField;
        
        private uint systemComponentIsCapableField;
        
        private uint systemComponentIsInstalledField;
        
        private uint systemComponentStatusIDField;
        
        private System.DateTime systemComponentLastModifiedField;
        
        public SystemComponent() {
            this.systemComponentDescriptionIDField = ((uint)(0));
            this.systemComponentDescriptionField = "unknown";
            this.systemComponentIsCapableField = ((uint)(0));
            this.systemComponentIsInstalledField = ((uint)(0));
            this.systemComponentStatusIDField = ((uint)(0));
            this.systemComponentLastModifiedField = System.DateTime.Parse("01/01/1970 05:30:00", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint SystemComponentDescriptionID {
            get {
                return this.systemComponentDescriptionIDField;
            }
            set {
                this.systemComponentDescriptionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SystemComponentDescription {
            get {
                return this.systemComponentDescriptionField;
            }
            set {
                this.systemComponentDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint SystemComponentIsCapable {
            get {
                return this.systemComponentIsCapableField;
            }
            set {
                this.systemComponentIsCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint SystemComponentIsInstalled {
            get {
                return this.systemComponentIsInstalledField;
            }
            set {
                this.systemComponentIsInstalledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint SystemComponentStatusID {
            get {
                return this.systemComponentStatusIDField;
            }
            set {
                this.systemComponentStatusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1970-01-01T05:30:00+05:30")]
        public System.DateTime SystemComponentLastModified {
            get {
                return this.systemComponentLastModifiedField;
            }
            set {
                this.systemComponentLastModifiedField = value;
            }
        }
    }

}
