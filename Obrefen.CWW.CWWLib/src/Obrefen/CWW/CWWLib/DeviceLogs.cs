using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    public class DeviceLogs : Base
    {
        private const string AuditLogString = "xeAuditLog";
        private const string DiagnosticLogString = "xeDebugLog";
        private const int CheckFileExistsIntervalSeconds = 5;
        private const int CheckFileExistsMaxAttempts = 120;
        private const string UrlLocation = "webservices/office/logretrieval/1/";

        private bool useSsl = true;

        private DeviceLogsService deviceLogsService = null;

        private int timeoutMs = 60 * 1000;

        private DeviceLogs() { }

        public DeviceLogs(GlobalSettings GS)
            : base(GS)
        {
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(RemoteCertificateValidationCB);
            ServicePointManager.MaxServicePointIdleTime = 10000; // This is necessary to prevent the page from failing with connection busy during the soap call, without it the keep alives collide.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

        }

        // Clean up. Dispose of webservice.
        ~DeviceLogs()
        {
            if (deviceLogsService != null)
            {
                deviceLogsService.Dispose();
            }
        }

        public int Timeout
        {
            get
            {
                return timeoutMs / 1000;
            }
            set
            {
                timeoutMs = value * 1000;
            }
        }
        
        private string CreateWebServiceURL(int printerID)
        {
             Device device = new Device(GS);
             string ipAddress = device.GetPrinterIPAddress(printerID);
             
             return String.Format("http{0}://{1}/{2}", (useSsl ? "s" : ""), ipAddress, UrlLocation);
        }

        private DeviceLogsService GetDeviceLogsService(int printerID)
        {
            if (deviceLogsService == null)
            {
                deviceLogsService = new DeviceLogsService();
                deviceLogsService.Url = CreateWebServiceURL(printerID);
            }
            
            return deviceLogsService;
        }

        // Delete old file, create new one returns url
        public bool CreateLogFile(int printerID, DeviceLogFileType logType, out string logFileUrl)
        {
            logFileUrl = null;
            DeleteFile(printerID);  // Delete existing file if there
            CreateFile(printerID, logType); // Create new file
            GetFileStatusResponse statusResponse = new GetFileStatusResponse();

            int attempts = 0;
            bool logFileExists = false;
            while (!logFileExists && attempts < CheckFileExistsMaxAttempts)
            {
                // Wait 5 seconds for file to create.
                Thread.Sleep(5000);
                statusResponse = GetFileStatus(printerID);
                if (statusResponse.Status == LogFileStatus.xeFileExists)
                {
                    logFileUrl = statusResponse.FileUrl;
                    logFileExists = true;
                }
                attempts++; // No infinite loops
            }

            return logFileExists;
        }

        public bool SupportedByDevice(int printerID)
        {
            bool result = false;
            try
            {
                InterfaceVersion version = GetInterfaceVersion(printerID);
                if (version != null) result = true;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            return result;
        }

        private void CreateFile(int printerID, DeviceLogFileType logType)
        {
            DeviceLogsService deviceLogsService = GetDeviceLogsService(printerID);
            deviceLogsService.Timeout = timeoutMs;
            CreateFileRequest createFileRequest = new CreateFileRequest();

            switch (logType)
            {
                case DeviceLogFileType.Audit:
                    createFileRequest.FileType = AuditLogString;
                    break;
                case DeviceLogFileType.Diagnostic:
                    createFileRequest.FileType = DiagnosticLogString;
                    break;
            }

            VoidResponse voidResponse = deviceLogsService.CreateFile(createFileRequest);
        }

        private GetFileStatusResponse GetFileStatus(int printerID)
        {
            DeviceLogsService deviceLogsService = GetDeviceLogsService(printerID);
            deviceLogsService.Timeout = timeoutMs;
            GetFileStatusRequest getFileStatusRequest = new GetFileStatusRequest();
            return deviceLogsService.GetFileStatus(getFileStatusRequest);
        }

        private void DeleteFile(int printerID)
        {
            DeviceLogsService deviceLogsService = GetDeviceLogsService(printerID);
            deviceLogsService.Timeout = timeoutMs;
            DeleteFileRequest deleteFileRequest = new DeleteFileRequest();
            try
            {
                deviceLogsService.DeleteFile(deleteFileRequest);
            }
            catch (SoapException soapException)
            {
                if (soapException.Detail == null || soapException.Detail.FirstChild == null || soapException.Detail.FirstChild.Name != "FileDoesNotExistException") throw;
            }
        }

        private InterfaceVersion GetInterfaceVersion(int printerID)
        {
            DeviceLogsService deviceLogsService = GetDeviceLogsService(printerID);
            deviceLogsService.Timeout = timeoutMs;
            GetInterfaceVersionRequest getInterfaceVersionRequest = new GetInterfaceVersionRequest();
            InterfaceVersion getInterfaceVersionResponse = deviceLogsService.GetInterfaceVersion(getInterfaceVersionRequest);
            return getInterfaceVersionResponse;
        }

        private static bool RemoteCertificateValidationCB(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return ((sslPolicyErrors == SslPolicyErrors.None));
        }
    }

    #region DEvice Logging WebService Approach1

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "DeviceLogsService", Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class DeviceLogsService : Microsoft.Web.Services3.WebServicesClientProtocol
    {

        private System.Threading.SendOrPostCallback GetInterfaceVersionOperationCompleted;

        private System.Threading.SendOrPostCallback CreateFileOperationCompleted;

        private System.Threading.SendOrPostCallback GetFileStatusOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteFileOperationCompleted;

        /// <remarks/>
        public DeviceLogsService()
        {
            this.Url = "http://localhost/webservices/office/logretrieval/1";
        }

        /// <remarks/>
        public event GetInterfaceVersionCompletedEventHandler GetInterfaceVersionCompleted;

        /// <remarks/>
        public event CreateFileCompletedEventHandler CreateFileCompleted;

        /// <remarks/>
        public event GetFileStatusCompletedEventHandler GetFileStatusCompleted;

        /// <remarks/>
        public event DeleteFileCompletedEventHandler DeleteFileCompleted;

        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("InterfaceVersion", Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public InterfaceVersion GetInterfaceVersion([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")] GetInterfaceVersionRequest GetInterfaceVersionRequest)
        {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest});
            return ((InterfaceVersion)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetInterfaceVersion(GetInterfaceVersionRequest GetInterfaceVersionRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, callback, asyncState);
        }

        /// <remarks/>
        public InterfaceVersion EndGetInterfaceVersion(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((InterfaceVersion)(results[0]));
        }

        /// <remarks/>
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequest GetInterfaceVersionRequest)
        {
            this.GetInterfaceVersionAsync(GetInterfaceVersionRequest, null);
        }

        /// <remarks/>
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequest GetInterfaceVersionRequest, object userState)
        {
            if ((this.GetInterfaceVersionOperationCompleted == null))
            {
                this.GetInterfaceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInterfaceVersionOperationCompleted);
            }
            this.InvokeAsync("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, this.GetInterfaceVersionOperationCompleted, userState);
        }

        private void OnGetInterfaceVersionOperationCompleted(object arg)
        {
            if ((this.GetInterfaceVersionCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInterfaceVersionCompleted(this, new GetInterfaceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
       

        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public VoidResponse CreateFile([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")] CreateFileRequest CreateFileRequest)
        {
            object[] results = this.Invoke("CreateFile", new object[] {
                        CreateFileRequest});
            return ((VoidResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateFile(CreateFileRequest CreateFileRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("CreateFile", new object[] {
                        CreateFileRequest}, callback, asyncState);
        }

        /// <remarks/>
        public VoidResponse EndCreateFile(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponse)(results[0]));
        }

        /// <remarks/>
        public void CreateFileAsync(CreateFileRequest CreateFileRequest)
        {
            this.CreateFileAsync(CreateFileRequest, null);
        }

        /// <remarks/>
        public void CreateFileAsync(CreateFileRequest CreateFileRequest, object userState)
        {
            if ((this.CreateFileOperationCompleted == null))
            {
                this.CreateFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFileOperationCompleted);
            }
            this.InvokeAsync("CreateFile", new object[] {
                        CreateFileRequest}, this.CreateFileOperationCompleted, userState);
        }

        private void OnCreateFileOperationCompleted(object arg)
        {
            if ((this.CreateFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateFileCompleted(this, new CreateFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
       

        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("GetFileStatusResponse", Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetFileStatusResponse GetFileStatus([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")] GetFileStatusRequest GetFileStatusRequest)
        {
            object[] results = this.Invoke("GetFileStatus", new object[] {
                        GetFileStatusRequest});
            return ((GetFileStatusResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFileStatus(GetFileStatusRequest GetFileStatusRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetFileStatus", new object[] {
                        GetFileStatusRequest}, callback, asyncState);
        }

        /// <remarks/>
        public GetFileStatusResponse EndGetFileStatus(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetFileStatusResponse)(results[0]));
        }

        /// <remarks/>
        public void GetFileStatusAsync(GetFileStatusRequest GetFileStatusRequest)
        {
            this.GetFileStatusAsync(GetFileStatusRequest, null);
        }

        /// <remarks/>
        public void GetFileStatusAsync(GetFileStatusRequest GetFileStatusRequest, object userState)
        {
            if ((this.GetFileStatusOperationCompleted == null))
            {
                this.GetFileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileStatusOperationCompleted);
            }
            this.InvokeAsync("GetFileStatus", new object[] {
                        GetFileStatusRequest}, this.GetFileStatusOperationCompleted, userState);
        }

        private void OnGetFileStatusOperationCompleted(object arg)
        {
            if ((this.GetFileStatusCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileStatusCompleted(this, new GetFileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [return: System.Xml.Serialization.XmlElementAttribute("VoidResponse", Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public VoidResponse DeleteFile([System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")] DeleteFileRequest DeleteFileRequest)
        {
            object[] results = this.Invoke("DeleteFile", new object[] {
                        DeleteFileRequest});
            return ((VoidResponse)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginDeleteFile(DeleteFileRequest DeleteFileRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("DeleteFile", new object[] {
                        DeleteFileRequest}, callback, asyncState);
        }

        /// <remarks/>
        public VoidResponse EndDeleteFile(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((VoidResponse)(results[0]));
        }

        /// <remarks/>
        public void DeleteFileAsync(DeleteFileRequest DeleteFileRequest)
        {
            this.DeleteFileAsync(DeleteFileRequest, null);
        }

        /// <remarks/>
        public void DeleteFileAsync(DeleteFileRequest DeleteFileRequest, object userState)
        {
            if ((this.DeleteFileOperationCompleted == null))
            {
                this.DeleteFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileOperationCompleted);
            }
            this.InvokeAsync("DeleteFile", new object[] {
                        DeleteFileRequest}, this.DeleteFileOperationCompleted, userState);
        }

        private void OnDeleteFileOperationCompleted(object arg)
        {
            if ((this.DeleteFileCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileCompleted(this, new DeleteFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
       
       
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    
    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class GetFileStatusResponse
    {

        private LogFileStatus statusField;

        private string fileUrlField;

        /// <remarks/>
        public LogFileStatus Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public string FileUrl
        {
            get
            {
                return this.fileUrlField;
            }
            set
            {
                this.fileUrlField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class CreateFileRequest
    {

        private string fileTypeField;

        /// <remarks/>
        public string FileType
        {
            get
            {
                return this.fileTypeField;
            }
            set
            {
                this.fileTypeField = value;
            }
        }
    }

    /// <remarks/>
    [Serializable()]
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.obrefen.com/webservices/office/logretrieval/1")]
    public class InterfaceVersion
    {

        private short majorVersionField;

        private short minorVersionField;

        private short revisionField;

        /// <remarks/>
        public short MajorVersion
        {
            get
            {
                return this.majorVersionField;
            }
            set
            {
                this.majorVersionField = value;
            }
        }

        /// <remarks/>
        public short MinorVersion
        {
            get
            {
                return this.minorVersionField;
            }
            set
            {
                this.minorVersionField = value;
            }
        }

        /// <remarks/>
        public short Revision
        {
            get
            {
                return this.revisionField;
            }
            set
            {
                this.revisionField = value;
            }
        }
    }

    #endregion
}
