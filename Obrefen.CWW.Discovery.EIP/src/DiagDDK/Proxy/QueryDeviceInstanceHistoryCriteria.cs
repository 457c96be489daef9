namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHistoryCriteria {
        
        private DeviceInstanceHistoryAggregatorOptionEnum aggregatorOptionField;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private QueryDeviceInstanceHistoryCapabilityCriteria queryDeviceInstanceHistoryCapabilityCriteriaField;
        
        private QueryDeviceInstanceHistoryConfigurationCriteria queryDeviceInstanceHistoryConfigurationCriteriaField;
        
        private QueryDeviceInstanceHistoryEventCriteria queryDeviceInstanceHistoryEventCriteriaField;
        
        private QueryDeviceInstanceHistoryStateCriteria queryDeviceInstanceHistoryStateCriteriaField;
        
        private QueryDeviceInstanceHistoryUsageCriteria queryDeviceInstanceHistoryUsageCriteriaField;
        
        private QueryDeviceInstanceHistoryBusinessApplicationCriteria queryDeviceInstanceHistoryBusinessApplicationCriteriaField;
        
        private QueryDeviceInstanceHistoryEnvironmentCriteria queryDeviceInstanceHistoryEnvironmentCriteriaField;
        
        private QueryDeviceInstanceHistoryJobCriteria queryDeviceInstanceHistoryJobCriteriaField;
        
        private QueryDeviceInstanceHistoryLogCriteria queryDeviceInstanceHistoryLogCriteriaField;
        
        private QueryDeviceInstanceHistoryHostSystemCriteria queryDeviceInstanceHistoryHostSystemCriteriaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DeviceInstanceHistoryAggregatorOptionEnum AggregatorOption {
            get {
                return this.aggregatorOptionField;
            }
            set {
                this.aggregatorOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryCapabilityCriteria QueryDeviceInstanceHistoryCapabilityCriteria {
            get {
                return this.queryDeviceInstanceHistoryCapabilityCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryCapabilityCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceHistoryConfigurationCriteria QueryDeviceInstanceHistoryConfigurationCriteria {
            get {
                return this.queryDeviceInstanceHistoryConfigurationCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryConfigurationCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public QueryDeviceInstanceHistoryEventCriteria QueryDeviceInstanceHistoryEventCriteria {
            get {
                return this.queryDeviceInstanceHistoryEventCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryEventCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public QueryDeviceInstanceHistoryStateCriteria QueryDeviceInstanceHistoryStateCriteria {
            get {
                return this.queryDeviceInstanceHistoryStateCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryStateCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public QueryDeviceInstanceHistoryUsageCriteria QueryDeviceInstanceHistoryUsageCriteria {
            get {
                return this.queryDeviceInstanceHistoryUsageCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryUsageCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public QueryDeviceInstanceHistoryBusinessApplicationCriteria QueryDeviceInstanceHistoryBusinessApplicationCriteria {
            get {
                return this.queryDeviceInstanceHistoryBusinessApplicationCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryBusinessApplicationCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public QueryDeviceInstanceHistoryEnvironmentCriteria QueryDeviceInstanceHistoryEnvironmentCriteria {
            get {
                return this.queryDeviceInstanceHistoryEnvironmentCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryEnvironmentCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public QueryDeviceInstanceHistoryJobCriteria QueryDeviceInstanceHistoryJobCriteria {
            get {
                return this.queryDeviceInstanceHistoryJobCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryJobCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public QueryDeviceInstanceHistoryLogCriteria QueryDeviceInstanceHistoryLogCriteria {
            get {
                return this.queryDeviceInstanceHistoryLogCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryLogCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public QueryDeviceInstanceHistoryHostSystemCriteria QueryDeviceInstanceHistoryHostSystemCriteria {
            get {
                return this.queryDeviceInstanceHistoryHostSystemCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryHostSystemCriteriaField = value;
            }
        }
    }
}
