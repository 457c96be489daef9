namespace DiagDDK.Proxy {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryBusinessApplicationCriteria {
        
        private QueryDeviceInstanceHistoryProxyConfigurationCriterion queryDeviceInstanceHistoryProxyConfigurationCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistoryProxyConfigurationCriterion QueryDeviceInstanceHistoryProxyConfigurationCriterion {
            get {
                return this.queryDeviceInstanceHistoryProxyConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryProxyConfigurationCriterionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryUsageCriteria {
        
        private QueryDeviceInstanceHistoryProductivityCriterion queryDeviceInstanceHistoryProductivityCriterionField;
        
        private QueryDeviceInstanceHistoryHFSICriterion queryDeviceInstanceHistoryHFSICriterionField;
        
        private QueryDeviceInstanceHistoryPartReplacementCriterion queryDeviceInstanceHistoryPartReplacementCriterionField;
        
        private QueryDeviceInstanceHistoryCRUUsageCriterion queryDeviceInstanceHistoryCRUUsageCriterionField;
        
        private QueryDeviceInstanceHistoryTotalUsageCriterion queryDeviceInstanceHistoryTotalUsageCriterionField;
        
        private QueryDeviceInstanceHistoryCounterCriterion queryDeviceInstanceHistoryCounterCriterionField;
        
        private QueryDeviceInstanceHistoryOutputBinLevelCriterion queryDeviceInstanceHistoryOutputBinLevelCriterionField;
        
        private QueryDeviceInstanceHistoryPaperTrayLevelCriterion queryDeviceInstanceHistoryPaperTrayLevelCriterionField;
        
        private QueryDeviceInstanceHistoryFinisherSupplyCriterion queryDeviceInstanceHistoryFinisherSupplyCriterionField;
        
        private QueryDeviceInstanceHistoryPrintHeadCriterion queryDeviceInstanceHistoryPrintHeadCriterionField;
        
        private QueryDeviceInstanceHistoryAreaCoverageCriterion queryDeviceInstanceHistoryAreaCoverageCriterionField;
        
        private QueryDeviceInstanceHistoryMediaSizeHistogramCriterion queryDeviceInstanceHistoryMediaSizeHistogramCriterionField;
        
        private QueryDeviceInstanceHistoryMediaSourceHistogramCriterion queryDeviceInstanceHistoryMediaSourceHistogramCriterionField;
        
        private QueryDeviceInstanceHistoryMediaTypeHistogramCriterion queryDeviceInstanceHistoryMediaTypeHistogramCriterionField;
        
        private QueryDeviceInstanceHistoryPowerOnHistogramCriterion queryDeviceInstanceHistoryPowerOnHistogramCriterionField;
        
        private QueryDeviceInstanceHistoryTrayInsertHistogramCriterion queryDeviceInstanceHistoryTrayInsertHistogramCriterionField;
        
        private QueryDeviceInstanceHistorySupplyCriterion queryDeviceInstanceHistorySupplyCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistoryProductivityCriterion QueryDeviceInstanceHistoryProductivityCriterion {
            get {
                return this.queryDeviceInstanceHistoryProductivityCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryProductivityCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryHFSICriterion QueryDeviceInstanceHistoryHFSICriterion {
            get {
                return this.queryDeviceInstanceHistoryHFSICriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryHFSICriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceHistoryPartReplacementCriterion QueryDeviceInstanceHistoryPartReplacementCriterion {
            get {
                return this.queryDeviceInstanceHistoryPartReplacementCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPartReplacementCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryCRUUsageCriterion QueryDeviceInstanceHistoryCRUUsageCriterion {
            get {
                return this.queryDeviceInstanceHistoryCRUUsageCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryCRUUsageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceHistoryTotalUsageCriterion QueryDeviceInstanceHistoryTotalUsageCriterion {
            get {
                return this.queryDeviceInstanceHistoryTotalUsageCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryTotalUsageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public QueryDeviceInstanceHistoryCounterCriterion QueryDeviceInstanceHistoryCounterCriterion {
            get {
                return this.queryDeviceInstanceHistoryCounterCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryCounterCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public QueryDeviceInstanceHistoryOutputBinLevelCriterion QueryDeviceInstanceHistoryOutputBinLevelCriterion {
            get {
                return this.queryDeviceInstanceHistoryOutputBinLevelCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryOutputBinLevelCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public QueryDeviceInstanceHistoryPaperTrayLevelCriterion QueryDeviceInstanceHistoryPaperTrayLevelCriterion {
            get {
                return this.queryDeviceInstanceHistoryPaperTrayLevelCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPaperTrayLevelCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public QueryDeviceInstanceHistoryFinisherSupplyCriterion QueryDeviceInstanceHistoryFinisherSupplyCriterion {
            get {
                return this.queryDeviceInstanceHistoryFinisherSupplyCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryFinisherSupplyCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public QueryDeviceInstanceHistoryPrintHeadCriterion QueryDeviceInstanceHistoryPrintHeadCriterion {
            get {
                return this.queryDeviceInstanceHistoryPrintHeadCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPrintHeadCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public QueryDeviceInstanceHistoryAreaCoverageCriterion QueryDeviceInstanceHistoryAreaCoverageCriterion {
            get {
                return this.queryDeviceInstanceHistoryAreaCoverageCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryAreaCoverageCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public QueryDeviceInstanceHistoryMediaSizeHistogramCriterion QueryDeviceInstanceHistoryMediaSizeHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryMediaSizeHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryMediaSizeHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public QueryDeviceInstanceHistoryMediaSourceHistogramCriterion QueryDeviceInstanceHistoryMediaSourceHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryMediaSourceHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryMediaSourceHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public QueryDeviceInstanceHistoryMediaTypeHistogramCriterion QueryDeviceInstanceHistoryMediaTypeHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryMediaTypeHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryMediaTypeHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public QueryDeviceInstanceHistoryPowerOnHistogramCriterion QueryDeviceInstanceHistoryPowerOnHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryPowerOnHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPowerOnHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public QueryDeviceInstanceHistoryTrayInsertHistogramCriterion QueryDeviceInstanceHistoryTrayInsertHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryTrayInsertHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryTrayInsertHistogramCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public QueryDeviceInstanceHistorySupplyCriterion QueryDeviceInstanceHistorySupplyCriterion {
            get {
                return this.queryDeviceInstanceHistorySupplyCriterionField;
            }
            set {
                this.queryDeviceInstanceHistorySupplyCriterionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryStateCriteria {
        
        private QueryDeviceInstanceHistoryPrinterStateCriterion queryDeviceInstanceHistoryPrinterStateCriterionField;
        
        private QueryDeviceInstanceHistoryFeatureStateCriterion queryDeviceInstanceHistoryFeatureStateCriterionField;
        
        private QueryDeviceInstanceHistoryNVMCriterion queryDeviceInstanceHistoryNVMCriterionField;
        
        private QueryDeviceInstanceHistoryLocationCriterion queryDeviceInstanceHistoryLocationCriterionField;
        
        private QueryDeviceInstanceHistoryFaultHistogramCriterion queryDeviceInstanceHistoryFaultHistogramCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistoryPrinterStateCriterion QueryDeviceInstanceHistoryPrinterStateCriterion {
            get {
                return this.queryDeviceInstanceHistoryPrinterStateCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPrinterStateCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryFeatureStateCriterion QueryDeviceInstanceHistoryFeatureStateCriterion {
            get {
                return this.queryDeviceInstanceHistoryFeatureStateCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryFeatureStateCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceHistoryNVMCriterion QueryDeviceInstanceHistoryNVMCriterion {
            get {
                return this.queryDeviceInstanceHistoryNVMCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryNVMCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryLocationCriterion QueryDeviceInstanceHistoryLocationCriterion {
            get {
                return this.queryDeviceInstanceHistoryLocationCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryLocationCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceHistoryFaultHistogramCriterion QueryDeviceInstanceHistoryFaultHistogramCriterion {
            get {
                return this.queryDeviceInstanceHistoryFaultHistogramCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryFaultHistogramCriterionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public partial class QueryDeviceInstanceHistoryEventCriteria {
        
        private QueryDeviceInstanceHistoryAlertCriterion queryDeviceInstanceHistoryAlertCriterionField;
        
        private QueryDeviceInstanceHistoryFaultCriterion queryDeviceInstanceHistoryFaultCriterionField;
        
        private QueryDeviceInstanceHistoryLockOutCriterion queryDeviceInstanceHistoryLockOutCriterionField;
        
        private QueryDeviceInstanceHistoryMachineEventCriterion queryDeviceInstanceHistoryMachineEventCriterionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistoryAlertCriterion QueryDeviceInstanceHistoryAlertCriterion {
            get {
                return this.queryDeviceInstanceHistoryAlertCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryAlertCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryFaultCriterion QueryDeviceInstanceHistoryFaultCriterion {
            get {
                return this.queryDeviceInstanceHistoryFaultCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryFaultCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceHistoryLockOutCriterion QueryDeviceInstanceHistoryLockOutCriterion {
            get {
                return this.queryDeviceInstanceHistoryLockOutCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryLockOutCriterionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryMachineEventCriterion QueryDeviceInstanceHistoryMachineEventCriterion {
            get {
                return this.queryDeviceInstanceHistoryMachineEventCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryMachineEventCriterionField = value;
            }
        }
    }
}
