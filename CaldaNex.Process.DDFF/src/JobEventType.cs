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
    public class JobEventType : EntityBase<JobEventType>
    {
        
        private uint idField;
        
        private string nameField;

        public JobEventType()
        {
            this.idField = ((uint)(0));
            this.nameField = "unknown";
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
