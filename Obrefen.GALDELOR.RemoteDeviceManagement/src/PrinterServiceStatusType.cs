namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterServiceStatusType {
        
        private string faxDescrField;
        
        private string faxPhoneNumberField;
        
        private long faxStatusIDField;
        
        private bool faxStatusIDFieldSpecified;
        
        private int faxStatusField;
        
        private bool faxStatusFieldSpecified;
        
        private string scannerDescrField;
        
        private long scannerStatusIDField;
        
        private bool scannerStatusIDFieldSpecified;
        
        private int scannerStatusField;
        
        private bool scannerStatusFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string faxDescr {
            get {
                return this.faxDescrField;
            }
            set {
                this.faxDescrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string faxPhoneNumber {
            get {
                return this.faxPhoneNumberField;
            }
            set {
                this.faxPhoneNumberField = value;
            }
        }
        
        public long faxStatusID {
            get {
                return this.faxStatusIDField;
            }
            set {
                this.faxStatusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxStatusIDSpecified {
            get {
                return this.faxStatusIDFieldSpecified;
            }
            set {
                this.faxStatusIDFieldSpecified = value;
            }
        }
        
        public int faxStatus {
            get {
                return this.faxStatusField;
            }
            set {
                this.faxStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faxStatusSpecified {
            get {
                return this.faxStatusFieldSpecified;
            }
            set {
                this.faxStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string scannerDescr {
            get {
                return this.scannerDescrField;
            }
            set {
                this.scannerDescrField = value;
            }
        }
        
        public long scannerStatusID {
            get {
                return this.scannerStatusIDField;
            }
            set {
                this.scannerStatusIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scannerStatusIDSpecified {
            get {
                return this.scannerStatusIDFieldSpecified;
            }
            set {
                this.scannerStatusIDFieldSpecified = value;
            }
        }
        
        public int scannerStatus {
            get {
                return this.scannerStatusField;
            }
            set {
                this.scannerStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scannerStatusSpecified {
            get {
                return this.scannerStatusFieldSpecified;
            }
            set {
                this.scannerStatusFieldSpecified = value;
            }
        }
    }
}
