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
    public class DeviceCounter : DeviceUsage
    {
        private string counterIDField;
        private string counterIDRawField;
        private string counterTypeField;
        private string counterValueField;
        private string readStatusField;
        private string readStatusCommentField;
        private string unitOfMeasureDescriptionField;
        private string deviceRolloverValueField;
        private string publisherIDField;
        private string publisherNameField;
        private string publisherTypeField;
        private string publisherVersionField;

        [XmlElement(Order = 0)]
        public string CounterID
        {
            get
            {
                return this.counterIDField;
            }
            set
            {
                this.counterIDField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string CounterIDRaw
        {
            get
            {
                return this.counterIDRawField;
            }
            set
            {
                this.counterIDRawField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string CounterType
        {
            get
            {
                return this.counterTypeField;
            }
            set
            {
                this.counterTypeField = value;
            }
        }

        [XmlElement(Order = 3)]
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

        [XmlElement(Order = 4)]
        public string ReadStatus
        {
            get
            {
                return this.readStatusField;
            }
            set
            {
                this.readStatusField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string ReadStatusComment
        {
            get
            {
                return this.readStatusCommentField;
            }
            set
            {
                this.readStatusCommentField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string UnitOfMeasureDescription
        {
            get
            {
                return this.unitOfMeasureDescriptionField;
            }
            set
            {
                this.unitOfMeasureDescriptionField = value;
            }
        }

        [XmlElement(Order = 7)]
        public string DeviceRolloverValue
        {
            get
            {
                return this.deviceRolloverValueField;
            }
            set
            {
                this.deviceRolloverValueField = value;
            }
        }

        [XmlElement(Order = 8)]
        public string PublisherID
        {
            get
            {
                return this.publisherIDField;
            }
            set
            {
                this.publisherIDField = value;
            }
        }

        [XmlElement(Order = 9)]
        public string PublisherName
        {
            get
            {
                return this.publisherNameField;
            }
            set
            {
                this.publisherNameField = value;
            }
        }

        [XmlElement(Order = 10)]
        public string PublisherType
        {
            get
            {
                return this.publisherTypeField;
            }
            set
            {
                this.publisherTypeField = value;
            }
        }

        [XmlElement(Order = 11)]
        public string PublisherVersion
        {
            get
            {
                return this.publisherVersionField;
            }
            set
            {
                this.publisherVersionField = value;
            }
        }
    }
}
