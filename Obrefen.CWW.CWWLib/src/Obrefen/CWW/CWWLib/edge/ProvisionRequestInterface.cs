namespace Obrefen.CWW.CWWLib.edge {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProvisionRequestInterfacePort", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(OrderItemSummaryJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(Property))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(OrderItemJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ServiceListResponseJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncStatusJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(ServiceActionParmsProperty))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(BundleParmsProperty))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(SyncResponseTransactionJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(OrderEventJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RegistrationEventJB))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(DeviceServiceArgs))]
    public class ProvisionRequestInterface : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback deRegisterProxyDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback processSubscribedServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateServiceArgsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRegistrationEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOrderEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback deRegisterProxyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPlatformDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerSponsorHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback syncDeviceRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerProxyDeviceV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreProxyDevicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback deRegisterDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback isDeviceDCSRegisteredOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerDeviceV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getLastSyncTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback deRegisterSponsorHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback syncProxyStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getConnectionTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getOrderEventQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerProxyOperationCompleted;
        
        private System.Threading.SendOrPostCallback syncDeviceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback registerProxyDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRawSerialNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCurrentServiceListOperationCompleted;
        
        private System.Threading.SendOrPostCallback cancelOrderItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback submitPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback createOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRegistrationEventQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback submitBundleOperationCompleted;
        
        private System.Threading.SendOrPostCallback syncProxyRequestOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ProvisionRequestInterface() {
            this.Url = "https://provisioning.example:443/ProvisionRequestRWS/ProvisionRequest";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event deRegisterProxyDeviceCompletedEventHandler deRegisterProxyDeviceCompleted;
        
        public event processSubscribedServicesCompletedEventHandler processSubscribedServicesCompleted;
        
        public event updateServiceArgsCompletedEventHandler updateServiceArgsCompleted;
        
        public event getRegistrationEventCompletedEventHandler getRegistrationEventCompleted;
        
        public event getOrderEventCompletedEventHandler getOrderEventCompleted;
        
        public event deRegisterProxyCompletedEventHandler deRegisterProxyCompleted;
        
        public event getPlatformDownloadCompletedEventHandler getPlatformDownloadCompleted;
        
        public event registerDeviceCompletedEventHandler registerDeviceCompleted;
        
        public event registerSponsorHostCompletedEventHandler registerSponsorHostCompleted;
        
        public event syncDeviceRequestCompletedEventHandler syncDeviceRequestCompleted;
        
        public event registerProxyDeviceV2CompletedEventHandler registerProxyDeviceV2Completed;
        
        public event restoreDeviceCompletedEventHandler restoreDeviceCompleted;
        
        public event restoreProxyDevicesCompletedEventHandler restoreProxyDevicesCompleted;
        
        public event deRegisterDeviceCompletedEventHandler deRegisterDeviceCompleted;
        
        public event isDeviceDCSRegisteredCompletedEventHandler isDeviceDCSRegisteredCompleted;
        
        public event registerDeviceV2CompletedEventHandler registerDeviceV2Completed;
        
        public event getLastSyncTimeCompletedEventHandler getLastSyncTimeCompleted;
        
        public event cancelOrderCompletedEventHandler cancelOrderCompleted;
        
        public event deRegisterSponsorHostCompletedEventHandler deRegisterSponsorHostCompleted;
        
        public event syncProxyStatusCompletedEventHandler syncProxyStatusCompleted;
        
        public event getConnectionTypeCompletedEventHandler getConnectionTypeCompleted;
        
        public event getOrderEventQueryCompletedEventHandler getOrderEventQueryCompleted;
        
        public event registerProxyCompletedEventHandler registerProxyCompleted;
        
        public event syncDeviceStatusCompletedEventHandler syncDeviceStatusCompleted;
        
        public event registerProxyDeviceCompletedEventHandler registerProxyDeviceCompleted;
        
        public event getRawSerialNumbersCompletedEventHandler getRawSerialNumbersCompleted;
        
        public event getCurrentServiceListCompletedEventHandler getCurrentServiceListCompleted;
        
        public event cancelOrderItemCompletedEventHandler cancelOrderItemCompleted;
        
        public event submitPolicyCompletedEventHandler submitPolicyCompleted;
        
        public event createOrderCompletedEventHandler createOrderCompleted;
        
        public event getRegistrationEventQueryCompletedEventHandler getRegistrationEventQueryCompleted;
        
        public event submitBundleCompletedEventHandler submitBundleCompleted;
        
        public event syncProxyRequestCompletedEventHandler syncProxyRequestCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB[] deRegisterProxyDevice(string proxyLoginID, string[] deviceSerialNumber) {
            object[] results = this.Invoke("deRegisterProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber});
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public System.IAsyncResult BegindeRegisterProxyDevice(string proxyLoginID, string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deRegisterProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public RegistrationRespJB[] EnddeRegisterProxyDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public void deRegisterProxyDeviceAsync(string proxyLoginID, string[] deviceSerialNumber) {
            this.deRegisterProxyDeviceAsync(proxyLoginID, deviceSerialNumber, null);
        }
        
        public void deRegisterProxyDeviceAsync(string proxyLoginID, string[] deviceSerialNumber, object userState) {
            if ((this.deRegisterProxyDeviceOperationCompleted == null)) {
                this.deRegisterProxyDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeRegisterProxyDeviceOperationCompleted);
            }
            this.InvokeAsync("deRegisterProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber}, this.deRegisterProxyDeviceOperationCompleted, userState);
        }
        
        private void OndeRegisterProxyDeviceOperationCompleted(object arg) {
            if ((this.deRegisterProxyDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deRegisterProxyDeviceCompleted(this, new deRegisterProxyDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public bool processSubscribedServices(string hostControllerID, string iOTSerialNumber) {
            object[] results = this.Invoke("processSubscribedServices", new object[] {
                        hostControllerID,
                        iOTSerialNumber});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginprocessSubscribedServices(string hostControllerID, string iOTSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("processSubscribedServices", new object[] {
                        hostControllerID,
                        iOTSerialNumber}, callback, asyncState);
        }
        
        public bool EndprocessSubscribedServices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void processSubscribedServicesAsync(string hostControllerID, string iOTSerialNumber) {
            this.processSubscribedServicesAsync(hostControllerID, iOTSerialNumber, null);
        }
        
        public void processSubscribedServicesAsync(string hostControllerID, string iOTSerialNumber, object userState) {
            if ((this.processSubscribedServicesOperationCompleted == null)) {
                this.processSubscribedServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprocessSubscribedServicesOperationCompleted);
            }
            this.InvokeAsync("processSubscribedServices", new object[] {
                        hostControllerID,
                        iOTSerialNumber}, this.processSubscribedServicesOperationCompleted, userState);
        }
        
        private void OnprocessSubscribedServicesOperationCompleted(object arg) {
            if ((this.processSubscribedServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.processSubscribedServicesCompleted(this, new processSubscribedServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string updateServiceArgs(ServiceArgsJB svcArgsJB) {
            object[] results = this.Invoke("updateServiceArgs", new object[] {
                        svcArgsJB});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateServiceArgs(ServiceArgsJB svcArgsJB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateServiceArgs", new object[] {
                        svcArgsJB}, callback, asyncState);
        }
        
        public string EndupdateServiceArgs(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void updateServiceArgsAsync(ServiceArgsJB svcArgsJB) {
            this.updateServiceArgsAsync(svcArgsJB, null);
        }
        
        public void updateServiceArgsAsync(ServiceArgsJB svcArgsJB, object userState) {
            if ((this.updateServiceArgsOperationCompleted == null)) {
                this.updateServiceArgsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateServiceArgsOperationCompleted);
            }
            this.InvokeAsync("updateServiceArgs", new object[] {
                        svcArgsJB}, this.updateServiceArgsOperationCompleted, userState);
        }
        
        private void OnupdateServiceArgsOperationCompleted(object arg) {
            if ((this.updateServiceArgsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateServiceArgsCompleted(this, new updateServiceArgsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationEventJB[] getRegistrationEvent(string sourceSystemID) {
            object[] results = this.Invoke("getRegistrationEvent", new object[] {
                        sourceSystemID});
            return ((RegistrationEventJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetRegistrationEvent(string sourceSystemID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRegistrationEvent", new object[] {
                        sourceSystemID}, callback, asyncState);
        }
        
        public RegistrationEventJB[] EndgetRegistrationEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationEventJB[])(results[0]));
        }
        
        public void getRegistrationEventAsync(string sourceSystemID) {
            this.getRegistrationEventAsync(sourceSystemID, null);
        }
        
        public void getRegistrationEventAsync(string sourceSystemID, object userState) {
            if ((this.getRegistrationEventOperationCompleted == null)) {
                this.getRegistrationEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegistrationEventOperationCompleted);
            }
            this.InvokeAsync("getRegistrationEvent", new object[] {
                        sourceSystemID}, this.getRegistrationEventOperationCompleted, userState);
        }
        
        private void OngetRegistrationEventOperationCompleted(object arg) {
            if ((this.getRegistrationEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRegistrationEventCompleted(this, new getRegistrationEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public OrderEventJB[] getOrderEvent(string sourceSystemID, string orderID) {
            object[] results = this.Invoke("getOrderEvent", new object[] {
                        sourceSystemID,
                        orderID});
            return ((OrderEventJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetOrderEvent(string sourceSystemID, string orderID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrderEvent", new object[] {
                        sourceSystemID,
                        orderID}, callback, asyncState);
        }
        
        public OrderEventJB[] EndgetOrderEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrderEventJB[])(results[0]));
        }
        
        public void getOrderEventAsync(string sourceSystemID, string orderID) {
            this.getOrderEventAsync(sourceSystemID, orderID, null);
        }
        
        public void getOrderEventAsync(string sourceSystemID, string orderID, object userState) {
            if ((this.getOrderEventOperationCompleted == null)) {
                this.getOrderEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOrderEventOperationCompleted);
            }
            this.InvokeAsync("getOrderEvent", new object[] {
                        sourceSystemID,
                        orderID}, this.getOrderEventOperationCompleted, userState);
        }
        
        private void OngetOrderEventOperationCompleted(object arg) {
            if ((this.getOrderEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOrderEventCompleted(this, new getOrderEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB deRegisterProxy(string proxyLoginID) {
            object[] results = this.Invoke("deRegisterProxy", new object[] {
                        proxyLoginID});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BegindeRegisterProxy(string proxyLoginID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deRegisterProxy", new object[] {
                        proxyLoginID}, callback, asyncState);
        }
        
        public RegistrationRespJB EnddeRegisterProxy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void deRegisterProxyAsync(string proxyLoginID) {
            this.deRegisterProxyAsync(proxyLoginID, null);
        }
        
        public void deRegisterProxyAsync(string proxyLoginID, object userState) {
            if ((this.deRegisterProxyOperationCompleted == null)) {
                this.deRegisterProxyOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeRegisterProxyOperationCompleted);
            }
            this.InvokeAsync("deRegisterProxy", new object[] {
                        proxyLoginID}, this.deRegisterProxyOperationCompleted, userState);
        }
        
        private void OndeRegisterProxyOperationCompleted(object arg) {
            if ((this.deRegisterProxyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deRegisterProxyCompleted(this, new deRegisterProxyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getPlatformDownload(long bundleId, int orderId, int orderItemId, string deviceSerialNumber) {
            object[] results = this.Invoke("getPlatformDownload", new object[] {
                        bundleId,
                        orderId,
                        orderItemId,
                        deviceSerialNumber});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegingetPlatformDownload(long bundleId, int orderId, int orderItemId, string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPlatformDownload", new object[] {
                        bundleId,
                        orderId,
                        orderItemId,
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public string EndgetPlatformDownload(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void getPlatformDownloadAsync(long bundleId, int orderId, int orderItemId, string deviceSerialNumber) {
            this.getPlatformDownloadAsync(bundleId, orderId, orderItemId, deviceSerialNumber, null);
        }
        
        public void getPlatformDownloadAsync(long bundleId, int orderId, int orderItemId, string deviceSerialNumber, object userState) {
            if ((this.getPlatformDownloadOperationCompleted == null)) {
                this.getPlatformDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPlatformDownloadOperationCompleted);
            }
            this.InvokeAsync("getPlatformDownload", new object[] {
                        bundleId,
                        orderId,
                        orderItemId,
                        deviceSerialNumber}, this.getPlatformDownloadOperationCompleted, userState);
        }
        
        private void OngetPlatformDownloadOperationCompleted(object arg) {
            if ((this.getPlatformDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPlatformDownloadCompleted(this, new getPlatformDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB registerDevice(string deviceSerialNumber) {
            object[] results = this.Invoke("registerDevice", new object[] {
                        deviceSerialNumber});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterDevice(string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerDevice", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public RegistrationRespJB EndregisterDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void registerDeviceAsync(string deviceSerialNumber) {
            this.registerDeviceAsync(deviceSerialNumber, null);
        }
        
        public void registerDeviceAsync(string deviceSerialNumber, object userState) {
            if ((this.registerDeviceOperationCompleted == null)) {
                this.registerDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterDeviceOperationCompleted);
            }
            this.InvokeAsync("registerDevice", new object[] {
                        deviceSerialNumber}, this.registerDeviceOperationCompleted, userState);
        }
        
        private void OnregisterDeviceOperationCompleted(object arg) {
            if ((this.registerDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerDeviceCompleted(this, new registerDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB registerSponsorHost(string srcSysID, string hostName, string desc, string org) {
            object[] results = this.Invoke("registerSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterSponsorHost(string srcSysID, string hostName, string desc, string org, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org}, callback, asyncState);
        }
        
        public RegistrationRespJB EndregisterSponsorHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void registerSponsorHostAsync(string srcSysID, string hostName, string desc, string org) {
            this.registerSponsorHostAsync(srcSysID, hostName, desc, org, null);
        }
        
        public void registerSponsorHostAsync(string srcSysID, string hostName, string desc, string org, object userState) {
            if ((this.registerSponsorHostOperationCompleted == null)) {
                this.registerSponsorHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterSponsorHostOperationCompleted);
            }
            this.InvokeAsync("registerSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org}, this.registerSponsorHostOperationCompleted, userState);
        }
        
        private void OnregisterSponsorHostOperationCompleted(object arg) {
            if ((this.registerSponsorHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerSponsorHostCompleted(this, new registerSponsorHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public SyncResponseJB syncDeviceRequest(string deviceSerialNumber) {
            object[] results = this.Invoke("syncDeviceRequest", new object[] {
                        deviceSerialNumber});
            return ((SyncResponseJB)(results[0]));
        }
        
        public System.IAsyncResult BeginsyncDeviceRequest(string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("syncDeviceRequest", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public SyncResponseJB EndsyncDeviceRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SyncResponseJB)(results[0]));
        }
        
        public void syncDeviceRequestAsync(string deviceSerialNumber) {
            this.syncDeviceRequestAsync(deviceSerialNumber, null);
        }
        
        public void syncDeviceRequestAsync(string deviceSerialNumber, object userState) {
            if ((this.syncDeviceRequestOperationCompleted == null)) {
                this.syncDeviceRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsyncDeviceRequestOperationCompleted);
            }
            this.InvokeAsync("syncDeviceRequest", new object[] {
                        deviceSerialNumber}, this.syncDeviceRequestOperationCompleted, userState);
        }
        
        private void OnsyncDeviceRequestOperationCompleted(object arg) {
            if ((this.syncDeviceRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.syncDeviceRequestCompleted(this, new syncDeviceRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB[] registerProxyDeviceV2(string proxyLoginID, PhysicalDeviceInfo[] physicalDeviceInfo) {
            object[] results = this.Invoke("registerProxyDeviceV2", new object[] {
                        proxyLoginID,
                        physicalDeviceInfo});
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public System.IAsyncResult BeginregisterProxyDeviceV2(string proxyLoginID, PhysicalDeviceInfo[] physicalDeviceInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerProxyDeviceV2", new object[] {
                        proxyLoginID,
                        physicalDeviceInfo}, callback, asyncState);
        }
        
        public RegistrationRespJB[] EndregisterProxyDeviceV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public void registerProxyDeviceV2Async(string proxyLoginID, PhysicalDeviceInfo[] physicalDeviceInfo) {
            this.registerProxyDeviceV2Async(proxyLoginID, physicalDeviceInfo, null);
        }
        
        public void registerProxyDeviceV2Async(string proxyLoginID, PhysicalDeviceInfo[] physicalDeviceInfo, object userState) {
            if ((this.registerProxyDeviceV2OperationCompleted == null)) {
                this.registerProxyDeviceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterProxyDeviceV2OperationCompleted);
            }
            this.InvokeAsync("registerProxyDeviceV2", new object[] {
                        proxyLoginID,
                        physicalDeviceInfo}, this.registerProxyDeviceV2OperationCompleted, userState);
        }
        
        private void OnregisterProxyDeviceV2OperationCompleted(object arg) {
            if ((this.registerProxyDeviceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerProxyDeviceV2Completed(this, new registerProxyDeviceV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public SyncResponseJB restoreDevice(string deviceSerialNumber) {
            object[] results = this.Invoke("restoreDevice", new object[] {
                        deviceSerialNumber});
            return ((SyncResponseJB)(results[0]));
        }
        
        public System.IAsyncResult BeginrestoreDevice(string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restoreDevice", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public SyncResponseJB EndrestoreDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SyncResponseJB)(results[0]));
        }
        
        public void restoreDeviceAsync(string deviceSerialNumber) {
            this.restoreDeviceAsync(deviceSerialNumber, null);
        }
        
        public void restoreDeviceAsync(string deviceSerialNumber, object userState) {
            if ((this.restoreDeviceOperationCompleted == null)) {
                this.restoreDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreDeviceOperationCompleted);
            }
            this.InvokeAsync("restoreDevice", new object[] {
                        deviceSerialNumber}, this.restoreDeviceOperationCompleted, userState);
        }
        
        private void OnrestoreDeviceOperationCompleted(object arg) {
            if ((this.restoreDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restoreDeviceCompleted(this, new restoreDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public SyncResponseJB restoreProxyDevices(string proxyLoginID) {
            object[] results = this.Invoke("restoreProxyDevices", new object[] {
                        proxyLoginID});
            return ((SyncResponseJB)(results[0]));
        }
        
        public System.IAsyncResult BeginrestoreProxyDevices(string proxyLoginID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("restoreProxyDevices", new object[] {
                        proxyLoginID}, callback, asyncState);
        }
        
        public SyncResponseJB EndrestoreProxyDevices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SyncResponseJB)(results[0]));
        }
        
        public void restoreProxyDevicesAsync(string proxyLoginID) {
            this.restoreProxyDevicesAsync(proxyLoginID, null);
        }
        
        public void restoreProxyDevicesAsync(string proxyLoginID, object userState) {
            if ((this.restoreProxyDevicesOperationCompleted == null)) {
                this.restoreProxyDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreProxyDevicesOperationCompleted);
            }
            this.InvokeAsync("restoreProxyDevices", new object[] {
                        proxyLoginID}, this.restoreProxyDevicesOperationCompleted, userState);
        }
        
        private void OnrestoreProxyDevicesOperationCompleted(object arg) {
            if ((this.restoreProxyDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restoreProxyDevicesCompleted(this, new restoreProxyDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB deRegisterDevice(string deviceSerialNumber) {
            object[] results = this.Invoke("deRegisterDevice", new object[] {
                        deviceSerialNumber});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BegindeRegisterDevice(string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deRegisterDevice", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public RegistrationRespJB EnddeRegisterDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void deRegisterDeviceAsync(string deviceSerialNumber) {
            this.deRegisterDeviceAsync(deviceSerialNumber, null);
        }
        
        public void deRegisterDeviceAsync(string deviceSerialNumber, object userState) {
            if ((this.deRegisterDeviceOperationCompleted == null)) {
                this.deRegisterDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeRegisterDeviceOperationCompleted);
            }
            this.InvokeAsync("deRegisterDevice", new object[] {
                        deviceSerialNumber}, this.deRegisterDeviceOperationCompleted, userState);
        }
        
        private void OndeRegisterDeviceOperationCompleted(object arg) {
            if ((this.deRegisterDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deRegisterDeviceCompleted(this, new deRegisterDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ReturnStatusInfoJB[] isDeviceDCSRegistered(string[] deviceSerialNumber) {
            object[] results = this.Invoke("isDeviceDCSRegistered", new object[] {
                        deviceSerialNumber});
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public System.IAsyncResult BeginisDeviceDCSRegistered(string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isDeviceDCSRegistered", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public ReturnStatusInfoJB[] EndisDeviceDCSRegistered(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public void isDeviceDCSRegisteredAsync(string[] deviceSerialNumber) {
            this.isDeviceDCSRegisteredAsync(deviceSerialNumber, null);
        }
        
        public void isDeviceDCSRegisteredAsync(string[] deviceSerialNumber, object userState) {
            if ((this.isDeviceDCSRegisteredOperationCompleted == null)) {
                this.isDeviceDCSRegisteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisDeviceDCSRegisteredOperationCompleted);
            }
            this.InvokeAsync("isDeviceDCSRegistered", new object[] {
                        deviceSerialNumber}, this.isDeviceDCSRegisteredOperationCompleted, userState);
        }
        
        private void OnisDeviceDCSRegisteredOperationCompleted(object arg) {
            if ((this.isDeviceDCSRegisteredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isDeviceDCSRegisteredCompleted(this, new isDeviceDCSRegisteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB registerDeviceV2(PhysicalDeviceInfo physicalDeviceInfo) {
            object[] results = this.Invoke("registerDeviceV2", new object[] {
                        physicalDeviceInfo});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterDeviceV2(PhysicalDeviceInfo physicalDeviceInfo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerDeviceV2", new object[] {
                        physicalDeviceInfo}, callback, asyncState);
        }
        
        public RegistrationRespJB EndregisterDeviceV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void registerDeviceV2Async(PhysicalDeviceInfo physicalDeviceInfo) {
            this.registerDeviceV2Async(physicalDeviceInfo, null);
        }
        
        public void registerDeviceV2Async(PhysicalDeviceInfo physicalDeviceInfo, object userState) {
            if ((this.registerDeviceV2OperationCompleted == null)) {
                this.registerDeviceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterDeviceV2OperationCompleted);
            }
            this.InvokeAsync("registerDeviceV2", new object[] {
                        physicalDeviceInfo}, this.registerDeviceV2OperationCompleted, userState);
        }
        
        private void OnregisterDeviceV2OperationCompleted(object arg) {
            if ((this.registerDeviceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerDeviceV2Completed(this, new registerDeviceV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public System.DateTime getLastSyncTime(string deviceSerialNumber) {
            object[] results = this.Invoke("getLastSyncTime", new object[] {
                        deviceSerialNumber});
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BegingetLastSyncTime(string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getLastSyncTime", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public System.DateTime EndgetLastSyncTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        public void getLastSyncTimeAsync(string deviceSerialNumber) {
            this.getLastSyncTimeAsync(deviceSerialNumber, null);
        }
        
        public void getLastSyncTimeAsync(string deviceSerialNumber, object userState) {
            if ((this.getLastSyncTimeOperationCompleted == null)) {
                this.getLastSyncTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLastSyncTimeOperationCompleted);
            }
            this.InvokeAsync("getLastSyncTime", new object[] {
                        deviceSerialNumber}, this.getLastSyncTimeOperationCompleted, userState);
        }
        
        private void OngetLastSyncTimeOperationCompleted(object arg) {
            if ((this.getLastSyncTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLastSyncTimeCompleted(this, new getLastSyncTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ReturnStatusInfoJB[] cancelOrder(int orderId, string sourceSystemId) {
            object[] results = this.Invoke("cancelOrder", new object[] {
                        orderId,
                        sourceSystemId});
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public System.IAsyncResult BegincancelOrder(int orderId, string sourceSystemId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelOrder", new object[] {
                        orderId,
                        sourceSystemId}, callback, asyncState);
        }
        
        public ReturnStatusInfoJB[] EndcancelOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public void cancelOrderAsync(int orderId, string sourceSystemId) {
            this.cancelOrderAsync(orderId, sourceSystemId, null);
        }
        
        public void cancelOrderAsync(int orderId, string sourceSystemId, object userState) {
            if ((this.cancelOrderOperationCompleted == null)) {
                this.cancelOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelOrderOperationCompleted);
            }
            this.InvokeAsync("cancelOrder", new object[] {
                        orderId,
                        sourceSystemId}, this.cancelOrderOperationCompleted, userState);
        }
        
        private void OncancelOrderOperationCompleted(object arg) {
            if ((this.cancelOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelOrderCompleted(this, new cancelOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB deRegisterSponsorHost(string srcSysID, string hostName, string desc, string org) {
            object[] results = this.Invoke("deRegisterSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BegindeRegisterSponsorHost(string srcSysID, string hostName, string desc, string org, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deRegisterSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org}, callback, asyncState);
        }
        
        public RegistrationRespJB EnddeRegisterSponsorHost(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void deRegisterSponsorHostAsync(string srcSysID, string hostName, string desc, string org) {
            this.deRegisterSponsorHostAsync(srcSysID, hostName, desc, org, null);
        }
        
        public void deRegisterSponsorHostAsync(string srcSysID, string hostName, string desc, string org, object userState) {
            if ((this.deRegisterSponsorHostOperationCompleted == null)) {
                this.deRegisterSponsorHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeRegisterSponsorHostOperationCompleted);
            }
            this.InvokeAsync("deRegisterSponsorHost", new object[] {
                        srcSysID,
                        hostName,
                        desc,
                        org}, this.deRegisterSponsorHostOperationCompleted, userState);
        }
        
        private void OndeRegisterSponsorHostOperationCompleted(object arg) {
            if ((this.deRegisterSponsorHostCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deRegisterSponsorHostCompleted(this, new deRegisterSponsorHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string syncProxyStatus(SyncStatusJB[] syncStatusJB) {
            object[] results = this.Invoke("syncProxyStatus", new object[] {
                        syncStatusJB});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginsyncProxyStatus(SyncStatusJB[] syncStatusJB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("syncProxyStatus", new object[] {
                        syncStatusJB}, callback, asyncState);
        }
        
        public string EndsyncProxyStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void syncProxyStatusAsync(SyncStatusJB[] syncStatusJB) {
            this.syncProxyStatusAsync(syncStatusJB, null);
        }
        
        public void syncProxyStatusAsync(SyncStatusJB[] syncStatusJB, object userState) {
            if ((this.syncProxyStatusOperationCompleted == null)) {
                this.syncProxyStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsyncProxyStatusOperationCompleted);
            }
            this.InvokeAsync("syncProxyStatus", new object[] {
                        syncStatusJB}, this.syncProxyStatusOperationCompleted, userState);
        }
        
        private void OnsyncProxyStatusOperationCompleted(object arg) {
            if ((this.syncProxyStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.syncProxyStatusCompleted(this, new syncProxyStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ReturnStatusInfoJB[] getConnectionType(string[] deviceSerialNumber) {
            object[] results = this.Invoke("getConnectionType", new object[] {
                        deviceSerialNumber});
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetConnectionType(string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getConnectionType", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public ReturnStatusInfoJB[] EndgetConnectionType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public void getConnectionTypeAsync(string[] deviceSerialNumber) {
            this.getConnectionTypeAsync(deviceSerialNumber, null);
        }
        
        public void getConnectionTypeAsync(string[] deviceSerialNumber, object userState) {
            if ((this.getConnectionTypeOperationCompleted == null)) {
                this.getConnectionTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConnectionTypeOperationCompleted);
            }
            this.InvokeAsync("getConnectionType", new object[] {
                        deviceSerialNumber}, this.getConnectionTypeOperationCompleted, userState);
        }
        
        private void OngetConnectionTypeOperationCompleted(object arg) {
            if ((this.getConnectionTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getConnectionTypeCompleted(this, new getConnectionTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public OrderEventJB[] getOrderEventQuery(string orderId, string orderItemId, System.DateTime beginDatetime, System.DateTime endDatetime, string svcName, string svcAction) {
            object[] results = this.Invoke("getOrderEventQuery", new object[] {
                        orderId,
                        orderItemId,
                        beginDatetime,
                        endDatetime,
                        svcName,
                        svcAction});
            return ((OrderEventJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetOrderEventQuery(string orderId, string orderItemId, System.DateTime beginDatetime, System.DateTime endDatetime, string svcName, string svcAction, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getOrderEventQuery", new object[] {
                        orderId,
                        orderItemId,
                        beginDatetime,
                        endDatetime,
                        svcName,
                        svcAction}, callback, asyncState);
        }
        
        public OrderEventJB[] EndgetOrderEventQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrderEventJB[])(results[0]));
        }
        
        public void getOrderEventQueryAsync(string orderId, string orderItemId, System.DateTime beginDatetime, System.DateTime endDatetime, string svcName, string svcAction) {
            this.getOrderEventQueryAsync(orderId, orderItemId, beginDatetime, endDatetime, svcName, svcAction, null);
        }
        
        public void getOrderEventQueryAsync(string orderId, string orderItemId, System.DateTime beginDatetime, System.DateTime endDatetime, string svcName, string svcAction, object userState) {
            if ((this.getOrderEventQueryOperationCompleted == null)) {
                this.getOrderEventQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetOrderEventQueryOperationCompleted);
            }
            this.InvokeAsync("getOrderEventQuery", new object[] {
                        orderId,
                        orderItemId,
                        beginDatetime,
                        endDatetime,
                        svcName,
                        svcAction}, this.getOrderEventQueryOperationCompleted, userState);
        }
        
        private void OngetOrderEventQueryOperationCompleted(object arg) {
            if ((this.getOrderEventQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getOrderEventQueryCompleted(this, new getOrderEventQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB registerProxy(string proxyLoginID) {
            object[] results = this.Invoke("registerProxy", new object[] {
                        proxyLoginID});
            return ((RegistrationRespJB)(results[0]));
        }
        
        public System.IAsyncResult BeginregisterProxy(string proxyLoginID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerProxy", new object[] {
                        proxyLoginID}, callback, asyncState);
        }
        
        public RegistrationRespJB EndregisterProxy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB)(results[0]));
        }
        
        public void registerProxyAsync(string proxyLoginID) {
            this.registerProxyAsync(proxyLoginID, null);
        }
        
        public void registerProxyAsync(string proxyLoginID, object userState) {
            if ((this.registerProxyOperationCompleted == null)) {
                this.registerProxyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterProxyOperationCompleted);
            }
            this.InvokeAsync("registerProxy", new object[] {
                        proxyLoginID}, this.registerProxyOperationCompleted, userState);
        }
        
        private void OnregisterProxyOperationCompleted(object arg) {
            if ((this.registerProxyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerProxyCompleted(this, new registerProxyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string syncDeviceStatus(SyncStatusJB[] syncStatusJB) {
            object[] results = this.Invoke("syncDeviceStatus", new object[] {
                        syncStatusJB});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginsyncDeviceStatus(SyncStatusJB[] syncStatusJB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("syncDeviceStatus", new object[] {
                        syncStatusJB}, callback, asyncState);
        }
        
        public string EndsyncDeviceStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void syncDeviceStatusAsync(SyncStatusJB[] syncStatusJB) {
            this.syncDeviceStatusAsync(syncStatusJB, null);
        }
        
        public void syncDeviceStatusAsync(SyncStatusJB[] syncStatusJB, object userState) {
            if ((this.syncDeviceStatusOperationCompleted == null)) {
                this.syncDeviceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsyncDeviceStatusOperationCompleted);
            }
            this.InvokeAsync("syncDeviceStatus", new object[] {
                        syncStatusJB}, this.syncDeviceStatusOperationCompleted, userState);
        }
        
        private void OnsyncDeviceStatusOperationCompleted(object arg) {
            if ((this.syncDeviceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.syncDeviceStatusCompleted(this, new syncDeviceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationRespJB[] registerProxyDevice(string proxyLoginID, string[] deviceSerialNumber) {
            object[] results = this.Invoke("registerProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber});
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public System.IAsyncResult BeginregisterProxyDevice(string proxyLoginID, string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("registerProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public RegistrationRespJB[] EndregisterProxyDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationRespJB[])(results[0]));
        }
        
        public void registerProxyDeviceAsync(string proxyLoginID, string[] deviceSerialNumber) {
            this.registerProxyDeviceAsync(proxyLoginID, deviceSerialNumber, null);
        }
        
        public void registerProxyDeviceAsync(string proxyLoginID, string[] deviceSerialNumber, object userState) {
            if ((this.registerProxyDeviceOperationCompleted == null)) {
                this.registerProxyDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnregisterProxyDeviceOperationCompleted);
            }
            this.InvokeAsync("registerProxyDevice", new object[] {
                        proxyLoginID,
                        deviceSerialNumber}, this.registerProxyDeviceOperationCompleted, userState);
        }
        
        private void OnregisterProxyDeviceOperationCompleted(object arg) {
            if ((this.registerProxyDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.registerProxyDeviceCompleted(this, new registerProxyDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ReturnStatusInfoJB[] getRawSerialNumbers(string[] deviceSerialNumber) {
            object[] results = this.Invoke("getRawSerialNumbers", new object[] {
                        deviceSerialNumber});
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetRawSerialNumbers(string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRawSerialNumbers", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public ReturnStatusInfoJB[] EndgetRawSerialNumbers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnStatusInfoJB[])(results[0]));
        }
        
        public void getRawSerialNumbersAsync(string[] deviceSerialNumber) {
            this.getRawSerialNumbersAsync(deviceSerialNumber, null);
        }
        
        public void getRawSerialNumbersAsync(string[] deviceSerialNumber, object userState) {
            if ((this.getRawSerialNumbersOperationCompleted == null)) {
                this.getRawSerialNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRawSerialNumbersOperationCompleted);
            }
            this.InvokeAsync("getRawSerialNumbers", new object[] {
                        deviceSerialNumber}, this.getRawSerialNumbersOperationCompleted, userState);
        }
        
        private void OngetRawSerialNumbersOperationCompleted(object arg) {
            if ((this.getRawSerialNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRawSerialNumbersCompleted(this, new getRawSerialNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ServiceListResponseJB[] getCurrentServiceList(string[] deviceSerialNumber) {
            object[] results = this.Invoke("getCurrentServiceList", new object[] {
                        deviceSerialNumber});
            return ((ServiceListResponseJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetCurrentServiceList(string[] deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCurrentServiceList", new object[] {
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public ServiceListResponseJB[] EndgetCurrentServiceList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceListResponseJB[])(results[0]));
        }
        
        public void getCurrentServiceListAsync(string[] deviceSerialNumber) {
            this.getCurrentServiceListAsync(deviceSerialNumber, null);
        }
        
        public void getCurrentServiceListAsync(string[] deviceSerialNumber, object userState) {
            if ((this.getCurrentServiceListOperationCompleted == null)) {
                this.getCurrentServiceListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCurrentServiceListOperationCompleted);
            }
            this.InvokeAsync("getCurrentServiceList", new object[] {
                        deviceSerialNumber}, this.getCurrentServiceListOperationCompleted, userState);
        }
        
        private void OngetCurrentServiceListOperationCompleted(object arg) {
            if ((this.getCurrentServiceListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCurrentServiceListCompleted(this, new getCurrentServiceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public ReturnStatusInfoJB cancelOrderItem(int orderId, int orderItemId, string sourceSystemId) {
            object[] results = this.Invoke("cancelOrderItem", new object[] {
                        orderId,
                        orderItemId,
                        sourceSystemId});
            return ((ReturnStatusInfoJB)(results[0]));
        }
        
        public System.IAsyncResult BegincancelOrderItem(int orderId, int orderItemId, string sourceSystemId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("cancelOrderItem", new object[] {
                        orderId,
                        orderItemId,
                        sourceSystemId}, callback, asyncState);
        }
        
        public ReturnStatusInfoJB EndcancelOrderItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReturnStatusInfoJB)(results[0]));
        }
        
        public void cancelOrderItemAsync(int orderId, int orderItemId, string sourceSystemId) {
            this.cancelOrderItemAsync(orderId, orderItemId, sourceSystemId, null);
        }
        
        public void cancelOrderItemAsync(int orderId, int orderItemId, string sourceSystemId, object userState) {
            if ((this.cancelOrderItemOperationCompleted == null)) {
                this.cancelOrderItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OncancelOrderItemOperationCompleted);
            }
            this.InvokeAsync("cancelOrderItem", new object[] {
                        orderId,
                        orderItemId,
                        sourceSystemId}, this.cancelOrderItemOperationCompleted, userState);
        }
        
        private void OncancelOrderItemOperationCompleted(object arg) {
            if ((this.cancelOrderItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.cancelOrderItemCompleted(this, new cancelOrderItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public int submitPolicy(long bundleId, string[] deviceSerialNos) {
            object[] results = this.Invoke("submitPolicy", new object[] {
                        bundleId,
                        deviceSerialNos});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitPolicy(long bundleId, string[] deviceSerialNos, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitPolicy", new object[] {
                        bundleId,
                        deviceSerialNos}, callback, asyncState);
        }
        
        public int EndsubmitPolicy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void submitPolicyAsync(long bundleId, string[] deviceSerialNos) {
            this.submitPolicyAsync(bundleId, deviceSerialNos, null);
        }
        
        public void submitPolicyAsync(long bundleId, string[] deviceSerialNos, object userState) {
            if ((this.submitPolicyOperationCompleted == null)) {
                this.submitPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitPolicyOperationCompleted);
            }
            this.InvokeAsync("submitPolicy", new object[] {
                        bundleId,
                        deviceSerialNos}, this.submitPolicyOperationCompleted, userState);
        }
        
        private void OnsubmitPolicyOperationCompleted(object arg) {
            if ((this.submitPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitPolicyCompleted(this, new submitPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public OrderItemSummaryJB[] createOrder(OrderJB orderJB) {
            object[] results = this.Invoke("createOrder", new object[] {
                        orderJB});
            return ((OrderItemSummaryJB[])(results[0]));
        }
        
        public System.IAsyncResult BegincreateOrder(OrderJB orderJB, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("createOrder", new object[] {
                        orderJB}, callback, asyncState);
        }
        
        public OrderItemSummaryJB[] EndcreateOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OrderItemSummaryJB[])(results[0]));
        }
        
        public void createOrderAsync(OrderJB orderJB) {
            this.createOrderAsync(orderJB, null);
        }
        
        public void createOrderAsync(OrderJB orderJB, object userState) {
            if ((this.createOrderOperationCompleted == null)) {
                this.createOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateOrderOperationCompleted);
            }
            this.InvokeAsync("createOrder", new object[] {
                        orderJB}, this.createOrderOperationCompleted, userState);
        }
        
        private void OncreateOrderOperationCompleted(object arg) {
            if ((this.createOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createOrderCompleted(this, new createOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public RegistrationEventJB[] getRegistrationEventQuery(System.DateTime beginDatetime, System.DateTime endDatetime, string deviceSerialNumber) {
            object[] results = this.Invoke("getRegistrationEventQuery", new object[] {
                        beginDatetime,
                        endDatetime,
                        deviceSerialNumber});
            return ((RegistrationEventJB[])(results[0]));
        }
        
        public System.IAsyncResult BegingetRegistrationEventQuery(System.DateTime beginDatetime, System.DateTime endDatetime, string deviceSerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getRegistrationEventQuery", new object[] {
                        beginDatetime,
                        endDatetime,
                        deviceSerialNumber}, callback, asyncState);
        }
        
        public RegistrationEventJB[] EndgetRegistrationEventQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegistrationEventJB[])(results[0]));
        }
        
        public void getRegistrationEventQueryAsync(System.DateTime beginDatetime, System.DateTime endDatetime, string deviceSerialNumber) {
            this.getRegistrationEventQueryAsync(beginDatetime, endDatetime, deviceSerialNumber, null);
        }
        
        public void getRegistrationEventQueryAsync(System.DateTime beginDatetime, System.DateTime endDatetime, string deviceSerialNumber, object userState) {
            if ((this.getRegistrationEventQueryOperationCompleted == null)) {
                this.getRegistrationEventQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRegistrationEventQueryOperationCompleted);
            }
            this.InvokeAsync("getRegistrationEventQuery", new object[] {
                        beginDatetime,
                        endDatetime,
                        deviceSerialNumber}, this.getRegistrationEventQueryOperationCompleted, userState);
        }
        
        private void OngetRegistrationEventQueryOperationCompleted(object arg) {
            if ((this.getRegistrationEventQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRegistrationEventQueryCompleted(this, new getRegistrationEventQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public long submitBundle(string fileName, string bundleType, string bundleDesc, string version, string submitter, System.DateTime submitDateTime, string serviceName, string[] locales) {
            object[] results = this.Invoke("submitBundle", new object[] {
                        fileName,
                        bundleType,
                        bundleDesc,
                        version,
                        submitter,
                        submitDateTime,
                        serviceName,
                        locales});
            return ((long)(results[0]));
        }
        
        public System.IAsyncResult BeginsubmitBundle(string fileName, string bundleType, string bundleDesc, string version, string submitter, System.DateTime submitDateTime, string serviceName, string[] locales, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("submitBundle", new object[] {
                        fileName,
                        bundleType,
                        bundleDesc,
                        version,
                        submitter,
                        submitDateTime,
                        serviceName,
                        locales}, callback, asyncState);
        }
        
        public long EndsubmitBundle(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((long)(results[0]));
        }
        
        public void submitBundleAsync(string fileName, string bundleType, string bundleDesc, string version, string submitter, System.DateTime submitDateTime, string serviceName, string[] locales) {
            this.submitBundleAsync(fileName, bundleType, bundleDesc, version, submitter, submitDateTime, serviceName, locales, null);
        }
        
        public void submitBundleAsync(string fileName, string bundleType, string bundleDesc, string version, string submitter, System.DateTime submitDateTime, string serviceName, string[] locales, object userState) {
            if ((this.submitBundleOperationCompleted == null)) {
                this.submitBundleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitBundleOperationCompleted);
            }
            this.InvokeAsync("submitBundle", new object[] {
                        fileName,
                        bundleType,
                        bundleDesc,
                        version,
                        submitter,
                        submitDateTime,
                        serviceName,
                        locales}, this.submitBundleOperationCompleted, userState);
        }
        
        private void OnsubmitBundleOperationCompleted(object arg) {
            if ((this.submitBundleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitBundleCompleted(this, new submitBundleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public SyncResponseJB syncProxyRequest(string proxyLoginID) {
            object[] results = this.Invoke("syncProxyRequest", new object[] {
                        proxyLoginID});
            return ((SyncResponseJB)(results[0]));
        }
        
        public System.IAsyncResult BeginsyncProxyRequest(string proxyLoginID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("syncProxyRequest", new object[] {
                        proxyLoginID}, callback, asyncState);
        }
        
        public SyncResponseJB EndsyncProxyRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SyncResponseJB)(results[0]));
        }
        
        public void syncProxyRequestAsync(string proxyLoginID) {
            this.syncProxyRequestAsync(proxyLoginID, null);
        }
        
        public void syncProxyRequestAsync(string proxyLoginID, object userState) {
            if ((this.syncProxyRequestOperationCompleted == null)) {
                this.syncProxyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsyncProxyRequestOperationCompleted);
            }
            this.InvokeAsync("syncProxyRequest", new object[] {
                        proxyLoginID}, this.syncProxyRequestOperationCompleted, userState);
        }
        
        private void OnsyncProxyRequestOperationCompleted(object arg) {
            if ((this.syncProxyRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.syncProxyRequestCompleted(this, new syncProxyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
