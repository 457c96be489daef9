namespace Obrefen.CWW.Discovery.WebProxyService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CUIRegistration", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class CUIRegistrationWebProxy : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback GetInterfaceVersionOperationCompleted;
        
        private SecurityHeaderType securityField;

        private System.Threading.SendOrPostCallback PutRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegistrationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListRegistrationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PutWebletOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWebletOperationCompleted;
        
        public CUIRegistrationWebProxy() {
            this.Url = "http://localhost/webservices/office/cuiregistration/1";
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
        
        public event PutRegistrationCompletedEventHandler PutRegistrationCompleted;
        
        public event DeleteRegistrationCompletedEventHandler DeleteRegistrationCompleted;
        
        public event UpdateRegistrationCompletedEventHandler UpdateRegistrationCompleted;
        
        public event GetRegistrationCompletedEventHandler GetRegistrationCompleted;
        
        public event ListRegistrationsCompletedEventHandler ListRegistrationsCompleted;
        
        public event PutWebletCompletedEventHandler PutWebletCompleted;
        
        public event GetWebletCompletedEventHandler GetWebletCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/GetInterfaceVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("InterfaceVersion", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public InterfaceVersion GetInterfaceVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest});
            if ((results == null) || (results.Length < 1)) {
                return new InterfaceVersion();
            }
            return ((InterfaceVersion)(results[0]));
        }
        
        public System.IAsyncResult BeginGetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, callback, asyncState);
        }
        
        public InterfaceVersion EndGetInterfaceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InterfaceVersion)(results[0]));
        }
        
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequest GetInterfaceVersionRequest) {
            this.GetInterfaceVersionAsync(GetInterfaceVersionRequest, null);
        }
        
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequest GetInterfaceVersionRequest, object userState) {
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
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/PutRegistration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ChecksumResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ChecksumResponse PutRegistration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] PutRegistrationRequest PutRegistrationRequest) {
            object[] results = this.Invoke("PutRegistration", new object[] {
                        PutRegistrationRequest});
            if ((results == null) || (results.Length < 1)) {
                return new ChecksumResponse();
            }
            return ((ChecksumResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPutRegistration(PutRegistrationRequest PutRegistrationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PutRegistration", new object[] {
                        PutRegistrationRequest}, callback, asyncState);
        }
        
        public ChecksumResponse EndPutRegistration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChecksumResponse)(results[0]));
        }
        
        public void PutRegistrationAsync(PutRegistrationRequest PutRegistrationRequest) {
            this.PutRegistrationAsync(PutRegistrationRequest, null);
        }
        
        public void PutRegistrationAsync(PutRegistrationRequest PutRegistrationRequest, object userState) {
            if ((this.PutRegistrationOperationCompleted == null)) {
                this.PutRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutRegistrationOperationCompleted);
            }
            this.InvokeAsync("PutRegistration", new object[] {
                        PutRegistrationRequest}, this.PutRegistrationOperationCompleted, userState);
        }
        
        private void OnPutRegistrationOperationCompleted(object arg) {
            if ((this.PutRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PutRegistrationCompleted(this, new PutRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/DeleteRegistration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public VoidResponse DeleteRegistration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] DeleteRegistrationRequest DeleteRegistrationRequest) {
            object[] results = this.Invoke("DeleteRegistration", new object[] {
                        DeleteRegistrationRequest});
            if ((results == null) || (results.Length < 1)) {
                return new VoidResponse();
            }
            return ((VoidResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteRegistration(DeleteRegistrationRequest DeleteRegistrationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRegistration", new object[] {
                        DeleteRegistrationRequest}, callback, asyncState);
        }
        
        public VoidResponse EndDeleteRegistration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponse)(results[0]));
        }
        
        public void DeleteRegistrationAsync(DeleteRegistrationRequest DeleteRegistrationRequest) {
            this.DeleteRegistrationAsync(DeleteRegistrationRequest, null);
        }
        
        public void DeleteRegistrationAsync(DeleteRegistrationRequest DeleteRegistrationRequest, object userState) {
            if ((this.DeleteRegistrationOperationCompleted == null)) {
                this.DeleteRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRegistrationOperationCompleted);
            }
            this.InvokeAsync("DeleteRegistration", new object[] {
                        DeleteRegistrationRequest}, this.DeleteRegistrationOperationCompleted, userState);
        }
        
        private void OnDeleteRegistrationOperationCompleted(object arg) {
            if ((this.DeleteRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRegistrationCompleted(this, new DeleteRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/UpdateRegistration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ChecksumResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public ChecksumResponse UpdateRegistration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] UpdateRegistrationRequest UpdateRegistrationRequest) {
            object[] results = this.Invoke("UpdateRegistration", new object[] {
                        UpdateRegistrationRequest});
            if ((results == null) || (results.Length < 1)) {
                return new ChecksumResponse();
            }
            return ((ChecksumResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateRegistration(UpdateRegistrationRequest UpdateRegistrationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateRegistration", new object[] {
                        UpdateRegistrationRequest}, callback, asyncState);
        }
        
        public ChecksumResponse EndUpdateRegistration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ChecksumResponse)(results[0]));
        }
        
        public void UpdateRegistrationAsync(UpdateRegistrationRequest UpdateRegistrationRequest) {
            this.UpdateRegistrationAsync(UpdateRegistrationRequest, null);
        }
        
        public void UpdateRegistrationAsync(UpdateRegistrationRequest UpdateRegistrationRequest, object userState) {
            if ((this.UpdateRegistrationOperationCompleted == null)) {
                this.UpdateRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRegistrationOperationCompleted);
            }
            this.InvokeAsync("UpdateRegistration", new object[] {
                        UpdateRegistrationRequest}, this.UpdateRegistrationOperationCompleted, userState);
        }
        
        private void OnUpdateRegistrationOperationCompleted(object arg) {
            if ((this.UpdateRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRegistrationCompleted(this, new UpdateRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/GetRegistration", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRegistrationResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetRegistrationResponse GetRegistration([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] GetRegistrationRequest GetRegistrationRequest) {
            object[] results = this.Invoke("GetRegistration", new object[] {
                        GetRegistrationRequest});
            if ((results == null) || (results.Length < 1)) {
                return new GetRegistrationResponse();
            }
            return ((GetRegistrationResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRegistration(GetRegistrationRequest GetRegistrationRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegistration", new object[] {
                        GetRegistrationRequest}, callback, asyncState);
        }
        
        public GetRegistrationResponse EndGetRegistration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetRegistrationResponse)(results[0]));
        }
        
        public void GetRegistrationAsync(GetRegistrationRequest GetRegistrationRequest) {
            this.GetRegistrationAsync(GetRegistrationRequest, null);
        }
        
        public void GetRegistrationAsync(GetRegistrationRequest GetRegistrationRequest, object userState) {
            if ((this.GetRegistrationOperationCompleted == null)) {
                this.GetRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistrationOperationCompleted);
            }
            this.InvokeAsync("GetRegistration", new object[] {
                        GetRegistrationRequest}, this.GetRegistrationOperationCompleted, userState);
        }
        
        private void OnGetRegistrationOperationCompleted(object arg) {
            if ((this.GetRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistrationCompleted(this, new GetRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }


        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/GetWeblet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetWebletResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public GetWebletResponse GetWeblet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] GetWebletRequest GetWebletRequest) {
            object[] results = this.Invoke("GetWeblet", new object[] {
                        GetWebletRequest});
            return ((GetWebletResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginGetWeblet(GetWebletRequest GetWebletRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWeblet", new object[] {
                        GetWebletRequest}, callback, asyncState);
        }
        
        public GetWebletResponse EndGetWeblet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetWebletResponse)(results[0]));
        }
        
        public void GetWebletAsync(GetWebletRequest GetWebletRequest) {
            this.GetWebletAsync(GetWebletRequest, null);
        }
        
        public void GetWebletAsync(GetWebletRequest GetWebletRequest, object userState) {
            if ((this.GetWebletOperationCompleted == null)) {
                this.GetWebletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWebletOperationCompleted);
            }
            this.InvokeAsync("GetWeblet", new object[] {
                        GetWebletRequest}, this.GetWebletOperationCompleted, userState);
        }
        
        private void OnGetWebletOperationCompleted(object arg) {
            if ((this.GetWebletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWebletCompleted(this, new GetWebletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/ListRegistrations", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlArrayAttribute("ListRegistrationsResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("element", IsNullable=false)]
        public ListRegistrationsResponseElement[] ListRegistrations([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] ListRegistrationsRequest ListRegistrationsRequest) {
            object[] results = this.Invoke("ListRegistrations", new object[] {
                        ListRegistrationsRequest});
            if ((results == null) || (results.Length < 1)) {
                return new ListRegistrationsResponseElement[0];
            }
            return ((ListRegistrationsResponseElement[])(results[0]));
        }
        
        public System.IAsyncResult BeginListRegistrations(ListRegistrationsRequest ListRegistrationsRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListRegistrations", new object[] {
                        ListRegistrationsRequest}, callback, asyncState);
        }
        
        public ListRegistrationsResponseElement[] EndListRegistrations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ListRegistrationsResponseElement[])(results[0]));
        }
        
        public void ListRegistrationsAsync(ListRegistrationsRequest ListRegistrationsRequest) {
            this.ListRegistrationsAsync(ListRegistrationsRequest, null);
        }
        
        public void ListRegistrationsAsync(ListRegistrationsRequest ListRegistrationsRequest, object userState) {
            if ((this.ListRegistrationsOperationCompleted == null)) {
                this.ListRegistrationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRegistrationsOperationCompleted);
            }
            this.InvokeAsync("ListRegistrations", new object[] {
                        ListRegistrationsRequest}, this.ListRegistrationsOperationCompleted, userState);
        }
        
        private void OnListRegistrationsOperationCompleted(object arg) {
            if ((this.ListRegistrationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListRegistrationsCompleted(this, new ListRegistrationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.obrefen.com/enterprise/CUIRegistration/1/PutWeblet", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
        public VoidResponse PutWeblet([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")] PutWebletRequestType PutWebletRequest) {
            object[] results = this.Invoke("PutWeblet", new object[] {
                        PutWebletRequest});
            if ((results == null) || (results.Length < 1)) {
                return new VoidResponse();
            }
            return ((VoidResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginPutWeblet(PutWebletRequestType PutWebletRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PutWeblet", new object[] {
                        PutWebletRequest}, callback, asyncState);
        }
        
        public VoidResponse EndPutWeblet(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponse)(results[0]));
        }
        
        public void PutWebletAsync(PutWebletRequestType PutWebletRequest) {
            this.PutWebletAsync(PutWebletRequest, null);
        }
        
        public void PutWebletAsync(PutWebletRequestType PutWebletRequest, object userState) {
            if ((this.PutWebletOperationCompleted == null)) {
                this.PutWebletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPutWebletOperationCompleted);
            }
            this.InvokeAsync("PutWeblet", new object[] {
                        PutWebletRequest}, this.PutWebletOperationCompleted, userState);
        }
        
        private void OnPutWebletOperationCompleted(object arg) {
            if ((this.PutWebletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PutWebletCompleted(this, new PutWebletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
   
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class GetWebletResponse {
        
        private Weblet entryField;

        private int checksumField;

        private string registrationTypeField;

        private string browserTypeField;

        public Weblet entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
        
        public int checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }

        public string RegistrationType {
            get {
                return this.registrationTypeField;
            }
            set {
                this.registrationTypeField = value;
            }
        }

        public string BrowserType {
            get {
                return this.browserTypeField;
            }
            set {
                this.browserTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class PutWebletRequestType {
        
        private byte[] webletFileField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] WebletFile {
            get {
                return this.webletFileField;
            }
            set {
                this.webletFileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class ListRegistrationsResponseElement {
        
        private string nameField;
        
        private int checksumField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class ListRegistrationsRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class GetRegistrationResponse {
        
        private Registration entryField;
        
        private int checksumField;

        private string registrationTypeField;

        private string browserTypeField;

        public Registration entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
            }
        }
        
        public int checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }

        public string RegistrationType {
            get {
                return this.registrationTypeField;
            }
            set {
                this.registrationTypeField = value;
            }
        }

        public string BrowserType {
            get {
                return this.browserTypeField;
            }
            set {
                this.browserTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class Registration {
        
        private string nameField;
        
        private string descriptionField;
        
        private string vendorNameField;
        
        private bool isNativeField;
        
        private bool isNativeFieldSpecified;
        
        private string smallIconUrlField;
        
        private string largeIconUrlField;
        
        private string toolsIconUrlField;
        
        private string urlField;
        
        private string descriptionUrlField;
        
        private bool isDisabledField;
        
        private bool isDisabledFieldSpecified;
        
        private RegistrationProvides[] providesField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
            }
        }
        
        public bool IsNative {
            get {
                return this.isNativeField;
            }
            set {
                this.isNativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNativeSpecified {
            get {
                return this.isNativeFieldSpecified;
            }
            set {
                this.isNativeFieldSpecified = value;
            }
        }
        
        public string SmallIconUrl {
            get {
                return this.smallIconUrlField;
            }
            set {
                this.smallIconUrlField = value;
            }
        }
        
        public string LargeIconUrl {
            get {
                return this.largeIconUrlField;
            }
            set {
                this.largeIconUrlField = value;
            }
        }
        
        public string ToolsIconUrl {
            get {
                return this.toolsIconUrlField;
            }
            set {
                this.toolsIconUrlField = value;
            }
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string DescriptionUrl {
            get {
                return this.descriptionUrlField;
            }
            set {
                this.descriptionUrlField = value;
            }
        }
        
        public bool IsDisabled {
            get {
                return this.isDisabledField;
            }
            set {
                this.isDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDisabledSpecified {
            get {
                return this.isDisabledFieldSpecified;
            }
            set {
                this.isDisabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Provides")]
        public RegistrationProvides[] Provides {
            get {
                return this.providesField;
            }
            set {
                this.providesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class Weblet {
        
        private byte[] nameField;        
        
        private bool isNativeField;
        
        private bool isDisabledField;
        
        private bool isDisabledFieldSpecified;
        
        private RegistrationProvides[] providesField;

        private string filePath;

        private string oldValue;

        public byte[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool IsNative {
            get {
                return this.isNativeField;
            }
            set {
                this.isNativeField = value;
            }
        }
        
        public bool IsDisabled {
            get {
                return this.isDisabledField;
            }
            set {
                this.isDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDisabledSpecified {
            get {
                return this.isDisabledFieldSpecified;
            }
            set {
                this.isDisabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Provides")]
        public RegistrationProvides[] Provides {
            get {
                return this.providesField;
            }
            set {
                this.providesField = value;
            }
        }

        public string FilePath {
            get {
                return this.filePath;
            }
            set {
                this.filePath = value;
            }
        }

        public string OldValue {
            get {
                return this.oldValue;
            }
            set {
                this.oldValue = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class RegistrationProvides {
        
        private ApplicationType typeField;
        
        private bool mustProvideField;
        
        public ApplicationType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public bool MustProvide {
            get {
                return this.mustProvideField;
            }
            set {
                this.mustProvideField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class GetRegistrationRequest {
        
        private string nameField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public partial class GetWebletRequest {
        
        private byte[] nameField;
        
        public byte[] name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
