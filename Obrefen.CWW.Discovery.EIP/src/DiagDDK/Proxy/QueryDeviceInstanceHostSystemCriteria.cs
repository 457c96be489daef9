namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHostSystemCriteria {
        
        private QueryDeviceInstanceProxyIdentityCriterion queryDeviceInstanceProxyIdentityCriterionField;
        
        private QueryDeviceInstanceProxySoftwareConfigurationCriterion queryDeviceInstanceProxySoftwareConfigurationCriterionField;
        
        private QueryDeviceInstanceProxyHardwareConfigurationCriterion queryDeviceInstanceProxyHardwareConfigurationCriterionField;
        
        private QueryDeviceInstanceProxyNetworkConfigurationCriterion queryDeviceInstanceProxyNetworkConfigurationCriterionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceProxyIdentityCriterion QueryDeviceInstanceProxyIdentityCriterion {
            get {
                return this.queryDeviceInstanceProxyIdentityCriterionField;
            }
            set {
                this.queryDeviceInstanceProxyIdentityCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceProxySoftwareConfigurationCriterion QueryDeviceInstanceProxySoftwareConfigurationCriterion {
            get {
                return this.queryDeviceInstanceProxySoftwareConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceProxySoftwareConfigurationCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public QueryDeviceInstanceProxyHardwareConfigurationCriterion QueryDeviceInstanceProxyHardwareConfigurationCriterion {
            get {
                return this.queryDeviceInstanceProxyHardwareConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceProxyHardwareConfigurationCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public QueryDeviceInstanceProxyNetworkConfigurationCriterion QueryDeviceInstanceProxyNetworkConfigurationCriterion {
            get {
                return this.queryDeviceInstanceProxyNetworkConfigurationCriterionField;
            }
            set {
                this.queryDeviceInstanceProxyNetworkConfigurationCriterionField = value;
            }
        }
    }
}
