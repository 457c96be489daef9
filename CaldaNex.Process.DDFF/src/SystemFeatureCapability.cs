namespace CaldaNex.Process.DDFF
{
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SystemFeatureCapability : EntityBase<SystemFeatureCapability>
    {
        
        private FeatureCapability[] featureCapabilityCollectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FeatureCapability", IsNullable=false)]
        public FeatureCapability[] FeatureCapabilityCollection {
            get {
                return this.featureCapabilityCollectionField;
            }
            set {
                this.featureCapabilityCollectionField = value;
            }
        }
    }

}
