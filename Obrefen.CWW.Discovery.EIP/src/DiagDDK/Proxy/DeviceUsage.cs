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
    [XmlInclude(typeof(DevicePartReplacement))]
    [XmlInclude(typeof(DeviceHFSI))]
    [XmlInclude(typeof(DevicePrintHead))]
    [XmlInclude(typeof(Productivity))]
    [XmlInclude(typeof(DevicePaperTrayLevel))]
    [XmlInclude(typeof(DeviceOutputBinLevel))]
    [XmlInclude(typeof(FinisherSupply))]
    [XmlInclude(typeof(DeviceSupply))]
    [XmlInclude(typeof(DeviceCounter))]
    public abstract class DeviceUsage
    {
        private System.DateTime serverTimeStampField;
        private bool serverTimeStampFieldSpecified;
        private string sourceMethodField;
        private string readInstanceIDField;
        private System.DateTime deviceTimeStampField;
        private bool deviceTimeStampFieldSpecified;
        private System.DateTime storedTimeStampField;
        private bool storedTimeStampFieldSpecified;

        [XmlElement(Order = 0)]
        public System.DateTime ServerTimeStamp
        {
            get
            {
                return this.serverTimeStampField;
            }
            set
            {
                this.serverTimeStampField = value;
            }
        }

        [XmlIgnore]
        public bool ServerTimeStampSpecified
        {
            get
            {
                return this.serverTimeStampFieldSpecified;
            }
            set
            {
                this.serverTimeStampFieldSpecified = value;
            }
        }

        [XmlElement(Order = 1)]
        public string SourceMethod
        {
            get
            {
                return this.sourceMethodField;
            }
            set
            {
                this.sourceMethodField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string ReadInstanceID
        {
            get
            {
                return this.readInstanceIDField;
            }
            set
            {
                this.readInstanceIDField = value;
            }
        }

        [XmlElement(Order = 3)]
        public System.DateTime DeviceTimeStamp
        {
            get
            {
                return this.deviceTimeStampField;
            }
            set
            {
                this.deviceTimeStampField = value;
            }
        }

        [XmlIgnore]
        public bool DeviceTimeStampSpecified
        {
            get
            {
                return this.deviceTimeStampFieldSpecified;
            }
            set
            {
                this.deviceTimeStampFieldSpecified = value;
            }
        }

        [XmlElement(Order = 4)]
        public System.DateTime StoredTimeStamp
        {
            get
            {
                return this.storedTimeStampField;
            }
            set
            {
                this.storedTimeStampField = value;
            }
        }

        [XmlIgnore]
        public bool StoredTimeStampSpecified
        {
            get
            {
                return this.storedTimeStampFieldSpecified;
            }
            set
            {
                this.storedTimeStampFieldSpecified = value;
            }
        }
    }
}
