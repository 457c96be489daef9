using System;
using System.Net;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Design;
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Security;
using Obrefen.EIP.Security;
using Obrefen.EIP.DeviceConfiguration;
using Obrefen.EIP.SNMP;

namespace Obrefen.CWW.Discovery.WebProxyService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class UpdateRegistrationRequest {
        
        private Registration entryField;
        
        private int checksumField;
        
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
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class VoidResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class DeleteRegistrationRequest {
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
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class ChecksumResponse {
        private int checksumField;

        public int Checksum {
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
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class PutRegistrationRequest {
        private Registration entryField;
        private string browserTypeField;

        public Registration entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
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
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class PutWebletRequest {
        private Weblet entryField;
        private string browserTypeField;

        public Weblet entry {
            get {
                return this.entryField;
            }
            set {
                this.entryField = value;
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
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class InterfaceVersion {
        private short majorVersionField;
        private short minorVersionField;
        private short revisionField;

        public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://www.obrefen.com/webservices/office/cuiregistration/1")]
    public class GetInterfaceVersionRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PutRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PutRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeleteRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ChecksumResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChecksumResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetRegistrationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetRegistrationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetRegistrationResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListRegistrationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ListRegistrationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ListRegistrationsResponseElement[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListRegistrationsResponseElement[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PutWebletCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PutWebletCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public VoidResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VoidResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWebletCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetWebletCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetWebletResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetWebletResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Class is used as a  factory creator
    /// </summary>
    public class EIPWebProxyFactory
    {
        /// <summary>
        /// Appends the path of the web service to the device address and returns the endpoint reference
        /// </summary>
        /// <param name="webService">Relative path to the web service.  Ex: CUIRegistration/1/</param>
        /// <param name="deviceAddress">IP address or hostname of the device</param>
        /// <param name="useSSL">Use a secured connection</param>
        private static EndpointReference CreateUriDestination(string webService, string deviceAddress, bool useSSL)
        {
            string uriFormat = "http{0}://{1}/{2}";
            string secure = string.Empty;

            if (useSSL)
            {
                secure = "s";
            }

            Uri uriDest = new Uri(string.Format(uriFormat, secure, deviceAddress, webService));

            return new EndpointReference(uriDest);
        }

        /// <summary>
        /// Constructs a username token.  Doesn't hold the password in the clear
        /// </summary>
        /// <param name="userName">The administrator username</param>
        /// <param name="password">The administrator password</param>
        /// <returns>UsernameToken instance</returns>
        private static UsernameToken GetClientCredentialToken(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return null;
            }

            UsernameToken credToken = new UsernameToken(userName, password, PasswordOption.SendHashed);

            return credToken;
        }

        /// <summary>
        /// Returns an instance of the policy from the client side
        /// </summary>
        private static Policy GetClientPolicy()
        {
            Policy policy = new Policy();

            policy.Assertions.Add(new UsernameOverTransportAssertion());

            return policy;
        }

        /// <summary>
        /// Sets up the server for the web proxy call
        /// </summary>
        private static void SetUpServicePoint()
        {
            ServicePointSSLManager manager = new ServicePointSSLManager();
            manager.SSLCertificationTrustType = SSLCertificationTrustType.Ignore;

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
            ServicePointManager.MaxServicePointIdleTime = manager.MaxServicePointIdleTime;
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;
        }

        /// <summary>
        /// Returns an instance of CUIRegistrationWebProxy
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static CUIRegistrationWebProxy GetCUIRegistrationWebProxy(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            CUIRegistrationWebProxy proxy = new CUIRegistrationWebProxy();
            proxy.Destination = CreateUriDestination("webservices/office/cuiregistration/1/", deviceAddress, useSSL);

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
                proxy.RequestSoapContext.Security.Tokens.Add(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of XConfigNetworkWebProxy
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static XConfigNetworkWebProxy GetXConfigNetworkWebProxy(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            XConfigNetworkWebProxy proxy = new XConfigNetworkWebProxy();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.Destination = CreateUriDestination("webservices/XConfig-Network/01", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of XConfigSecurityWebProxy
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSecurityWebProxy GetXConfigSecurityWebProxy(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSecurityWebProxy proxy = new Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSecurityWebProxy();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.Destination = CreateUriDestination("webservices/XConfig-Security/01", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of XConfigSslBinding
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding GetXConfigSslBindingWebProxy(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding proxy = new Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.RequireMtom = true;
            proxy.Destination = CreateUriDestination("webservices/XConfig-Security/01", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of the security helper
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static SecurityServiceHelper GetSecurityServiceHelper(string deviceAddress, string userName, string password, bool useSSL)
        {
            SecurityServiceHelper securityServiceHelper = new SecurityServiceHelper();
            securityServiceHelper.Device = deviceAddress;
            securityServiceHelper.Secured = useSSL;
            securityServiceHelper.RequiresLogin = true;
            securityServiceHelper.User = userName;
            securityServiceHelper.Password = password;
            securityServiceHelper.SendPlainTextPassword = false;

            securityServiceHelper.SetupService();

            return securityServiceHelper;
        }

        /// <summary>
        /// Returns an instance of XConfigSslBinding
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding GetXConfigSslBindingWebProxyForAddCert(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding proxy = new Obrefen.CWW.Discovery.WebProxyService.Security.XConfigSslBinding();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.RequireMtom = true;
            proxy.Destination = CreateUriDestination("webservices/XConfig-Security/1", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of XConfigUIwsdl
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.CWW.Discovery.WebProxyService.PrinterDefaults.XConfigUIwsdl GetXConfigUIwsdl(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.CWW.Discovery.WebProxyService.PrinterDefaults.XConfigUIwsdl proxy = new Obrefen.CWW.Discovery.WebProxyService.PrinterDefaults.XConfigUIwsdl();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.Destination = CreateUriDestination("webservices/XConfig-UI/01", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Returns an instance of AccessConfigService
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.CWW.Discovery.WebProxyService.Access.AccessConfigService GetAccessConfigurationService(string deviceAddress, string userName, string password, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.CWW.Discovery.WebProxyService.Access.AccessConfigService proxy = new Obrefen.CWW.Discovery.WebProxyService.Access.AccessConfigService();
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;

            proxy.Destination = CreateUriDestination("webservices/office/accessconfig/1", deviceAddress, useSSL);
            proxy.SetPolicy(GetClientPolicy());

            UsernameToken credToken = GetClientCredentialToken(userName, password);

            if (credToken != null)
            {
                proxy.SetClientCredential<UsernameToken>(credToken);
            }

            //Turn off auto proxy
            proxy.Proxy = null;

            return proxy;
        }

        /// <summary>
        /// Method used to consume Card Reader web proxy service
        /// </summary>
        /// <param name="deviceAddress">Device IP</param>
        /// <param name="useSSL">If secured connection is needed</param>
        public static Obrefen.EIP.CardReader.CardReaderServiceHelper GetCardReaderConfigurationService(string deviceAddress, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.EIP.CardReader.CardReaderServiceHelper cardReaderclient = new Obrefen.EIP.CardReader.CardReaderServiceHelper();
            cardReaderclient.Device = deviceAddress;
            cardReaderclient.Secured = useSSL;
            cardReaderclient.SetupService();

            return cardReaderclient;
        }

        /// <summary>
        /// Method used to consume Template Management web proxy service
        /// </summary>
        /// <param name="deviceAddress">Device IP</param>
        /// <param name="useSSL">If secured connection is needed</param>
        public static Obrefen.CWW.Discovery.EIP.Security.TemplateManagementWebProxy GetTemplateManagementWebProxy(string deviceAddress, bool useSSL)
        {
            Obrefen.CWW.Discovery.EIP.Security.TemplateManagementWebProxy proxy = new Obrefen.CWW.Discovery.EIP.Security.TemplateManagementWebProxy();
            proxy.RequireMtom = false;
            proxy.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;

            proxy.Destination = CreateUriDestination("webservices/office/template_management/1", deviceAddress, useSSL);

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

            return proxy;
        }

        public static Obrefen.EIP.SNMP.WSSNMPService SetcdwdUsingService(string deviceAddress, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.EIP.SNMP.WSSNMPService SetcdwdUsingService = new Obrefen.EIP.SNMP.WSSNMPService();
            SetcdwdUsingService.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            SetcdwdUsingService.Url = String.Format((useSSL? "https://{0}/{1}" : "http://{0}/{1}"), deviceAddress, "webservices/SNMP/1");

            return SetcdwdUsingService; 
        }


        /// <summary>
        /// Returns an instance of the DeviceConfigurationServiceHelper
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="userName">Administrator user name</param>
        /// <param name="password">Administrator password</param>
        /// <param name="useSSL">Use a secured connection</param>
        public static Obrefen.EIP.DeviceConfiguration.DeviceConfigurationServiceHelper GetDeviceConfigurationServiceHelper(string deviceAddress, string userName, string password, bool useSSL)
        {
            DeviceConfigurationServiceHelper deviceConfigurationServiceHelper = new DeviceConfigurationServiceHelper();
            deviceConfigurationServiceHelper.Device = deviceAddress;
            deviceConfigurationServiceHelper.Secured = useSSL;
            deviceConfigurationServiceHelper.RequiresLogin = false;
            deviceConfigurationServiceHelper.User = userName;
            deviceConfigurationServiceHelper.Password = password;
            deviceConfigurationServiceHelper.SendPlainTextPassword = false;

            deviceConfigurationServiceHelper.SetupService();

            return deviceConfigurationServiceHelper;
        }

        /// <summary>
        /// Method to get an instance of SNMPServiceHelper
        /// </summary>
        /// <param name="deviceAddress">IP address of the device</param>
        /// <param name="useSSL">use secured or non secured connection</param>
        /// <returns>INstance of SNMPServiceHelper</returns>
        public static Obrefen.EIP.SNMP.SNMPServiceHelper GetSNMPServiceHelper(string deviceAddress, bool useSSL)
        {
            //Set up the server
            SetUpServicePoint();

            Obrefen.EIP.SNMP.SNMPServiceHelper snmpHelper = new Obrefen.EIP.SNMP.SNMPServiceHelper();
            snmpHelper.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
            snmpHelper.Device = deviceAddress;
            snmpHelper.Secured = useSSL;

            //Connect to the device
            snmpHelper.Connect();

            return snmpHelper;
        }
    }
}
