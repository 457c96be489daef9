namespace Obrefen.CWW.CWWLib {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.p2.deployment.state")]
    public partial class SyncResponseTransactionJB {
        
        private string callTypeField;
        
        private DcsBundleDescriptor dcsBundleDescriptorField;
        
        private System.Nullable<int> orderIdField;
        
        private System.Nullable<int> orderItemIdField;
        
        private string serialNoField;
        
        private ServiceActionParms serviceActionParmsField;
        
        private string serviceNameField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string callType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public DcsBundleDescriptor dcsBundleDescriptor {
            get {
                return this.dcsBundleDescriptorField;
            }
            set {
                this.dcsBundleDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderItemId {
            get {
                return this.orderItemIdField;
            }
            set {
                this.orderItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string serialNo {
            get {
                return this.serialNoField;
            }
            set {
                this.serialNoField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public ServiceActionParms serviceActionParms {
            get {
                return this.serviceActionParmsField;
            }
            set {
                this.serviceActionParmsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.p2.deployment.state")]
    public partial class SyncResponseJB {
        
        private SyncResponseTransactionJB[] syncResponseTransField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public SyncResponseTransactionJB[] syncResponseTrans {
            get {
                return this.syncResponseTransField;
            }
            set {
                this.syncResponseTransField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.order.event")]
    public partial class OrderEventJB {
        
        private string eventDateSField;
        
        private string eventDescriptionField;
        
        private string eventTypeField;
        
        private System.Nullable<int> orderIdField;
        
        private System.Nullable<int> orderItemIdField;
        
        private string statusField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string eventDateS {
            get {
                return this.eventDateSField;
            }
            set {
                this.eventDateSField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string eventDescription {
            get {
                return this.eventDescriptionField;
            }
            set {
                this.eventDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<int> orderItemId {
            get {
                return this.orderItemIdField;
            }
            set {
                this.orderItemIdField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.reg2.registration.event")]
    public partial class RegistrationEventJB {
        
        private string[] cleanSerialNumberField;
        
        private string[] clientIdField;
        
        private string clientTypeField;
        
        private System.Nullable<System.DateTime> eventDateField;
        
        private string eventTypeField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string[] cleanSerialNumber {
            get {
                return this.cleanSerialNumberField;
            }
            set {
                this.cleanSerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string[] clientId {
            get {
                return this.clientIdField;
            }
            set {
                this.clientIdField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string clientType {
            get {
                return this.clientTypeField;
            }
            set {
                this.clientTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> eventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.p2.constraint.state")]
    public partial class DeviceServiceArgs {
        
        private string argNameField;
        
        private string argTypeField;
        
        private string argValueField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string argName {
            get {
                return this.argNameField;
            }
            set {
                this.argNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string argType {
            get {
                return this.argTypeField;
            }
            set {
                this.argTypeField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string argValue {
            get {
                return this.argValueField;
            }
            set {
                this.argValueField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="java:com.obrefen.hc.p2.constraint.state")]
    public partial class ServiceArgsJB {
        
        private DeviceServiceArgs[] deviceServiceArgsField;
        
        private string serialNumberField;
        
        private string svcNameField;
        
        private string svcVersionField;
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public DeviceServiceArgs[] deviceServiceArgs {
            get {
                return this.deviceServiceArgsField;
            }
            set {
                this.deviceServiceArgsField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string svcName {
            get {
                return this.svcNameField;
            }
            set {
                this.svcNameField = value;
            }
        }
        
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public string svcVersion {
            get {
                return this.svcVersionField;
            }
            set {
                this.svcVersionField = value;
            }
        }
    }
}
