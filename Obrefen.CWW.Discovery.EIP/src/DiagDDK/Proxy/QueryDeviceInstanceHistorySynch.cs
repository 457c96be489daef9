namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHistorySynch {
        
        private Device[] deviceListField;
        
        private QueryDeviceInstanceHistoryCriteria queryDeviceInstanceHistoryCriteriaField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/device/2012/01", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Device[] DeviceList {
            get {
                return this.deviceListField;
            }
            set {
                this.deviceListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistoryCriteria QueryDeviceInstanceHistoryCriteria {
            get {
                return this.queryDeviceInstanceHistoryCriteriaField;
            }
            set {
                this.queryDeviceInstanceHistoryCriteriaField = value;
            }
        }
    }
}
