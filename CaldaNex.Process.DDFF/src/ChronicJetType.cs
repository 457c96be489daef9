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
    public class ChronicJetType : EntityBase<ChronicJetType>
    {
        
        private uint chronicJetImpressionsField;
        
        private PrintHeadChronicJetJetColorType chronicJetJetColorField;
        
        private uint chronicJetJetNumberField;
        
        private System.DateTime chronicJetDateField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint ChronicJetImpressions {
            get {
                return this.chronicJetImpressionsField;
            }
            set {
                this.chronicJetImpressionsField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public PrintHeadChronicJetJetColorType ChronicJetJetColor {
            get {
                return this.chronicJetJetColorField;
            }
            set {
                this.chronicJetJetColorField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public uint ChronicJetJetNumber {
            get {
                return this.chronicJetJetNumberField;
            }
            set {
                this.chronicJetJetNumberField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public System.DateTime ChronicJetDate {
            get {
                return this.chronicJetDateField;
            }
            set {
                this.chronicJetDateField = value;
            }
        }
    }
}
