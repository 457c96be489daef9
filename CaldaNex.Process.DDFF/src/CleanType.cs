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
    public class CleanType : EntityBase<CleanType>
    {
        
        private uint cleanImpressionsField;
        
        private PrintHeadCleanTypeType cleanType1Field;
        
        private System.DateTime cleanDateField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint CleanImpressions {
            get {
                return this.cleanImpressionsField;
            }
            set {
                this.cleanImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("CleanType", Order=1)]
        public PrintHeadCleanTypeType CleanType1 {
            get {
                return this.cleanType1Field;
            }
            set {
                this.cleanType1Field = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime CleanDate {
            get {
                return this.cleanDateField;
            }
            set {
                this.cleanDateField = value;
            }
        }
    }
}
