using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Web.Services.Protocols;
using Obrefen.EIP.WebServices;

namespace Obrefen.EIP.AccessConfiguration
{
    public class AccessConfigServiceHelper : EipWcfWebServiceHelper
    {
        /// <summary>
        /// Stays null until SetupService runs with a device set. Calling any service method before
        /// that throws NullReferenceException.
        /// </summary>
        AccessConfigPortClient ServiceProxy;

        /// <summary>
        /// Created once per helper and reused by every signed change request.
        /// </summary>
        private readonly SecurityHeaderType SecuredHeader;

        public string ApplicationLabel { get { return "EIP WCF Access Configuration Client"; } }

        /// <summary>
        /// Construct AccessConfiguration object
        /// </summary>
        public AccessConfigServiceHelper() : base()
        {
            SecuredHeader = new SecurityHeaderType();
            // The array has exactly one slot, sized for the single security element the change
            // methods place at index 0. SetValue at index 0 relies on this length.
            SecuredHeader.Any = new System.Xml.XmlElement[1];
            // This is a relative service path. SetupService builds the full address by combining
            // it with the device.
            WebserviceLocation = "webservices/office/accessconfig/1/";
            // The device service uses SOAP 1.1 message framing.
            SoapVersion = System.ServiceModel.Channels.MessageVersion.Soap11;
        }

        /// <summary>
        /// Common setup for the services.
        /// </summary>
        public override void SetupService()
        {
            // Base setup runs first because CreateClient depends on the device and settings it
            // prepares.
            base.SetupService();

            //if no Device, cannot setup client as Url comes from device
            if (Device == string.Empty)
            {
                // The endpoint address comes from the device, so with no device the existing proxy
                // is neither closed nor replaced and stays as it was.
                return;
            }

            if (ServiceProxy != null)
            {
                // The previous client is closed (or aborted when faulted) before a new one is
                // created, so repeated setup does not leave an open channel behind.
                if (ServiceProxy.State == CommunicationState.Faulted)
                {
                    ServiceProxy.Abort();
                }
                else
                {
                    ServiceProxy.Close();
                }
            }

            // The proxy is rebuilt on every setup so that a change of device or settings made in
            // the base setup takes effect.
            ServiceProxy = CreateClient<AccessConfigPortClient>(false);
        }

        /// <summary>
        /// This GetInterfaceVersion returns the supported AccessConfig interface versions.
        /// </summary>
        /// <returns>Versions of interface supported</returns>
        public InterfaceVersion GetInterfaceVersion()
        {
            try
            {
              // Only a SoapException is mapped here. WCF and network errors reach the caller
              // unchanged.
              return ServiceProxy.GetInterfaceVersion(new GetInterfaceVersionRequest());
            }
            catch (SoapException soapException)
            {
                // The SoapException is converted into the exception ParseSoapException returns,
                // which replaces the raw fault.
                throw ParseSoapException(soapException);
            }
        }

