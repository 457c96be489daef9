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
    public class BinType : EntityBase<BinType>
    {
        
        private string nameField;
        
        private decimal minField;
        
        private decimal maxField;
        
        private decimal valueField;

        public BinType()
        {
            this.nameField = "unknown";
            this.minField = ((decimal)(0));
            this.maxField = ((decimal)(0));
            this.valueField = ((decimal)(0));
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0")]
        public decimal Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
