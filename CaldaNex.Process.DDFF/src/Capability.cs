namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Capability : EntityBase<Capability>
    {
        
        private SystemCapability systemCapabilityField;
        
        private License[] licenseCollectionField;
        
        private PrinterConsole[] printerConsoleCollectionField;
        
        private PrinterResourceDetailType[] printerResourceDetailTypeCollectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SystemCapability SystemCapability {
            get {
                return this.systemCapabilityField;
            }
            set {
                this.systemCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("License", IsNullable=false)]
        public License[] LicenseCollection {
            get {
                return this.licenseCollectionField;
            }
            set {
                this.licenseCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrinterConsole", IsNullable=false)]
        public PrinterConsole[] PrinterConsoleCollection {
            get {
                return this.printerConsoleCollectionField;
            }
            set {
                this.printerConsoleCollectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PrinterResourceDetailType", IsNullable=false)]
        public PrinterResourceDetailType[] PrinterResourceDetailTypeCollection {
            get {
                return this.printerResourceDetailTypeCollectionField;
            }
            set {
                this.printerResourceDetailTypeCollectionField = value;
            }
        }
    }

}
