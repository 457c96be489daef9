namespace Obrefen.CWW.Discovery.WebProxyService.FX {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "UserSoapBinding", Namespace="http://www.talvitec.co.jp/2003/12/ssm/management/user/wsdl")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignaturePropertiesType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ManifestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignatureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AgreementMethodType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotUnderstoodType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fault2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Envelope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fault1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseExclusiveContextResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseExclusiveContext))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateExclusiveContextResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateExclusiveContext))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUser))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AddUserResponse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EncryptedType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SortKey[]))]
    public class UserManagement : Microsoft.Web.Services3.WebServicesClientProtocol {

        private ExclusiveContext exclusiveContextValueField;
        
        private System.Threading.SendOrPostCallback AddUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserOperationCompleted;

        /// <remarks/>
        public UserManagement() {
            this.Url = "http://localhost/ssm/Management/User";
            HeaderAttrs = string.Empty;
        }

        /// <remarks/>
        public string HeaderAttrs { get; set; }

        /// <remarks/>
        public ExclusiveContext ExclusiveContextValue {
            get {
                return this.exclusiveContextValueField;
            }
            set {
                this.exclusiveContextValueField = value;
            }
        }
        
        /// <remarks/>
        public event AddUserCompletedEventHandler AddUserCompleted;
        
        /// <remarks/>
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;
        
        /// <remarks/>
        public event GetUserCompletedEventHandler GetUserCompleted;
        
        /// <remarks/>
        public event SetUserCompletedEventHandler SetUserCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExclusiveContextValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvitec.co.jp/2003/12/ssm/management/user#AddUser", RequestNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", ResponseNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Fault", typeof(Fault))]
        [return: System.Xml.Serialization.XmlElementAttribute("User", typeof(User))]
        public object[] AddUser([System.Xml.Serialization.XmlElementAttribute("User")] User[] User) {
            object[] results = this.Invoke("AddUser", new object[] {
                        User});
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddUser(User[] User, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddUser", new object[] {
                        User}, callback, asyncState);
        }
        
        /// <remarks/>
        public object[] EndAddUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void AddUserAsync(User[] User) {
            this.AddUserAsync(User, null);
        }
        
        /// <remarks/>
        public void AddUserAsync(User[] User, object userState) {
            if ((this.AddUserOperationCompleted == null)) {
                this.AddUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserOperationCompleted);
            }
            this.InvokeAsync("AddUser", new object[] {
                        User}, this.AddUserOperationCompleted, userState);
        }
        
        private void OnAddUserOperationCompleted(object arg) {
            if ((this.AddUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddUserCompleted(this, new AddUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExclusiveContextValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvitec.co.jp/2003/12/ssm/management/user#DeleteUser", RequestNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", ResponseNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Fault", typeof(Fault))]
        [return: System.Xml.Serialization.XmlElementAttribute("UserID", typeof(string))]
        public object[] DeleteUser([System.Xml.Serialization.XmlElementAttribute("User")] UserDeleteRequest[] User) {
            object[] results = this.Invoke("DeleteUser", new object[] {
                        User});
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteUser(UserDeleteRequest[] User, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteUser", new object[] {
                        User}, callback, asyncState);
        }
        
        /// <remarks/>
        public object[] EndDeleteUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void DeleteUserAsync(UserDeleteRequest[] User) {
            this.DeleteUserAsync(User, null);
        }
        
        /// <remarks/>
        public void DeleteUserAsync(UserDeleteRequest[] User, object userState) {
            if ((this.DeleteUserOperationCompleted == null)) {
                this.DeleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserOperationCompleted);
            }
            this.InvokeAsync("DeleteUser", new object[] {
                        User}, this.DeleteUserOperationCompleted, userState);
        }
        
        private void OnDeleteUserOperationCompleted(object arg) {
            if ((this.DeleteUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUserCompleted(this, new DeleteUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExclusiveContextValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvitec.co.jp/2003/12/ssm/management/user#GetUser", RequestNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", ResponseNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("User")]
        public User[] GetUser([System.Xml.Serialization.XmlElementAttribute("IndexScope", typeof(Scope))] [System.Xml.Serialization.XmlElementAttribute("UserID", typeof(string))] [System.Xml.Serialization.XmlElementAttribute("UserIDScope", typeof(Scope))] [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")] object[] Items, [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")] [System.Xml.Serialization.XmlIgnoreAttribute()] ItemsChoiceType4[] ItemsElementName, ref string Context, GetUserRespond Respond, Filters Filters) {
            object[] results = this.Invoke("GetUser", new object[] {
                        Items,
                        ItemsElementName,
                        Context,
                        Respond,
                        Filters});
            Context = ((string)(results[1]));
            return ((User[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUser(object[] Items, ItemsChoiceType4[] ItemsElementName, string Context, GetUserRespond Respond, Filters Filters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUser", new object[] {
                        Items,
                        ItemsElementName,
                        Context,
                        Respond,
                        Filters}, callback, asyncState);
        }
        
        /// <remarks/>
        public User[] EndGetUser(System.IAsyncResult asyncResult, out string Context) {
            object[] results = this.EndInvoke(asyncResult);
            Context = ((string)(results[1]));
            return ((User[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserAsync(object[] Items, ItemsChoiceType4[] ItemsElementName, string Context, GetUserRespond Respond, Filters Filters) {
            this.GetUserAsync(Items, ItemsElementName, Context, Respond, Filters, null);
        }
        
        /// <remarks/>
        public void GetUserAsync(object[] Items, ItemsChoiceType4[] ItemsElementName, string Context, GetUserRespond Respond, Filters Filters, object userState) {
            if ((this.GetUserOperationCompleted == null)) {
                this.GetUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserOperationCompleted);
            }
            this.InvokeAsync("GetUser", new object[] {
                        Items,
                        ItemsElementName,
                        Context,
                        Respond,
                        Filters}, this.GetUserOperationCompleted, userState);
        }
        
        private void OnGetUserOperationCompleted(object arg) {
            if ((this.GetUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserCompleted(this, new GetUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("ExclusiveContextValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.talvitec.co.jp/2003/12/ssm/management/user#SetUser", RequestNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", ResponseNamespace="http://www.talvitec.co.jp/2003/12/ssm/management/user", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Fault", typeof(Fault))]
        [return: System.Xml.Serialization.XmlElementAttribute("User", typeof(User))]
        public object[] SetUser([System.Xml.Serialization.XmlElementAttribute("User")] UserSetRequest[] User) {
            object[] results = this.Invoke("SetUser", new object[] {
                        User});
            return ((object[])(results[0]));
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.WebRequest request = base.GetWebRequest(new Uri(Url));
            request.Headers.Add(System.Net.HttpRequestHeader.Authorization, "Basic " + HeaderAttrs);
            return request;
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetUser(UserSetRequest[] User, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUser", new object[] {
                        User}, callback, asyncState);
        }
        
        /// <remarks/>
        public object[] EndSetUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void SetUserAsync(UserSetRequest[] User) {
            this.SetUserAsync(User, null);
        }
        
        /// <remarks/>
        public void SetUserAsync(UserSetRequest[] User, object userState) {
            if ((this.SetUserOperationCompleted == null)) {
                this.SetUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserOperationCompleted);
            }
            this.InvokeAsync("SetUser", new object[] {
                        User}, this.SetUserOperationCompleted, userState);
        }
        
        private void OnSetUserOperationCompleted(object arg) {
            if ((this.SetUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserCompleted(this, new SetUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.talvitec.co.jp/2007/07/ssm/management/exclusion", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talvitec.co.jp/2007/07/ssm/management/exclusion")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExclusiveContext : System.Web.Services.Protocols.SoapHeader {
        
        private string identifierField;
        
        private string expireField;
        
        /// <remarks/>
        public string Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
            }
        }
        
        /// <remarks/>
        public string Expire {
            get {
                return this.expireField;
            }
            set {
                this.expireField = value;
            }
        }
    }
}
