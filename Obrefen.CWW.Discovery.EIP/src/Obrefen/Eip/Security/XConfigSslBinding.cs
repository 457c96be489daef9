namespace Obrefen.EIP.Security {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Microsoft.Web.Services3;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="XConfigSslBinding", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndpointReferenceType))]
    public class XConfigSslBinding : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private SecurityHeaderType securityField;
        
        private ToType toField;
        
        private ActionType actionField;
        
        private MessageIdType messageIDField;
        
        private Relationship relatesToField;
        
        private System.Threading.SendOrPostCallback CreateSelfSignedCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCSROperationCompleted;
        
        private System.Threading.SendOrPostCallback RetrieveCurrentCSROperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSignedServerCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServerCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListRootCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceCACertificateOperationCompleted;
        
        /// <remarks/>
        public XConfigSslBinding() {
            this.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            this.Url = "http://localhost:63100/XConfig-Security/";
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
        public ToType To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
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
        public event CreateSelfSignedCertificateCompletedEventHandler CreateSelfSignedCertificateCompleted;
        
        /// <remarks/>
        public event CreateCSRCompletedEventHandler CreateCSRCompleted;
        
        /// <remarks/>
        public event RetrieveCurrentCSRCompletedEventHandler RetrieveCurrentCSRCompleted;
        
        /// <remarks/>
        public event UploadSignedServerCertificateCompletedEventHandler UploadSignedServerCertificateCompleted;
        
        /// <remarks/>
        public event GetServerCertificateCompletedEventHandler GetServerCertificateCompleted;
        
        /// <remarks/>
        public event AddRootCertificateCompletedEventHandler AddRootCertificateCompleted;
        
        /// <remarks/>
        public event AddCertificateCompletedEventHandler AddCertificateCompleted;
        
        /// <remarks/>
        public event ListRootCertificatesCompletedEventHandler ListRootCertificatesCompleted;
        
        /// <remarks/>
        public event GetRootCertificateCompletedEventHandler GetRootCertificateCompleted;
        
        /// <remarks/>
        public event RemoveRootCertificateCompletedEventHandler RemoveRootCertificateCompleted;
        
        /// <remarks/>
        public event ListCertificatesCompletedEventHandler ListCertificatesCompleted;
        
        /// <remarks/>
        public event GetCertificateCompletedEventHandler GetCertificateCompleted;
        
        /// <remarks/>
        public event RemoveCertificateCompletedEventHandler RemoveCertificateCompleted;
        
        /// <remarks/>
        public event GetDeviceCACertificateCompletedEventHandler GetDeviceCACertificateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/CreateSelfSignedCe" +
            "rtificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateSelfSignedCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CreateSelfSignedCertificateResponseType CreateSelfSignedCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest) {
            object[] results = this.Invoke("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest});
            return ((CreateSelfSignedCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSelfSignedCertificate(CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CreateSelfSignedCertificateResponseType EndCreateSelfSignedCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreateSelfSignedCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest) {
            this.CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest, null);
        }
        
        /// <remarks/>
        public void CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest, object userState) {
            if ((this.CreateSelfSignedCertificateOperationCompleted == null)) {
                this.CreateSelfSignedCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSelfSignedCertificateOperationCompleted);
            }
            this.InvokeAsync("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest}, this.CreateSelfSignedCertificateOperationCompleted, userState);
        }
        
        private void OnCreateSelfSignedCertificateOperationCompleted(object arg) {
            if ((this.CreateSelfSignedCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSelfSignedCertificateCompleted(this, new CreateSelfSignedCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/CreateCSR", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateCSRResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CreateCSRResponseType CreateCSR([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CreateCSRRequestType CreateCSRRequest) {
            object[] results = this.Invoke("CreateCSR", new object[] {
                        CreateCSRRequest});
            return ((CreateCSRResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCSR(CreateCSRRequestType CreateCSRRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCSR", new object[] {
                        CreateCSRRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CreateCSRResponseType EndCreateCSR(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreateCSRResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCSRAsync(CreateCSRRequestType CreateCSRRequest) {
            this.CreateCSRAsync(CreateCSRRequest, null);
        }
        
        /// <remarks/>
        public void CreateCSRAsync(CreateCSRRequestType CreateCSRRequest, object userState) {
            if ((this.CreateCSROperationCompleted == null)) {
                this.CreateCSROperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCSROperationCompleted);
            }
            this.InvokeAsync("CreateCSR", new object[] {
                        CreateCSRRequest}, this.CreateCSROperationCompleted, userState);
        }
        
        private void OnCreateCSROperationCompleted(object arg) {
            if ((this.CreateCSRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCSRCompleted(this, new CreateCSRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RetrieveCSR", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetrieveCSRResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RetrieveCSRResponseType RetrieveCurrentCSR([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] RetrieveCSRRequestType RetrieveCSRRequest) {
            object[] results = this.Invoke("RetrieveCurrentCSR", new object[] {
                        RetrieveCSRRequest});
            return ((RetrieveCSRResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRetrieveCurrentCSR(RetrieveCSRRequestType RetrieveCSRRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveCurrentCSR", new object[] {
                        RetrieveCSRRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public RetrieveCSRResponseType EndRetrieveCurrentCSR(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RetrieveCSRResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void RetrieveCurrentCSRAsync(RetrieveCSRRequestType RetrieveCSRRequest) {
            this.RetrieveCurrentCSRAsync(RetrieveCSRRequest, null);
        }
        
        /// <remarks/>
        public void RetrieveCurrentCSRAsync(RetrieveCSRRequestType RetrieveCSRRequest, object userState) {
            if ((this.RetrieveCurrentCSROperationCompleted == null)) {
                this.RetrieveCurrentCSROperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveCurrentCSROperationCompleted);
            }
            this.InvokeAsync("RetrieveCurrentCSR", new object[] {
                        RetrieveCSRRequest}, this.RetrieveCurrentCSROperationCompleted, userState);
        }
        
        private void OnRetrieveCurrentCSROperationCompleted(object arg) {
            if ((this.RetrieveCurrentCSRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveCurrentCSRCompleted(this, new RetrieveCurrentCSRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/UploadSignedSer" +
            "verCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UploadSignedServerCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public UploadSignedServerCertificateResponseType UploadSignedServerCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest) {
            object[] results = this.Invoke("UploadSignedServerCertificate", new object[] {
                        UploadSignedServerCertificateRequest});
            return ((UploadSignedServerCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUploadSignedServerCertificate(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadSignedServerCertificate", new object[] {
                        UploadSignedServerCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public UploadSignedServerCertificateResponseType EndUploadSignedServerCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UploadSignedServerCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSignedServerCertificateAsync(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest) {
            this.UploadSignedServerCertificateAsync(UploadSignedServerCertificateRequest, null);
        }
        
        /// <remarks/>
        public void UploadSignedServerCertificateAsync(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest, object userState) {
            if ((this.UploadSignedServerCertificateOperationCompleted == null)) {
                this.UploadSignedServerCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSignedServerCertificateOperationCompleted);
            }
            this.InvokeAsync("UploadSignedServerCertificate", new object[] {
                        UploadSignedServerCertificateRequest}, this.UploadSignedServerCertificateOperationCompleted, userState);
        }
        
        private void OnUploadSignedServerCertificateOperationCompleted(object arg) {
            if ((this.UploadSignedServerCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSignedServerCertificateCompleted(this, new UploadSignedServerCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetServerCertifi" +
            "cate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetServerCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetServerCertificateResponseType GetServerCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetServerCertificateRequestType GetServerCertificateRequest) {
            object[] results = this.Invoke("GetServerCertificate", new object[] {
                        GetServerCertificateRequest});
            return ((GetServerCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServerCertificate(GetServerCertificateRequestType GetServerCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerCertificate", new object[] {
                        GetServerCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetServerCertificateResponseType EndGetServerCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetServerCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void GetServerCertificateAsync(GetServerCertificateRequestType GetServerCertificateRequest) {
            this.GetServerCertificateAsync(GetServerCertificateRequest, null);
        }
        
        /// <remarks/>
        public void GetServerCertificateAsync(GetServerCertificateRequestType GetServerCertificateRequest, object userState) {
            if ((this.GetServerCertificateOperationCompleted == null)) {
                this.GetServerCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerCertificateOperationCompleted);
            }
            this.InvokeAsync("GetServerCertificate", new object[] {
                        GetServerCertificateRequest}, this.GetServerCertificateOperationCompleted, userState);
        }
        
        private void OnGetServerCertificateOperationCompleted(object arg) {
            if ((this.GetServerCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerCertificateCompleted(this, new GetServerCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddRootCertificat" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AddRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public AddRootCertificateResponseType AddRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] AddRootCertificateRequestType AddRootCertificateRequest) {
            object[] results = this.Invoke("AddRootCertificate", new object[] {
                        AddRootCertificateRequest});
            return ((AddRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddRootCertificate(AddRootCertificateRequestType AddRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRootCertificate", new object[] {
                        AddRootCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public AddRootCertificateResponseType EndAddRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AddRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void AddRootCertificateAsync(AddRootCertificateRequestType AddRootCertificateRequest) {
            this.AddRootCertificateAsync(AddRootCertificateRequest, null);
        }
        
        /// <remarks/>
        public void AddRootCertificateAsync(AddRootCertificateRequestType AddRootCertificateRequest, object userState) {
            if ((this.AddRootCertificateOperationCompleted == null)) {
                this.AddRootCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRootCertificateOperationCompleted);
            }
            this.InvokeAsync("AddRootCertificate", new object[] {
                        AddRootCertificateRequest}, this.AddRootCertificateOperationCompleted, userState);
        }
        
        private void OnAddRootCertificateOperationCompleted(object arg) {
            if ((this.AddRootCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRootCertificateCompleted(this, new AddRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AddCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public AddCertificateResponseType AddCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] AddCertificateRequestType AddCertificateRequest) {
            object[] results = this.Invoke("AddCertificate", new object[] {
                        AddCertificateRequest});
            return ((AddCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddCertificate(AddCertificateRequestType AddCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCertificate", new object[] {
                        AddCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public AddCertificateResponseType EndAddCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AddCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void AddCertificateAsync(AddCertificateRequestType AddCertificateRequest) {
            this.AddCertificateAsync(AddCertificateRequest, null);
        }
        
        /// <remarks/>
        public void AddCertificateAsync(AddCertificateRequestType AddCertificateRequest, object userState) {
            if ((this.AddCertificateOperationCompleted == null)) {
                this.AddCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCertificateOperationCompleted);
            }
            this.InvokeAsync("AddCertificate", new object[] {
                        AddCertificateRequest}, this.AddCertificateOperationCompleted, userState);
        }
        
        private void OnAddCertificateOperationCompleted(object arg) {
            if ((this.AddCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddCertificateCompleted(this, new AddCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ListRootCertifica" +
            "tes", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListRootCertificatesResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public ListRootCertificatesResponseType ListRootCertificates([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] ListRootCertificatesRequestType ListRootCertificatesRequest) {
            object[] results = this.Invoke("ListRootCertificates", new object[] {
                        ListRootCertificatesRequest});
            return ((ListRootCertificatesResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListRootCertificates(ListRootCertificatesRequestType ListRootCertificatesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRootCertificates", new object[] {
                        ListRootCertificatesRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public ListRootCertificatesResponseType EndListRootCertificates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ListRootCertificatesResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void ListRootCertificatesAsync(ListRootCertificatesRequestType ListRootCertificatesRequest) {
            this.ListRootCertificatesAsync(ListRootCertificatesRequest, null);
        }
        
        /// <remarks/>
        public void ListRootCertificatesAsync(ListRootCertificatesRequestType ListRootCertificatesRequest, object userState) {
            if ((this.ListRootCertificatesOperationCompleted == null)) {
                this.ListRootCertificatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRootCertificatesOperationCompleted);
            }
            this.InvokeAsync("ListRootCertificates", new object[] {
                        ListRootCertificatesRequest}, this.ListRootCertificatesOperationCompleted, userState);
        }
        
        private void OnListRootCertificatesOperationCompleted(object arg) {
            if ((this.ListRootCertificatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListRootCertificatesCompleted(this, new ListRootCertificatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetRootCertificat" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetRootCertificateResponseType GetRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetRootCertificateRequestType GetRootCertificateRequest) {
            object[] results = this.Invoke("GetRootCertificate", new object[] {
                        GetRootCertificateRequest});
            return ((GetRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRootCertificate(GetRootCertificateRequestType GetRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootCertificate", new object[] {
                        GetRootCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetRootCertificateResponseType EndGetRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void GetRootCertificateAsync(GetRootCertificateRequestType GetRootCertificateRequest) {
            this.GetRootCertificateAsync(GetRootCertificateRequest, null);
        }
        
        /// <remarks/>
        public void GetRootCertificateAsync(GetRootCertificateRequestType GetRootCertificateRequest, object userState) {
            if ((this.GetRootCertificateOperationCompleted == null)) {
                this.GetRootCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRootCertificateOperationCompleted);
            }
            this.InvokeAsync("GetRootCertificate", new object[] {
                        GetRootCertificateRequest}, this.GetRootCertificateOperationCompleted, userState);
        }
        
        private void OnGetRootCertificateOperationCompleted(object arg) {
            if ((this.GetRootCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRootCertificateCompleted(this, new GetRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveRootCertifi" +
            "cate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RemoveRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RemoveRootCertificateResponseType RemoveRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] RemoveRootCertificateRequestType RemoveRootCertificateRequest) {
            object[] results = this.Invoke("RemoveRootCertificate", new object[] {
                        RemoveRootCertificateRequest});
            return ((RemoveRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveRootCertificate(RemoveRootCertificateRequestType RemoveRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveRootCertificate", new object[] {
                        RemoveRootCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public RemoveRootCertificateResponseType EndRemoveRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoveRootCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveRootCertificateAsync(RemoveRootCertificateRequestType RemoveRootCertificateRequest) {
            this.RemoveRootCertificateAsync(RemoveRootCertificateRequest, null);
        }
        
        /// <remarks/>
        public void RemoveRootCertificateAsync(RemoveRootCertificateRequestType RemoveRootCertificateRequest, object userState) {
            if ((this.RemoveRootCertificateOperationCompleted == null)) {
                this.RemoveRootCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveRootCertificateOperationCompleted);
            }
            this.InvokeAsync("RemoveRootCertificate", new object[] {
                        RemoveRootCertificateRequest}, this.RemoveRootCertificateOperationCompleted, userState);
        }
        
        private void OnRemoveRootCertificateOperationCompleted(object arg) {
            if ((this.RemoveRootCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveRootCertificateCompleted(this, new RemoveRootCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ListCertificates", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListCertificatesResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CertificateInfoResponseType ListCertificates([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CertificateInfoRequestType ListCertificatesRequest) {
            object[] results = this.Invoke("ListCertificates", new object[] {
                        ListCertificatesRequest});
            return ((CertificateInfoResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginListCertificates(CertificateInfoRequestType ListCertificatesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListCertificates", new object[] {
                        ListCertificatesRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public CertificateInfoResponseType EndListCertificates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CertificateInfoResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void ListCertificatesAsync(CertificateInfoRequestType ListCertificatesRequest) {
            this.ListCertificatesAsync(ListCertificatesRequest, null);
        }
        
        /// <remarks/>
        public void ListCertificatesAsync(CertificateInfoRequestType ListCertificatesRequest, object userState) {
            if ((this.ListCertificatesOperationCompleted == null)) {
                this.ListCertificatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListCertificatesOperationCompleted);
            }
            this.InvokeAsync("ListCertificates", new object[] {
                        ListCertificatesRequest}, this.ListCertificatesOperationCompleted, userState);
        }
        
        private void OnListCertificatesOperationCompleted(object arg) {
            if ((this.ListCertificatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListCertificatesCompleted(this, new ListCertificatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("GetCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Bytes", DataType="base64Binary", IsNullable=false)]
        public byte[][] GetCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CertificateInfoRequestType GetCertificateRequest) {
            object[] results = this.Invoke("GetCertificate", new object[] {
                        GetCertificateRequest});
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCertificate(CertificateInfoRequestType GetCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCertificate", new object[] {
                        GetCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[][] EndGetCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public void GetCertificateAsync(CertificateInfoRequestType GetCertificateRequest) {
            this.GetCertificateAsync(GetCertificateRequest, null);
        }
        
        /// <remarks/>
        public void GetCertificateAsync(CertificateInfoRequestType GetCertificateRequest, object userState) {
            if ((this.GetCertificateOperationCompleted == null)) {
                this.GetCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCertificateOperationCompleted);
            }
            this.InvokeAsync("GetCertificate", new object[] {
                        GetCertificateRequest}, this.GetCertificateOperationCompleted, userState);
        }
        
        private void OnGetCertificateOperationCompleted(object arg) {
            if ((this.GetCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCertificateCompleted(this, new GetCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveCertifica" +
            "te", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RemoveCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RemoveCertificateResponseType RemoveCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CertificateInfoRequestType RemoveCertificateRequest) {
            object[] results = this.Invoke("RemoveCertificate", new object[] {
                        RemoveCertificateRequest});
            return ((RemoveCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveCertificate(CertificateInfoRequestType RemoveCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveCertificate", new object[] {
                        RemoveCertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public RemoveCertificateResponseType EndRemoveCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoveCertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveCertificateAsync(CertificateInfoRequestType RemoveCertificateRequest) {
            this.RemoveCertificateAsync(RemoveCertificateRequest, null);
        }
        
        /// <remarks/>
        public void RemoveCertificateAsync(CertificateInfoRequestType RemoveCertificateRequest, object userState) {
            if ((this.RemoveCertificateOperationCompleted == null)) {
                this.RemoveCertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveCertificateOperationCompleted);
            }
            this.InvokeAsync("RemoveCertificate", new object[] {
                        RemoveCertificateRequest}, this.RemoveCertificateOperationCompleted, userState);
        }
        
        private void OnRemoveCertificateOperationCompleted(object arg) {
            if ((this.RemoveCertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveCertificateCompleted(this, new RemoveCertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetDeviceCACertif" +
            "icate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeviceCACertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetDeviceCACertificateResponseType GetDeviceCACertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetDeviceCACertificateRequestType GetDeviceCACertificateRequest) {
            object[] results = this.Invoke("GetDeviceCACertificate", new object[] {
                        GetDeviceCACertificateRequest});
            return ((GetDeviceCACertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDeviceCACertificate(GetDeviceCACertificateRequestType GetDeviceCACertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeviceCACertificate", new object[] {
                        GetDeviceCACertificateRequest}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetDeviceCACertificateResponseType EndGetDeviceCACertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetDeviceCACertificateResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeviceCACertificateAsync(GetDeviceCACertificateRequestType GetDeviceCACertificateRequest) {
            this.GetDeviceCACertificateAsync(GetDeviceCACertificateRequest, null);
        }
        
        /// <remarks/>
        public void GetDeviceCACertificateAsync(GetDeviceCACertificateRequestType GetDeviceCACertificateRequest, object userState) {
            if ((this.GetDeviceCACertificateOperationCompleted == null)) {
                this.GetDeviceCACertificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceCACertificateOperationCompleted);
            }
            this.InvokeAsync("GetDeviceCACertificate", new object[] {
                        GetDeviceCACertificateRequest}, this.GetDeviceCACertificateOperationCompleted, userState);
        }
        
        private void OnGetDeviceCACertificateOperationCompleted(object arg) {
            if ((this.GetDeviceCACertificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceCACertificateCompleted(this, new GetDeviceCACertificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
