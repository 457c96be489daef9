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
    public class DeviceUsageList
    {
        private DeviceCounter[] deviceCounterListField;
        private DeviceSupply[] deviceSupplyListField;
        private DeviceOutputBinLevel[] deviceOutputBinLevelListField;
        private DevicePaperTrayLevel[] devicePaperTrayLevelListField;
        private FinisherSupply[] finisherSupplyListField;
        private Productivity[] productivityListField;
        private DevicePrintHead[] devicePrintHeadListField;
        private DeviceHFSI[] deviceHFSIListField;
        private DevicePartReplacement[] devicePartReplacementListField;
        private DeviceHistogram[] areaCoverageListField;
        private DeviceHistogram[] cRUUsageListField;
        private DeviceHistogram[] mediaSizeHistogramListField;
        private DeviceHistogram[] mediaSourceHistogramListField;
        private DeviceHistogram[] mediaTypeHistogramListField;
        private DeviceHistogram[] powerOnHistogramListField;
        private DeviceHistogram[] totalUsageHistogramListField;
        private DeviceHistogram[] trayInsertHistogramListField;

        [XmlArray(Order = 0)]
        [XmlArrayItem(IsNullable = false)]
        public DeviceCounter[] DeviceCounterList
        {
            get
            {
                return this.deviceCounterListField;
            }
            set
            {
                this.deviceCounterListField = value;
            }
        }

        [XmlArray(Order = 1)]
        [XmlArrayItem(IsNullable = false)]
        public DeviceSupply[] DeviceSupplyList
        {
            get
            {
                return this.deviceSupplyListField;
            }
            set
            {
                this.deviceSupplyListField = value;
            }
        }

        [XmlArray(Order = 2)]
        [XmlArrayItem(IsNullable = false)]
        public DeviceOutputBinLevel[] DeviceOutputBinLevelList
        {
            get
            {
                return this.deviceOutputBinLevelListField;
            }
            set
            {
                this.deviceOutputBinLevelListField = value;
            }
        }

        [XmlArray(Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public DevicePaperTrayLevel[] DevicePaperTrayLevelList
        {
            get
            {
                return this.devicePaperTrayLevelListField;
            }
            set
            {
                this.devicePaperTrayLevelListField = value;
            }
        }

        [XmlArray(Order = 4)]
        [XmlArrayItem(IsNullable = false)]
        public FinisherSupply[] FinisherSupplyList
        {
            get
            {
                return this.finisherSupplyListField;
            }
            set
            {
                this.finisherSupplyListField = value;
            }
        }

        [XmlArray(Order = 5)]
        [XmlArrayItem(IsNullable = false)]
        public Productivity[] ProductivityList
        {
            get
            {
                return this.productivityListField;
            }
            set
            {
                this.productivityListField = value;
            }
        }

        [XmlArray(Order = 6)]
        [XmlArrayItem(IsNullable = false)]
        public DevicePrintHead[] DevicePrintHeadList
        {
            get
            {
                return this.devicePrintHeadListField;
            }
            set
            {
                this.devicePrintHeadListField = value;
            }
        }

        [XmlArray(Order = 7)]
        [XmlArrayItem(IsNullable = false)]
        public DeviceHFSI[] DeviceHFSIList
        {
            get
            {
                return this.deviceHFSIListField;
            }
            set
            {
                this.deviceHFSIListField = value;
            }
        }

        [XmlArray(Order = 8)]
        [XmlArrayItem(IsNullable = false)]
        public DevicePartReplacement[] DevicePartReplacementList
        {
            get
            {
                return this.devicePartReplacementListField;
            }
            set
            {
                this.devicePartReplacementListField = value;
            }
        }

        [XmlArray(Order = 9)]
        [XmlArrayItem("AreaCoverage", IsNullable = false)]
        public DeviceHistogram[] AreaCoverageList
        {
            get
            {
                return this.areaCoverageListField;
            }
            set
            {
                this.areaCoverageListField = value;
            }
        }

        [XmlArray(Order = 10)]
        [XmlArrayItem("CRUUsage", IsNullable = false)]
        public DeviceHistogram[] CRUUsageList
        {
            get
            {
                return this.cRUUsageListField;
            }
            set
            {
                this.cRUUsageListField = value;
            }
        }

        [XmlArray(Order = 11)]
        [XmlArrayItem("MediaSizeHistogram", IsNullable = false)]
        public DeviceHistogram[] MediaSizeHistogramList
        {
            get
            {
                return this.mediaSizeHistogramListField;
            }
            set
            {
                this.mediaSizeHistogramListField = value;
            }
        }

        [XmlArray(Order = 12)]
        [XmlArrayItem("MediaSourceHistogram", IsNullable = false)]
        public DeviceHistogram[] MediaSourceHistogramList
        {
            get
            {
                return this.mediaSourceHistogramListField;
            }
            set
            {
                this.mediaSourceHistogramListField = value;
            }
        }

        [XmlArray(Order = 13)]
        [XmlArrayItem("MediaTypeHistogram", IsNullable = false)]
        public DeviceHistogram[] MediaTypeHistogramList
        {
            get
            {
                return this.mediaTypeHistogramListField;
            }
            set
            {
                this.mediaTypeHistogramListField = value;
            }
        }

        [XmlArray(Order = 14)]
        [XmlArrayItem("PowerOnHistogram", IsNullable = false)]
        public DeviceHistogram[] PowerOnHistogramList
        {
            get
            {
                return this.powerOnHistogramListField;
            }
            set
            {
                this.powerOnHistogramListField = value;
            }
        }

        [XmlArray(Order = 15)]
        [XmlArrayItem("TotalUsageHistogram", IsNullable = false)]
        public DeviceHistogram[] TotalUsageHistogramList
        {
            get
            {
                return this.totalUsageHistogramListField;
            }
            set
            {
                this.totalUsageHistogramListField = value;
            }
        }

        [XmlArray(Order = 16)]
        [XmlArrayItem("TrayInsertHistogram", IsNullable = false)]
        public DeviceHistogram[] TrayInsertHistogramList
        {
            get
            {
                return this.trayInsertHistogramListField;
            }
            set
            {
                this.trayInsertHistogramListField = value;
            }
        }
    }
}
