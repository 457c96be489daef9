namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Environment : EntityBase<Environment>
    {
        private OperatingCondition[] operatingConditionCollectionField;

        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OperatingCondition", IsNullable=false)]
        public OperatingCondition[] OperatingConditionCollection
        {
            get { return this.operatingConditionCollectionField; }

            set { this.operatingConditionCollectionField = value; }
        }
    }
}
