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
    public class PrinterState : EntityBase<PrinterState> {
        private uint printerStatusField;
        private uint hrDeviceStatusField;
        private bool hrDeviceStatusFieldSpecified;
        private string printerStatusIconField;
        private System.DateTime lastCommAttemptField;
        private bool lastCommAttemptFieldSpecified;
        private uint detectedErrorStateField;
        private bool detectedErrorStateFieldSpecified;
        private System.DateTime lastCommField;
        private bool lastCommFieldSpecified;
        private uint[] capabilitiesField;
        private System.DateTime timeOfLastResetField;
        private bool timeOfLastResetFieldSpecified;
        private uint thirtyDayDeviceResetCounterField;

        private bool thirtyDayDeviceResetCounterFieldSpecified;
        private uint extendedSuppliesStatusField;
        private bool extendedSuppliesStatusFieldSpecified;


        public PrinterState() {
            this.printerStatusField = ((uint)(2));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint PrinterStatus {
            get {
                return this.printerStatusField;
            }
            set {
                this.printerStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public uint hrDeviceStatus {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PrinterStatusIcon {
            get {
                return this.printerStatusIconField;
            }
            set {
                this.printerStatusIconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint DetectedErrorState {
            get {
                return this.detectedErrorStateField;
            }
            set {
                this.detectedErrorStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetectedErrorStateSpecified {
            get {
                return this.detectedErrorStateFieldSpecified;
            }
            set {
                this.detectedErrorStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("Capabilities", Order=6)]
        public uint[] Capabilities {
            get {
                return this.capabilitiesField;
            }
            set {
                this.capabilitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime TimeOfLastReset {
            get {
                return this.timeOfLastResetField;
            }
            set {
                this.timeOfLastResetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeOfLastResetSpecified {
            get {
                return this.timeOfLastResetFieldSpecified;
            }
            set {
                this.timeOfLastResetFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public uint ThirtyDayDeviceResetCounter {
            get {
                return this.thirtyDayDeviceResetCounterField;
            }
            set {
                this.thirtyDayDeviceResetCounterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThirtyDayDeviceResetCounterSpecified {
            get {
                return this.thirtyDayDeviceResetCounterFieldSpecified;
            }
            set {
                this.thirtyDayDeviceResetCounterFieldSpecified = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public uint ExtendedSuppliesStatus {
            get {
                return this.extendedSuppliesStatusField;
            }
            set {
                this.extendedSuppliesStatusField = value;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExtendedSuppliesStatusSpecified {
            get {
                return this.extendedSuppliesStatusFieldSpecified;
            }
            set {
                this.extendedSuppliesStatusFieldSpecified = value;
            }
        }
    }
}
