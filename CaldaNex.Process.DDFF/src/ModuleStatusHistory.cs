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
    public class ModuleStatusHistory : EntityBase<ModuleStatusHistory> {
        private System.DateTime statusRaisedTimeField;
        private bool statusRaisedTimeFieldSpecified;
        private System.DateTime statusLoweredTimeField;
        private bool statusLoweredTimeFieldSpecified;
        private uint positionOfModuleField;
        private bool positionOfModuleFieldSpecified;
        private string[] serviceCodeField;
        private string statusDescriptionField;
        private string[] machineConditionIdField;
        private string moduleSerialNumberField;
        private string priorityField;
        private bool raisedField;
        private bool raisedFieldSpecified;

        private string[] variableDataListField;
        
        public ModuleStatusHistory() {
            this.moduleSerialNumberField = "unknown";
            this.priorityField = "unknown";
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StatusRaisedTime {
            get {
                return this.statusRaisedTimeField;
            }
            set {
                this.statusRaisedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusRaisedTimeSpecified {
            get {
                return this.statusRaisedTimeFieldSpecified;
            }
            set {
                this.statusRaisedTimeFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime StatusLoweredTime {
            get {
                return this.statusLoweredTimeField;
            }
            set {
                this.statusLoweredTimeField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusLoweredTimeSpecified {
            get {
                return this.statusLoweredTimeFieldSpecified;
            }
            set {
                this.statusLoweredTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public uint PositionOfModule {
            get {
                return this.positionOfModuleField;
            }
            set {
                this.positionOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PositionOfModuleSpecified {
            get {
                return this.positionOfModuleFieldSpecified;
            }
            set {
                this.positionOfModuleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceCode", Order=3)]
        public string[] ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MachineConditionId", Order=5)]
        public string[] MachineConditionId {
            get {
                return this.machineConditionIdField;
            }
            set {
                this.machineConditionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool Raised {
            get {
                return this.raisedField;
            }
            set {
                this.raisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RaisedSpecified {
            get {
                return this.raisedFieldSpecified;
            }
            set {
                this.raisedFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VariableData", IsNullable=false)]
        public string[] VariableDataList {
            get {
                return this.variableDataListField;
            }
            set {
                this.variableDataListField = value;
            }
        }
    }
}
