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
    public class MissingJetType : EntityBase<MissingJetType>
    {
        
        private uint missingJetJetNumberField;
        
        private uint missingJetImpressionsField;
        
        private System.DateTime missingJetDateField;
        
        private PrintHeadMissingJetJetColorType missingJetJetColorField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint MissingJetJetNumber {
            get {
                return this.missingJetJetNumberField;
            }
            set {
                this.missingJetJetNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public uint MissingJetImpressions {
            get {
                return this.missingJetImpressionsField;
            }
            set {
                this.missingJetImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime MissingJetDate {
            get {
                return this.missingJetDateField;
            }
            set {
                this.missingJetDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public PrintHeadMissingJetJetColorType MissingJetJetColor {
            get {
                return this.missingJetJetColorField;
            }
            set {
                this.missingJetJetColorField = value;
            }
        }
    }
}
