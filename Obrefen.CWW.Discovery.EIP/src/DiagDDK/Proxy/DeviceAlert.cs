using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DiagDDK.Proxy
{
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01")]
    public class DeviceAlert : DeviceEvent
    {
        private string deviceAlertCodeField;
        private string alertCounterValueField;
        private string alertDescriptionField;
        private string alertIndexField;
        private string alertTrainingLevelDescriptionField;
        private string alertLocationField;
        private string alertGroupIndexField;
        private string alertGroupDescriptionField;
        private string alertSeverityLevelDescriptionField;
        private System.DateTime alertPollDateField;
        private bool alertPollDateFieldSpecified;
        private string alertTimeField;

        [XmlElement(Order = 0)]
        public string DeviceAlertCode
        {
            get
            {
                return this.deviceAlertCodeField;
            }
            set
            {
                this.deviceAlertCodeField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string AlertCounterValue
        {
            get
            {
                return this.alertCounterValueField;
            }
            set
            {
                this.alertCounterValueField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string AlertDescription
        {
            get
            {
                return this.alertDescriptionField;
            }
            set
            {
                this.alertDescriptionField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string AlertIndex
        {
            get
            {
                return this.alertIndexField;
            }
            set
            {
                this.alertIndexField = value;
            }
        }

        [XmlElement(Order = 4)]
        public string AlertTrainingLevelDescription
        {
            get
            {
                return this.alertTrainingLevelDescriptionField;
            }
            set
            {
                this.alertTrainingLevelDescriptionField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string AlertLocation
        {
            get
            {
                return this.alertLocationField;
            }
            set
            {
                this.alertLocationField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string AlertGroupIndex
        {
            get
            {
                return this.alertGroupIndexField;
            }
            set
            {
                this.alertGroupIndexField = value;
            }
        }

        [XmlElement(Order = 7)]
        public string AlertGroupDescription
        {
            get
            {
                return this.alertGroupDescriptionField;
            }
            set
            {
                this.alertGroupDescriptionField = value;
            }
        }

        [XmlElement(Order = 8)]
        public string AlertSeverityLevelDescription
        {
            get
            {
                return this.alertSeverityLevelDescriptionField;
            }
            set
            {
                this.alertSeverityLevelDescriptionField = value;
            }
        }

        [XmlElement(Order = 9)]
        public System.DateTime AlertPollDate
        {
            get
            {
                return this.alertPollDateField;
            }
            set
            {
                this.alertPollDateField = value;
            }
        }

        [XmlIgnore]
        public bool AlertPollDateSpecified
        {
            get
            {
                return this.alertPollDateFieldSpecified;
            }
            set
            {
                this.alertPollDateFieldSpecified = value;
            }
        }

        [XmlElement(Order = 10)]
        public string AlertTime
        {
            get
            {
                return this.alertTimeField;
            }
            set
            {
                this.alertTimeField = value;
            }
        }
    }
}
