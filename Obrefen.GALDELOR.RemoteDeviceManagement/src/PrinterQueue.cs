namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterQueue {
        
        private int queueIDField;
        
        private bool queueIDFieldSpecified;
        
        private int computersIDField;
        
        private bool computersIDFieldSpecified;
        
        private int printerIDField;
        
        private bool printerIDFieldSpecified;
        
        private string queueNameField;
        
        private string shareNameField;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private bool publishedField;
        
        private bool publishedFieldSpecified;
        
        private long statusIDField;
        
        private bool statusIDFieldSpecified;
        
        private int statusStringIDField;
        
        private bool statusStringIDFieldSpecified;
        
        private System.DateTime lastCommField;
        
        private bool lastCommFieldSpecified;
        
        private System.DateTime lastCommAttemptField;
        
        private bool lastCommAttemptFieldSpecified;
        
        private string locationField;
        
        private string driverNameField;
        
        private string portNameField;
        
        private int portTypeField;
        
        private bool portTypeFieldSpecified;
        
        private string networkAddressField;
        
        private string ipAddressField;
        
        private string portMonitorNameField;
        
        private bool accountingField;
        
        private bool accountingFieldSpecified;
        
        private string commentField;
        
        private bool addedByJTAField;
        
        private bool addedByJTAFieldSpecified;
        
        private string printerUuidField;
        
        public int queueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueIDSpecified {
            get {
                return this.queueIDFieldSpecified;
            }
            set {
                this.queueIDFieldSpecified = value;
            }
        }
        
        public int computersID {
            get {
                return this.computersIDField;
            }
            set {
                this.computersIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool computersIDSpecified {
            get {
                return this.computersIDFieldSpecified;
            }
            set {
                this.computersIDFieldSpecified = value;
            }
        }
        
        public int printerID {
            get {
                return this.printerIDField;
            }
            set {
                this.printerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool printerIDSpecified {
            get {
                return this.printerIDFieldSpecified;
            }
            set {
                this.printerIDFieldSpecified = value;
            }
        }
        
        public string queueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string shareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        public bool shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        public bool published {
            get {
                return this.publishedField;
            }
            set {
                this.publishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishedSpecified {
            get {
                return this.publishedFieldSpecified;
            }
            set {
                this.publishedFieldSpecified = value;
            }
        }
        
        public long statusID {
            get {
                return this.statusIDField;
            }
            set {
                this.statusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusIDSpecified {
            get {
                return this.statusIDFieldSpecified;
            }
            set {
                this.statusIDFieldSpecified = value;
            }
        }
        
        public int statusStringID {
            get {
                return this.statusStringIDField;
            }
            set {
                this.statusStringIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusStringIDSpecified {
            get {
                return this.statusStringIDFieldSpecified;
            }
            set {
                this.statusStringIDFieldSpecified = value;
            }
        }
        
        public System.DateTime lastComm {
            get {
                return this.lastCommField;
            }
            set {
                this.lastCommField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastCommSpecified {
            get {
                return this.lastCommFieldSpecified;
            }
            set {
                this.lastCommFieldSpecified = value;
            }
        }
        
        public System.DateTime lastCommAttempt {
            get {
                return this.lastCommAttemptField;
            }
            set {
                this.lastCommAttemptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastCommAttemptSpecified {
            get {
                return this.lastCommAttemptFieldSpecified;
            }
            set {
                this.lastCommAttemptFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string driverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        
        public string portName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }
        
        public int portType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portTypeSpecified {
            get {
                return this.portTypeFieldSpecified;
            }
            set {
                this.portTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string networkAddress {
            get {
                return this.networkAddressField;
            }
            set {
                this.networkAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string portMonitorName {
            get {
                return this.portMonitorNameField;
            }
            set {
                this.portMonitorNameField = value;
            }
        }
        
        public bool accounting {
            get {
                return this.accountingField;
            }
            set {
                this.accountingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountingSpecified {
            get {
                return this.accountingFieldSpecified;
            }
            set {
                this.accountingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public bool addedByJTA {
            get {
                return this.addedByJTAField;
            }
            set {
                this.addedByJTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addedByJTASpecified {
            get {
                return this.addedByJTAFieldSpecified;
            }
            set {
                this.addedByJTAFieldSpecified = value;
            }
        }
        
        public string printerUuid {
            get {
                return this.printerUuidField;
            }
            set {
                this.printerUuidField = value;
            }
        }
    }
}
