namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemManagementCapability : EntityBase<SystemManagementCapability>
    {
        
        private SNMPProtocolVersionType sNMPProtocolVersionField;
        
        private ManagementCapability[] managementCapabilityCollectionField;
        
        public SystemManagementCapability() {
            this.sNMPProtocolVersionField = SNMPProtocolVersionType.unknown;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SNMPProtocolVersionType SNMPProtocolVersion {
            get {
                return this.sNMPProtocolVersionField;
            }
            set {
                this.sNMPProtocolVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ManagementCapability", IsNullable=false)]
        public ManagementCapability[] ManagementCapabilityCollection {
            get {
                return this.managementCapabilityCollectionField;
            }
            set {
                this.managementCapabilityCollectionField = value;
            }
        }
    }

}
