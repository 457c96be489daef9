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
    public class SubsystemState : EntityBase<SubsystemState> {
        private string subsystemIDField;
        private SubsystemStateSSStateType sSStateField;
        private bool sSStateFieldSpecified;
        private uint subsystemNumberField;

        private bool subsystemNumberFieldSpecified;
        
        public SubsystemState() {
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SubsystemID {
            get {
                return this.subsystemIDField;
            }
            set {
                this.subsystemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SubsystemStateSSStateType SSState {
            get {
                return this.sSStateField;
            }
            set {
                this.sSStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SSStateSpecified {
            get {
                return this.sSStateFieldSpecified;
            }
            set {
                this.sSStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint SubsystemNumber {
            get {
                return this.subsystemNumberField;
            }
            set {
                this.subsystemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubsystemNumberSpecified {
            get {
                return this.subsystemNumberFieldSpecified;
            }
            set {
                this.subsystemNumberFieldSpecified = value;
            }
        }
    }
}
