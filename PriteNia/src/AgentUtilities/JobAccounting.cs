#pragma warning disable 1591

namespace AgentUtilities
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="JobAccountingSoap", Namespace="http://tempuri.org/")]
    public class JobAccounting : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsAliveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportAgentPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAgentConfigPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTitleBarIconOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportPropertiesModifiedOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreActivityLogDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreAccountingDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChargebackCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChargebackCodesWithTranslationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintControlDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintControlDataMachineSpecificOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintControlDataAllowCompressionOperationCompleted;

        private System.Threading.SendOrPostCallback GetPrintQuotaDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserPrintQuotaDataOperationCompleted;

        private System.Threading.SendOrPostCallback StoreLocalPrinterMeterDataOperationCompleted;
        
        /// <remarks/>
        public JobAccounting()
        {
        }
        
        /// <remarks/>
        public event IsAliveCompletedEventHandler IsAliveCompleted;
        
        /// <remarks/>
        public event ReportAgentPropertiesCompletedEventHandler ReportAgentPropertiesCompleted;
        
        /// <remarks/>
        public event GetAgentConfigPropertiesCompletedEventHandler GetAgentConfigPropertiesCompleted;
        
        /// <remarks/>
        public event GetTitleBarIconCompletedEventHandler GetTitleBarIconCompleted;
        
        /// <remarks/>
        public event ReportPropertiesModifiedCompletedEventHandler ReportPropertiesModifiedCompleted;
        
        /// <remarks/>
        public event StoreActivityLogDataCompletedEventHandler StoreActivityLogDataCompleted;
        
        /// <remarks/>
        public event StoreAccountingDataCompletedEventHandler StoreAccountingDataCompleted;
        
        /// <remarks/>
        public event GetChargebackCodesCompletedEventHandler GetChargebackCodesCompleted;
        
        /// <remarks/>
        public event GetChargebackCodesWithTranslationsCompletedEventHandler GetChargebackCodesWithTranslationsCompleted;
        
        /// <remarks/>
        public event GetPrintControlDataCompletedEventHandler GetPrintControlDataCompleted;
        
        /// <remarks/>
        public event GetPrintControlDataMachineSpecificCompletedEventHandler GetPrintControlDataMachineSpecificCompleted;
        
        /// <remarks/>
        public event GetPrintControlDataAllowCompressionCompletedEventHandler GetPrintControlDataAllowCompressionCompleted;

        /// <remarks/>
        public event GetPrintQuotaDataCompletedEventHandler GetPrintQuotaDataCompleted;

        /// <remarks/>
        public event GetUserPrintQuotaDataCompletedEventHandler GetUserPrintQuotaDataCompleted;

        /// <remarks/>
        public event StoreLocalPrinterMeterDataCompletedEventHandler StoreLocalPrinterMeterDataCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/IsAlive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int IsAlive(string machineName, string strGUID) {
            object[] results = this.Invoke("IsAlive", new object[] {
                        machineName,
                        strGUID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void IsAliveAsync(string machineName, string strGUID) {
            this.IsAliveAsync(machineName, strGUID, null);
        }
        
        /// <remarks/>
        public void IsAliveAsync(string machineName, string strGUID, object userState) {
            if ((this.IsAliveOperationCompleted == null)) {
                this.IsAliveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAliveOperationCompleted);
            }
            this.InvokeAsync("IsAlive", new object[] {
                        machineName,
                        strGUID}, this.IsAliveOperationCompleted, userState);
        }
        
        private void OnIsAliveOperationCompleted(object arg) {
            if ((this.IsAliveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsAliveCompleted(this, new IsAliveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/ReportAgentProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int ReportAgentProperties(string xmlAgentPropertiesData, string strGUID) {
            object[] results = this.Invoke("ReportAgentProperties", new object[] {
                        xmlAgentPropertiesData,
                        strGUID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReportAgentPropertiesAsync(string xmlAgentPropertiesData, string strGUID) {
            this.ReportAgentPropertiesAsync(xmlAgentPropertiesData, strGUID, null);
        }
        
        /// <remarks/>
        public void ReportAgentPropertiesAsync(string xmlAgentPropertiesData, string strGUID, object userState) {
            if ((this.ReportAgentPropertiesOperationCompleted == null)) {
                this.ReportAgentPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportAgentPropertiesOperationCompleted);
            }
            this.InvokeAsync("ReportAgentProperties", new object[] {
                        xmlAgentPropertiesData,
                        strGUID}, this.ReportAgentPropertiesOperationCompleted, userState);
        }
        
        private void OnReportAgentPropertiesOperationCompleted(object arg) {
            if ((this.ReportAgentPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportAgentPropertiesCompleted(this, new ReportAgentPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetAgentConfigProperties", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetAgentConfigProperties(string machineName, string strGUID) {
            object[] results = this.Invoke("GetAgentConfigProperties", new object[] {
                        machineName,
                        strGUID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAgentConfigPropertiesAsync(string machineName, string strGUID) {
            this.GetAgentConfigPropertiesAsync(machineName, strGUID, null);
        }
        
        /// <remarks/>
        public void GetAgentConfigPropertiesAsync(string machineName, string strGUID, object userState) {
            if ((this.GetAgentConfigPropertiesOperationCompleted == null)) {
                this.GetAgentConfigPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAgentConfigPropertiesOperationCompleted);
            }
            this.InvokeAsync("GetAgentConfigProperties", new object[] {
                        machineName,
                        strGUID}, this.GetAgentConfigPropertiesOperationCompleted, userState);
        }
        
        private void OnGetAgentConfigPropertiesOperationCompleted(object arg) {
            if ((this.GetAgentConfigPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAgentConfigPropertiesCompleted(this, new GetAgentConfigPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetTitleBarIcon", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] GetTitleBarIcon(ref string fileName, string strGUID) {
            object[] results = this.Invoke("GetTitleBarIcon", new object[] {
                        fileName,
                        strGUID});
            fileName = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTitleBarIconAsync(string fileName, string strGUID) {
            this.GetTitleBarIconAsync(fileName, strGUID, null);
        }
        
        /// <remarks/>
        public void GetTitleBarIconAsync(string fileName, string strGUID, object userState) {
            if ((this.GetTitleBarIconOperationCompleted == null)) {
                this.GetTitleBarIconOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTitleBarIconOperationCompleted);
            }
            this.InvokeAsync("GetTitleBarIcon", new object[] {
                        fileName,
                        strGUID}, this.GetTitleBarIconOperationCompleted, userState);
        }
        
        private void OnGetTitleBarIconOperationCompleted(object arg) {
            if ((this.GetTitleBarIconCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTitleBarIconCompleted(this, new GetTitleBarIconCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/ReportPropertiesModified", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int ReportPropertiesModified(string machineName, string strGUID) {
            object[] results = this.Invoke("ReportPropertiesModified", new object[] {
                        machineName,
                        strGUID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ReportPropertiesModifiedAsync(string machineName, string strGUID) {
            this.ReportPropertiesModifiedAsync(machineName, strGUID, null);
        }
        
        /// <remarks/>
        public void ReportPropertiesModifiedAsync(string machineName, string strGUID, object userState) {
            if ((this.ReportPropertiesModifiedOperationCompleted == null)) {
                this.ReportPropertiesModifiedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportPropertiesModifiedOperationCompleted);
            }
            this.InvokeAsync("ReportPropertiesModified", new object[] {
                        machineName,
                        strGUID}, this.ReportPropertiesModifiedOperationCompleted, userState);
        }
        
        private void OnReportPropertiesModifiedOperationCompleted(object arg) {
            if ((this.ReportPropertiesModifiedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReportPropertiesModifiedCompleted(this, new ReportPropertiesModifiedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/StoreActivityLogData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int StoreActivityLogData(string xmlActivityLogData) {
            object[] results = this.Invoke("StoreActivityLogData", new object[] {
                        xmlActivityLogData});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreActivityLogDataAsync(string xmlActivityLogData) {
            this.StoreActivityLogDataAsync(xmlActivityLogData, null);
        }
        
        /// <remarks/>
        public void StoreActivityLogDataAsync(string xmlActivityLogData, object userState) {
            if ((this.StoreActivityLogDataOperationCompleted == null)) {
                this.StoreActivityLogDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreActivityLogDataOperationCompleted);
            }
            this.InvokeAsync("StoreActivityLogData", new object[] {
                        xmlActivityLogData}, this.StoreActivityLogDataOperationCompleted, userState);
        }
        
        private void OnStoreActivityLogDataOperationCompleted(object arg) {
            if ((this.StoreActivityLogDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreActivityLogDataCompleted(this, new StoreActivityLogDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/StoreAccountingData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int StoreAccountingData(string xmlAccountingData, string strGUID) {
            object[] results = this.Invoke("StoreAccountingData", new object[] {
                        xmlAccountingData,
                        strGUID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreAccountingDataAsync(string xmlAccountingData, string strGUID) {
            this.StoreAccountingDataAsync(xmlAccountingData, strGUID, null);
        }
        
        /// <remarks/>
        public void StoreAccountingDataAsync(string xmlAccountingData, string strGUID, object userState) {
            if ((this.StoreAccountingDataOperationCompleted == null)) {
                this.StoreAccountingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreAccountingDataOperationCompleted);
            }
            this.InvokeAsync("StoreAccountingData", new object[] {
                        xmlAccountingData,
                        strGUID}, this.StoreAccountingDataOperationCompleted, userState);
        }
        
        private void OnStoreAccountingDataOperationCompleted(object arg) {
            if ((this.StoreAccountingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreAccountingDataCompleted(this, new StoreAccountingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetChargebackCodes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetChargebackCodes(string domainName, string userName, string computerName) {
            object[] results = this.Invoke("GetChargebackCodes", new object[] {
                        domainName,
                        userName,
                        computerName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetChargebackCodesAsync(string domainName, string userName, string computerName) {
            this.GetChargebackCodesAsync(domainName, userName, computerName, null);
        }
        
        /// <remarks/>
        public void GetChargebackCodesAsync(string domainName, string userName, string computerName, object userState) {
            if ((this.GetChargebackCodesOperationCompleted == null)) {
                this.GetChargebackCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChargebackCodesOperationCompleted);
            }
            this.InvokeAsync("GetChargebackCodes", new object[] {
                        domainName,
                        userName,
                        computerName}, this.GetChargebackCodesOperationCompleted, userState);
        }
        
        private void OnGetChargebackCodesOperationCompleted(object arg) {
            if ((this.GetChargebackCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChargebackCodesCompleted(this, new GetChargebackCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetChargebackCodesWithTranslations", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetChargebackCodesWithTranslations(string domainName, string userName, string computerName, string languageCode) {
            object[] results = this.Invoke("GetChargebackCodesWithTranslations", new object[] {
                        domainName,
                        userName,
                        computerName,
                        languageCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetChargebackCodesWithTranslationsAsync(string domainName, string userName, string computerName, string languageCode) {
            this.GetChargebackCodesWithTranslationsAsync(domainName, userName, computerName, languageCode, null);
        }
        
        /// <remarks/>
        public void GetChargebackCodesWithTranslationsAsync(string domainName, string userName, string computerName, string languageCode, object userState) {
            if ((this.GetChargebackCodesWithTranslationsOperationCompleted == null)) {
                this.GetChargebackCodesWithTranslationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChargebackCodesWithTranslationsOperationCompleted);
            }
            this.InvokeAsync("GetChargebackCodesWithTranslations", new object[] {
                        domainName,
                        userName,
                        computerName,
                        languageCode}, this.GetChargebackCodesWithTranslationsOperationCompleted, userState);
        }
        
        private void OnGetChargebackCodesWithTranslationsOperationCompleted(object arg) {
            if ((this.GetChargebackCodesWithTranslationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChargebackCodesWithTranslationsCompleted(this, new GetChargebackCodesWithTranslationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetPrintControlData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetPrintControlData() {
            object[] results = this.Invoke("GetPrintControlData", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintControlDataAsync() {
            this.GetPrintControlDataAsync(null);
        }
        
        /// <remarks/>
        public void GetPrintControlDataAsync(object userState) {
            if ((this.GetPrintControlDataOperationCompleted == null)) {
                this.GetPrintControlDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintControlDataOperationCompleted);
            }
            this.InvokeAsync("GetPrintControlData", new object[0], this.GetPrintControlDataOperationCompleted, userState);
        }
        
        private void OnGetPrintControlDataOperationCompleted(object arg) {
            if ((this.GetPrintControlDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintControlDataCompleted(this, new GetPrintControlDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetPrintControlDataMachineSpecific", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] GetPrintControlDataMachineSpecific(bool compress, string serverName, string[] ipV4addresses, string[] ipV6addresses) {
            object[] results = this.Invoke("GetPrintControlDataMachineSpecific", new object[] {
                        compress,
                        serverName,
                        ipV4addresses,
                        ipV6addresses});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintControlDataMachineSpecificAsync(bool compress, string serverName, string[] ipV4addresses, string[] ipV6addresses) {
            this.GetPrintControlDataMachineSpecificAsync(compress, serverName, ipV4addresses, ipV6addresses, null);
        }
        
        /// <remarks/>
        public void GetPrintControlDataMachineSpecificAsync(bool compress, string serverName, string[] ipV4addresses, string[] ipV6addresses, object userState) {
            if ((this.GetPrintControlDataMachineSpecificOperationCompleted == null)) {
                this.GetPrintControlDataMachineSpecificOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintControlDataMachineSpecificOperationCompleted);
            }
            this.InvokeAsync("GetPrintControlDataMachineSpecific", new object[] {
                        compress,
                        serverName,
                        ipV4addresses,
                        ipV6addresses}, this.GetPrintControlDataMachineSpecificOperationCompleted, userState);
        }
        
        private void OnGetPrintControlDataMachineSpecificOperationCompleted(object arg) {
            if ((this.GetPrintControlDataMachineSpecificCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintControlDataMachineSpecificCompleted(this, new GetPrintControlDataMachineSpecificCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetPrintControlDataAllowCompression", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        [return: System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")]
        public byte[] GetPrintControlDataAllowCompression(ref bool isCompressed) {
            object[] results = this.Invoke("GetPrintControlDataAllowCompression", new object[] {
                        isCompressed});
            isCompressed = ((bool)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintControlDataAllowCompressionAsync(bool isCompressed) {
            this.GetPrintControlDataAllowCompressionAsync(isCompressed, null);
        }
        
        /// <remarks/>
        public void GetPrintControlDataAllowCompressionAsync(bool isCompressed, object userState) {
            if ((this.GetPrintControlDataAllowCompressionOperationCompleted == null)) {
                this.GetPrintControlDataAllowCompressionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintControlDataAllowCompressionOperationCompleted);
            }
            this.InvokeAsync("GetPrintControlDataAllowCompression", new object[] {
                        isCompressed}, this.GetPrintControlDataAllowCompressionOperationCompleted, userState);
        }
        
        private void OnGetPrintControlDataAllowCompressionOperationCompleted(object arg) {
            if ((this.GetPrintControlDataAllowCompressionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintControlDataAllowCompressionCompleted(this, new GetPrintControlDataAllowCompressionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetPrintQuotaData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetPrintQuotaData(string computerName) {
            object[] results = this.Invoke("GetPrintQuotaData", new object[] {
                        computerName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintQuotaDataAsync(string computerName) {
            this.GetPrintQuotaDataAsync(computerName, null);
        }
        
        /// <remarks/>
        public void GetPrintQuotaDataAsync(string computerName, object userState) {
            if ((this.GetPrintQuotaDataOperationCompleted == null)) {
                this.GetPrintQuotaDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintQuotaDataOperationCompleted);
            }
            this.InvokeAsync("GetPrintQuotaData", new object[] {
                        computerName}, this.GetPrintQuotaDataOperationCompleted, userState);
        }
        
        private void OnGetPrintQuotaDataOperationCompleted(object arg) {
            if ((this.GetPrintQuotaDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintQuotaDataCompleted(this, new GetPrintQuotaDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/GetUserPrintQuotaData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public string GetUserPrintQuotaData(string networkUserName, ref System.DateTime startDate, ref System.DateTime endDate, ref string currencySymbol) {
            object[] results = this.Invoke("GetUserPrintQuotaData", new object[] {
                        networkUserName,
                        startDate,
                        endDate,
                        currencySymbol});
            startDate = ((System.DateTime)(results[1]));
            endDate = ((System.DateTime)(results[2]));
            currencySymbol = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserPrintQuotaDataAsync(string networkUserName, System.DateTime startDate, System.DateTime endDate, string currencySymbol) {
            this.GetUserPrintQuotaDataAsync(networkUserName, startDate, endDate, currencySymbol, null);
        }
        
        /// <remarks/>
        public void GetUserPrintQuotaDataAsync(string networkUserName, System.DateTime startDate, System.DateTime endDate, string currencySymbol, object userState) {
            if ((this.GetUserPrintQuotaDataOperationCompleted == null)) {
                this.GetUserPrintQuotaDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserPrintQuotaDataOperationCompleted);
            }
            this.InvokeAsync("GetUserPrintQuotaData", new object[] {
                        networkUserName,
                        startDate,
                        endDate,
                        currencySymbol}, this.GetUserPrintQuotaDataOperationCompleted, userState);
        }
        
        private void OnGetUserPrintQuotaDataOperationCompleted(object arg) {
            if ((this.GetUserPrintQuotaDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserPrintQuotaDataCompleted(this, new GetUserPrintQuotaDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/StoreLocalPrinterMeterData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
        public int StoreLocalPrinterMeterData(string xmlMeterReadData, string strGUID) {
            object[] results = this.Invoke("StoreLocalPrinterMeterData", new object[] {
                        xmlMeterReadData,
                        strGUID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void StoreLocalPrinterMeterDataAsync(string xmlMeterReadData, string strGUID) {
            this.StoreLocalPrinterMeterDataAsync(xmlMeterReadData, strGUID, null);
        }
        
        /// <remarks/>
        public void StoreLocalPrinterMeterDataAsync(string xmlMeterReadData, string strGUID, object userState) {
            if ((this.StoreLocalPrinterMeterDataOperationCompleted == null)) {
                this.StoreLocalPrinterMeterDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreLocalPrinterMeterDataOperationCompleted);
            }
            this.InvokeAsync("StoreLocalPrinterMeterData", new object[] {
                        xmlMeterReadData,
                        strGUID}, this.StoreLocalPrinterMeterDataOperationCompleted, userState);
        }
        
        private void OnStoreLocalPrinterMeterDataOperationCompleted(object arg) {
            if ((this.StoreLocalPrinterMeterDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreLocalPrinterMeterDataCompleted(this, new StoreLocalPrinterMeterDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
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

#pragma warning restore 1591
