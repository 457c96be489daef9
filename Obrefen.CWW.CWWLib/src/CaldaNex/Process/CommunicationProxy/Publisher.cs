using System;
using System.Net;
using System.Text;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;
using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process.CommunicationProxy
{
    /// <summary>
    /// The publisher side of the XCG gateway: registers this site and its services with the gateway web service
    /// (XCG_Publisher) under the site's publisher GUID and tokens from XCGProxyConstants, and sends, fetches and
    /// waits for data of a service. A service's ID is its place in XCGProxyConstants.SupportedServices followed by
    /// OptionalServices, counted from 1.
    /// </summary>
    public class Publisher : Base
    {
        /// <summary>Asked while waiting for data; true ends the wait.</summary>
        public delegate bool AbortWaitForData();

        /// <summary>The gateway refused a registration for a wrong chargeback; carries the gateway's status.</summary>
        public class WrongChargeChargeBack : ApplicationException
        {
            public RegistrationStatus RegistrationStatus;

            public WrongChargeChargeBack(string message, RegistrationStatus status) : base(message)
            {
                RegistrationStatus = status;
            }
        }

        public XCG_Publisher myGateway = new XCG_Publisher();
        private string publisherGuid;
        private string publisherName;
        private byte[] authenticationToken = new byte[0];
        private byte[] authorizationToken = new byte[0];
        private long applicationID;
        private bool autoSync = true;
        private int waitTimeout = 60;

        public Publisher()
        {
            SetConfiguration();
        }

        /// <summary>Reads the gateway URL, the publisher identity and the tokens from the settings.</summary>
        public void SetConfiguration()
        {
            string url = XCGProxyConstants.XcgUrl;
            if (!string.IsNullOrEmpty(url))
                myGateway.Url = url;
            publisherGuid = XCGProxyConstants.PublisherGuid;
            publisherName = XCGProxyConstants.PublisherName;
            authenticationToken = ToBytes(XCGProxyConstants.AuthenticationToken);
            authorizationToken = ToBytes(XCGProxyConstants.AuthorizationToken);
            long id;
            if (long.TryParse(AppGlobalSettingsUtils.GetValueForKey("gs_XcgApplicationID") as string, out id))
                applicationID = id;
            myGateway.Proxy = new Proxy().GetWebProxy(myGateway.Url);
        }

        private static byte[] ToBytes(string token)
        {
            return string.IsNullOrEmpty(token) ? new byte[0] : Encoding.UTF8.GetBytes(token);
        }

        private static long ServiceID(string serviceName)
        {
            int i = Array.IndexOf(XCGProxyConstants.SupportedServices, serviceName);
            if (i >= 0)
                return i + 1;
            i = Array.IndexOf(XCGProxyConstants.OptionalServices, serviceName);
            if (i >= 0)
                return XCGProxyConstants.SupportedServices.Length + i + 1;
            throw new ApplicationException("Unknown XCG service: " + serviceName);
        }

        private void Register()
        {
            myGateway.Register(publisherGuid, publisherName, applicationID, authenticationToken, authorizationToken,
                XCGProxyConstants.PublisherPort, (CommunicationMethod)XCGProxyConstants.CommunicationId, XCGProxyConstants.SoftwareVersion);
        }

        public RegistrationStatus CheckRegistrationStatus(out int warningCode)
        {
            warningCode = 0;
            return myGateway.CheckStatus(publisherGuid, authenticationToken, ServiceID(XCGProxyConstants.RegistrationService), authorizationToken);
        }

        public RegistrationStatus CheckRegistrationStatusForXda(out int warningCode, out string accountGuid)
        {
            accountGuid = "";
            return CheckRegistrationStatus(out warningCode);
        }

        public RegistrationStatus CheckRegistration()
        {
            return CheckRegistration(false);
        }

        /// <summary>Registers when the gateway does not know this publisher yet (or always, when forced).</summary>
        public RegistrationStatus CheckRegistration(bool forceRegistration)
        {
            int warningCode;
            RegistrationStatus status = CheckRegistrationStatus(out warningCode);
            if (forceRegistration || status == RegistrationStatus.NotRegistered)
            {
                Register();
                RegisterServices();
                status = CheckRegistrationStatus(out warningCode);
            }
            return status;
        }

        public AMPushError RegisterWithNewAccout(out RegistrationStatus newStatus, out int warningCode)
        {
            Register();
            newStatus = CheckRegistrationStatus(out warningCode);
            return newStatus == RegistrationStatus.Rejected ? AMPushError.REGISTRATION_REJECTED : AMPushError.NO_ERROR;
        }

        public bool ReRegister(string newAuthorizationToken)
        {
            byte[] token = ToBytes(newAuthorizationToken);
            myGateway.ReRegister(publisherGuid, authenticationToken, token);
            authorizationToken = token;
            XCGProxyConstants.AuthorizationToken = newAuthorizationToken;
            return true;
        }

        public void Unregister()
        {
            myGateway.Unregister(publisherGuid, authenticationToken);
        }

        public void RegisterServices()
        {
            string[] supported = XCGProxyConstants.SupportedServices;
            string[] optional = XCGProxyConstants.OptionalServices;
            long[] ids = new long[supported.Length + optional.Length];
            for (int i = 0; i < ids.Length; i++)
                ids[i] = i + 1;
            myGateway.PublisherServiceRegister(publisherGuid, authenticationToken, ids);
        }

        public void UnregisterServices()
        {
            myGateway.PublisherServiceUnregister(publisherGuid, authenticationToken);
        }

        /// <summary>Sends data to a service; with checkRegistration, only when the gateway has approved this publisher.</summary>
        public bool Send(string serviceName, byte[] message, bool checkRegistration)
        {
            int warningCode;
            if (checkRegistration && CheckRegistrationStatus(out warningCode) != RegistrationStatus.Approved)
                return false;
            myGateway.SendData(publisherGuid, authenticationToken, ServiceID(serviceName), message, ZipUtils.CompressFlag);
            return true;
        }

        public byte[][] GetData(string serviceName, byte[] buffer, bool checkRegistration)
        {
            int warningCode;
            if (checkRegistration && CheckRegistrationStatus(out warningCode) != RegistrationStatus.Approved)
                return null;
            return myGateway.GetData(publisherGuid, authenticationToken, ServiceID(serviceName), buffer, ZipUtils.CompressFlag);
        }

        public bool WaitForData(string serviceName, AbortWaitForData abortWait)
        {
            int timeout = waitTimeout;
            return WaitForData(serviceName, abortWait, ref timeout);
        }

        /// <summary>Asks the gateway, until data is there, the wait is aborted or newTimeout seconds have passed.</summary>
        public bool WaitForData(string serviceName, AbortWaitForData abortWait, ref int newTimeout)
        {
            DateTime end = DateTime.Now.AddSeconds(newTimeout);
            long serviceID = ServiceID(serviceName);
            while (abortWait == null || !abortWait())
            {
                if (myGateway.WaitForData(publisherGuid, authenticationToken, serviceID))
                    return true;
                if (DateTime.Now >= end)
                    break;
            }
            return false;
        }

        public void UpdatePublisherProperties(string appName, string authorizationToken)
        {
            publisherName = appName;
            this.authorizationToken = ToBytes(authorizationToken);
            myGateway.UpdateProperties(publisherGuid, authenticationToken, myGateway.GetProperties(publisherGuid, authenticationToken));
        }

        public void UpdateGatewayProperties(int iisPort, string ipAddress, string siteName, string version)
        {
            publisherName = siteName;
            myGateway.UpdateProperties(publisherGuid, authenticationToken, myGateway.GetProperties(publisherGuid, authenticationToken));
        }

        public void UpdateGatewayProperties(long applicationID)
        {
            this.applicationID = applicationID;
            myGateway.UpdateProperties(publisherGuid, authenticationToken, myGateway.GetProperties(publisherGuid, authenticationToken));
        }

        public void SetStatusAutoSync(bool syncFlag)
        {
            autoSync = syncFlag;
        }

        public bool CheckStatusAutoSync()
        {
            return autoSync;
        }

        public bool CheckStatusForXdape(string accountGuid)
        {
            int warningCode;
            return CheckRegistrationStatus(out warningCode) == RegistrationStatus.Approved;
        }

        public RegistrationStatus CheckXDARegistrationStatus(int iProductType, bool bEnforceXsmRegistrationTypeCheck, string sSiteGUID, string oAuthenticationToken, string oAuthorizationToken, out int warningCode)
        {
            warningCode = 0;
            return myGateway.CheckStatus(sSiteGUID, ToBytes(oAuthenticationToken), ServiceID(XCGProxyConstants.RegistrationService), ToBytes(oAuthorizationToken));
        }

        /// <summary>True when the gateway at serviceUrl accepts the publisher's credentials.</summary>
        public static bool TestConnection(string serviceUrl, string pubId)
        {
            XCG_Publisher gateway = new XCG_Publisher();
            gateway.Url = serviceUrl;
            return gateway.VerifyCredentials(pubId, ToBytes(XCGProxyConstants.AuthenticationToken));
        }

        public bool TestConnction(string pubGuid)
        {
            return myGateway.VerifyCredentials(pubGuid, authenticationToken);
        }
    }
}
