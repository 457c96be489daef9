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
    public class EtagType : EntityBase<EtagType>
    {
        
        private string etagIDField;
        
        private string etagNameField;

        public EtagType()
        {
            this.etagIDField = "unknown";
            this.etagNameField = "unknown";
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string EtagID {
            get {
                return this.etagIDField;
            }
            set {
                this.etagIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string EtagName {
            get {
                return this.etagNameField;
            }
            set {
                this.etagNameField = value;
            }
        }
    }
}
