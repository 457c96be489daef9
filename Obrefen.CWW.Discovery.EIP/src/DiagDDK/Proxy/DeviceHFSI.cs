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
    public class DeviceHFSI : DeviceUsage
    {
        private string hFSICodeField;
        private string hFSINameField;
        private string operatorReplaceableComponentIndicatorField;
        private string hFSICountField;
        private string nearDueIntervalField;
        private string dueIntervalField;
        private string dueStatusField;
        private string hFSIActionField;
        private string modulePositionField;
        private string moduleNameField;
        private string moduleSerialNumberField;

        [XmlElement(Order = 0)]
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

        [XmlElement(Order = 1)]
        public string HFSIName
        {
            get
            {
                return this.hFSINameField;
            }
            set
            {
                this.hFSINameField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string OperatorReplaceableComponentIndicator
        {
            get
            {
                return this.operatorReplaceableComponentIndicatorField;
            }
            set
            {
                this.operatorReplaceableComponentIndicatorField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string HFSICount
        {
            get
            {
                return this.hFSICountField;
            }
            set
            {
                this.hFSICountField = value;
            }
        }

        [XmlElement(Order = 4)]
        public string NearDueInterval
        {
            get
            {
                return this.nearDueIntervalField;
            }
            set
            {
                this.nearDueIntervalField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string DueInterval
        {
            get
            {
                return this.dueIntervalField;
            }
            set
            {
                this.dueIntervalField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string DueStatus
        {
            get
            {
                return this.dueStatusField;
            }
            set
            {
                this.dueStatusField = value;
            }
        }

        [XmlElement(Order = 7)]
        public string HFSIAction
        {
            get
            {
                return this.hFSIActionField;
            }
            set
            {
                this.hFSIActionField = value;
            }
        }

        [XmlElement(Order = 8)]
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

        [XmlElement(Order = 9)]
        public string ModuleName
        {
            get
            {
                return this.moduleNameField;
            }
            set
            {
                this.moduleNameField = value;
            }
        }

        [XmlElement(Order = 10)]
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
    }
}
