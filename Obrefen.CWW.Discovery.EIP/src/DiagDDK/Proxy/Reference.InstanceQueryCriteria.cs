namespace DiagDDK.Proxy {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceJobCriteria {
        
        private QueryDeviceInstanceJobLengthByPagesDistributionCriterion queryDeviceInstanceJobLengthByPagesDistributionCriterionField;
        
        private QueryDeviceInstanceJobQuantityBySetDistributionCriterion queryDeviceInstanceJobQuantityBySetDistributionCriterionField;
        
        private QueryDeviceInstanceRunLengthDistributionCriterion queryDeviceInstanceRunLengthDistributionCriterionField;
        
        private QueryDeviceInstanceScanJobDistributionCriterion queryDeviceInstanceScanJobDistributionCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceJobLengthByPagesDistributionCriterion QueryDeviceInstanceJobLengthByPagesDistributionCriterion {
            get {
                return this.queryDeviceInstanceJobLengthByPagesDistributionCriterionField;
            }
            set {
                this.queryDeviceInstanceJobLengthByPagesDistributionCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceJobQuantityBySetDistributionCriterion QueryDeviceInstanceJobQuantityBySetDistributionCriterion {
            get {
                return this.queryDeviceInstanceJobQuantityBySetDistributionCriterionField;
            }
            set {
                this.queryDeviceInstanceJobQuantityBySetDistributionCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceRunLengthDistributionCriterion QueryDeviceInstanceRunLengthDistributionCriterion {
            get {
                return this.queryDeviceInstanceRunLengthDistributionCriterionField;
            }
            set {
                this.queryDeviceInstanceRunLengthDistributionCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceScanJobDistributionCriterion QueryDeviceInstanceScanJobDistributionCriterion {
            get {
                return this.queryDeviceInstanceScanJobDistributionCriterionField;
            }
            set {
                this.queryDeviceInstanceScanJobDistributionCriterionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceEnvironmentCriteria {
        
        private QueryDeviceInstanceOperatingConditionCriterion queryDeviceInstanceOperatingConditionCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceOperatingConditionCriterion QueryDeviceInstanceOperatingConditionCriterion {
            get {
                return this.queryDeviceInstanceOperatingConditionCriterionField;
            }
            set {
                this.queryDeviceInstanceOperatingConditionCriterionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceBusinessApplicationCriteria {
        
        private QueryDeviceInstanceProxyConfigurationCriterion queryDeviceInstanceProxyConfigurationCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceProxyConfigurationCriterion QueryDeviceInstanceProxyConfigurationCriterion {
            get {
                return this.queryDeviceInstanceProxyConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceProxyConfigurationCriterionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceUsageCriteria {
        
        private QueryDeviceInstanceProductivityCriterion queryDeviceInstanceProductivityCriterionField;
        
        private QueryDeviceInstanceHFSICriterion queryDeviceInstanceHFSICriterionField;
        
        private QueryDeviceInstancePartReplacementCriterion queryDeviceInstancePartReplacementCriterionField;
        
        private QueryDeviceInstanceCRUUsageCriterion queryDeviceInstanceCRUUsageCriterionField;
        
        private QueryDeviceInstanceTotalUsageCriterion queryDeviceInstanceTotalUsageCriterionField;
        
        private QueryDeviceInstanceCounterCriterion queryDeviceInstanceCounterCriterionField;
        
        private QueryDeviceInstanceOutputBinLevelCriterion queryDeviceInstanceOutputBinLevelCriterionField;
        
        private QueryDeviceInstancePaperTrayLevelCriterion queryDeviceInstancePaperTrayLevelCriterionField;
        
        private QueryDeviceInstanceFinisherSupplyCriterion queryDeviceInstanceFinisherSupplyCriterionField;
        
        private QueryDeviceInstancePrintHeadCriterion queryDeviceInstancePrintHeadCriterionField;
        
        private QueryDeviceInstanceAreaCoverageCriterion queryDeviceInstanceAreaCoverageCriterionField;
        
        private QueryDeviceInstanceMediaSizeHistogramCriterion queryDeviceInstanceMediaSizeHistogramCriterionField;
        
        private QueryDeviceInstanceMediaSourceHistogramCriterion queryDeviceInstanceMediaSourceHistogramCriterionField;
        
        private QueryDeviceInstanceMediaTypeHistogramCriterion queryDeviceInstanceMediaTypeHistogramCriterionField;
        
        private QueryDeviceInstancePowerOnHistogramCriterion queryDeviceInstancePowerOnHistogramCriterionField;
        
        private QueryDeviceInstanceTrayInsertHistogramCriterion queryDeviceInstanceTrayInsertHistogramCriterionField;
        
        private QueryDeviceInstanceSupplyCriterion queryDeviceInstanceSupplyCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceProductivityCriterion QueryDeviceInstanceProductivityCriterion {
            get {
                return this.queryDeviceInstanceProductivityCriterionField;
            }
            set {
                this.queryDeviceInstanceProductivityCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHFSICriterion QueryDeviceInstanceHFSICriterion {
            get {
                return this.queryDeviceInstanceHFSICriterionField;
            }
            set {
                this.queryDeviceInstanceHFSICriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstancePartReplacementCriterion QueryDeviceInstancePartReplacementCriterion {
            get {
                return this.queryDeviceInstancePartReplacementCriterionField;
            }
            set {
                this.queryDeviceInstancePartReplacementCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceCRUUsageCriterion QueryDeviceInstanceCRUUsageCriterion {
            get {
                return this.queryDeviceInstanceCRUUsageCriterionField;
            }
            set {
                this.queryDeviceInstanceCRUUsageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceTotalUsageCriterion QueryDeviceInstanceTotalUsageCriterion {
            get {
                return this.queryDeviceInstanceTotalUsageCriterionField;
            }
            set {
                this.queryDeviceInstanceTotalUsageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public QueryDeviceInstanceCounterCriterion QueryDeviceInstanceCounterCriterion {
            get {
                return this.queryDeviceInstanceCounterCriterionField;
            }
            set {
                this.queryDeviceInstanceCounterCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public QueryDeviceInstanceOutputBinLevelCriterion QueryDeviceInstanceOutputBinLevelCriterion {
            get {
                return this.queryDeviceInstanceOutputBinLevelCriterionField;
            }
            set {
                this.queryDeviceInstanceOutputBinLevelCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public QueryDeviceInstancePaperTrayLevelCriterion QueryDeviceInstancePaperTrayLevelCriterion {
            get {
                return this.queryDeviceInstancePaperTrayLevelCriterionField;
            }
            set {
                this.queryDeviceInstancePaperTrayLevelCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public QueryDeviceInstanceFinisherSupplyCriterion QueryDeviceInstanceFinisherSupplyCriterion {
            get {
                return this.queryDeviceInstanceFinisherSupplyCriterionField;
            }
            set {
                this.queryDeviceInstanceFinisherSupplyCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public QueryDeviceInstancePrintHeadCriterion QueryDeviceInstancePrintHeadCriterion {
            get {
                return this.queryDeviceInstancePrintHeadCriterionField;
            }
            set {
                this.queryDeviceInstancePrintHeadCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public QueryDeviceInstanceAreaCoverageCriterion QueryDeviceInstanceAreaCoverageCriterion {
            get {
                return this.queryDeviceInstanceAreaCoverageCriterionField;
            }
            set {
                this.queryDeviceInstanceAreaCoverageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public QueryDeviceInstanceMediaSizeHistogramCriterion QueryDeviceInstanceMediaSizeHistogramCriterion {
            get {
                return this.queryDeviceInstanceMediaSizeHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceMediaSizeHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public QueryDeviceInstanceMediaSourceHistogramCriterion QueryDeviceInstanceMediaSourceHistogramCriterion {
            get {
                return this.queryDeviceInstanceMediaSourceHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceMediaSourceHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public QueryDeviceInstanceMediaTypeHistogramCriterion QueryDeviceInstanceMediaTypeHistogramCriterion {
            get {
                return this.queryDeviceInstanceMediaTypeHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceMediaTypeHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public QueryDeviceInstancePowerOnHistogramCriterion QueryDeviceInstancePowerOnHistogramCriterion {
            get {
                return this.queryDeviceInstancePowerOnHistogramCriterionField;
            }
            set {
                this.queryDeviceInstancePowerOnHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public QueryDeviceInstanceTrayInsertHistogramCriterion QueryDeviceInstanceTrayInsertHistogramCriterion {
            get {
                return this.queryDeviceInstanceTrayInsertHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceTrayInsertHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public QueryDeviceInstanceSupplyCriterion QueryDeviceInstanceSupplyCriterion {
            get {
                return this.queryDeviceInstanceSupplyCriterionField;
            }
            set {
                this.queryDeviceInstanceSupplyCriterionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceStateCriteria {
        
        private QueryDeviceInstancePrinterStateCriterion queryDeviceInstancePrinterStateCriterionField;
        
        private QueryDeviceInstanceFeatureStateCriterion queryDeviceInstanceFeatureStateCriterionField;
        
        private QueryDeviceInstanceNVMCriterion queryDeviceInstanceNVMCriterionField;
        
        private QueryDeviceInstanceLocationCriterion queryDeviceInstanceLocationCriterionField;
        
        private QueryDeviceInstanceFaultHistogramCriterion queryDeviceInstanceFaultHistogramCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstancePrinterStateCriterion QueryDeviceInstancePrinterStateCriterion {
            get {
                return this.queryDeviceInstancePrinterStateCriterionField;
            }
            set {
                this.queryDeviceInstancePrinterStateCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceFeatureStateCriterion QueryDeviceInstanceFeatureStateCriterion {
            get {
                return this.queryDeviceInstanceFeatureStateCriterionField;
            }
            set {
                this.queryDeviceInstanceFeatureStateCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceNVMCriterion QueryDeviceInstanceNVMCriterion {
            get {
                return this.queryDeviceInstanceNVMCriterionField;
            }
            set {
                this.queryDeviceInstanceNVMCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceLocationCriterion QueryDeviceInstanceLocationCriterion {
            get {
                return this.queryDeviceInstanceLocationCriterionField;
            }
            set {
                this.queryDeviceInstanceLocationCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceFaultHistogramCriterion QueryDeviceInstanceFaultHistogramCriterion {
            get {
                return this.queryDeviceInstanceFaultHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceFaultHistogramCriterionField = value;
            }
        }
    }
}
