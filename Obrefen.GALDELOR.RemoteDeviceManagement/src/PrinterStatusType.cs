namespace Obrefen.GALDELOR.RemoteDeviceManagement {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class PrinterStatusType {
        
        private System.DateTime lastCommField;
        
        private bool lastCommFieldSpecified;
        
        private System.DateTime lastCommAttemptField;
        
        private bool lastCommAttemptFieldSpecified;
        
        private long statusIDField;
        
        private bool statusIDFieldSpecified;
        
        private int hrDeviceStatusField;
        
        private bool hrDeviceStatusFieldSpecified;
        
        private int hrPrinterStatusField;
        
        private bool hrPrinterStatusFieldSpecified;
        
        private int hrPrinterDetectedErrorStateField;
        
        private bool hrPrinterDetectedErrorStateFieldSpecified;
        
        private IconTypeEnum iconField;
        
        private bool iconFieldSpecified;
        
        private long extendedSuppliesStatusField;
        
        private bool extendedSuppliesStatusFieldSpecified;
        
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
        
        public int hrDeviceStatus {
            get {
                return this.hrDeviceStatusField;
            }
            set {
                this.hrDeviceStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hrDeviceStatusSpecified {
            get {
                return this.hrDeviceStatusFieldSpecified;
            }
            set {
                this.hrDeviceStatusFieldSpecified = value;
            }
        }
        
        public int hrPrinterStatus {
            get {
                return this.hrPrinterStatusField;
            }
            set {
                this.hrPrinterStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hrPrinterStatusSpecified {
            get {
                return this.hrPrinterStatusFieldSpecified;
            }
            set {
                this.hrPrinterStatusFieldSpecified = value;
            }
        }
        
        public int hrPrinterDetectedErrorState {
            get {
                return this.hrPrinterDetectedErrorStateField;
            }
            set {
                this.hrPrinterDetectedErrorStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hrPrinterDetectedErrorStateSpecified {
            get {
                return this.hrPrinterDetectedErrorStateFieldSpecified;
            }
            set {
                this.hrPrinterDetectedErrorStateFieldSpecified = value;
            }
        }
        
        public IconTypeEnum icon {
            get {
                return this.iconField;
            }
            set {
                this.iconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iconSpecified {
            get {
                return this.iconFieldSpecified;
            }
            set {
                this.iconFieldSpecified = value;
            }
        }
        
        public long extendedSuppliesStatus {
            get {
                return this.extendedSuppliesStatusField;
            }
            set {
                this.extendedSuppliesStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedSuppliesStatusSpecified {
            get {
                return this.extendedSuppliesStatusFieldSpecified;
            }
            set {
                this.extendedSuppliesStatusFieldSpecified = value;
            }
        }
    }
}
