namespace Obrefen.CWW.Discovery.WebProxyService.Security {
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
        
        private System.Threading.SendOrPostCallback RemoveRootCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListCertificatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceCACertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCertificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCertificateOperationCompleted;
        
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
        
        public event RemoveRootCertificateCompletedEventHandler RemoveRootCertificateCompleted;
        
        public event ListCertificatesCompletedEventHandler ListCertificatesCompleted;
        
        public event GetDeviceCACertificateCompletedEventHandler GetDeviceCACertificateCompleted;
        
        public event RemoveCertificateCompletedEventHandler RemoveCertificateCompleted;
        
        public event AddCertificateCompletedEventHandler AddCertificateCompleted;

        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/CreateSelfSignedC" +
            "ertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("CreateSelfSignedCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CreateSelfSignedCertificateResponseType CreateSelfSignedCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] CreateSelfSignedCertificateRequestType CreateSelfSignedCertificateRequest) {
            object[] results = this.Invoke("CreateSelfSignedCertificate", new object[] {
                        CreateSelfSignedCertificateRequest});
            if (((results != null) && (results.Length != 0))) {
                return ((CreateSelfSignedCertificateResponseType)(results[0]));
            }
            return new CreateSelfSignedCertificateResponseType();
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
            if (((results != null) && (results.Length != 0))) {
                return ((CreateCSRResponseType)(results[0]));
            }
            return new CreateCSRResponseType();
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
            if (((results != null) && (results.Length != 0))) {
                return ((RetrieveCSRResponseType)(results[0]));
            }
            return new RetrieveCSRResponseType();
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/UploadSignedServe" +
            "rCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetServerCertific" +
            "ate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetServerCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public GetServerCertificateResponseType GetServerCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] GetServerCertificateRequestType GetServerCertificateRequest) {
            object[] results = this.Invoke("GetServerCertificate", new object[] {
                        GetServerCertificateRequest});
            if (((results != null) && (results.Length != 0))) {
                return ((GetServerCertificateResponseType)(results[0]));
            }
            return new GetServerCertificateResponseType();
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
            if (((results != null) && (results.Length != 0))) {
                return ((AddRootCertificateResponseType)(results[0]));
            }
            return new AddRootCertificateResponseType();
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ListRootCertificat" +
            "es", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveRootCertific" +
            "ate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/ListCertificates", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ListCertificatesResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public CertificateInfoResponseType ListCertificates([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] Obrefen.EIP.Security.Msgs.CertificateInfoRequestType ListCertificatesRequest) {
            object[] results = this.Invoke("ListCertificates", new object[] {
                        ListCertificatesRequest});
            if (((results != null) && (results.Length != 0))) {
                return ((CertificateInfoResponseType)(results[0]));
            }
            return new CertificateInfoResponseType();
        }
        
        public System.IAsyncResult BeginListCertificates(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType ListCertificatesRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListCertificates", new object[] {
                        ListCertificatesRequest}, callback, asyncState);
        }
        
        public CertificateInfoResponseType EndListCertificates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CertificateInfoResponseType)(results[0]));
        }
        
        public void ListCertificatesAsync(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType ListCertificatesRequest) {
            this.ListCertificatesAsync(ListCertificatesRequest, null);
        }
        
        public void ListCertificatesAsync(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType ListCertificatesRequest, object userState) {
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/RemoveCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("RemoveCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public RemoveCertificateResponseType RemoveCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] Obrefen.EIP.Security.Msgs.CertificateInfoRequestType RemoveCertificateRequest) {
            object[] results = this.Invoke("RemoveCertificate", new object[] {
                        RemoveCertificateRequest});
            return ((RemoveCertificateResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginRemoveCertificate(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType RemoveCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveCertificate", new object[] {
                        RemoveCertificateRequest}, callback, asyncState);
        }
        
        public RemoveCertificateResponseType EndRemoveCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RemoveCertificateResponseType)(results[0]));
        }
        
        public void RemoveCertificateAsync(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType RemoveCertificateRequest) {
            this.RemoveCertificateAsync(RemoveCertificateRequest, null);
        }
        
        public void RemoveCertificateAsync(Obrefen.EIP.Security.Msgs.CertificateInfoRequestType RemoveCertificateRequest, object userState) {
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/GetDeviceCACertif" +
            "icate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1/AddCertificate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AddCertificateResponse", Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")]
        public AddCertificateResponseType AddCertificate([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.obrefen.com/enterprise/XConfig-Security/1")] AddCertificateRequestType AddCertificateRequest) {
            object[] results = this.Invoke("AddCertificate", new object[] {
                        AddCertificateRequest});
            if (((results != null) && (results.Length != 0))) {
                return ((AddCertificateResponseType)(results[0]));
            }
            return new AddCertificateResponseType();
        }
        
        public System.IAsyncResult BeginAddCertificate(AddCertificateRequestType AddCertificateRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCertificate", new object[] {
                        AddCertificateRequest}, callback, asyncState);
        }
        
        public AddCertificateResponseType EndAddCertificate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AddCertificateResponseType)(results[0]));
        }
        
        public void AddCertificateAsync(AddCertificateRequestType AddCertificateRequest) {
            this.AddCertificateAsync(AddCertificateRequest, null);
        }
        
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
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
