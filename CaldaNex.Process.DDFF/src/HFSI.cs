using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class HFSI : EntityBase<HFSI> {
        
        private string hFSICodeField;
        
        private bool orcField;
        
        private string dueField;
        
        private uint countField;
        
        private uint dueIntervalField;
        
        private string actionField;
        
        private uint positionOfModuleField;
        
        private string hFSINameField;
        
        private string nameOfModuleField;
        
        private string moduleSerialNumberField;
        
        private uint nearDueIntervalField;
        
        private bool nearDueIntervalFieldSpecified;
        
        public HFSI() {
            this.hFSICodeField = "unknown";
            this.orcField = true;
            this.dueField = "OK";
            this.countField = ((uint)(0));
            this.dueIntervalField = ((uint)(0));
            this.positionOfModuleField = ((uint)(0));
            this.hFSINameField = "unknown";
            this.nameOfModuleField = "IOT";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HFSICode {
            get {
                return this.hFSICodeField;
            }
            set {
                this.hFSICodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Orc {
            get {
                return this.orcField;
            }
            set {
                this.orcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Due {
            get {
                return this.dueField;
            }
            set {
                this.dueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint DueInterval {
            get {
                return this.dueIntervalField;
            }
            set {
                this.dueIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public uint PositionOfModule {
            get {
                return this.positionOfModuleField;
            }
            set {
                this.positionOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HFSIName {
            get {
                return this.hFSINameField;
            }
            set {
                this.hFSINameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string NameOfModule {
            get {
                return this.nameOfModuleField;
            }
            set {
                this.nameOfModuleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ModuleSerialNumber {
            get {
                return this.moduleSerialNumberField;
            }
            set {
                this.moduleSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public uint NearDueInterval {
            get {
                return this.nearDueIntervalField;
            }
            set {
                this.nearDueIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NearDueIntervalSpecified {
            get {
                return this.nearDueIntervalFieldSpecified;
            }
            set {
                this.nearDueIntervalFieldSpecified = value;
            }
        }
    }
}
