/*
 * Implements a WCF service that print agents call to check liveness, fetch print-control and agent
 * configuration data, report agent properties and store meter readings. IsAlive and
 * StoreLocalPrinterMeterData only act when the supplied GUID matches PrintAgent.JTA_SEC_GUID. The
 * other operations pass their work to a PrintControlService or PrintAgent built for each call from
 * the shared GlobalSettings. The caller's identity is found from the incoming message's remote
 * endpoint, reverse-resolved through DNS and turned into a computer name. That name goes into
 * agent reports and activity log entries.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Net.Sockets;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// With exception details excluded, unhandled exceptions reach clients as generic faults.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = false)]
    public class XPAService : IXPAService
    {
        #region NativeMethods
        private struct SecureNativeMethods
        {
            /// <summary>
            /// SetLastError lets Marshal.GetLastWin32Error read the Win32 failure code after a
            /// false return.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
            public static extern bool DnsHostnameToComputerName(string Hostname, [System.Runtime.InteropServices.Out] System.Text.StringBuilder ComputerName, ref System.UInt32 nSize);
        } 
        #endregion

        #region Methods

        /// <summary>
        /// Obtains client IP of callee making request.
        /// </summary>
        /// <returns>Client IP</returns>
        private string GetRemoteCallerAddress()
        {
            // Only ArgumentException and SocketException, such as a failed DNS lookup, are caught
            // and turned into an empty string; any other exception propagates to the caller.
            try
            {
                OperationContext context = OperationContext.Current;
                System.ServiceModel.Channels.MessageProperties prop = context.IncomingMessageProperties;
                System.ServiceModel.Channels.RemoteEndpointMessageProperty endpointProperty = prop[System.ServiceModel.Channels.RemoteEndpointMessageProperty.Name]
                                                                as System.ServiceModel.Channels.RemoteEndpointMessageProperty;


                // Return the IP if available
                if (endpointProperty != null)
                {
                    // Reverse-resolves the caller's IP text to a host entry so its DNS host name
                    // can be converted.
                    System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(endpointProperty.Address);

                    if (hostEntry != null && !string.IsNullOrEmpty(hostEntry.HostName))
                    {
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(255);
                        // bufferSize is in/out: it goes in as the capacity of 255 characters and,
                        // on success, comes back as the length written, so ToString(0, bufferSize)
                        // trims the result.
                        System.UInt32 bufferSize = 255;

                        bool result = SecureNativeMethods.DnsHostnameToComputerName(hostEntry.HostName, sb, ref bufferSize);

                        if (result)
                        {
                            return sb.ToString(0, (Int32)bufferSize);
                        }
                        else
                        {
                            // If the name conversion fails, the raw IP address text is returned.
                            return endpointProperty.Address;
                        }
                    }
                    else
                    {
                        return endpointProperty.Address;
                    }
                }
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            catch (SocketException)
            {
                return string.Empty;
            }
            // Reached only when the message carries no remote endpoint property.
            return string.Empty;
        }

        /// <summary>
        /// Checks GUID validity
        /// </summary>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        private bool checkGuid(string strGUID)
        {
            bool isValid = false;
            // Null or empty never matches; the comparison is ordinal and case-sensitive.
            if (!string.IsNullOrEmpty(strGUID))
                if (strGUID.Equals(PrintAgent.JTA_SEC_GUID))
                    isValid = true;
            return isValid;
        }

        /// <summary>
        /// Logs printer commands to Reports Database
        /// </summary>
        /// <param name="logString"></param>
        private void LogCommandActivity(string logString)
        {
            GlobalSettings globalSettings = GlobalSettings.getInstance();
            
            string short_Description = "SDE_FMTSTR_FMTSTR2";
            // The two entries fill the message template: the logged text and the caller's resolved
            // name or address.
            string[] FormattingParams = { logString, GetRemoteCallerAddress() };
            string intLanguage = globalSettings.gs_EmailAlertLangID;

            SyncLog syncLog = new SyncLog(globalSettings, intLanguage);
            // Records this server's machine and user name alongside the caller's identity.
            syncLog.LogNow(SyncLog._Severity.Information, SyncLog._Category.DirectPrinter, short_Description, Environment.MachineName,
                Environment.UserName, FormattingParams);
        }
        #endregion

        #region IXPAService Members

        private JTAPrinterManager _jtaPmgr = new JTAPrinterManager();
        private GlobalSettings _GS = GlobalSettings.getInstance();

        public string ReportingTimeHour = "";
        public string ReportingTimeInterval = "";
        public bool ReportImmediate = false;
        public string HandshakeInterval = "";
        public string LocalDevicePollingInterval = "";

        /// <summary>
        /// Returns 0 for a matching GUID and -1 otherwise.
        /// </summary>
        public int IsAlive(string strGUID)
        {
            int returnCode = -1;
            if (checkGuid(strGUID))
                returnCode = 0;
            return returnCode;
        }
      
        public string GetPrintControlDataWithoutRules()
        {
            PrintControlService printControlService = new PrintControlService(_GS);
            return printControlService.GetPrintControlDataWithoutRules();
        }

        public string GetPrintControlDataForXPACreatedDevices()
        {
            PrintControlService service = new PrintControlService(_GS);
            return service.GetPrintControlDataForXPACreatedDevices();
        }

        public int ReportAgentProperties(string xmlAgentPropertiesData, string strGUID)
        {
            PrintAgent printAgent = new PrintAgent(_GS);
            // The address is resolved here and, unlike StoreLocalPrinterMeterData, no GUID check
            // happens before the call; strGUID is passed on to PrintAgent.
            string serverAgentIPAddress = GetRemoteCallerAddress();
            // The copy is passed by ref, so whatever the callee writes back never changes
            // serverAgentIPAddress.
            string temp = serverAgentIPAddress;
            return printAgent.ReportAgentProperties(xmlAgentPropertiesData, strGUID, serverAgentIPAddress, ref temp);
        }

        public string GetAgentConfigProperties(string strGUID)
        {
            PrintAgent printAgent = new PrintAgent(_GS);
            return printAgent.GetAgentConfigProperties(null, strGUID); ;
        }

        public int StoreLocalPrinterMeterData(string xmlMeterReadData, string strGUID)
        {
            int returnCode = -1;
            if (checkGuid(strGUID))
            {
                // The activity log entry is written after storing, whatever code
                // AddOrUpdateMeterData returns; a bad GUID returns -1 without logging.
                returnCode = _jtaPmgr.AddOrUpdateMeterData(xmlMeterReadData);
                LogCommandActivity("SDE_RECEIVED_DATA_FROM");
            }
            return returnCode;
        }       

        #endregion

    }
}
