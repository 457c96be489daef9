namespace Obrefen.CWW.Discovery.WebProxyService.Security {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="XConfigSecurityBinding", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndpointReferenceType))]
    public class XConfigSecurityWebProxy : WebServicesClientProtocol {
        
        private ToType toField;
        
        private ReplyToType replyToField;
        
        private ActionType actionField;
        
        private MessageIdType messageIDField;
        
        private Relationship relatesToField;
        
        private SecurityHeaderType securityField;

        private System.Threading.SendOrPostCallback GetInterfaceVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSSLStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SetSSLStatusOperationCompleted;

        /// <remarks/>
        public XConfigSecurityWebProxy() {
            this.Url = "http://localhost:63100/XConfig-Security/";
        }
        
        /// <remarks/>
        public ToType To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
            }
        }
        
        /// <remarks/>
        public ReplyToType ReplyTo {
            get {
                return this.replyToField;
            }
            set {
                this.replyToField = value;
            }
        }
        
        /// <remarks/>
        public ActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        public MessageIdType MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }
        
        /// <remarks/>
        public Relationship RelatesTo {
            get {
                return this.relatesToField;
            }
            set {
                this.relatesToField = value;
            }
        }
        
        /// <remarks/>
        public SecurityHeaderType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        /// <remarks/>
        public event GetInterfaceVersionCompletedEventHandler GetInterfaceVersionCompleted;
        
        /// <remarks/>
        public event GetSSLStatusCompletedEventHandler GetSSLStatusCompleted;
        
        /// <remarks/>
        public event SetSSLStatusCompletedEventHandler SetSSLStatusCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetInteraceVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetInterfaceVersionResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetInterfaceVersionResponseType GetInterfaceVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest});
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetInterfaceVersion(GetInterfaceVersionRequestType GetInterfaceVersionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetInterfaceVersionResponseType EndGetInterfaceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            this.GetInterfaceVersionAsync(GetInterfaceVersionRequest, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetSSLStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetSSLStatusResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetSSLStatusResponseType GetSSLStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetSSLStatusRequestType GetSSLStatusRequest) {
            object[] results = this.Invoke("GetSSLStatus", new object[] {
                        GetSSLStatusRequest});
            if ((results != null) && (results.Length != 0)) {
                return ((GetSSLStatusResponseType)(results[0]));
            }
            return new GetSSLStatusResponseType();
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetSSLStatus(GetSSLStatusRequestType GetSSLStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSSLStatus", new object[] {
                        GetSSLStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetSSLStatusResponseType EndGetSSLStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetSSLStatusResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void GetSSLStatusAsync(GetSSLStatusRequestType GetSSLStatusRequest) {
            this.GetSSLStatusAsync(GetSSLStatusRequest, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/SetSSLStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetSSLStatusResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public SetSSLStatusResponseType SetSSLStatus([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] SetSSLStatusRequestType SetSSLStatusRequest) {
            object[] results = this.Invoke("SetSSLStatus", new object[] {
                        SetSSLStatusRequest});
            if ((results != null) && (results.Length != 0)) {
                return ((SetSSLStatusResponseType)(results[0]));
            }
            return new SetSSLStatusResponseType();
        }

        /// <remarks/>
        public System.IAsyncResult BeginSetSSLStatus(SetSSLStatusRequestType SetSSLStatusRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSSLStatus", new object[] {
                        SetSSLStatusRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public SetSSLStatusResponseType EndSetSSLStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetSSLStatusResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void SetSSLStatusAsync(SetSSLStatusRequestType SetSSLStatusRequest) {
            this.SetSSLStatusAsync(SetSSLStatusRequest, null);
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
