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
    public class ActionsPerformedType : EntityBase<ActionsPerformedType>
    {
        
        private uint actionTypeField;
        
        private string actionCommentField;

        public ActionsPerformedType()
        {
            this.actionTypeField = ((uint)(0));
            this.actionCommentField = null;
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "0")]
        public uint ActionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string ActionComment {
            get {
                return this.actionCommentField;
            }
            set {
                this.actionCommentField = value;
            }
        }
    }
}
