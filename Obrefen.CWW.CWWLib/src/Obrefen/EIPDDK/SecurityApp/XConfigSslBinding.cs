namespace Obrefen.EIPDDK.SecurityApp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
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
        
        private System.Threading.SendOrPostCallback ListRootCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceCACertificateOperationCompleted;
        
        public XConfigSslBinding() {
            this.Url = "http://localhost:63100/XConfig-Security/";
        }
        
        public SecurityHeaderType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        public ToType To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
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

        public event CreateSelfSignedCertificateCompletedEventHandler CreateSelfSignedCertificateCompleted;
        
        public event CreateCSRCompletedEventHandler CreateCSRCompleted;
        
        public event RetrieveCurrentCSRCompletedEventHandler RetrieveCurrentCSRCompleted;
        
        public event UploadSignedServerCertificateCompletedEventHandler UploadSignedServerCertificateCompleted;
        
        public event GetServerCertificateCompletedEventHandler GetServerCertificateCompleted;
        
        public event AddRootCertificateCompletedEventHandler AddRootCertificateCompleted;
        
        public event ListRootCertificatesCompletedEventHandler ListRootCertificatesCompleted;
        
        public event GetRootCertificateCompletedEventHandler GetRootCertificateCompleted;
        
        public event RemoveRootCertificateCompletedEventHandler RemoveRootCertificateCompleted;
        
        public event GetDeviceCACertificateCompletedEventHandler GetDeviceCACertificateCompleted;

        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/CreateSelfSignedCer" +
            "tificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateSelfSignedCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CreateSelfSignedCertificateResponseType CreateSelfSignedCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest) {
            object[] results = this.Invoke("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest});
            return ((CreateSelfSignedCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateSelfSignedCertificate(CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest}, callback, asyncState);
        }
        
        public CreateSelfSignedCertificateResponseType EndCreateSelfSignedCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreateSelfSignedCertificateResponseType)(results[0]));
        }
        
        public void CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest) {
            this.CreateSelfSignedCertificateAsync(CreateSelfSignedCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/CreateCSR", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateCSRResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CreateCSRResponseType CreateCSR([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CreateCSRRequestType CreateCSRRequest) {
            object[] results = this.Invoke("CreateCSR", new object[] {
                        CreateCSRRequest});
            return ((CreateCSRResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateCSR(CreateCSRRequestType CreateCSRRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCSR", new object[] {
                        CreateCSRRequest}, callback, asyncState);
        }
        
        public CreateCSRResponseType EndCreateCSR(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CreateCSRResponseType)(results[0]));
        }
        
        public void CreateCSRAsync(CreateCSRRequestType CreateCSRRequest) {
            this.CreateCSRAsync(CreateCSRRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RetrieveCSR", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RetrieveCSRResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RetrieveCSRResponseType RetrieveCurrentCSR([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] RetrieveCSRRequestType RetrieveCSRRequest) {
            object[] results = this.Invoke("RetrieveCurrentCSR", new object[] {
                        RetrieveCSRRequest});
            return ((RetrieveCSRResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveCurrentCSR(RetrieveCSRRequestType RetrieveCSRRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveCurrentCSR", new object[] {
                        RetrieveCSRRequest}, callback, asyncState);
        }
        
        public RetrieveCSRResponseType EndRetrieveCurrentCSR(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RetrieveCSRResponseType)(results[0]));
        }
        
        public void RetrieveCurrentCSRAsync(RetrieveCSRRequestType RetrieveCSRRequest) {
            this.RetrieveCurrentCSRAsync(RetrieveCSRRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/UploadSignedServerC" +
            "ertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("UploadSignedServerCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public UploadSignedServerCertificateResponseType UploadSignedServerCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest) {
            object[] results = this.Invoke("UploadSignedServerCertificate", new object[] {
                        UploadSignedServerCertificateRequest});
            return ((UploadSignedServerCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginUploadSignedServerCertificate(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadSignedServerCertificate", new object[] {
                        UploadSignedServerCertificateRequest}, callback, asyncState);
        }
        
        public UploadSignedServerCertificateResponseType EndUploadSignedServerCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UploadSignedServerCertificateResponseType)(results[0]));
        }
        
        public void UploadSignedServerCertificateAsync(UploadSignedServerCertificateRequestType UploadSignedServerCertificateRequest) {
            this.UploadSignedServerCertificateAsync(UploadSignedServerCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetServerCertificat" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetServerCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetServerCertificateResponseType GetServerCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetServerCertificateRequestType GetServerCertificateRequest) {
            object[] results = this.Invoke("GetServerCertificate", new object[] {
                        GetServerCertificateRequest});
            return ((GetServerCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerCertificate(GetServerCertificateRequestType GetServerCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerCertificate", new object[] {
                        GetServerCertificateRequest}, callback, asyncState);
        }
        
        public GetServerCertificateResponseType EndGetServerCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetServerCertificateResponseType)(results[0]));
        }
        
        public void GetServerCertificateAsync(GetServerCertificateRequestType GetServerCertificateRequest) {
            this.GetServerCertificateAsync(GetServerCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddRootCertificate" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AddRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public AddRootCertificateResponseType AddRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] AddRootCertificateRequestType AddRootCertificateRequest) {
            object[] results = this.Invoke("AddRootCertificate", new object[] {
                        AddRootCertificateRequest});
            return ((AddRootCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginAddRootCertificate(AddRootCertificateRequestType AddRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddRootCertificate", new object[] {
                        AddRootCertificateRequest}, callback, asyncState);
        }
        
        public AddRootCertificateResponseType EndAddRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AddRootCertificateResponseType)(results[0]));
        }
        
        public void AddRootCertificateAsync(AddRootCertificateRequestType AddRootCertificateRequest) {
            this.AddRootCertificateAsync(AddRootCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ListRootCertificates" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListRootCertificatesResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public ListRootCertificatesResponseType ListRootCertificates([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] ListRootCertificatesRequestType ListRootCertificatesRequest) {
            object[] results = this.Invoke("ListRootCertificates", new object[] {
                        ListRootCertificatesRequest});
            return ((ListRootCertificatesResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginListRootCertificates(ListRootCertificatesRequestType ListRootCertificatesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRootCertificates", new object[] {
                        ListRootCertificatesRequest}, callback, asyncState);
        }
        
        public ListRootCertificatesResponseType EndListRootCertificates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ListRootCertificatesResponseType)(results[0]));
        }
        
        public void ListRootCertificatesAsync(ListRootCertificatesRequestType ListRootCertificatesRequest) {
            this.ListRootCertificatesAsync(ListRootCertificatesRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetRootCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetRootCertificateResponseType GetRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetRootCertificateRequestType GetRootCertificateRequest) {
            object[] results = this.Invoke("GetRootCertificate", new object[] {
                        GetRootCertificateRequest});
            return ((GetRootCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRootCertificate(GetRootCertificateRequestType GetRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRootCertificate", new object[] {
                        GetRootCertificateRequest}, callback, asyncState);
        }
        
        public GetRootCertificateResponseType EndGetRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetRootCertificateResponseType)(results[0]));
        }
        
        public void GetRootCertificateAsync(GetRootCertificateRequestType GetRootCertificateRequest) {
            this.GetRootCertificateAsync(GetRootCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveRootCertificat" +
            "e", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RemoveRootCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RemoveRootCertificateResponseType RemoveRootCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] RemoveRootCertificateRequestType RemoveRootCertificateRequest) {
            object[] results = this.Invoke("RemoveRootCertificate", new object[] {
                        RemoveRootCertificateRequest});
            return ((RemoveRootCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveRootCertificate(RemoveRootCertificateRequestType RemoveRootCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveRootCertificate", new object[] {
                        RemoveRootCertificateRequest}, callback, asyncState);
        }
        
        public RemoveRootCertificateResponseType EndRemoveRootCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoveRootCertificateResponseType)(results[0]));
        }
        
        public void RemoveRootCertificateAsync(RemoveRootCertificateRequestType RemoveRootCertificateRequest) {
            this.RemoveRootCertificateAsync(RemoveRootCertificateRequest, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetDeviceCACertifica" +
            "te", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDeviceCACertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetDeviceCACertificateResponseType GetDeviceCACertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetDeviceCACertificateRequestType GetDeviceCACertificateRequest) {
            object[] results = this.Invoke("GetDeviceCACertificate", new object[] {
                        GetDeviceCACertificateRequest});
            return ((GetDeviceCACertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDeviceCACertificate(GetDeviceCACertificateRequestType GetDeviceCACertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeviceCACertificate", new object[] {
                        GetDeviceCACertificateRequest}, callback, asyncState);
        }
        
        public GetDeviceCACertificateResponseType EndGetDeviceCACertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetDeviceCACertificateResponseType)(results[0]));
        }
        
        public void GetDeviceCACertificateAsync(GetDeviceCACertificateRequestType GetDeviceCACertificateRequest) {
            this.GetDeviceCACertificateAsync(GetDeviceCACertificateRequest, null);
        }
        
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
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
