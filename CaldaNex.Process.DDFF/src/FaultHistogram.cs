using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.CodeDom.Compiler;

namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FaultHistogram : EntityBase<FaultHistogram> {
        private BinType[] binField;

        private uint unitField;
        
        public FaultHistogram() {
            this.unitField = ((uint)(0));
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Bin", Order=0)]
        public BinType[] Bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
    }
}
