namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHistoryConfigurationCriteria {
        
        private QueryDeviceInstanceHistoryInstalledComponentCriterion queryDeviceInstanceHistoryInstalledComponentCriterionField;
        
        private QueryDeviceInstanceHistoryMachineModuleConfigurationCriterion queryDeviceInstanceHistoryMachineModuleConfigurationCriterionField;
        
        private QueryDeviceInstanceHistoryPlatformInformationCriterion queryDeviceInstanceHistoryPlatformInformationCriterionField;
        
        private QueryDeviceInstanceHistoryPrinterSoftwareCriterion queryDeviceInstanceHistoryPrinterSoftwareCriterionField;
        
        private QueryDeviceInstanceHistoryDeviceNetworkConfigurationCriterion queryDeviceInstanceHistoryDeviceNetworkConfigurationCriterionField;
        
        private QueryDeviceInstanceHistorySystemSettingCriterion queryDeviceInstanceHistorySystemSettingCriterionField;
        
        private QueryDeviceInstanceHistoryPolicyCriterion queryDeviceInstanceHistoryPolicyCriterionField;
        
        private QueryDeviceInstanceHistoryGenericSettingCriterion queryDeviceInstanceHistoryGenericSettingCriterionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceHistoryInstalledComponentCriterion QueryDeviceInstanceHistoryInstalledComponentCriterion {
            get {
                return this.queryDeviceInstanceHistoryInstalledComponentCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryInstalledComponentCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryMachineModuleConfigurationCriterion QueryDeviceInstanceHistoryMachineModuleConfigurationCriterion {
            get {
                return this.queryDeviceInstanceHistoryMachineModuleConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryMachineModuleConfigurationCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceHistoryPlatformInformationCriterion QueryDeviceInstanceHistoryPlatformInformationCriterion {
            get {
                return this.queryDeviceInstanceHistoryPlatformInformationCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPlatformInformationCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceHistoryPrinterSoftwareCriterion QueryDeviceInstanceHistoryPrinterSoftwareCriterion {
            get {
                return this.queryDeviceInstanceHistoryPrinterSoftwareCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPrinterSoftwareCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public QueryDeviceInstanceHistoryDeviceNetworkConfigurationCriterion QueryDeviceInstanceHistoryDeviceNetworkConfigurationCriterion {
            get {
                return this.queryDeviceInstanceHistoryDeviceNetworkConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryDeviceNetworkConfigurationCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public QueryDeviceInstanceHistorySystemSettingCriterion QueryDeviceInstanceHistorySystemSettingCriterion {
            get {
                return this.queryDeviceInstanceHistorySystemSettingCriterionField;
            }
            set {
                this.queryDeviceInstanceHistorySystemSettingCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public QueryDeviceInstanceHistoryPolicyCriterion QueryDeviceInstanceHistoryPolicyCriterion {
            get {
                return this.queryDeviceInstanceHistoryPolicyCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryPolicyCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public QueryDeviceInstanceHistoryGenericSettingCriterion QueryDeviceInstanceHistoryGenericSettingCriterion {
            get {
                return this.queryDeviceInstanceHistoryGenericSettingCriterionField;
            }
            set {
                this.queryDeviceInstanceHistoryGenericSettingCriterionField = value;
            }
        }
    }
}
