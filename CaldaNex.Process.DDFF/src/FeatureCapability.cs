namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FeatureCapability : EntityBase<FeatureCapability>
    {
        
        private uint featureCapabilityDescriptionIDField;
        
        private string featureDisplayNameField;
        
        private uint featureIsCapableField;
        
        private uint featureIsEnabledField;
        
        private uint featureStatusField;
        
        private uint featureDetailedStatusField;
        
        private System.DateTime featureLastModifiedField;
        
        public FeatureCapability() {
            this.featureCapabilityDescriptionIDField = ((uint)(2));
            this.featureDisplayNameField = "unknown";
            this.featureIsCapableField = ((uint)(0));
            this.featureIsEnabledField = ((uint)(0));
            this.featureStatusField = ((uint)(0));
            this.featureDetailedStatusField = ((uint)(0));
            this.featureLastModifiedField = System.DateTime.Parse("01/01/1970 05:30:00", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint FeatureCapabilityDescriptionID {
            get {
                return this.featureCapabilityDescriptionIDField;
            }
            set {
                this.featureCapabilityDescriptionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FeatureDisplayName {
            get {
                return this.featureDisplayNameField;
            }
            set {
                this.featureDisplayNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint FeatureIsCapable {
            get {
                return this.featureIsCapableField;
            }
            set {
                this.featureIsCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint FeatureIsEnabled {
            get {
                return this.featureIsEnabledField;
            }
            set {
                this.featureIsEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint FeatureStatus {
            get {
                return this.featureStatusField;
            }
            set {
                this.featureStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint FeatureDetailedStatus {
            get {
                return this.featureDetailedStatusField;
            }
            set {
                this.featureDetailedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "1970-01-01T05:30:00+05:30")]
        public System.DateTime FeatureLastModified {
            get {
                return this.featureLastModifiedField;
            }
            set {
                this.featureLastModifiedField = value;
            }
        }
    }

}
