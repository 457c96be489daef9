namespace Obrefen.EIP.Security {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="XConfigSecurityBinding", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndpointReferenceType))]
    public class XConfigSecurityBinding : Microsoft.Web.Services3.WebServicesClientProtocol {
        private ToType toField;
        
        private ReplyToType replyToField;
        
        private ActionType actionField;
        
        private MessageIdType messageIDField;
        
        private Relationship relatesToField;

        private System.Threading.SendOrPostCallback GetInterfaceVersionOperationCompleted;

        private System.Threading.SendOrPostCallback GetInterfaceVersionClientOperationCompleted;
        
        private SecurityHeaderType securityField;
        
        private System.Threading.SendOrPostCallback GetSSLStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSSLStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFIPSCapabilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFIPSModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetEmbeddedSecurityConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmbeddedSecurityConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrustedHostListByHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrustedHostListByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearTrustedHostListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrustedHostConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTrustedHostsByHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTrustedHostsByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveTrustedHostsByHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveTrustedHostsByServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAuditLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCORSStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCORSStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCORSTrustedDomainsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCORSTrustedDomainsOperationCompleted;
        
        public XConfigSecurityBinding() {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            this.Url = "http://localhost:63100/XConfig-Security/";
        }
        
        public ToType To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
            }
        }
        
        public ReplyToType ReplyTo {
            get {
                return this.replyToField;
            }
            set {
                this.replyToField = value;
            }
        }
        
        public ActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        public MessageIdType MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }
        
        public Relationship RelatesTo {
            get {
                return this.relatesToField;
            }
            set {
                this.relatesToField = value;
            }
        }
        
        public SecurityHeaderType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }

        public event GetInterfaceVersionCompletedEventHandler GetInterfaceVersionCompleted;

        public event GetInterfaceVersionClientCompletedEventHandler GetInterfaceVersionClientCompleted;
        
        public event GetSSLStatusCompletedEventHandler GetSSLStatusCompleted;
        
        public event SetSSLStatusCompletedEventHandler SetSSLStatusCompleted;
        
        public event GetFIPSCapabilityCompletedEventHandler GetFIPSCapabilityCompleted;
        
        public event GetFIPSModeCompletedEventHandler GetFIPSModeCompleted;
        
        public event SetEmbeddedSecurityConfigurationCompletedEventHandler SetEmbeddedSecurityConfigurationCompleted;
        
        public event GetEmbeddedSecurityConfigurationCompletedEventHandler GetEmbeddedSecurityConfigurationCompleted;
        
        public event GetTrustedHostListByHostCompletedEventHandler GetTrustedHostListByHostCompleted;
        
        public event GetTrustedHostListByServiceCompletedEventHandler GetTrustedHostListByServiceCompleted;
        
        public event ClearTrustedHostListCompletedEventHandler ClearTrustedHostListCompleted;
        
        public event GetTrustedHostConfigCompletedEventHandler GetTrustedHostConfigCompleted;
        
        public event AddTrustedHostsByHostCompletedEventHandler AddTrustedHostsByHostCompleted;
        
        public event AddTrustedHostsByServiceCompletedEventHandler AddTrustedHostsByServiceCompleted;
        
        public event RemoveTrustedHostsByHostCompletedEventHandler RemoveTrustedHostsByHostCompleted;
        
        public event RemoveTrustedHostsByServiceCompletedEventHandler RemoveTrustedHostsByServiceCompleted;
        
        public event GetAuditLogCompletedEventHandler GetAuditLogCompleted;
        
        public event GetCORSStatusCompletedEventHandler GetCORSStatusCompleted;
        
        public event SetCORSStatusCompletedEventHandler SetCORSStatusCompleted;
        
        public event GetCORSTrustedDomainsCompletedEventHandler GetCORSTrustedDomainsCompleted;
        
        public event SetCORSTrustedDomainsCompletedEventHandler SetCORSTrustedDomainsCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetInterfaceVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetInterfaceVersionResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetInterfaceVersionResponseType GetInterfaceVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest});
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetInterfaceVersion(GetInterfaceVersionRequestType GetInterfaceVersionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, callback, asyncState);
        }
        
        public GetInterfaceVersionResponseType EndGetInterfaceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInterfaceVersionResponseType)(results[0]));
        }

        public void GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            this.GetInterfaceVersionAsync(GetInterfaceVersionRequest, null);
        }
        
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest, object userState) {
            if ((this.GetInterfaceVersionOperationCompleted == null)) {
                this.GetInterfaceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInterfaceVersionOperationCompleted);
            }
            this.InvokeAsync("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, this.GetInterfaceVersionOperationCompleted, userState);
        }
        
        private void OnGetInterfaceVersionOperationCompleted(object arg) {
            if ((this.GetInterfaceVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInterfaceVersionCompleted(this, new GetInterfaceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetInterfaceVersionClient", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetInterfaceVersionClientResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetInterfaceVersionResponseType GetInterfaceVersionClient([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetInterfaceVersionRequestType GetInterfaceVersionClientRequest) {
            object[] results = this.Invoke("GetInterfaceVersionClient", new object[] {
                        GetInterfaceVersionClientRequest});
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetInterfaceVersionClient(GetInterfaceVersionRequestType GetInterfaceVersionClientRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterfaceVersionClient", new object[] {
                        GetInterfaceVersionClientRequest}, callback, asyncState);
        }
        
        public GetInterfaceVersionResponseType EndGetInterfaceVersionClient(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInterfaceVersionResponseType)(results[0]));
        }

        public void GetInterfaceVersionClientAsync(GetInterfaceVersionRequestType GetInterfaceVersionClientRequest) {
            this.GetInterfaceVersionClientAsync(GetInterfaceVersionClientRequest, null);
        }
        
        public void GetInterfaceVersionClientAsync(GetInterfaceVersionRequestType GetInterfaceVersionClientRequest, object userState) {
            if ((this.GetInterfaceVersionClientOperationCompleted == null)) {
                this.GetInterfaceVersionClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInterfaceVersionClientOperationCompleted);
            }
            this.InvokeAsync("GetInterfaceVersionClient", new object[] {
                        GetInterfaceVersionClientRequest}, this.GetInterfaceVersionClientOperationCompleted, userState);
        }
        
        private void OnGetInterfaceVersionClientOperationCompleted(object arg) {
            if ((this.GetInterfaceVersionClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInterfaceVersionClientCompleted(this, new GetInterfaceVersionClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetSSLStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSSLStatusResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetSSLStatusResponseType GetSSLStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetSSLStatusRequestType GetSSLStatusRequest) {
            object[] results = this.Invoke("GetSSLStatus", new object[] {
                        GetSSLStatusRequest});
            return ((GetSSLStatusResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSSLStatus(GetSSLStatusRequestType GetSSLStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSSLStatus", new object[] {
                        GetSSLStatusRequest}, callback, asyncState);
        }
        
        public GetSSLStatusResponseType EndGetSSLStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetSSLStatusResponseType)(results[0]));
        }
        
        public void GetSSLStatusAsync(GetSSLStatusRequestType GetSSLStatusRequest) {
            this.GetSSLStatusAsync(GetSSLStatusRequest, null);
        }
        
        public void GetSSLStatusAsync(GetSSLStatusRequestType GetSSLStatusRequest, object userState) {
            if ((this.GetSSLStatusOperationCompleted == null)) {
                this.GetSSLStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSSLStatusOperationCompleted);
            }
            this.InvokeAsync("GetSSLStatus", new object[] {
                        GetSSLStatusRequest}, this.GetSSLStatusOperationCompleted, userState);
        }
        
        private void OnGetSSLStatusOperationCompleted(object arg) {
            if ((this.GetSSLStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSSLStatusCompleted(this, new GetSSLStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/SetSSLStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSSLStatusResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public SetSSLStatusResponseType SetSSLStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] SetSSLStatusRequestType SetSSLStatusRequest) {
            object[] results = this.Invoke("SetSSLStatus", new object[] {
                        SetSSLStatusRequest});
            return ((SetSSLStatusResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetSSLStatus(SetSSLStatusRequestType SetSSLStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSSLStatus", new object[] {
                        SetSSLStatusRequest}, callback, asyncState);
        }
        
        public SetSSLStatusResponseType EndSetSSLStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetSSLStatusResponseType)(results[0]));
        }
        
        public void SetSSLStatusAsync(SetSSLStatusRequestType SetSSLStatusRequest) {
            this.SetSSLStatusAsync(SetSSLStatusRequest, null);
        }
        
        public void SetSSLStatusAsync(SetSSLStatusRequestType SetSSLStatusRequest, object userState) {
            if ((this.SetSSLStatusOperationCompleted == null)) {
                this.SetSSLStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSSLStatusOperationCompleted);
            }
            this.InvokeAsync("SetSSLStatus", new object[] {
                        SetSSLStatusRequest}, this.SetSSLStatusOperationCompleted, userState);
        }
        
        private void OnSetSSLStatusOperationCompleted(object arg) {
            if ((this.SetSSLStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSSLStatusCompleted(this, new SetSSLStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetFIPSCapability", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFIPSCapabilityResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetFIPSCapabilityResponseType GetFIPSCapability([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetFIPSCapabilityRequestType GetFIPSCapabilityRequest) {
            object[] results = this.Invoke("GetFIPSCapability", new object[] {
                        GetFIPSCapabilityRequest});
            return ((GetFIPSCapabilityResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFIPSCapability(GetFIPSCapabilityRequestType GetFIPSCapabilityRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFIPSCapability", new object[] {
                        GetFIPSCapabilityRequest}, callback, asyncState);
        }
        
        public GetFIPSCapabilityResponseType EndGetFIPSCapability(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFIPSCapabilityResponseType)(results[0]));
        }
        
        public void GetFIPSCapabilityAsync(GetFIPSCapabilityRequestType GetFIPSCapabilityRequest) {
            this.GetFIPSCapabilityAsync(GetFIPSCapabilityRequest, null);
        }
        
        public void GetFIPSCapabilityAsync(GetFIPSCapabilityRequestType GetFIPSCapabilityRequest, object userState) {
            if ((this.GetFIPSCapabilityOperationCompleted == null)) {
                this.GetFIPSCapabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFIPSCapabilityOperationCompleted);
            }
            this.InvokeAsync("GetFIPSCapability", new object[] {
                        GetFIPSCapabilityRequest}, this.GetFIPSCapabilityOperationCompleted, userState);
        }
        
        private void OnGetFIPSCapabilityOperationCompleted(object arg) {
            if ((this.GetFIPSCapabilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFIPSCapabilityCompleted(this, new GetFIPSCapabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetFIPSMode", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetFIPSModeResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetFIPSModeResponseType GetFIPSMode([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetFIPSModeRequestType GetFIPSModeRequest) {
            object[] results = this.Invoke("GetFIPSMode", new object[] {
                        GetFIPSModeRequest});
            return ((GetFIPSModeResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFIPSMode(GetFIPSModeRequestType GetFIPSModeRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFIPSMode", new object[] {
                        GetFIPSModeRequest}, callback, asyncState);
        }
        
        public GetFIPSModeResponseType EndGetFIPSMode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFIPSModeResponseType)(results[0]));
        }
        
        public void GetFIPSModeAsync(GetFIPSModeRequestType GetFIPSModeRequest) {
            this.GetFIPSModeAsync(GetFIPSModeRequest, null);
        }
        
        public void GetFIPSModeAsync(GetFIPSModeRequestType GetFIPSModeRequest, object userState) {
            if ((this.GetFIPSModeOperationCompleted == null)) {
                this.GetFIPSModeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFIPSModeOperationCompleted);
            }
            this.InvokeAsync("GetFIPSMode", new object[] {
                        GetFIPSModeRequest}, this.GetFIPSModeOperationCompleted, userState);
        }
        
        private void OnGetFIPSModeOperationCompleted(object arg) {
            if ((this.GetFIPSModeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFIPSModeCompleted(this, new GetFIPSModeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/SetEmbeddedSecurityConfig", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType SetEmbeddedSecurityConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] SetEmbeddedSecurityConfigRequestArgs SetEmbeddedSecurityConfigRequestArgs) {
            object[] results = this.Invoke("SetEmbeddedSecurityConfiguration", new object[] {
                        SetEmbeddedSecurityConfigRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetEmbeddedSecurityConfiguration(SetEmbeddedSecurityConfigRequestArgs SetEmbeddedSecurityConfigRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetEmbeddedSecurityConfiguration", new object[] {
                        SetEmbeddedSecurityConfigRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndSetEmbeddedSecurityConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void SetEmbeddedSecurityConfigurationAsync(SetEmbeddedSecurityConfigRequestArgs SetEmbeddedSecurityConfigRequestArgs) {
            this.SetEmbeddedSecurityConfigurationAsync(SetEmbeddedSecurityConfigRequestArgs, null);
        }
        
        public void SetEmbeddedSecurityConfigurationAsync(SetEmbeddedSecurityConfigRequestArgs SetEmbeddedSecurityConfigRequestArgs, object userState) {
            if ((this.SetEmbeddedSecurityConfigurationOperationCompleted == null)) {
                this.SetEmbeddedSecurityConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEmbeddedSecurityConfigurationOperationCompleted);
            }
            this.InvokeAsync("SetEmbeddedSecurityConfiguration", new object[] {
                        SetEmbeddedSecurityConfigRequestArgs}, this.SetEmbeddedSecurityConfigurationOperationCompleted, userState);
        }
        
        private void OnSetEmbeddedSecurityConfigurationOperationCompleted(object arg) {
            if ((this.SetEmbeddedSecurityConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetEmbeddedSecurityConfigurationCompleted(this, new SetEmbeddedSecurityConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetEmbeddedSecurityConfig", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetEmbeddedSecurityConfigResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetEmbeddedSecurityConfigResponseArgs GetEmbeddedSecurityConfiguration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] VoidRequestType GetEmbeddedSecurityConfigurationVoidRequest) {
            object[] results = this.Invoke("GetEmbeddedSecurityConfiguration", new object[] {
                        GetEmbeddedSecurityConfigurationVoidRequest});
            return ((GetEmbeddedSecurityConfigResponseArgs)(results[0]));
        }
        
        public System.IAsyncResult BeginGetEmbeddedSecurityConfiguration(VoidRequestType GetEmbeddedSecurityConfigurationVoidRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetEmbeddedSecurityConfiguration", new object[] {
                        GetEmbeddedSecurityConfigurationVoidRequest}, callback, asyncState);
        }
        
        public GetEmbeddedSecurityConfigResponseArgs EndGetEmbeddedSecurityConfiguration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetEmbeddedSecurityConfigResponseArgs)(results[0]));
        }
        
        public void GetEmbeddedSecurityConfigurationAsync(VoidRequestType GetEmbeddedSecurityConfigurationVoidRequest) {
            this.GetEmbeddedSecurityConfigurationAsync(GetEmbeddedSecurityConfigurationVoidRequest, null);
        }
        
        public void GetEmbeddedSecurityConfigurationAsync(VoidRequestType GetEmbeddedSecurityConfigurationVoidRequest, object userState) {
            if ((this.GetEmbeddedSecurityConfigurationOperationCompleted == null)) {
                this.GetEmbeddedSecurityConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmbeddedSecurityConfigurationOperationCompleted);
            }
            this.InvokeAsync("GetEmbeddedSecurityConfiguration", new object[] {
                        GetEmbeddedSecurityConfigurationVoidRequest}, this.GetEmbeddedSecurityConfigurationOperationCompleted, userState);
        }
        
        private void OnGetEmbeddedSecurityConfigurationOperationCompleted(object arg) {
            if ((this.GetEmbeddedSecurityConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmbeddedSecurityConfigurationCompleted(this, new GetEmbeddedSecurityConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetTrustedHostListByHost", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetTrustedHostListByHostResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)]
        public TrustedHostsByHostType[] GetTrustedHostListByHost([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("Hosts", IsNullable=false)] string[] GetTrustedHostListByHostRequestArgs) {
            object[] results = this.Invoke("GetTrustedHostListByHost", new object[] {
                        GetTrustedHostListByHostRequestArgs});
            return ((TrustedHostsByHostType[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTrustedHostListByHost(string[] GetTrustedHostListByHostRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTrustedHostListByHost", new object[] {
                        GetTrustedHostListByHostRequestArgs}, callback, asyncState);
        }
        
        public TrustedHostsByHostType[] EndGetTrustedHostListByHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TrustedHostsByHostType[])(results[0]));
        }
        
        public void GetTrustedHostListByHostAsync(string[] GetTrustedHostListByHostRequestArgs) {
            this.GetTrustedHostListByHostAsync(GetTrustedHostListByHostRequestArgs, null);
        }
        
        public void GetTrustedHostListByHostAsync(string[] GetTrustedHostListByHostRequestArgs, object userState) {
            if ((this.GetTrustedHostListByHostOperationCompleted == null)) {
                this.GetTrustedHostListByHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrustedHostListByHostOperationCompleted);
            }
            this.InvokeAsync("GetTrustedHostListByHost", new object[] {
                        GetTrustedHostListByHostRequestArgs}, this.GetTrustedHostListByHostOperationCompleted, userState);
        }
        
        private void OnGetTrustedHostListByHostOperationCompleted(object arg) {
            if ((this.GetTrustedHostListByHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrustedHostListByHostCompleted(this, new GetTrustedHostListByHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetTrustedHostListByService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetTrustedHostListByServiceResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)]
        public TrustedHostsByServiceType[] GetTrustedHostListByService([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("Services", IsNullable=false)] string[] GetTrustedHostListByServiceRequestArgs) {
            object[] results = this.Invoke("GetTrustedHostListByService", new object[] {
                        GetTrustedHostListByServiceRequestArgs});
            return ((TrustedHostsByServiceType[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTrustedHostListByService(string[] GetTrustedHostListByServiceRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTrustedHostListByService", new object[] {
                        GetTrustedHostListByServiceRequestArgs}, callback, asyncState);
        }
        
        public TrustedHostsByServiceType[] EndGetTrustedHostListByService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TrustedHostsByServiceType[])(results[0]));
        }
        
        public void GetTrustedHostListByServiceAsync(string[] GetTrustedHostListByServiceRequestArgs) {
            this.GetTrustedHostListByServiceAsync(GetTrustedHostListByServiceRequestArgs, null);
        }
        
        public void GetTrustedHostListByServiceAsync(string[] GetTrustedHostListByServiceRequestArgs, object userState) {
            if ((this.GetTrustedHostListByServiceOperationCompleted == null)) {
                this.GetTrustedHostListByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrustedHostListByServiceOperationCompleted);
            }
            this.InvokeAsync("GetTrustedHostListByService", new object[] {
                        GetTrustedHostListByServiceRequestArgs}, this.GetTrustedHostListByServiceOperationCompleted, userState);
        }
        
        private void OnGetTrustedHostListByServiceOperationCompleted(object arg) {
            if ((this.GetTrustedHostListByServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrustedHostListByServiceCompleted(this, new GetTrustedHostListByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ClearTrustedHostList", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType ClearTrustedHostList([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] VoidRequestType ClearTrustedHostListRequestArgs) {
            object[] results = this.Invoke("ClearTrustedHostList", new object[] {
                        ClearTrustedHostListRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginClearTrustedHostList(VoidRequestType ClearTrustedHostListRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ClearTrustedHostList", new object[] {
                        ClearTrustedHostListRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndClearTrustedHostList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void ClearTrustedHostListAsync(VoidRequestType ClearTrustedHostListRequestArgs) {
            this.ClearTrustedHostListAsync(ClearTrustedHostListRequestArgs, null);
        }
        
        public void ClearTrustedHostListAsync(VoidRequestType ClearTrustedHostListRequestArgs, object userState) {
            if ((this.ClearTrustedHostListOperationCompleted == null)) {
                this.ClearTrustedHostListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearTrustedHostListOperationCompleted);
            }
            this.InvokeAsync("ClearTrustedHostList", new object[] {
                        ClearTrustedHostListRequestArgs}, this.ClearTrustedHostListOperationCompleted, userState);
        }
        
        private void OnClearTrustedHostListOperationCompleted(object arg) {
            if ((this.ClearTrustedHostListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearTrustedHostListCompleted(this, new ClearTrustedHostListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetTrustedHostConfig", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetTrustedHostConfigResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetTrustedHostConfigResponseArgsType GetTrustedHostConfig([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] VoidRequestType GetTrustedHostListRequestArgs) {
            object[] results = this.Invoke("GetTrustedHostConfig", new object[] {
                        GetTrustedHostListRequestArgs});
            return ((GetTrustedHostConfigResponseArgsType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetTrustedHostConfig(VoidRequestType GetTrustedHostListRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTrustedHostConfig", new object[] {
                        GetTrustedHostListRequestArgs}, callback, asyncState);
        }
        
        public GetTrustedHostConfigResponseArgsType EndGetTrustedHostConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetTrustedHostConfigResponseArgsType)(results[0]));
        }
        
        public void GetTrustedHostConfigAsync(VoidRequestType GetTrustedHostListRequestArgs) {
            this.GetTrustedHostConfigAsync(GetTrustedHostListRequestArgs, null);
        }
        
        public void GetTrustedHostConfigAsync(VoidRequestType GetTrustedHostListRequestArgs, object userState) {
            if ((this.GetTrustedHostConfigOperationCompleted == null)) {
                this.GetTrustedHostConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrustedHostConfigOperationCompleted);
            }
            this.InvokeAsync("GetTrustedHostConfig", new object[] {
                        GetTrustedHostListRequestArgs}, this.GetTrustedHostConfigOperationCompleted, userState);
        }
        
        private void OnGetTrustedHostConfigOperationCompleted(object arg) {
            if ((this.GetTrustedHostConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrustedHostConfigCompleted(this, new GetTrustedHostConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddTrustedHostsByHost", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType AddTrustedHostsByHost([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)] TrustedHostsByHostType[] AddTrustedHostByHostRequestArgs) {
            object[] results = this.Invoke("AddTrustedHostsByHost", new object[] {
                        AddTrustedHostByHostRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginAddTrustedHostsByHost(TrustedHostsByHostType[] AddTrustedHostByHostRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTrustedHostsByHost", new object[] {
                        AddTrustedHostByHostRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndAddTrustedHostsByHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void AddTrustedHostsByHostAsync(TrustedHostsByHostType[] AddTrustedHostByHostRequestArgs) {
            this.AddTrustedHostsByHostAsync(AddTrustedHostByHostRequestArgs, null);
        }
        
        public void AddTrustedHostsByHostAsync(TrustedHostsByHostType[] AddTrustedHostByHostRequestArgs, object userState) {
            if ((this.AddTrustedHostsByHostOperationCompleted == null)) {
                this.AddTrustedHostsByHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTrustedHostsByHostOperationCompleted);
            }
            this.InvokeAsync("AddTrustedHostsByHost", new object[] {
                        AddTrustedHostByHostRequestArgs}, this.AddTrustedHostsByHostOperationCompleted, userState);
        }
        
        private void OnAddTrustedHostsByHostOperationCompleted(object arg) {
            if ((this.AddTrustedHostsByHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTrustedHostsByHostCompleted(this, new AddTrustedHostsByHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddTrustedHostsByService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType AddTrustedHostsByService([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)] TrustedHostsByServiceType[] AddTrustedHostByServiceRequestArgs) {
            object[] results = this.Invoke("AddTrustedHostsByService", new object[] {
                        AddTrustedHostByServiceRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginAddTrustedHostsByService(TrustedHostsByServiceType[] AddTrustedHostByServiceRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddTrustedHostsByService", new object[] {
                        AddTrustedHostByServiceRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndAddTrustedHostsByService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void AddTrustedHostsByServiceAsync(TrustedHostsByServiceType[] AddTrustedHostByServiceRequestArgs) {
            this.AddTrustedHostsByServiceAsync(AddTrustedHostByServiceRequestArgs, null);
        }
        
        public void AddTrustedHostsByServiceAsync(TrustedHostsByServiceType[] AddTrustedHostByServiceRequestArgs, object userState) {
            if ((this.AddTrustedHostsByServiceOperationCompleted == null)) {
                this.AddTrustedHostsByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTrustedHostsByServiceOperationCompleted);
            }
            this.InvokeAsync("AddTrustedHostsByService", new object[] {
                        AddTrustedHostByServiceRequestArgs}, this.AddTrustedHostsByServiceOperationCompleted, userState);
        }
        
        private void OnAddTrustedHostsByServiceOperationCompleted(object arg) {
            if ((this.AddTrustedHostsByServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddTrustedHostsByServiceCompleted(this, new AddTrustedHostsByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveTrustedHostsByHost", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType RemoveTrustedHostsByHost([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)] TrustedHostsByHostType[] RemoveTrustedHostByHostRequestArgs) {
            object[] results = this.Invoke("RemoveTrustedHostsByHost", new object[] {
                        RemoveTrustedHostByHostRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveTrustedHostsByHost(TrustedHostsByHostType[] RemoveTrustedHostByHostRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveTrustedHostsByHost", new object[] {
                        RemoveTrustedHostByHostRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndRemoveTrustedHostsByHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void RemoveTrustedHostsByHostAsync(TrustedHostsByHostType[] RemoveTrustedHostByHostRequestArgs) {
            this.RemoveTrustedHostsByHostAsync(RemoveTrustedHostByHostRequestArgs, null);
        }
        
        public void RemoveTrustedHostsByHostAsync(TrustedHostsByHostType[] RemoveTrustedHostByHostRequestArgs, object userState) {
            if ((this.RemoveTrustedHostsByHostOperationCompleted == null)) {
                this.RemoveTrustedHostsByHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveTrustedHostsByHostOperationCompleted);
            }
            this.InvokeAsync("RemoveTrustedHostsByHost", new object[] {
                        RemoveTrustedHostByHostRequestArgs}, this.RemoveTrustedHostsByHostOperationCompleted, userState);
        }
        
        private void OnRemoveTrustedHostsByHostOperationCompleted(object arg) {
            if ((this.RemoveTrustedHostsByHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveTrustedHostsByHostCompleted(this, new RemoveTrustedHostsByHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveTrustedHostsByService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public VoidResponseType RemoveTrustedHostsByService([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] [System.Xml.Serialization.XmlArrayItemAttribute("TrustedHosts", IsNullable=false)] TrustedHostsByServiceType[] RemoveTrustedHostByServiceRequestArgs) {
            object[] results = this.Invoke("RemoveTrustedHostsByService", new object[] {
                        RemoveTrustedHostByServiceRequestArgs});
            return ((VoidResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveTrustedHostsByService(TrustedHostsByServiceType[] RemoveTrustedHostByServiceRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveTrustedHostsByService", new object[] {
                        RemoveTrustedHostByServiceRequestArgs}, callback, asyncState);
        }
        
        public VoidResponseType EndRemoveTrustedHostsByService(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponseType)(results[0]));
        }
        
        public void RemoveTrustedHostsByServiceAsync(TrustedHostsByServiceType[] RemoveTrustedHostByServiceRequestArgs) {
            this.RemoveTrustedHostsByServiceAsync(RemoveTrustedHostByServiceRequestArgs, null);
        }
        
        public void RemoveTrustedHostsByServiceAsync(TrustedHostsByServiceType[] RemoveTrustedHostByServiceRequestArgs, object userState) {
            if ((this.RemoveTrustedHostsByServiceOperationCompleted == null)) {
                this.RemoveTrustedHostsByServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveTrustedHostsByServiceOperationCompleted);
            }
            this.InvokeAsync("RemoveTrustedHostsByService", new object[] {
                        RemoveTrustedHostByServiceRequestArgs}, this.RemoveTrustedHostsByServiceOperationCompleted, userState);
        }
        
        private void OnRemoveTrustedHostsByServiceOperationCompleted(object arg) {
            if ((this.RemoveTrustedHostsByServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveTrustedHostsByServiceCompleted(this, new RemoveTrustedHostsByServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetAuditLog", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetAuditLogResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetAuditLogResponseType GetAuditLog([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetAuditLogRequestType GetAuditLogRequest) {
            object[] results = this.Invoke("GetAuditLog", new object[] {
                        GetAuditLogRequest});
            return ((GetAuditLogResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAuditLog(GetAuditLogRequestType GetAuditLogRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAuditLog", new object[] {
                        GetAuditLogRequest}, callback, asyncState);
        }
        
        public GetAuditLogResponseType EndGetAuditLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetAuditLogResponseType)(results[0]));
        }
        
        public void GetAuditLogAsync(GetAuditLogRequestType GetAuditLogRequest) {
            this.GetAuditLogAsync(GetAuditLogRequest, null);
        }
        
        public void GetAuditLogAsync(GetAuditLogRequestType GetAuditLogRequest, object userState) {
            if ((this.GetAuditLogOperationCompleted == null)) {
                this.GetAuditLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAuditLogOperationCompleted);
            }
            this.InvokeAsync("GetAuditLog", new object[] {
                        GetAuditLogRequest}, this.GetAuditLogOperationCompleted, userState);
        }
        
        private void OnGetAuditLogOperationCompleted(object arg) {
            if ((this.GetAuditLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAuditLogCompleted(this, new GetAuditLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetCORSStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCORSStatusResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetCORSStatusResponseArgsType GetCORSStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetCORSStatusRequestArgsType GetCORSStatusRequestArgs) {
            object[] results = this.Invoke("GetCORSStatus", new object[] {
                        GetCORSStatusRequestArgs});
            return ((GetCORSStatusResponseArgsType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCORSStatus(GetCORSStatusRequestArgsType GetCORSStatusRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCORSStatus", new object[] {
                        GetCORSStatusRequestArgs}, callback, asyncState);
        }
        
        public GetCORSStatusResponseArgsType EndGetCORSStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetCORSStatusResponseArgsType)(results[0]));
        }
        
        public void GetCORSStatusAsync(GetCORSStatusRequestArgsType GetCORSStatusRequestArgs) {
            this.GetCORSStatusAsync(GetCORSStatusRequestArgs, null);
        }
        
        public void GetCORSStatusAsync(GetCORSStatusRequestArgsType GetCORSStatusRequestArgs, object userState) {
            if ((this.GetCORSStatusOperationCompleted == null)) {
                this.GetCORSStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCORSStatusOperationCompleted);
            }
            this.InvokeAsync("GetCORSStatus", new object[] {
                        GetCORSStatusRequestArgs}, this.GetCORSStatusOperationCompleted, userState);
        }
        
        private void OnGetCORSStatusOperationCompleted(object arg) {
            if ((this.GetCORSStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCORSStatusCompleted(this, new GetCORSStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/SetCORSStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCORSStatusResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public SetCORSStatusResponseArgsType SetCORSStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] SetCORSStatusRequestArgsType SetCORSStatusRequestArgs) {
            object[] results = this.Invoke("SetCORSStatus", new object[] {
                        SetCORSStatusRequestArgs});
            return ((SetCORSStatusResponseArgsType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetCORSStatus(SetCORSStatusRequestArgsType SetCORSStatusRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCORSStatus", new object[] {
                        SetCORSStatusRequestArgs}, callback, asyncState);
        }
        
        public SetCORSStatusResponseArgsType EndSetCORSStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetCORSStatusResponseArgsType)(results[0]));
        }
        
        public void SetCORSStatusAsync(SetCORSStatusRequestArgsType SetCORSStatusRequestArgs) {
            this.SetCORSStatusAsync(SetCORSStatusRequestArgs, null);
        }
        
        public void SetCORSStatusAsync(SetCORSStatusRequestArgsType SetCORSStatusRequestArgs, object userState) {
            if ((this.SetCORSStatusOperationCompleted == null)) {
                this.SetCORSStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCORSStatusOperationCompleted);
            }
            this.InvokeAsync("SetCORSStatus", new object[] {
                        SetCORSStatusRequestArgs}, this.SetCORSStatusOperationCompleted, userState);
        }
        
        private void OnSetCORSStatusOperationCompleted(object arg) {
            if ((this.SetCORSStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCORSStatusCompleted(this, new SetCORSStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetCORSTrustedDomains", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCORSTrustedDomainsResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetCORSTrustedDomainsResponseArgsType GetCORSTrustedDomains([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetCORSTrustedDomainsRequestArgsType GetCORSTrustedDomainsRequestArgs) {
            object[] results = this.Invoke("GetCORSTrustedDomains", new object[] {
                        GetCORSTrustedDomainsRequestArgs});
            return ((GetCORSTrustedDomainsResponseArgsType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCORSTrustedDomains(GetCORSTrustedDomainsRequestArgsType GetCORSTrustedDomainsRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCORSTrustedDomains", new object[] {
                        GetCORSTrustedDomainsRequestArgs}, callback, asyncState);
        }
        
        public GetCORSTrustedDomainsResponseArgsType EndGetCORSTrustedDomains(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetCORSTrustedDomainsResponseArgsType)(results[0]));
        }
        
        public void GetCORSTrustedDomainsAsync(GetCORSTrustedDomainsRequestArgsType GetCORSTrustedDomainsRequestArgs) {
            this.GetCORSTrustedDomainsAsync(GetCORSTrustedDomainsRequestArgs, null);
        }
        
        public void GetCORSTrustedDomainsAsync(GetCORSTrustedDomainsRequestArgsType GetCORSTrustedDomainsRequestArgs, object userState) {
            if ((this.GetCORSTrustedDomainsOperationCompleted == null)) {
                this.GetCORSTrustedDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCORSTrustedDomainsOperationCompleted);
            }
            this.InvokeAsync("GetCORSTrustedDomains", new object[] {
                        GetCORSTrustedDomainsRequestArgs}, this.GetCORSTrustedDomainsOperationCompleted, userState);
        }
        
        private void OnGetCORSTrustedDomainsOperationCompleted(object arg) {
            if ((this.GetCORSTrustedDomainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCORSTrustedDomainsCompleted(this, new GetCORSTrustedDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/SetCORSTrustedDomains", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetCORSTrustedDomainsResponseArgs", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public SetCORSTrustedDomainsResponseArgsType SetCORSTrustedDomains([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] SetCORSTrustedDomainsRequestArgsType SetCORSTrustedDomainsRequestArgs) {
            object[] results = this.Invoke("SetCORSTrustedDomains", new object[] {
                        SetCORSTrustedDomainsRequestArgs});
            return ((SetCORSTrustedDomainsResponseArgsType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetCORSTrustedDomains(SetCORSTrustedDomainsRequestArgsType SetCORSTrustedDomainsRequestArgs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetCORSTrustedDomains", new object[] {
                        SetCORSTrustedDomainsRequestArgs}, callback, asyncState);
        }
        
        public SetCORSTrustedDomainsResponseArgsType EndSetCORSTrustedDomains(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetCORSTrustedDomainsResponseArgsType)(results[0]));
        }
        
        public void SetCORSTrustedDomainsAsync(SetCORSTrustedDomainsRequestArgsType SetCORSTrustedDomainsRequestArgs) {
            this.SetCORSTrustedDomainsAsync(SetCORSTrustedDomainsRequestArgs, null);
        }
        
        public void SetCORSTrustedDomainsAsync(SetCORSTrustedDomainsRequestArgsType SetCORSTrustedDomainsRequestArgs, object userState) {
            if ((this.SetCORSTrustedDomainsOperationCompleted == null)) {
                this.SetCORSTrustedDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCORSTrustedDomainsOperationCompleted);
            }
            this.InvokeAsync("SetCORSTrustedDomains", new object[] {
                        SetCORSTrustedDomainsRequestArgs}, this.SetCORSTrustedDomainsOperationCompleted, userState);
        }
        
        private void OnSetCORSTrustedDomainsOperationCompleted(object arg) {
            if ((this.SetCORSTrustedDomainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCORSTrustedDomainsCompleted(this, new SetCORSTrustedDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
