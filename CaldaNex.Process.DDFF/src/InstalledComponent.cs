namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class InstalledComponent : EntityBase<InstalledComponent> {
        private InstalledComponentNameType nameField;

        private string modelField;

        public InstalledComponent() {
            this.nameField = InstalledComponentNameType.unknown;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InstalledComponentNameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
    }
}
