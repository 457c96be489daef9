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
    public class SupplyChangeOut : DeviceEvent
    {
        private string supplyIndexField;
        private string supplyMarkerIndexField;
        private string supplyDescriptionField;
        private string supplyColorField;
        private string supplyTypeField;
        private string changeOutQuantityField;
        private string percentRemainingAtChangeField;
        private System.DateTime changeOutDeviceTimeStampField;
        private bool changeOutDeviceTimeStampFieldSpecified;
        private System.DateTime lastInstallationDateField;
        private bool lastInstallationDateFieldSpecified;
        private string changeOutCalcMethodField;
        private System.DateTime actualChangeOutTimeStampField;
        private bool actualChangeOutTimeStampFieldSpecified;
        private string supplyColorantIndexField;
        private string supplyPositionField;
        private string supplyTypeDerivedField;
        private string supplyTypeContextField;
        private string supplyTypeDetailField;
        private string supplyEnginePositionField;
        private string supplyYieldAtLastChangeField;
        private string publisherIDField;
        private string publisherNameField;
        private string publisherTypeField;
        private string publisherVersionField;

        [XmlElement(Order = 0)]
        public string SupplyIndex
        {
            get
            {
                return this.supplyIndexField;
            }
            set
            {
                this.supplyIndexField = value;
            }
        }

        [XmlElement(Order = 1)]
        public string SupplyMarkerIndex
        {
            get
            {
                return this.supplyMarkerIndexField;
            }
            set
            {
                this.supplyMarkerIndexField = value;
            }
        }

        [XmlElement(Order = 2)]
        public string SupplyDescription
        {
            get
            {
                return this.supplyDescriptionField;
            }
            set
            {
                this.supplyDescriptionField = value;
            }
        }

        [XmlElement(Order = 3)]
        public string SupplyColor
        {
            get
            {
                return this.supplyColorField;
            }
            set
            {
                this.supplyColorField = value;
            }
        }

        [XmlElement(Order = 4)]
        public string SupplyType
        {
            get
            {
                return this.supplyTypeField;
            }
            set
            {
                this.supplyTypeField = value;
            }
        }

        [XmlElement(Order = 5)]
        public string ChangeOutQuantity
        {
            get
            {
                return this.changeOutQuantityField;
            }
            set
            {
                this.changeOutQuantityField = value;
            }
        }

        [XmlElement(Order = 6)]
        public string PercentRemainingAtChange
        {
            get
            {
                return this.percentRemainingAtChangeField;
            }
            set
            {
                this.percentRemainingAtChangeField = value;
            }
        }

        [XmlElement(Order = 7)]
        public System.DateTime ChangeOutDeviceTimeStamp
        {
            get
            {
                return this.changeOutDeviceTimeStampField;
            }
            set
            {
                this.changeOutDeviceTimeStampField = value;
            }
        }

        [XmlIgnore]
        public bool ChangeOutDeviceTimeStampSpecified
        {
            get
            {
                return this.changeOutDeviceTimeStampFieldSpecified;
            }
            set
            {
                this.changeOutDeviceTimeStampFieldSpecified = value;
            }
        }

        [XmlElement(Order = 8)]
        public System.DateTime LastInstallationDate
        {
            get
            {
                return this.lastInstallationDateField;
            }
            set
            {
                this.lastInstallationDateField = value;
            }
        }

        [XmlIgnore]
        public bool LastInstallationDateSpecified
        {
            get
            {
                return this.lastInstallationDateFieldSpecified;
            }
            set
            {
                this.lastInstallationDateFieldSpecified = value;
            }
        }

        [XmlElement(Order = 9)]
        public string ChangeOutCalcMethod
        {
            get
            {
                return this.changeOutCalcMethodField;
            }
            set
            {
                this.changeOutCalcMethodField = value;
            }
        }

        [XmlElement(Order = 10)]
        public System.DateTime ActualChangeOutTimeStamp
        {
            get
            {
                return this.actualChangeOutTimeStampField;
            }
            set
            {
                this.actualChangeOutTimeStampField = value;
            }
        }

        [XmlIgnore]
        public bool ActualChangeOutTimeStampSpecified
        {
            get
            {
                return this.actualChangeOutTimeStampFieldSpecified;
            }
            set
            {
                this.actualChangeOutTimeStampFieldSpecified = value;
            }
        }

        [XmlElement(Order = 11)]
        public string SupplyColorantIndex
        {
            get
            {
                return this.supplyColorantIndexField;
            }
            set
            {
                this.supplyColorantIndexField = value;
            }
        }

        [XmlElement(Order = 12)]
        public string SupplyPosition
        {
            get
            {
                return this.supplyPositionField;
            }
            set
            {
                this.supplyPositionField = value;
            }
        }

        [XmlElement(Order = 13)]
        public string SupplyTypeDerived
        {
            get
            {
                return this.supplyTypeDerivedField;
            }
            set
            {
                this.supplyTypeDerivedField = value;
            }
        }

        [XmlElement(Order = 14)]
        public string SupplyTypeContext
        {
            get
            {
                return this.supplyTypeContextField;
            }
            set
            {
                this.supplyTypeContextField = value;
            }
        }

        [XmlElement(Order = 15)]
        public string SupplyTypeDetail
        {
            get
            {
                return this.supplyTypeDetailField;
            }
            set
            {
                this.supplyTypeDetailField = value;
            }
        }

        [XmlElement(Order = 16)]
        public string SupplyEnginePosition
        {
            get
            {
                return this.supplyEnginePositionField;
            }
            set
            {
                this.supplyEnginePositionField = value;
            }
        }

        [XmlElement(Order = 17)]
        public string SupplyYieldAtLastChange
        {
            get
            {
                return this.supplyYieldAtLastChangeField;
            }
            set
            {
                this.supplyYieldAtLastChangeField = value;
            }
        }

        [XmlElement(Order = 18)]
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

        [XmlElement(Order = 19)]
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

        [XmlElement(Order = 20)]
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

        [XmlElement(Order = 21)]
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
