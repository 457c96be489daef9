using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace CaldaNex.Process.DDFF {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FeatureState : EntityBase<FeatureState> {

        private ServiceStateNameType nameField;

        private bool nameFieldSpecified;

        private string serviceHostIDField;

        private string scannerDescriptionField;

        private uint requestedStateField;

        private bool requestedStateFieldSpecified;

        private string faxDescriptionField;

        private uint enabledDefaultField;

        private bool enabledDefaultFieldSpecified;

        private string scannerStatusIDField;

        private string faxPhoneNumberField;

        private System.DateTime timeOfLastStateChangeField;

        private bool timeOfLastStateChangeFieldSpecified;

        private string faxStatusIDField;

        private uint enabledStateField;

        private bool enabledStateFieldSpecified;

        private ServiceStateServiceStatusType serviceStatusField;

        private bool serviceStatusFieldSpecified;

        public FeatureState() {
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceStateNameType Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NameSpecified {
            get {
                return this.nameFieldSpecified;
            }
            set {
                this.nameFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ServiceHostID {
            get {
                return this.serviceHostIDField;
            }
            set {
                this.serviceHostIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ScannerDescription {
            get {
                return this.scannerDescriptionField;
            }
            set {
                this.scannerDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint RequestedState {
            get {
                return this.requestedStateField;
            }
            set {
                this.requestedStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequestedStateSpecified {
            get {
                return this.requestedStateFieldSpecified;
            }
            set {
                this.requestedStateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string FaxDescription {
            get {
                return this.faxDescriptionField;
            }
            set {
                this.faxDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public uint EnabledDefault {
            get {
                return this.enabledDefaultField;
            }
            set {
                this.enabledDefaultField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledDefaultSpecified {
            get {
                return this.enabledDefaultFieldSpecified;
            }
            set {
                this.enabledDefaultFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ScannerStatusID {
            get {
                return this.scannerStatusIDField;
            }
            set {
                this.scannerStatusIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string FaxPhoneNumber {
            get {
                return this.faxPhoneNumberField;
            }
            set {
                this.faxPhoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime TimeOfLastStateChange {
            get {
                return this.timeOfLastStateChangeField;
            }
            set {
                this.timeOfLastStateChangeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeOfLastStateChangeSpecified {
            get {
                return this.timeOfLastStateChangeFieldSpecified;
            }
            set {
                this.timeOfLastStateChangeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FaxStatusID {
            get {
                return this.faxStatusIDField;
            }
            set {
                this.faxStatusIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public uint EnabledState {
            get {
                return this.enabledStateField;
            }
            set {
                this.enabledStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnabledStateSpecified {
            get {
                return this.enabledStateFieldSpecified;
            }
            set {
                this.enabledStateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ServiceStateServiceStatusType ServiceStatus {
            get {
                return this.serviceStatusField;
            }
            set {
                this.serviceStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceStatusSpecified {
            get {
                return this.serviceStatusFieldSpecified;
            }
            set {
                this.serviceStatusFieldSpecified = value;
            }
        }
    }
}
