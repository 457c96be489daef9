using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Part : EntityBase<Part> {
        
        private PartHFSIActionStatusType hFSIActionStatusField;
        
        private bool hFSIActionStatusFieldSpecified;
        
        private string hFSICodeField;
        
        private int counterValueField;
        
        private bool counterValueFieldSpecified;
        
        private int modulePositionField;
        
        private uint installation_ImpressionsField;
        
        private uint serviceIntervalField;
        
        private bool serviceIntervalFieldSpecified;
        
        private int percent_Life_RemainingField;
        
        private bool percent_Life_RemainingFieldSpecified;
        
        private string partNumberField;
        
        private PartReasonsType[] reasonsField;
        
        private string moduleSerialNumberField;
        
        private string nameField;
        
        private PartStatusType statusField;
        
        private bool statusFieldSpecified;
        
        private string userClassField;
        
        private System.DateTime installation_DateField;
        
        private bool installation_DateFieldSpecified;
        
        public Part() {
            this.modulePositionField = 0;
            this.installation_ImpressionsField = ((uint)(0));
            this.moduleSerialNumberField = "unknown";
            this.nameField = "unknown";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PartHFSIActionStatusType HFSIActionStatus {
            get {
                return this.hFSIActionStatusField;
            }
            set {
                this.hFSIActionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HFSIActionStatusSpecified {
            get {
                return this.hFSIActionStatusFieldSpecified;
            }
            set {
                this.hFSIActionStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HFSICode {
            get {
                return this.hFSICodeField;
            }
            set {
                this.hFSICodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int CounterValue {
            get {
                return this.counterValueField;
            }
            set {
                this.counterValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterValueSpecified {
            get {
                return this.counterValueFieldSpecified;
            }
            set {
                this.counterValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ModulePosition {
            get {
                return this.modulePositionField;
            }
            set {
                this.modulePositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint Installation_Impressions {
            get {
                return this.installation_ImpressionsField;
            }
            set {
                this.installation_ImpressionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint ServiceInterval {
            get {
                return this.serviceIntervalField;
            }
            set {
                this.serviceIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceIntervalSpecified {
            get {
                return this.serviceIntervalFieldSpecified;
            }
            set {
                this.serviceIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int Percent_Life_Remaining {
            get {
                return this.percent_Life_RemainingField;
            }
            set {
                this.percent_Life_RemainingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Percent_Life_RemainingSpecified {
            get {
                return this.percent_Life_RemainingFieldSpecified;
            }
            set {
                this.percent_Life_RemainingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PartNumber {
            get {
                return this.partNumberField;
            }
            set {
                this.partNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Reasons", Order=8)]
        public PartReasonsType[] Reasons {
            get {
                return this.reasonsField;
            }
            set {
                this.reasonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.ComponentModel.DefaultValueAttribute("unknown")]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public PartStatusType Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string UserClass {
            get {
                return this.userClassField;
            }
            set {
                this.userClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public System.DateTime Installation_Date {
            get {
                return this.installation_DateField;
            }
            set {
                this.installation_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Installation_DateSpecified {
            get {
                return this.installation_DateFieldSpecified;
            }
            set {
                this.installation_DateFieldSpecified = value;
            }
        }
    }
}
