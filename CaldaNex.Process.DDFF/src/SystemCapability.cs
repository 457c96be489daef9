namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemCapability : EntityBase<SystemCapability>
    {
        
        private SystemHardwareCapability systemHardwareCapabilityField;
        
        private SystemFeatureCapability systemFeatureCapabilityField;
        
        private SystemManagementCapability systemManagementCapabilityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SystemHardwareCapability SystemHardwareCapability {
            get {
                return this.systemHardwareCapabilityField;
            }
            set {
                this.systemHardwareCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SystemFeatureCapability SystemFeatureCapability {
            get {
                return this.systemFeatureCapabilityField;
            }
            set {
                this.systemFeatureCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SystemManagementCapability SystemManagementCapability {
            get {
                return this.systemManagementCapabilityField;
            }
            set {
                this.systemManagementCapabilityField = value;
            }
        }
    }

}
