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
    public class ActiveModuleStatus : EntityBase<ActiveModuleStatus> {
        private System.DateTime timestampField;
        
        private bool timestampFieldSpecified;
        
        private uint positionOfModuleField;
        
        private bool positionOfModuleFieldSpecified;
        
        private string[] serviceCodeField;
        
        private string statusDescriptionField;
        
        private string[] machineConditionIdField;
        
        private string moduleSerialNumberField;
        
        private string priorityField;

        private string[] variableDataListField;
        
        public ActiveModuleStatus() {
            this.moduleSerialNumberField = "unknown";
            this.priorityField = "unknown";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("ServiceCode", Order=2)]
        public string[] ServiceCode {
            get {
                return this.serviceCodeField;
            }
            set {
                this.serviceCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string StatusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MachineConditionId", Order=4)]
        public string[] MachineConditionId {
            get {
                return this.machineConditionIdField;
            }
            set {
                this.machineConditionIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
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
