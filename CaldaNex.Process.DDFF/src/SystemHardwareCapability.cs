namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemHardwareCapability : EntityBase<SystemHardwareCapability>
    {
        
        private uint markingTechnologyField;
        
        private ushort advertisedPPMField;
        
        private ushort colorPPMField;
        
        private uint colorCapableField;
        
        private uint duplexCapableField;
        
        private uint fixedDiskPresentField;
        
        private SystemComponent[] systemComponentsCollectionField;
        
        public SystemHardwareCapability() {
            this.markingTechnologyField = ((uint)(2));
            this.advertisedPPMField = ((ushort)(0));
            this.colorPPMField = ((ushort)(0));
            this.colorCapableField = ((uint)(0));
            this.duplexCapableField = ((uint)(0));
            this.fixedDiskPresentField = ((uint)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint MarkingTechnology {
            get {
                return this.markingTechnologyField;
            }
            set {
                this.markingTechnologyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ushort AdvertisedPPM {
            get {
                return this.advertisedPPMField;
            }
            set {
                this.advertisedPPMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ushort ColorPPM {
            get {
                return this.colorPPMField;
            }
            set {
                this.colorPPMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint ColorCapable {
            get {
                return this.colorCapableField;
            }
            set {
                this.colorCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint DuplexCapable {
            get {
                return this.duplexCapableField;
            }
            set {
                this.duplexCapableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint FixedDiskPresent {
            get {
                return this.fixedDiskPresentField;
            }
            set {
                this.fixedDiskPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SystemComponent", IsNullable=false)]
        public SystemComponent[] SystemComponentsCollection {
            get {
                return this.systemComponentsCollectionField;
            }
            set {
                this.systemComponentsCollectionField = value;
            }
        }
    }

}
