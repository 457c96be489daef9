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
    public class DevicePartReplacement : DeviceUsage
    {
        private string partNameField;
        private System.DateTime partInstallDateField;
        private bool partInstallDateFieldSpecified;
        private string hFSIActionStatusField;
        private string hFSICodeField;
        private string counterValueField;
        private string modulePositionField;
        private string installationImpressionsField;
        private string serviceIntervalField;
        private string percentageLifeRemainingField;
        private string partNumberField;
        private string[] partReplaceReasonListField;
        private string moduleSerialNumberField;
        private string orderStatusField;
        private string userClassField;

        [XmlElement(Order = 0)]
        public string PartName
        {
            get
            {
                return this.partNameField;
            }
            set
            {
                this.partNameField = value;
            }
        }

        [XmlElement(Order = 1)]
        public System.DateTime PartInstallDate
        {
            get
            {
                return this.partInstallDateField;
            }
            set
            {
                this.partInstallDateField = value;
            }
        }

        [XmlIgnore]
        public bool PartInstallDateSpecified
        {
            get
            {
                return this.partInstallDateFieldSpecified;
            }
            set
            {
                this.partInstallDateFieldSpecified = value;
            }
        }

        [XmlElement(Order = 2)]
        public string HFSIActionStatus
        {
            get
            {
                return this.hFSIActionStatusField;
            }
            set
            {
                this.hFSIActionStatusField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string HFSICode
        {
            get
            {
                return this.hFSICodeField;
            }
            set
            {
                this.hFSICodeField = value;
            }
        }

        [XmlElement(Order = 4)]
        public string CounterValue
        {
            get
            {
                return this.counterValueField;
            }
            set
            {
                this.counterValueField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string ModulePosition
        {
            get
            {
                return this.modulePositionField;
            }
            set
            {
                this.modulePositionField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string InstallationImpressions
        {
            get
            {
                return this.installationImpressionsField;
            }
            set
            {
                this.installationImpressionsField = value;
            }
        }

        [XmlElement(Order = 7)]
        public string ServiceInterval
        {
            get
            {
                return this.serviceIntervalField;
            }
            set
            {
                this.serviceIntervalField = value;
            }
        }

        [XmlElement(Order = 8)]
        public string PercentageLifeRemaining
        {
            get
            {
                return this.percentageLifeRemainingField;
            }
            set
            {
                this.percentageLifeRemainingField = value;
            }
        }

        [XmlElement(Order = 9)]
        public string PartNumber
        {
            get
            {
                return this.partNumberField;
            }
            set
            {
                this.partNumberField = value;
            }
        }

        [XmlArray(Order = 10)]
        [XmlArrayItem("PartReplaceReason", IsNullable = false)]
        public string[] PartReplaceReasonList
        {
            get
            {
                return this.partReplaceReasonListField;
            }
            set
            {
                this.partReplaceReasonListField = value;
            }
        }

        [XmlElement(Order = 11)]
        public string ModuleSerialNumber
        {
            get
            {
                return this.moduleSerialNumberField;
            }
            set
            {
                this.moduleSerialNumberField = value;
            }
        }

        [XmlElement(Order = 12)]
        public string OrderStatus
        {
            get
            {
                return this.orderStatusField;
            }
            set
            {
                this.orderStatusField = value;
            }
        }

        [XmlElement(Order = 13)]
        public string UserClass
        {
            get
            {
                return this.userClassField;
            }
            set
            {
                this.userClassField = value;
            }
        }
    }
}
