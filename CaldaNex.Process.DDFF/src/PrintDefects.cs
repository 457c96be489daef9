namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PrintDefects : EntityBase<PrintDefects> {
        
        private uint iQTechnologyUsedField;
        
        private uint[] iQDefectListField;
        
        private uint iQCounterField;
        
        private bool iQCounterFieldSpecified;
        
        public PrintDefects() {
            this.iQTechnologyUsedField = 0;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint IQTechnologyUsed {
            get {
                return this.iQTechnologyUsedField;
            }
            set {
                this.iQTechnologyUsedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("IQDefectObserved", IsNullable=false)]
        public uint[] IQDefectList {
            get {
                return this.iQDefectListField;
            }
            set {
                this.iQDefectListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint IQCounter {
            get {
                return this.iQCounterField;
            }
            set {
                this.iQCounterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IQCounterSpecified {
            get {
                return this.iQCounterFieldSpecified;
            }
            set {
                this.iQCounterFieldSpecified = value;
            }
        }
    }
}
