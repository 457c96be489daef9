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
    public class DiagnosticToolUsedType : EntityBase<DiagnosticToolUsedType>
    {
        
        private string dCRoutineField;
        
        private System.DateTime dCRoutineStartTimestampField;
        
        private bool dCRoutineStartTimestampFieldSpecified;
        
        private System.DateTime dCRoutineEndTimestampField;
        
        private bool dCRoutineEndTimestampFieldSpecified;
        
        private uint sessionConnectionField;

        public DiagnosticToolUsedType()
        {
            this.dCRoutineField = null;
            this.sessionConnectionField = ((uint)(0));
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string DCRoutine {
            get {
                return this.dCRoutineField;
            }
            set {
                this.dCRoutineField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public System.DateTime DCRoutineStartTimestamp {
            get {
                return this.dCRoutineStartTimestampField;
            }
            set {
                this.dCRoutineStartTimestampField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DCRoutineStartTimestampSpecified {
            get {
                return this.dCRoutineStartTimestampFieldSpecified;
            }
            set {
                this.dCRoutineStartTimestampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public System.DateTime DCRoutineEndTimestamp {
            get {
                return this.dCRoutineEndTimestampField;
            }
            set {
                this.dCRoutineEndTimestampField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool DCRoutineEndTimestampSpecified {
            get {
                return this.dCRoutineEndTimestampFieldSpecified;
            }
            set {
                this.dCRoutineEndTimestampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public uint SessionConnection {
            get {
                return this.sessionConnectionField;
            }
            set {
                this.sessionConnectionField = value;
            }
        }
    }
}
