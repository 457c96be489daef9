namespace DiagDDK.Proxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/services/managedevice-v2.0/message")]
    public class QueryDeviceInstanceHistorySynchMessage {
        
        private ExecutionContext executionContextField;
        
        private QueryDeviceInstanceHistorySynch queryDeviceInstanceHistorySynchField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/im/xip/dsp/cdm/messaging/executioncontext/2011/0" +
            "5", Order=0)]
        public ExecutionContext ExecutionContext {
            get {
                return this.executionContextField;
            }
            set {
                this.executionContextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public QueryDeviceInstanceHistorySynch QueryDeviceInstanceHistorySynch {
            get {
                return this.queryDeviceInstanceHistorySynchField;
            }
            set {
                this.queryDeviceInstanceHistorySynchField = value;
            }
        }
    }
}
