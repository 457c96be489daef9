namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PrinterQueue : EntityBase<PrinterQueue> {
        
        private uint printerIDField;
        
        private bool printerIDFieldSpecified;
        
        private uint computersIDField;
        
        private bool computersIDFieldSpecified;
        
        private bool publishedField;
        
        private bool publishedFieldSpecified;
        
        private bool sharedField;
        
        private bool sharedFieldSpecified;
        
        private bool addedByJTAField;
        
        private bool addedByJTAFieldSpecified;
        
        private string driverNameField;
        
        private string commentField;
        
        private string locationField;
        
        private string networkAddressField;
        
        private string ipAddressField;
        
        private uint queueIDField;
        
        private bool queueIDFieldSpecified;
        
        private bool accountingField;
        
        private bool accountingFieldSpecified;
        
        private string portNameField;
        
        private string portMonitorNameField;
        
        private System.DateTime lastCommAttemptField;
        
        private bool lastCommAttemptFieldSpecified;
        
        private string shareNameField;
        
        private uint statusIDField;
        
        private bool statusIDFieldSpecified;
        
        private string printerUuidField;
        
        private System.DateTime lastCommField;
        
        private bool lastCommFieldSpecified;
        
        private string queueNameField;
        
        private uint statusStringIDField;
        
        private bool statusStringIDFieldSpecified;
        
        private uint portTypeField;
        
        private bool portTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint PrinterID {
            get {
                return this.printerIDField;
            }
            set {
                this.printerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrinterIDSpecified {
            get {
                return this.printerIDFieldSpecified;
            }
            set {
                this.printerIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint ComputersID {
            get {
                return this.computersIDField;
            }
            set {
                this.computersIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComputersIDSpecified {
            get {
                return this.computersIDFieldSpecified;
            }
            set {
                this.computersIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Published {
            get {
                return this.publishedField;
            }
            set {
                this.publishedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PublishedSpecified {
            get {
                return this.publishedFieldSpecified;
            }
            set {
                this.publishedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharedSpecified {
            get {
                return this.sharedFieldSpecified;
            }
            set {
                this.sharedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool AddedByJTA {
            get {
                return this.addedByJTAField;
            }
            set {
                this.addedByJTAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddedByJTASpecified {
            get {
                return this.addedByJTAFieldSpecified;
            }
            set {
                this.addedByJTAFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DriverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string NetworkAddress {
            get {
                return this.networkAddressField;
            }
            set {
                this.networkAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public uint QueueID {
            get {
                return this.queueIDField;
            }
            set {
                this.queueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueueIDSpecified {
            get {
                return this.queueIDFieldSpecified;
            }
            set {
                this.queueIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool Accounting {
            get {
                return this.accountingField;
            }
            set {
                this.accountingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountingSpecified {
            get {
                return this.accountingFieldSpecified;
            }
            set {
                this.accountingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PortName {
            get {
                return this.portNameField;
            }
            set {
                this.portNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PortMonitorName {
            get {
                return this.portMonitorNameField;
            }
            set {
                this.portMonitorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public System.DateTime LastCommAttempt {
            get {
                return this.lastCommAttemptField;
            }
            set {
                this.lastCommAttemptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastCommAttemptSpecified {
            get {
                return this.lastCommAttemptFieldSpecified;
            }
            set {
                this.lastCommAttemptFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ShareName {
            get {
                return this.shareNameField;
            }
            set {
                this.shareNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public uint StatusID {
            get {
                return this.statusIDField;
            }
            set {
                this.statusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusIDSpecified {
            get {
                return this.statusIDFieldSpecified;
            }
            set {
                this.statusIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string PrinterUuid {
            get {
                return this.printerUuidField;
            }
            set {
                this.printerUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public System.DateTime LastComm {
            get {
                return this.lastCommField;
            }
            set {
                this.lastCommField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastCommSpecified {
            get {
                return this.lastCommFieldSpecified;
            }
            set {
                this.lastCommFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string QueueName {
            get {
                return this.queueNameField;
            }
            set {
                this.queueNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public uint StatusStringID {
            get {
                return this.statusStringIDField;
            }
            set {
                this.statusStringIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusStringIDSpecified {
            get {
                return this.statusStringIDFieldSpecified;
            }
            set {
                this.statusStringIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public uint PortType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortTypeSpecified {
            get {
                return this.portTypeFieldSpecified;
            }
            set {
                this.portTypeFieldSpecified = value;
            }
        }
    }
}
