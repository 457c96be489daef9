namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceLogCriteria {
        
        private QueryDeviceInstanceJamLogCriterion queryDeviceInstanceJamLogCriterionField;
        
        private QueryDeviceInstanceEventLogCriterion queryDeviceInstanceEventLogCriterionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public QueryDeviceInstanceJamLogCriterion QueryDeviceInstanceJamLogCriterion {
            get {
                return this.queryDeviceInstanceJamLogCriterionField;
            }
            set {
                this.queryDeviceInstanceJamLogCriterionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceEventLogCriterion QueryDeviceInstanceEventLogCriterion {
            get {
                return this.queryDeviceInstanceEventLogCriterionField;
            }
            set {
                this.queryDeviceInstanceEventLogCriterionField = value;
            }
        }
    }
}
