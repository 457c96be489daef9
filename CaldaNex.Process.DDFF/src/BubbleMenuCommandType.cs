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
    public class BubbleMenuCommandType : EntityBase<BubbleMenuCommandType>
    {
        
        private string moduleField;
        
        private string commandField;

        public BubbleMenuCommandType()
        {
            this.moduleField = "unknown";
            this.commandField = "unknown";
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string Command {
            get {
                return this.commandField;
            }
            set {
                this.commandField = value;
            }
        }
    }
}
