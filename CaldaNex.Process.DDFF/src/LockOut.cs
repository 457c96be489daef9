namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LockOut : EntityBase<LockOut> {
        
        private bool isLockedField;
        
        private uint lockOutByField;
        
        private bool lockOutByFieldSpecified;
        
        private string descriptionField;
        
        private System.DateTime lockOutDateField;
        
        private bool lockOutDateFieldSpecified;
        
        private uint reasonField;
        
        private bool reasonFieldSpecified;
        
        public LockOut() {
            this.isLockedField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint LockOutBy {
            get {
                return this.lockOutByField;
            }
            set {
                this.lockOutByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockOutBySpecified {
            get {
                return this.lockOutByFieldSpecified;
            }
            set {
                this.lockOutByFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime LockOutDate {
            get {
                return this.lockOutDateField;
            }
            set {
                this.lockOutDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockOutDateSpecified {
            get {
                return this.lockOutDateFieldSpecified;
            }
            set {
                this.lockOutDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReasonSpecified {
            get {
                return this.reasonFieldSpecified;
            }
            set {
                this.reasonFieldSpecified = value;
            }
        }
    }
}
