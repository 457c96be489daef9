using System;
using System.Net;
using AgentUtilities;

namespace PrintClientMessenger
{
    public class PCMWebServiceClient
    {
        private const string CONDITION_NOT_SERIOUS_MESSAGE = "This condition where communication with the XDM Web Service is not possible at this time is not serious unless it persists for an extended period of time.  If condition persists, please contact system administrator to establish communications.";

        /// <summary>
        /// Marked obsolete with error set to true, so any call to the parameterless constructor
        /// fails to compile and the service URL must always be supplied.
        /// </summary>
        [System.Obsolete("Do not use this ctor. Use overloaded version of ctor instead!", true)]
        public PCMWebServiceClient()
        {
        }

        public PCMWebServiceClient(string webServiceURL)
        {
            m_webServiceProxy.Url = webServiceURL;
            // An empty WebProxy has no address, so requests go straight to the service instead of
            // through the system default proxy.
            m_webServiceProxy.Proxy = new System.Net.WebProxy();
        }

        public string GetChargebacksFromXDM (string shortLang)
        {
            // On failure this empty string is returned, so callers must treat empty as "no new
            // codes" and keep their previous ones.
            string chargebackXML = string.Empty;
            try
            {
                chargebackXML = m_webServiceProxy.GetChargebackCodesWithTranslations(Environment.UserDomainName,
                    Environment.UserName, Environment.MachineName, shortLang);
                
                EventLogger.getInstance().WriteEntry("Chargeback codes obtained from XDM server",
                EventLogger.LogLevelEnum.LL_HIGH, EventLogger.XPAEventLogEventId.INITIAL_PCMWEBSERVICE_COMMUNICATION_EVENT);
            }
            catch(Exception ex)
            {
                EventLogger.getInstance().WriteEntry("Chargeback codes not obtained from XDM server at this time - will re-try later.  Error=> " + ex.ToString()
                    + " Using previous Chargeback codes from last time successfully communicated with XDM.  " + CONDITION_NOT_SERIOUS_MESSAGE, EventLogger.LogLevelEnum.LL_IMPORTANT,
                    EventLogger.XPAEventLogEventId.FAILED_PCMWEBSERVICE_COMMUNICATION_EVENT);
            }
            return chargebackXML;
        }


        public int SendActivityDataToXDM(string combinedXmlData)
        {
            // Stays 1 when the call throws, so callers cannot tell a failure from a service reply
            // of 1.
            int retVal = 1;
            try
            {
                retVal = m_webServiceProxy.StoreActivityLogData(combinedXmlData);
            }
            catch(Exception ex)
            {
                EventLogger.getInstance().WriteEntry("Exception caught in PCMWebServiceClient.SendActivityDataToXDM " + ex.ToString(),
				EventLogger.LogLevelEnum.LL_IMPORTANT, EventLogger.XPAEventLogEventId.PCMWEBCLIENT_EVENT);
            }
            return retVal;
        }

        /// <summary>
        /// On failure the ref dates and currency symbol may keep the caller's values, so check for
        /// an empty return before using them.
        /// </summary>
        public string GetUserQuotaInfoFromXDM(string networkUserName, ref DateTime startDate, ref DateTime endDate, ref string currencySymbol)
        {
            string userQuotaData = string.Empty;
            
            try
            {
                userQuotaData = m_webServiceProxy.GetUserPrintQuotaData(networkUserName, ref startDate, ref endDate, ref currencySymbol);
                EventLogger.getInstance().WriteEntry("GetUserQuotaInfoFromXDM: Quota data obtained from XDM server",
                    EventLogger.LogLevelEnum.LL_HIGH, EventLogger.XPAEventLogEventId.INITIAL_PCMWEBSERVICE_COMMUNICATION_EVENT);
            }
            catch(Exception ex)
            {
                EventLogger.getInstance().WriteEntry("Quota data not obtained from XDM server at this time.  Error=> " + ex.ToString(), EventLogger.LogLevelEnum.LL_IMPORTANT,
                    EventLogger.XPAEventLogEventId.FAILED_PCMWEBSERVICE_COMMUNICATION_EVENT);
                
            }

            return userQuotaData;

        }

        /// <summary>
        /// Field initializers run before the constructor body, so the proxy already exists when the
        /// constructor assigns its Url and Proxy.
        /// </summary>
        private JobAccounting m_webServiceProxy = new JobAccounting();

    }
}
