using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CaldaNex.Process.DDFF
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    public class KBArticleUsedType : EntityBase<KBArticleUsedType>
    {
        
        private uint kBSystemField;
        
        private string kBArticleTitleField;
        
        private string kBArticleRefNumberField;

        public KBArticleUsedType()
        {
            this.kBSystemField = ((uint)(0));
            this.kBArticleTitleField = null;
            this.kBArticleRefNumberField = null;
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint KBSystem {
            get {
                return this.kBSystemField;
            }
            set {
                this.kBSystemField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string KBArticleTitle {
            get {
                return this.kBArticleTitleField;
            }
            set {
                this.kBArticleTitleField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string KBArticleRefNumber {
            get {
                return this.kBArticleRefNumberField;
            }
            set {
                this.kBArticleRefNumberField = value;
            }
        }
    }
}
