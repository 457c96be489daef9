namespace CaldaNex.Process.DDFF
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public class EjectType : EntityBase<EjectType>
    {
        
        private object itemField;
        
        /// <remarks/>
        [XmlElementAttribute("Continuous", typeof(string), Order=0)]
        [XmlElementAttribute("SpecificDistance", typeof(uint), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