        /// <summary>
        /// This method returns access configuration status
        /// </summary>
        /// <param name="request">GetAccessConfigInfoRequest</param>
        /// <returns>GetAccessConfigInfoResponseElement</returns>
        public GetAccessConfigInfoResponseElement[] GetAccessConfigInfo(GetAccessConfigInfoRequest request)
        {
            try
            {
                return ServiceProxy.GetAccessConfigInfo(request);
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                // Every exception the filter admits is passed through HandleExceptions, and the
                // mapped exception it returns is the one thrown to the caller.
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method sets the access configuration info
        /// </summary>
        /// <param name="request">SetAccessConfigInfoRequest</param>
        /// <returns>VoidResponse</returns>
        public VoidResponse SetAccessConfigInfo(SetAccessConfigInfoRequest request)
        {
            try
            {
                if (RequiresLogin)
                {
                    // Slot 0 is overwritten with a freshly generated security element before every
                    // signed call, so the header always carries the element built for this
                    // request. All signed calls share this one header instance.
                    SecuredHeader.Any.SetValue(GenerateSecurityElement(), 0);
                    return ServiceProxy.SetAccessConfigInfo(SecuredHeader, request);
                }
                else
                {
                    // A null header sends the change unsigned. This branch is taken only when
                    // RequiresLogin is false.
                    return ServiceProxy.SetAccessConfigInfo(null, request);
                }
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method returns application feature access configuration status
        /// </summary>
        /// <param name="request">GetApplicationFeatureAccessConfigInfoRequest</param>
        /// <returns>GetApplicationFeatureAccessConfigInfoResponseElement</returns>
        public GetApplicationFeatureAccessConfigInfoResponseElement[] GetApplicationFeatureAccessConfigInfo(GetApplicationFeatureAccessConfigInfoRequest request)
        {
            try
            {
                return ServiceProxy.GetApplicationFeatureAccessConfigInfo(request);
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method sets the application feature access configuration info
        /// </summary>
        /// <param name="request">SetApplicationFeatureAccessConfigInfoRequest</param>
        /// <returns>VoidResponse</returns>
        public VoidResponse SetApplicationFeatureAccessConfigInfo(SetApplicationFeatureAccessConfigInfoRequest request)
        {
            try
            {
                if (RequiresLogin)
                {
                    SecuredHeader.Any.SetValue(GenerateSecurityElement(), 0);
                    return ServiceProxy.SetApplicationFeatureAccessConfigInfo(SecuredHeader, request);
                }
                else
                {
                    return ServiceProxy.SetApplicationFeatureAccessConfigInfo(null, request);
                }
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method gets the Accounting Method Configuration from the device
        /// </summary>
        /// <returns>GetAccountingMethodConfigurationResponseType</returns>
        public GetAccountingMethodConfigurationResponseType GetAccountingMethodConfiguration()
        {
            try
            {
                return ServiceProxy.GetAccountingMethodConfiguration(new VoidRequest());
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method sets the accounting method configuration
        /// </summary>
        /// <param name="AccountingConfigType">SetAccountingMethodConfigurationRequestType</param>
        public void SetAccountingMethodConfiguration(SetAccountingMethodConfigurationRequestType AccountingConfigType)
        {
            try
            {
                if (RequiresLogin)
                {
                    SecuredHeader.Any.SetValue(GenerateSecurityElement(), 0);
                    // The operation has no return value, so success shows only as the absence of
                    // an exception.
                    ServiceProxy.SetAccountingMethodConfiguration(SecuredHeader, AccountingConfigType);
                }
                else
                {
                    ServiceProxy.SetAccountingMethodConfiguration(null, AccountingConfigType);
                }
            }
            catch (Exception ex) when (ex is EipSoapException || ex is SoapException || ex is System.Net.WebException || ex is FaultException || ex is CommunicationException || ex is TimeoutException || ex is System.FormatException || ex != null || ex is System.OverflowException)
            {
                throw HandleExceptions(ex);
            }
        }

        /// <summary>
        /// This method sets the Access Configuration on the device
        /// </summary>
        /// <param name="AccessConfigType">SetAccessConfigurationRequestType</param>
        public void SetAccessConfiguration(SetAccessConfigurationRequestType AccessConfigType)
        {
            try
            {
                if (RequiresLogin)
                {
                    SecuredHeader.Any.SetValue(GenerateSecurityElement(), 0);
                    ServiceProxy.SetAccessConfiguration(SecuredHeader, AccessConfigType);
                }
                else
                {
                    ServiceProxy.SetAccessConfiguration(null, AccessConfigType);
                }
            }
            catch (SoapException soapException)
            {
                // The fault is rethrown as the same object without mapping. Any other exception
                // type escapes this method untouched.
                throw soapException;
            }
        }

        /// <summary>
        /// This method gets the Access Configuration from the device
        /// </summary>
        /// <returns>GetAccessConfigurationResponseType</returns>
        public GetAccessConfigurationResponseType GetAccessConfiguration()
        {
            try
            {
                return ServiceProxy.GetAccessConfiguration(new VoidRequest());
            }
            catch (SoapException soapException)
            {
                // The same rule applies here: a SoapException is passed on as is and other errors
                // are not caught.
                throw soapException;
            }
        }
    }
}
