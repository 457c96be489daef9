using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class TotalUsage : EntityBase<TotalUsage> {
        private BinType[] binField;

        private uint unitField;

        public TotalUsage()
        {
            this.unitField = (uint)0;
        }

        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin
        {
            get
            {
                return this.binField;
            }
            set
            {
                this.binField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }
    }
}
