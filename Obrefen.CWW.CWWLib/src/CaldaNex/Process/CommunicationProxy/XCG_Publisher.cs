namespace CaldaNex.Process.CommunicationProxy {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="XCG_PublisherSoap", Namespace="http://www.obrefen.com/")]
    public class XCG_Publisher : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback RegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback Register1OperationCompleted;
        
        private System.Threading.SendOrPostCallback ReRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublisherServiceRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublisherServiceRegister1OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublisherServiceUnregisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback PublisherServiceUnregister1OperationCompleted;
        
        private System.Threading.SendOrPostCallback PublisherServiceUnregister2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendData2OperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckStatus1OperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckStatusWithWarningCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnySubscribersOperationCompleted;
        
        private System.Threading.SendOrPostCallback QueryServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerifyCredentialsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetData2OperationCompleted;
        
        private System.Threading.SendOrPostCallback WaitForDataOperationCompleted;
        
        /// <remarks/>
        public XCG_Publisher() {
            this.Url = "http://xsm.example/ServicesManager/XCG/XCG_Publisher.asmx";
        }
        
        /// <remarks/>
        public event RegisterCompletedEventHandler RegisterCompleted;
        
        /// <remarks/>
        public event Register1CompletedEventHandler Register1Completed;
        
        /// <remarks/>
        public event ReRegisterCompletedEventHandler ReRegisterCompleted;
        
        /// <remarks/>
        public event UnregisterCompletedEventHandler UnregisterCompleted;
        
        /// <remarks/>
        public event PublisherServiceRegisterCompletedEventHandler PublisherServiceRegisterCompleted;
        
        /// <remarks/>
        public event PublisherServiceRegister1CompletedEventHandler PublisherServiceRegister1Completed;
        
        /// <remarks/>
        public event PublisherServiceUnregisterCompletedEventHandler PublisherServiceUnregisterCompleted;
        
        /// <remarks/>
        public event PublisherServiceUnregister1CompletedEventHandler PublisherServiceUnregister1Completed;
        
        /// <remarks/>
        public event PublisherServiceUnregister2CompletedEventHandler PublisherServiceUnregister2Completed;
        
        /// <remarks/>
        public event SendDataCompletedEventHandler SendDataCompleted;
        
        /// <remarks/>
        public event SendData2CompletedEventHandler SendData2Completed;
        
        /// <remarks/>
        public event CheckStatusCompletedEventHandler CheckStatusCompleted;
        
        /// <remarks/>
        public event CheckStatus1CompletedEventHandler CheckStatus1Completed;
        
        /// <remarks/>
        public event CheckStatusWithWarningCodeCompletedEventHandler CheckStatusWithWarningCodeCompleted;
        
        /// <remarks/>
        public event AnySubscribersCompletedEventHandler AnySubscribersCompleted;
        
        /// <remarks/>
        public event QueryServicesCompletedEventHandler QueryServicesCompleted;
        
        /// <remarks/>
        public event VerifyCredentialsCompletedEventHandler VerifyCredentialsCompleted;
        
        /// <remarks/>
        public event GetPropertiesCompletedEventHandler GetPropertiesCompleted;
        
        /// <remarks/>
        public event UpdatePropertiesCompletedEventHandler UpdatePropertiesCompleted;
        
        /// <remarks/>
        public event GetDataCompletedEventHandler GetDataCompleted;
        
        /// <remarks/>
        public event GetData2CompletedEventHandler GetData2Completed;
        
        /// <remarks/>
        public event WaitForDataCompletedEventHandler WaitForDataCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/Register", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Register(string publisherGuid, string publisherName, long applicationID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion) {
            this.Invoke("Register", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegister(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Register", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRegister(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RegisterAsync(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion) {
            this.RegisterAsync(publisherGuid, publisherName, applicationID, authenticationToken, authorizationToken, port, communicationID, softwareVersion, null);
        }
        
        /// <remarks/>
        public void RegisterAsync(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, object userState) {
            if ((this.RegisterOperationCompleted == null)) {
                this.RegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterOperationCompleted);
            }
            this.InvokeAsync("Register", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion}, this.RegisterOperationCompleted, userState);
        }
        
        private void OnRegisterOperationCompleted(object arg) {
            if ((this.RegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="Register1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/RegisterExtended", RequestElementName="RegisterExtended", RequestNamespace="http://www.obrefen.com/", ResponseElementName="RegisterExtendedResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Register(string publisherGuid, string publisherName, long applicationID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, string ExtendedData) {
            this.Invoke("Register1", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion,
                        ExtendedData});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRegister1(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, string ExtendedData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Register1", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion,
                        ExtendedData}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRegister1(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void Register1Async(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, string ExtendedData) {
            this.Register1Async(publisherGuid, publisherName, applicationID, authenticationToken, authorizationToken, port, communicationID, softwareVersion, ExtendedData, null);
        }
        
        /// <remarks/>
        public void Register1Async(string publisherGuid, string publisherName, long applicationID, byte[] authenticationToken, byte[] authorizationToken, long port, CommunicationMethod communicationID, string softwareVersion, string ExtendedData, object userState) {
            if ((this.Register1OperationCompleted == null)) {
                this.Register1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegister1OperationCompleted);
            }
            this.InvokeAsync("Register1", new object[] {
                        publisherGuid,
                        publisherName,
                        applicationID,
                        authenticationToken,
                        authorizationToken,
                        port,
                        communicationID,
                        softwareVersion,
                        ExtendedData}, this.Register1OperationCompleted, userState);
        }
        
        private void OnRegister1OperationCompleted(object arg) {
            if ((this.Register1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Register1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/ReRegister", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReRegister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] currentAuthenticationToken, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] newAuthorizationToken) {
            this.Invoke("ReRegister", new object[] {
                        publisherGuid,
                        currentAuthenticationToken,
                        newAuthorizationToken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReRegister(string publisherGuid, byte[] currentAuthenticationToken, byte[] newAuthorizationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReRegister", new object[] {
                        publisherGuid,
                        currentAuthenticationToken,
                        newAuthorizationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReRegister(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ReRegisterAsync(string publisherGuid, byte[] currentAuthenticationToken, byte[] newAuthorizationToken) {
            this.ReRegisterAsync(publisherGuid, currentAuthenticationToken, newAuthorizationToken, null);
        }
        
        /// <remarks/>
        public void ReRegisterAsync(string publisherGuid, byte[] currentAuthenticationToken, byte[] newAuthorizationToken, object userState) {
            if ((this.ReRegisterOperationCompleted == null)) {
                this.ReRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReRegisterOperationCompleted);
            }
            this.InvokeAsync("ReRegister", new object[] {
                        publisherGuid,
                        currentAuthenticationToken,
                        newAuthorizationToken}, this.ReRegisterOperationCompleted, userState);
        }
        
        private void OnReRegisterOperationCompleted(object arg) {
            if ((this.ReRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReRegisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/Unregister", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Unregister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken) {
            this.Invoke("Unregister", new object[] {
                        publisherGuid,
                        authenticationToken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUnregister(string publisherGuid, byte[] authenticationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Unregister", new object[] {
                        publisherGuid,
                        authenticationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUnregister(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UnregisterAsync(string publisherGuid, byte[] authenticationToken) {
            this.UnregisterAsync(publisherGuid, authenticationToken, null);
        }
        
        /// <remarks/>
        public void UnregisterAsync(string publisherGuid, byte[] authenticationToken, object userState) {
            if ((this.UnregisterOperationCompleted == null)) {
                this.UnregisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnregisterOperationCompleted);
            }
            this.InvokeAsync("Unregister", new object[] {
                        publisherGuid,
                        authenticationToken}, this.UnregisterOperationCompleted, userState);
        }
        
        private void OnUnregisterOperationCompleted(object arg) {
            if ((this.UnregisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UnregisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/RegisterSingleService", RequestElementName="RegisterSingleService", RequestNamespace="http://www.obrefen.com/", ResponseElementName="RegisterSingleServiceResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PublisherServiceRegister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID) {
            this.Invoke("PublisherServiceRegister", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublisherServiceRegister(string publisherGuid, byte[] authenticationToken, long serviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublisherServiceRegister", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPublisherServiceRegister(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PublisherServiceRegisterAsync(string publisherGuid, byte[] authenticationToken, long serviceID) {
            this.PublisherServiceRegisterAsync(publisherGuid, authenticationToken, serviceID, null);
        }
        
        /// <remarks/>
        public void PublisherServiceRegisterAsync(string publisherGuid, byte[] authenticationToken, long serviceID, object userState) {
            if ((this.PublisherServiceRegisterOperationCompleted == null)) {
                this.PublisherServiceRegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublisherServiceRegisterOperationCompleted);
            }
            this.InvokeAsync("PublisherServiceRegister", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, this.PublisherServiceRegisterOperationCompleted, userState);
        }
        
        private void OnPublisherServiceRegisterOperationCompleted(object arg) {
            if ((this.PublisherServiceRegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublisherServiceRegisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="PublisherServiceRegister1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/RegisterMultipleServices", RequestElementName="RegisterMultipleServices", RequestNamespace="http://www.obrefen.com/", ResponseElementName="RegisterMultipleServicesResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PublisherServiceRegister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long[] serviceIDs) {
            this.Invoke("PublisherServiceRegister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublisherServiceRegister1(string publisherGuid, byte[] authenticationToken, long[] serviceIDs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublisherServiceRegister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPublisherServiceRegister1(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PublisherServiceRegister1Async(string publisherGuid, byte[] authenticationToken, long[] serviceIDs) {
            this.PublisherServiceRegister1Async(publisherGuid, authenticationToken, serviceIDs, null);
        }
        
        /// <remarks/>
        public void PublisherServiceRegister1Async(string publisherGuid, byte[] authenticationToken, long[] serviceIDs, object userState) {
            if ((this.PublisherServiceRegister1OperationCompleted == null)) {
                this.PublisherServiceRegister1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublisherServiceRegister1OperationCompleted);
            }
            this.InvokeAsync("PublisherServiceRegister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs}, this.PublisherServiceRegister1OperationCompleted, userState);
        }
        
        private void OnPublisherServiceRegister1OperationCompleted(object arg) {
            if ((this.PublisherServiceRegister1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublisherServiceRegister1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/UnregisterAllServices", RequestElementName="UnregisterAllServices", RequestNamespace="http://www.obrefen.com/", ResponseElementName="UnregisterAllServicesResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PublisherServiceUnregister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken) {
            this.Invoke("PublisherServiceUnregister", new object[] {
                        publisherGuid,
                        authenticationToken});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublisherServiceUnregister(string publisherGuid, byte[] authenticationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublisherServiceUnregister", new object[] {
                        publisherGuid,
                        authenticationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPublisherServiceUnregister(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregisterAsync(string publisherGuid, byte[] authenticationToken) {
            this.PublisherServiceUnregisterAsync(publisherGuid, authenticationToken, null);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregisterAsync(string publisherGuid, byte[] authenticationToken, object userState) {
            if ((this.PublisherServiceUnregisterOperationCompleted == null)) {
                this.PublisherServiceUnregisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublisherServiceUnregisterOperationCompleted);
            }
            this.InvokeAsync("PublisherServiceUnregister", new object[] {
                        publisherGuid,
                        authenticationToken}, this.PublisherServiceUnregisterOperationCompleted, userState);
        }
        
        private void OnPublisherServiceUnregisterOperationCompleted(object arg) {
            if ((this.PublisherServiceUnregisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublisherServiceUnregisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="PublisherServiceUnregister1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/UnregisterSingleService", RequestElementName="UnregisterSingleService", RequestNamespace="http://www.obrefen.com/", ResponseElementName="UnregisterSingleServiceResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PublisherServiceUnregister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID) {
            this.Invoke("PublisherServiceUnregister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublisherServiceUnregister1(string publisherGuid, byte[] authenticationToken, long serviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublisherServiceUnregister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPublisherServiceUnregister1(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregister1Async(string publisherGuid, byte[] authenticationToken, long serviceID) {
            this.PublisherServiceUnregister1Async(publisherGuid, authenticationToken, serviceID, null);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregister1Async(string publisherGuid, byte[] authenticationToken, long serviceID, object userState) {
            if ((this.PublisherServiceUnregister1OperationCompleted == null)) {
                this.PublisherServiceUnregister1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublisherServiceUnregister1OperationCompleted);
            }
            this.InvokeAsync("PublisherServiceUnregister1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, this.PublisherServiceUnregister1OperationCompleted, userState);
        }
        
        private void OnPublisherServiceUnregister1OperationCompleted(object arg) {
            if ((this.PublisherServiceUnregister1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublisherServiceUnregister1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="PublisherServiceUnregister2")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/UnregisterMultipleServices", RequestElementName="UnregisterMultipleServices", RequestNamespace="http://www.obrefen.com/", ResponseElementName="UnregisterMultipleServicesResponse", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PublisherServiceUnregister(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long[] serviceIDs) {
            this.Invoke("PublisherServiceUnregister2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPublisherServiceUnregister2(string publisherGuid, byte[] authenticationToken, long[] serviceIDs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PublisherServiceUnregister2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPublisherServiceUnregister2(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregister2Async(string publisherGuid, byte[] authenticationToken, long[] serviceIDs) {
            this.PublisherServiceUnregister2Async(publisherGuid, authenticationToken, serviceIDs, null);
        }
        
        /// <remarks/>
        public void PublisherServiceUnregister2Async(string publisherGuid, byte[] authenticationToken, long[] serviceIDs, object userState) {
            if ((this.PublisherServiceUnregister2OperationCompleted == null)) {
                this.PublisherServiceUnregister2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnPublisherServiceUnregister2OperationCompleted);
            }
            this.InvokeAsync("PublisherServiceUnregister2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceIDs}, this.PublisherServiceUnregister2OperationCompleted, userState);
        }
        
        private void OnPublisherServiceUnregister2OperationCompleted(object arg) {
            if ((this.PublisherServiceUnregister2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PublisherServiceUnregister2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/SendData", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendData(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, bool Compressed) {
            this.Invoke("SendData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendData(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendData(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed) {
            this.SendDataAsync(publisherGuid, authenticationToken, serviceID, data, Compressed, null);
        }
        
        /// <remarks/>
        public void SendDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed, object userState) {
            if ((this.SendDataOperationCompleted == null)) {
                this.SendDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDataOperationCompleted);
            }
            this.InvokeAsync("SendData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed}, this.SendDataOperationCompleted, userState);
        }
        
        private void OnSendDataOperationCompleted(object arg) {
            if ((this.SendDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/SendData2", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendData2(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data, bool Compressed, bool Encrypted) {
            this.Invoke("SendData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed,
                        Encrypted});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendData2(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed, bool Encrypted, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed,
                        Encrypted}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendData2(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendData2Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed, bool Encrypted) {
            this.SendData2Async(publisherGuid, authenticationToken, serviceID, data, Compressed, Encrypted, null);
        }
        
        /// <remarks/>
        public void SendData2Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] data, bool Compressed, bool Encrypted, object userState) {
            if ((this.SendData2OperationCompleted == null)) {
                this.SendData2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendData2OperationCompleted);
            }
            this.InvokeAsync("SendData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        data,
                        Compressed,
                        Encrypted}, this.SendData2OperationCompleted, userState);
        }
        
        private void OnSendData2OperationCompleted(object arg) {
            if ((this.SendData2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendData2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/CheckStatus", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegistrationStatus CheckStatus(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID) {
            object[] results = this.Invoke("CheckStatus", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID});
            return ((RegistrationStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckStatus(string publisherGuid, byte[] authenticationToken, long serviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckStatus", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public RegistrationStatus EndCheckStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationStatus)(results[0]));
        }
        
        /// <remarks/>
        public void CheckStatusAsync(string publisherGuid, byte[] authenticationToken, long serviceID) {
            this.CheckStatusAsync(publisherGuid, authenticationToken, serviceID, null);
        }
        
        /// <remarks/>
        public void CheckStatusAsync(string publisherGuid, byte[] authenticationToken, long serviceID, object userState) {
            if ((this.CheckStatusOperationCompleted == null)) {
                this.CheckStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckStatusOperationCompleted);
            }
            this.InvokeAsync("CheckStatus", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, this.CheckStatusOperationCompleted, userState);
        }
        
        private void OnCheckStatusOperationCompleted(object arg) {
            if ((this.CheckStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckStatusCompleted(this, new CheckStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="CheckStatus1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/CheckStatus2", RequestElementName="CheckStatus2", RequestNamespace="http://www.obrefen.com/", ResponseElementName="CheckStatus2Response", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CheckStatus2Result")]
        public RegistrationStatus CheckStatus(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authorizationToken) {
            object[] results = this.Invoke("CheckStatus1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken});
            return ((RegistrationStatus)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckStatus1(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckStatus1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public RegistrationStatus EndCheckStatus1(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationStatus)(results[0]));
        }
        
        /// <remarks/>
        public void CheckStatus1Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken) {
            this.CheckStatus1Async(publisherGuid, authenticationToken, serviceID, authorizationToken, null);
        }
        
        /// <remarks/>
        public void CheckStatus1Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken, object userState) {
            if ((this.CheckStatus1OperationCompleted == null)) {
                this.CheckStatus1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckStatus1OperationCompleted);
            }
            this.InvokeAsync("CheckStatus1", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken}, this.CheckStatus1OperationCompleted, userState);
        }
        
        private void OnCheckStatus1OperationCompleted(object arg) {
            if ((this.CheckStatus1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckStatus1Completed(this, new CheckStatus1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/CheckStatusWithWarningCode", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Registration CheckStatusWithWarningCode(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authorizationToken) {
            object[] results = this.Invoke("CheckStatusWithWarningCode", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken});
            return ((Registration)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckStatusWithWarningCode(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckStatusWithWarningCode", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public Registration EndCheckStatusWithWarningCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Registration)(results[0]));
        }
        
        /// <remarks/>
        public void CheckStatusWithWarningCodeAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken) {
            this.CheckStatusWithWarningCodeAsync(publisherGuid, authenticationToken, serviceID, authorizationToken, null);
        }
        
        /// <remarks/>
        public void CheckStatusWithWarningCodeAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] authorizationToken, object userState) {
            if ((this.CheckStatusWithWarningCodeOperationCompleted == null)) {
                this.CheckStatusWithWarningCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckStatusWithWarningCodeOperationCompleted);
            }
            this.InvokeAsync("CheckStatusWithWarningCode", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        authorizationToken}, this.CheckStatusWithWarningCodeOperationCompleted, userState);
        }
        
        private void OnCheckStatusWithWarningCodeOperationCompleted(object arg) {
            if ((this.CheckStatusWithWarningCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckStatusWithWarningCodeCompleted(this, new CheckStatusWithWarningCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/AnySubscribers", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AnySubscribers(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID) {
            object[] results = this.Invoke("AnySubscribers", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAnySubscribers(string publisherGuid, byte[] authenticationToken, long serviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AnySubscribers", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndAnySubscribers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AnySubscribersAsync(string publisherGuid, byte[] authenticationToken, long serviceID) {
            this.AnySubscribersAsync(publisherGuid, authenticationToken, serviceID, null);
        }
        
        /// <remarks/>
        public void AnySubscribersAsync(string publisherGuid, byte[] authenticationToken, long serviceID, object userState) {
            if ((this.AnySubscribersOperationCompleted == null)) {
                this.AnySubscribersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnySubscribersOperationCompleted);
            }
            this.InvokeAsync("AnySubscribers", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, this.AnySubscribersOperationCompleted, userState);
        }
        
        private void OnAnySubscribersOperationCompleted(object arg) {
            if ((this.AnySubscribersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnySubscribersCompleted(this, new AnySubscribersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/QueryServices", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public XCG_Service[] QueryServices(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken) {
            object[] results = this.Invoke("QueryServices", new object[] {
                        publisherGuid,
                        authenticationToken});
            return ((XCG_Service[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryServices(string publisherGuid, byte[] authenticationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryServices", new object[] {
                        publisherGuid,
                        authenticationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public XCG_Service[] EndQueryServices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((XCG_Service[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryServicesAsync(string publisherGuid, byte[] authenticationToken) {
            this.QueryServicesAsync(publisherGuid, authenticationToken, null);
        }
        
        /// <remarks/>
        public void QueryServicesAsync(string publisherGuid, byte[] authenticationToken, object userState) {
            if ((this.QueryServicesOperationCompleted == null)) {
                this.QueryServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryServicesOperationCompleted);
            }
            this.InvokeAsync("QueryServices", new object[] {
                        publisherGuid,
                        authenticationToken}, this.QueryServicesOperationCompleted, userState);
        }
        
        private void OnQueryServicesOperationCompleted(object arg) {
            if ((this.QueryServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryServicesCompleted(this, new QueryServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/VerifyCredentials", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerifyCredentials(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken) {
            object[] results = this.Invoke("VerifyCredentials", new object[] {
                        publisherGuid,
                        authenticationToken});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginVerifyCredentials(string publisherGuid, byte[] authenticationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VerifyCredentials", new object[] {
                        publisherGuid,
                        authenticationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndVerifyCredentials(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VerifyCredentialsAsync(string publisherGuid, byte[] authenticationToken) {
            this.VerifyCredentialsAsync(publisherGuid, authenticationToken, null);
        }
        
        /// <remarks/>
        public void VerifyCredentialsAsync(string publisherGuid, byte[] authenticationToken, object userState) {
            if ((this.VerifyCredentialsOperationCompleted == null)) {
                this.VerifyCredentialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerifyCredentialsOperationCompleted);
            }
            this.InvokeAsync("VerifyCredentials", new object[] {
                        publisherGuid,
                        authenticationToken}, this.VerifyCredentialsOperationCompleted, userState);
        }
        
        private void OnVerifyCredentialsOperationCompleted(object arg) {
            if ((this.VerifyCredentialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerifyCredentialsCompleted(this, new VerifyCredentialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/GetProperties", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public XCG_PublisherProperties GetProperties(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken) {
            object[] results = this.Invoke("GetProperties", new object[] {
                        publisherGuid,
                        authenticationToken});
            return ((XCG_PublisherProperties)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetProperties(string publisherGuid, byte[] authenticationToken, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProperties", new object[] {
                        publisherGuid,
                        authenticationToken}, callback, asyncState);
        }
        
        /// <remarks/>
        public XCG_PublisherProperties EndGetProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((XCG_PublisherProperties)(results[0]));
        }
        
        /// <remarks/>
        public void GetPropertiesAsync(string publisherGuid, byte[] authenticationToken) {
            this.GetPropertiesAsync(publisherGuid, authenticationToken, null);
        }
        
        /// <remarks/>
        public void GetPropertiesAsync(string publisherGuid, byte[] authenticationToken, object userState) {
            if ((this.GetPropertiesOperationCompleted == null)) {
                this.GetPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetProperties", new object[] {
                        publisherGuid,
                        authenticationToken}, this.GetPropertiesOperationCompleted, userState);
        }
        
        private void OnGetPropertiesOperationCompleted(object arg) {
            if ((this.GetPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertiesCompleted(this, new GetPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/UpdateProperties", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateProperties(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, XCG_PublisherProperties properties) {
            this.Invoke("UpdateProperties", new object[] {
                        publisherGuid,
                        authenticationToken,
                        properties});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateProperties(string publisherGuid, byte[] authenticationToken, XCG_PublisherProperties properties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateProperties", new object[] {
                        publisherGuid,
                        authenticationToken,
                        properties}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdatePropertiesAsync(string publisherGuid, byte[] authenticationToken, XCG_PublisherProperties properties) {
            this.UpdatePropertiesAsync(publisherGuid, authenticationToken, properties, null);
        }
        
        /// <remarks/>
        public void UpdatePropertiesAsync(string publisherGuid, byte[] authenticationToken, XCG_PublisherProperties properties, object userState) {
            if ((this.UpdatePropertiesOperationCompleted == null)) {
                this.UpdatePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePropertiesOperationCompleted);
            }
            this.InvokeAsync("UpdateProperties", new object[] {
                        publisherGuid,
                        authenticationToken,
                        properties}, this.UpdatePropertiesOperationCompleted, userState);
        }
        
        private void OnUpdatePropertiesOperationCompleted(object arg) {
            if ((this.UpdatePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/GetData", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[][] GetData(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, bool Compressed) {
            object[] results = this.Invoke("GetData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed});
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetData(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[][] EndGetData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public void GetDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed) {
            this.GetDataAsync(publisherGuid, authenticationToken, serviceID, buffer, Compressed, null);
        }
        
        /// <remarks/>
        public void GetDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed, object userState) {
            if ((this.GetDataOperationCompleted == null)) {
                this.GetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataOperationCompleted);
            }
            this.InvokeAsync("GetData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed}, this.GetDataOperationCompleted, userState);
        }
        
        private void OnGetDataOperationCompleted(object arg) {
            if ((this.GetDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataCompleted(this, new GetDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/GetData2", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[][] GetData2(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, bool Compressed, bool Encrypted) {
            object[] results = this.Invoke("GetData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed,
                        Encrypted});
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetData2(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed, bool Encrypted, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed,
                        Encrypted}, callback, asyncState);
        }
        
        /// <remarks/>
        public byte[][] EndGetData2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[][])(results[0]));
        }
        
        /// <remarks/>
        public void GetData2Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed, bool Encrypted) {
            this.GetData2Async(publisherGuid, authenticationToken, serviceID, buffer, Compressed, Encrypted, null);
        }
        
        /// <remarks/>
        public void GetData2Async(string publisherGuid, byte[] authenticationToken, long serviceID, byte[] buffer, bool Compressed, bool Encrypted, object userState) {
            if ((this.GetData2OperationCompleted == null)) {
                this.GetData2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetData2OperationCompleted);
            }
            this.InvokeAsync("GetData2", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID,
                        buffer,
                        Compressed,
                        Encrypted}, this.GetData2OperationCompleted, userState);
        }
        
        private void OnGetData2OperationCompleted(object arg) {
            if ((this.GetData2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetData2Completed(this, new GetData2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.obrefen.com/WaitForData", RequestNamespace="http://www.obrefen.com/", ResponseNamespace="http://www.obrefen.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WaitForData(string publisherGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] authenticationToken, long serviceID) {
            object[] results = this.Invoke("WaitForData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginWaitForData(string publisherGuid, byte[] authenticationToken, long serviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WaitForData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndWaitForData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void WaitForDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID) {
            this.WaitForDataAsync(publisherGuid, authenticationToken, serviceID, null);
        }
        
        /// <remarks/>
        public void WaitForDataAsync(string publisherGuid, byte[] authenticationToken, long serviceID, object userState) {
            if ((this.WaitForDataOperationCompleted == null)) {
                this.WaitForDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWaitForDataOperationCompleted);
            }
            this.InvokeAsync("WaitForData", new object[] {
                        publisherGuid,
                        authenticationToken,
                        serviceID}, this.WaitForDataOperationCompleted, userState);
        }
        
        private void OnWaitForDataOperationCompleted(object arg) {
            if ((this.WaitForDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WaitForDataCompleted(this, new WaitForDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
