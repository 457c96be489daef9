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
    public class MemorySizeType : EntityBase<MemorySizeType>
    {
        
        private uint sizeField;
        
        private uint unitField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public uint size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public uint unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
}
