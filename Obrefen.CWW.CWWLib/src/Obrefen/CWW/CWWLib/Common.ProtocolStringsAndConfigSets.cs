using Obrefen.CWW.Discovery;
using System;
using System.Net;
using System.IO;
using SnmpV3Wrapper = Obrefen.Infra.Snmp.SnmpV3Wrapper;
using System.Management;
using System.Configuration;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Diagnostics;



namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
            /// <summary>
            /// Maps device and trap status values to localized messages. Statuses not listed give
            /// "" rather than a generic error text.
            /// </summary>
            public static string GetTrapErrorString(LanguageDictionary LangObject, string LangID, DEVICESTATUS deviceStatus)
        {
            string strTrapErrorString = "";

    		switch (deviceStatus)
		    {		       
                case DEVICESTATUS.SNMP_ERR_AUTHORIZATIONERROR:
                    // Reuses the invalid-GET-community message for authorization errors, so the
                    // key names do not match the enum names one-to-one.
                    strTrapErrorString = LangObject.getString(LangID, "SDE_INVALID_SNMP_GET");
                    break;
                case DEVICESTATUS.SNMP_ERR_BADVALUE:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_INVALID_SNMP_SET");
                    break;
                case DEVICESTATUS.SNMP_ERR_INTERNALERROR:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_NO_RESPONSE_FROM");
                    break;
                case DEVICESTATUS.SNMP_ERR_UNKNOWN:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_GENERAL_SNMP_ERROR");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_DEVICE_TRAP_TABLE:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_DEVICES_TRAP_TABLE");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_CLEARED:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_TRAPS_CLEARED");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_COULD_NOT:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_TRAPS_COULD_NOT");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_HOST_DESTINATION_ENTRY:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_DEVICE_DOES_NOT");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_HOST_DESTINATION_ENTRY_EXISTS:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_DEVICE_DOES_NOT1");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_REGISTERED:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_TRAPS_REGISTERED");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_SUPPORTED:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_TRAPS_SUPPORTED");
                    break;
                case DEVICESTATUS.SNMP_TRAPS_VALID_HOST_DESTINATION_ADDRESS:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_ONLY_ENABLED_VIA");
                    break;               
                case DEVICESTATUS.SNMPV3STATUS:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_SNMPV3RELATED_ERROR_OCCURRED");
                    break;
                case DEVICESTATUS.SNMPV3STATUS_AUTH_ERROR:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_AUTHENTICATION_KEY_DOES");
                    break;
                case DEVICESTATUS.SNMPV3STATUS_CNTX_ERROR:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_ENTER_CONTEXT_NAME");
                    break;
                case DEVICESTATUS.SNMPV3STATUS_PRIV_ERROR:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_PRIVACY_KEY_DOES");
                    break;
                case DEVICESTATUS.SNMPV3STATUS_USER_ERROR:
                    strTrapErrorString = LangObject.getString(LangID, "SDE_SPECIFIED_USER_NAME");
                    break;             
		    }
    		
            return strTrapErrorString;
        }
        #region Default Settings

        public static void RestoreTrafficDefaults(GlobalSettings GS)
        {
            // 4095 is 0xFFF, which has the low twelve switch bits all set.
            GS.gs_trafficSwitches = 4095;
            GS.gs_operationLimitType = 0;
            GS.gs_operationLimitSunday = true;
            GS.gs_operationLimitMonday = true;
            GS.gs_operationLimitTuesday = true;
            GS.gs_operationLimitWednesday = true;
            GS.gs_operationLimitThursday = true;
            GS.gs_operationLimitFriday = true;
            GS.gs_operationLimitSaturday = true;

            // Only the time of day of these values is meaningful for the schedule. The same
            // DateTime instances are shared by all seven days, each running 08:00 to 17:00.
            DateTime sTime = DateTime.Parse("2003/01/01 08:00");
            DateTime eTime = DateTime.Parse("2003/01/01 17:00");
            GS.gs_operationStartTime = sTime;
            GS.gs_operationEndTime = eTime;
            GS.gs_operationStartTimeSunday = sTime;
            GS.gs_operationEndTimeSunday = eTime;
            GS.gs_operationStartTimeMonday = sTime;
            GS.gs_operationEndTimeMonday = eTime;
            GS.gs_operationStartTimeTuesday = sTime;
            GS.gs_operationEndTimeTuesday = eTime;
            GS.gs_operationStartTimeWednesday = sTime;
            GS.gs_operationEndTimeWednesday = eTime;
            GS.gs_operationStartTimeThursday = sTime;
            GS.gs_operationEndTimeThursday = eTime;
            GS.gs_operationStartTimeFriday = sTime;
            GS.gs_operationEndTimeFriday = eTime;
            GS.gs_operationStartTimeSaturday = sTime;
            GS.gs_operationEndTimeSaturday = eTime;

            GS.gs_jobAccountingOptionalProperties = 15; //ja_information | ja_mediaNum | ja_impressionCount | ja_jobProperties = 15

            IDiscovery discovery = getDiscovery();
            // Discovery defaults of 5 and 1 are written through the discovery service, not into
            // GS, so they persist independently of whether GS is saved.
            discovery.SetSystemDefaultTimeOutRetry(5, 1);

            // Polling is reset to 0 before the scheduler is obtained from GS, so the scheduler
            // sees the default polling mode.
            GS.gs_pollingSettings = 0;
            Obrefen.Scheduler.BradaVia scheduler = getScheduler(GS);
            // The first Status run is at the top of the next hour. At 14:37 that is 15:00, and it
            // repeats every 60 minutes. This is built from the local clock, so at 23:xx AddHours
            // rolls it over to the next day correctly.
            scheduler.SetScheduleForEvent("Status", Obrefen.Scheduler.IntervalEnum.Minutes, 60, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1));
            discovery.SetSystemDefaultObrefenPrintersOnly(false);
            
            // IntervalEnum.None with the current time means a one-off, immediate run rather than a
            // recurring one.
            scheduler.SetScheduleForEvent("PrinterExtendedSecurityData", Obrefen.Scheduler.IntervalEnum.None, 1, DateTime.Now);
            // A weekly PowerUsage run at 00:00 on the next Sunday. gs_powerUsageSelectedDay 0 is
            // kept in step with that Sunday choice.
            scheduler.SetScheduleForEvent("PowerUsage-3", Obrefen.Scheduler.IntervalEnum.Weeks, 1, Common.GetNextWeeklyScheduleDate(DayOfWeek.Sunday, 0, 0));
            GS.gs_powerUsageSelectedDay = 0;

            GS.gs_useDNS = true;
        }
        #endregion

        //Converts a string language ID (Eg "1036") into a short language description string (Eg "fr").
        public static string LangStringFromID(string langID)
        {
            string strLangid;

            // Only these seven Windows locale IDs are recognized. Any other ID, including null,
            // falls back to English.
            switch (langID)
            {
                case "1033":
                    strLangid = langID_EN;
                    break;
                case "1031":
                    strLangid = "de";
                    break;
                case "1036":
                    strLangid = "fr";
                    break;
                case "1040":
                    strLangid = "it";
                    break;
                case "1046":
                    strLangid = "pt";
                    break;
                case "1034":
                    strLangid = "es";
                    break;
                case "1041":
                    strLangid = "ja";
                    break;
                default:
                    strLangid = langID_EN;
                    break;
            }
            return strLangid;
        }

        public static string GetUserAgentString()
        {
            string OsVersion = string.Empty;
            string BitVerions = string.Empty;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Version FROM Win32_OperatingSystem");
            foreach (ManagementObject MgtObj in searcher.Get())
            {
                // Drops the last dotted part of the WMI version. For example, "10.0.19045" becomes
                // "10.0". A version with no dot would make LastIndexOf return -1, and Substring
                // would throw.
                OsVersion = MgtObj["Version"].ToString().Substring(0, MgtObj["Version"].ToString().LastIndexOf('.'));
                // Win32_OperatingSystem has one instance, so only the first result is used. If the
                // query yields nothing, OsVersion stays empty and the string reads "Windows NT ;
                // x64;".
                break;
            }
            // Reports the bitness of this process, not of the OS. A 32-bit process on 64-bit
            // Windows reports x86.
            string bits = (IntPtr.Size == 4) ? "x86" : "x64";

            BitVerions = string.Format("Windows NT {0}; {1};", OsVersion, bits);

            return BitVerions;

        }

        public static bool PingWebPage(string url, WebProxy proxy, int timeoutSeconds, out System.Net.HttpStatusCode statusCode, out string response)
        {
            bool blResult = false;
            response = "";
            try
            {
                // The flags are ORed onto whatever protocols the process already allows, so older
                // protocols stay enabled unless the DSC branch below narrows them. This setting is
                // process-wide and affects every later request, not just this one.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                {
                    //D59984 - Windows Proxy2.0 Requirements Phase1_Integration with TLS 1.2 support                  
                    if (ConfigurationManager.AppSettings["EnforceTlsV12"].ToString() == "True")
                    {
                        // Plain assignment rather than OR, so on this platform family only TLS 1.2
                        // remains allowed for the rest of the process once the setting reads
                        // "True". Reading the setting throws if the key is absent, and that
                        // exception is not one of the caught types below.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                }
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Timeout = timeoutSeconds * 1000;
                request.UserAgent = GetUserAgentString();
                request.KeepAlive = false;
                request.Proxy = proxy;
                // Instead of relying on an exception to determine the HTTP status code, let's
                // use the response object.
                HttpWebResponse pageResponse = (HttpWebResponse)request.GetResponse();
                statusCode = pageResponse.StatusCode;
                // GetResponse throws a WebException for 4xx and 5xx codes, so in practice this
                // branch separates 200 from the other non-error codes.
                if (pageResponse.StatusCode == HttpStatusCode.OK)
                {
                    blResult = true;
                    // The body is read only for 200 OK. Other 2xx or 3xx results still return
                    // false with an empty response, though statusCode reports the real code.
                    response = SecurityCommonDb.GetFileContent(new StreamReader(pageResponse.GetResponseStream()));
                }
                pageResponse.Close();
            }
            // CHECK TO SEE IF PAGE IF AUTHORIZED BUT NOT FOUND
            catch (WebException webEx)
            {
                // Every catch sets statusCode before anything else, because it is an out parameter
                // and must be assigned on every path. Exceptions of other types propagate to the
                // caller and leave response as "".
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                webEx.Message, webEx.StackTrace);
                string strErrorDescription = "";

                if (webEx.InnerException != null && webEx.InnerException.ToString().Contains("Authentication failed because the remote party has closed the transport stream"))
                {
                    strErrorDescription = "the client and/or server don't support a common ssl protocol version or cipher suite";
                }
                else if (webEx.Message != null && webEx.Message.Contains("Could not establish trust relationship for the SSL/TLS secure channel."))
                {
                    strErrorDescription = "the client and/or server don't support a common ssl protocol version or cipher suite";
                }

                ErrorLog.getInstance().logError(strErrorDescription + error);
                if ((HttpWebResponse)webEx.Response != null)
                {
                    // A protocol error response still carries the server's status code, so it
                    // replaces Unused. An unreachable host leaves statusCode as Unused because it
                    // has no response.
                    statusCode = ((HttpWebResponse)webEx.Response).StatusCode;
                    ((HttpWebResponse)webEx.Response).Close();
                }
                // // If calling from the intranet, typically we will get "ProtocolError"
                // with the status code "407 (Proxy Authentication Required), which is a
                // "web exception" and not the "ProxyAcutheticationRequired" exception.
                if ((webEx.Status == System.Net.WebExceptionStatus.ProtocolError) &&
                        (webEx.Message.IndexOf("407") > 0))
                    statusCode = System.Net.HttpStatusCode.ProxyAuthenticationRequired;

            }
            catch (ProtocolViolationException pEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                pEx.Message, pEx.StackTrace);
                ErrorLog.getInstance().logError(error);
			
            }
            catch (ObjectDisposedException oEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                oEx.Message, oEx.StackTrace);
                ErrorLog.getInstance().logError(error);
                }
            catch (InvalidOperationException opEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                opEx.Message, opEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (NotSupportedException nsEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                nsEx.Message, nsEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (ArgumentNullException nullEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                nullEx.Message, nullEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (ArgumentException argEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                argEx.Message, argEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (UriFormatException uriEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                uriEx.Message, uriEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (System.Security.SecurityException secEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                secEx.Message, secEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (System.IO.IOException ioEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                ioEx.Message, ioEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            catch (System.OutOfMemoryException omEx)
            {
                statusCode = HttpStatusCode.Unused;
                string error = String.Format("Error: {0}\nStack Trace: {1}",
                                omEx.Message, omEx.StackTrace);
                ErrorLog.getInstance().logError(error);
            }
            
            return blResult;
            }
        // The webProxy object should not be Global object
        // Because individual webRequest would use different proxy
        // according proxy direct init with URL
        public static bool PingWebPage(GlobalSettings GS, string server, string resource)
        {
            // Always plain http, so https-only devices will fail this check unless they answer on
            // port 80.
            string url = string.Format("http://{0}/{1}", server, resource);
            Proxy webProxy = new Proxy(GS);
            System.Net.HttpStatusCode httpStatusCode;
            string response;// NOT NECESSARY
            // A fixed 5-second timeout. The proxy is resolved per URL, so bypass rules for this
            // host apply.
            bool result = Common.PingWebPage(url, webProxy.GetWebProxy(url), 5, out httpStatusCode, out response);
            // A 401 means the server answered at the requested resource, so reachability counts as
            // proven. Any other failure, including 407 from the proxy, stays false.
            if (!result && httpStatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // This status is accepted as a valid IETF Detection Method even if you don't 
                // have authorization to access a device so we have to set result to true
                // if we get back this code
                result = true;
            }

            return result;

        }

        public static string GetQuickConfigURL(GlobalSettings GS)
        {
            string url = "";
            
            // Modes 0 to 2 select the discovery page. Any other value, including a corrupt
            // setting, opens the Easy page.
            switch (GS.gs_quickConfigMode)
            {
                case 0: //Easy
                    url = "~/Administration/Discovery/discoveryEasy.aspx";
                    break;
                case 1: //Intermediate
                    url = "~/Administration/Discovery/discoveryIntermed.aspx";
                    break;
                case 2: //Advanced
                    url = "~/Administration/Discovery/discoveryAdv.aspx";
                    break;

                default:
                    url = "~/Administration/Discovery/discoveryEasy.aspx"; // Defaulting to Easy
                    break;
            }
            return url;
        }

        public static string GetLocalServer(IGlobalSettings GS)
        {
            // Priority order is DNS name, then machine name, then IP address. Whitespace-only
            // values count as set.
            if (GS.gs_localServerDNSName != null && GS.gs_localServerDNSName.Length > 0)
            {
                return GS.gs_localServerDNSName;
            }
            else if (GS.gs_localServerName != null && GS.gs_localServerName.Length > 0)
            {
                return GS.gs_localServerName;                
            }
            else if (GS.gs_localServerIPAddress != null && GS.gs_localServerIPAddress.Length > 0)
            {
                return GS.gs_localServerIPAddress;
            }
            else
            {
                return string.Empty;
            }
        }


        //
        //	Check for empty string and convert to "unknown" string value
        //	
        public static string convertEmptyToUnknown(LanguageDictionary LangObject, string LangID, string str)
        {
            // Whitespace-only text also counts as empty. Null LangObject is not checked.
            if (str == null || str.Trim().Length == 0) str = LangObject.getString(LangID, "SDE_UNKNOWN");
            return str;
        }

        //
        //	Check for unknown value from DB (-1) and convert to "unknown" string value
        //	
        public static string convertDBUnknown(LanguageDictionary LangObject, string LangID, string str)
        {
            // Only the exact text "-1" is mapped. For example, " -1" or "-1.0" pass through
            // unchanged.
            if (str == "-1") str = LangObject.getString(LangID, "SDE_UNKNOWN");
            return str;
        }

        public static string getDiscoveryProtocolString(int intDiscoveryProtocol, LanguageDictionary LangObject, string LangID)
        {
            string strDiscoveryProtocol = "";

            switch (intDiscoveryProtocol)
            {
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_IP:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_ICMP");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_IPP:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_INTERNET_PRINTING_PROTOCOL");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV1V2:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_SNMP_V1V2");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV3:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_SNMP_V3");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_WMI:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_WMI");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_NONNETWORKED:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_NONNETWORKED");
                    break;
                case (int)Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV2:
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_SNMP_V2"); 
                    break;
                default:
                    // Unknown protocol codes are shown as SNMP v1/v2, the same protocol used as
                    // the discovery fallback.
                    strDiscoveryProtocol = LangObject.getString(LangID, "SDE_SNMP_V1V2");
                    break;
            }
            return strDiscoveryProtocol;
        }

        public static string getPrinterIpAddress(GlobalSettings GS, int printerID)
        {
            string ipAddress = "";

            DeviceDB deviceDB = new DeviceDB(GS.Dsn);

            if (printerID > 0)
            {
                using (IDataReader dr = deviceDB.GetDeviceByPrinterID(printerID))
                {
                    if (dr != null)
                    {
                        // If several rows come back, the last row's address wins. A missing device
                        // or printerID of 0 or less returns "".
                        while (dr.Read())
                            ipAddress = dr["p_ipAddress"].ToString();
                        dr.Close();
                    }
                }
            }

            return ipAddress;
        }

        public static string getIPSourceString(int intIPAddressSource, LanguageDictionary LangObject, string LangID)
        {
            string strIPSource = "";
            switch ((IPAddressSource)intIPAddressSource) 
            {
                case IPAddressSource.nonneworked:
                    strIPSource = LangObject.getString(LangID, "SDE_NA");
                    break;
                case IPAddressSource.staticRarp:
                    strIPSource = LangObject.getString(LangID, "SDE_STATIC");
                    break;
                case IPAddressSource.bootp:
                    strIPSource = LangObject.getString(LangID, "SDE_RARP");
                    break;
                case IPAddressSource.rarp:
                    strIPSource = LangObject.getString(LangID, "SDE_BOOTP");
                    break;
                case IPAddressSource.dhcp:
                    strIPSource = LangObject.getString(LangID, "SDE_DHCP");
                    break;
                case IPAddressSource.other:
                    strIPSource = LangObject.getString(LangID, "SDE_NONE");
                    break;
                case IPAddressSource.dhcpautoip:
                    strIPSource = LangObject.getString(LangID, "SDE_DHCPAUTOIP");
                    break;
                case IPAddressSource.autoipv6:
                    strIPSource = LangObject.getString(LangID, "SDE_AUTOIPV6");
                    break;
                // These three statuses and any unlisted value share the "other" text.
                case IPAddressSource.staticBootp:
                case IPAddressSource.stateless:
                case IPAddressSource.unknown:
                default:
                    strIPSource = LangObject.getString(LangID, "SDE_OTHER");
                    break;
            }

            return strIPSource;
        }

        public static string GetPeriodString(Obrefen.Scheduler.IntervalEnum intervalType, int interval, LanguageDictionary LangObject, string LangID) 
        {
            string strPeriod = "";
            switch (intervalType) 
            {
                case Obrefen.Scheduler.IntervalEnum.Once:
                    strPeriod = "SDE_ONCE";
                    break;
                case Obrefen.Scheduler.IntervalEnum.Minutes:
                // SecondsNotPersistent is shown with the minutes label, so the number is displayed
                // unchanged under that unit.
                case Obrefen.Scheduler.IntervalEnum.SecondsNotPersistent:
                    strPeriod = "SDE_MINUTES2";
                    break;
                case Obrefen.Scheduler.IntervalEnum.Hours:
                    strPeriod = "SDE_HOURS";
                    break;
                case Obrefen.Scheduler.IntervalEnum.Days:
                    strPeriod = "SDE_DAYS";
                    break;
                case Obrefen.Scheduler.IntervalEnum.Weeks:
                    strPeriod = "SDE_WEEKS";
                    break;
                case Obrefen.Scheduler.IntervalEnum.Months:
                    strPeriod = "SDE_MONTHS";
                    break;
                default:
                    break;
            }

            // The comparison relies on the enum ordering: values above Once get the count prefix,
            // for example "15 " plus the minutes text. Once and anything ordered at or below it
            // get the bare text. An unmatched type leaves strPeriod empty, and getString is then
            // asked for "".
            if (intervalType > Obrefen.Scheduler.IntervalEnum.Once)
                return interval.ToString() + " " + LangObject.getString(LangID, strPeriod);
            else
                return LangObject.getString(LangID, strPeriod);
        }

        public static Obrefen.Net.Address.E_DiscoveryProtocol GetProtocolVersion(string macAddress, string ipAddress, string ipxAddress, string ipxNetwork, GlobalSettings GS)
        {
            bool validCreds;
            string retries;
            string timeoutSeconds;
            string getCommunityString;
            string setCommunityString;
            string authenticationValue;
            string encryptionValue;
            bool passwordsUsed;
            Obrefen.Net.Address.E_DiscoveryProtocol discoveryProtocol;

            // If valid SNMPV3 settings exist default protocol to SNMPV3, otherwise
            // use the stored discovery protocol, falling back to SNMPV1v2.
            IDiscovery discovery = getDiscovery();
            // The SNMPv3 lookup takes priority. Valid v3 credentials force P_SNMPV3 even if a
            // different protocol is stored for the device. Only the MAC address is used for this
            // lookup, while the stored-protocol lookup also uses the IP and IPX identifiers.
            if (discovery.FindSNMPv3SettingsByMacAddress(macAddress, out validCreds, out retries, out timeoutSeconds, out getCommunityString,
                out setCommunityString, out authenticationValue, out encryptionValue, out passwordsUsed))
            {
                if (validCreds)
                {
                    discoveryProtocol = Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV3;
                }
                else if (!discovery.GetPrinterDiscoveryProtocol(macAddress, ipAddress, ipxAddress, ipxNetwork, out discoveryProtocol))
                {
                    // The out value from a failed lookup is discarded, and SNMP v1/v2 becomes the
                    // fallback in both branches.
                    discoveryProtocol = Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV1V2;
                }
            }
            else if (!discovery.GetPrinterDiscoveryProtocol(macAddress, ipAddress, ipxAddress, ipxNetwork, out discoveryProtocol))
            {
                discoveryProtocol = Obrefen.Net.Address.E_DiscoveryProtocol.P_SNMPV1V2;
            }

            return discoveryProtocol;
        }

        public static string ConvertAgeToLanguageString(string dateColumn, LanguageDictionary LangObject, string LangID)
        {
            StringBuilder sb = new StringBuilder();
            // This builds a SQL expression fragment, not a value. dateColumn is inserted verbatim,
            // so it must be a column name or expression controlled by the caller. The four unit
            // labels are localized and quoted as string literals.
            sb.AppendFormat("dbo.ConvertAgeToLanguage({0}," +
                "GETDATE(), ", dateColumn);
            sb.AppendFormat("'{0}',", EscapeSqlString(LangObject.getString(LangID, "SDE_DAYS")));
            sb.AppendFormat("'{0}',", EscapeSqlString(LangObject.getString(LangID, "SDE_HOURS")));
            sb.AppendFormat("'{0}',", EscapeSqlString(LangObject.getString(LangID, "SDE_MINUTES2")));
            sb.AppendFormat("'{0}' )", EscapeSqlString(LangObject.getString(LangID, "SDE_SECONDS")));
            return sb.ToString();
        }

        private static string EscapeSqlString(string value)
        {
            // Doubling single quotes keeps a localized label such as one containing an apostrophe
            // inside its SQL literal. Null passes through, and in AppendFormat it becomes '' (an
            // empty literal).
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ResolveHostName(string hostname)
        {
            string strReturnValue = "";
            // GetHostEntry throws for unresolvable names, and that exception reaches the caller.
            // Only an empty address list produces the "" result.
            IPHostEntry hostEntry = Dns.GetHostEntry(hostname);
            if (hostEntry.AddressList.Length > 0)
            {
                int intIPAddressType = -1;
                // The address-type result is not used. Only the chosen address string is returned.
                strReturnValue = FindBestIpAddress(true, hostEntry.AddressList, ref intIPAddressType);
            }

            return strReturnValue;
        }

        public static string StringCollectionToCommaString(StringCollection coll)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string str in coll)
                sb.AppendFormat("{0},", str);

            // Removes the trailing comma. For example, {"a","b"} becomes "a,b", and an empty
            // collection gives "".
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        //
        // Creates a new configSet record for this printer name
        //
        public static bool CreateNewSet(ConfigSetTypeIDType csIDType, int iPrinterID, ref int iConfigSetID, ref string strNewConfigSetName, GlobalSettings GS)
        {
            DeviceDB deviceDB = new DeviceDB(GS.Dsn);
            // It starts as a single space, so a device with no row yields a name beginning with
            // two spaces before the timestamp.
            strNewConfigSetName = " ";

            // Get printer Name for new configSetName name
            using (IDataReader drDevice = deviceDB.getDeviceByPrinterID(iPrinterID))
            {
                // Only the first device row is read. If no row is found, the model part stays the
                // initial space.
                if (drDevice.Read())
                {
                    strNewConfigSetName = getDBStringEmpty(drDevice, "p_model");
                }
                drDevice.Close();
            }
            // The name is made unique by appending the current local time in general format "G",
            // which has one-second resolution. Two calls within the same second for the same model
            // will collide.
            strNewConfigSetName = strNewConfigSetName + " " + DateTime.Now.ToString("G");

            //code to check for duplicates

            ConfigSetDB csDB = new ConfigSetDB(GS.Dsn);
            // A duplicate returns false and leaves iConfigSetID unchanged. strNewConfigSetName has
            // already been overwritten, though.
            if (csDB.Exists((int)csIDType, strNewConfigSetName))
            {
                return false;
            }

            //code to insert new configSet record
                iConfigSetID = csDB.Insert((int)csIDType, strNewConfigSetName, "", "", "", "", "", "");

            return true;
        }

		  public DataTable GetConfigSetSummary(List<ConfigurationSet.SummaryConfigset> summaryConfigset, string LangID)
        {
           
            
            // The list is passed to the database as one XML document under the SummaryConfigsets
            // root. The stored procedure side depends on that root name and the element names
            // produced by XmlSerializer.
            string configXml = GetEntityXml<ConfigurationSet.SummaryConfigset>(summaryConfigset);
            GlobalSettings GS = GlobalSettings.getInstance(); 
            
            ConfigSetDB db = new ConfigSetDB(GS.Dsn);

            return db.GetConfigSetSummary(configXml, LangID);
        }
        public string GetEntityXml<T>(List<T> summaryConfigset)
        {
            XmlDocument doc = new XmlDocument();
            XPathNavigator nav = doc.CreateNavigator();
            // The writer must be disposed before InnerXml is read. Disposing flushes the
            // serialized nodes into the document.
            using (XmlWriter writer = nav.AppendChild())
            {
                // The root is fixed as "SummaryConfigsets" whatever T is. The static overload
                // takes the root name instead.
                XmlSerializer serializer =  new XmlSerializer(typeof(List<T>), new XmlRootAttribute("SummaryConfigsets"));
                serializer.Serialize(writer, summaryConfigset);
            }
            return doc.InnerXml;
        } 
        public static string GetEntityXml<T>(List <T> entityClass, string xmlRoot)
        {
            // Generic Functions for converting list of class to Xml
            XmlDocument doc = new XmlDocument();
            XPathNavigator nav = doc.CreateNavigator();
            using (XmlWriter writer = nav.AppendChild())
            {
                // A new XmlSerializer with a custom root attribute builds a new serialization
                // assembly each time it is created, so repeated calls add generated assemblies to
                // the process.
                XmlSerializer serializer = new XmlSerializer(typeof(List<T>), new XmlRootAttribute(xmlRoot));
                serializer.Serialize(writer, entityClass);
            }
            return doc.InnerXml;
        }

        public static enumSNMPv1v2ValidationReturnCode SNMPv1v2Validation(string strDeviceAddress, string strGETCommunity, string strSETCommunity, ref string strErrorMnemonic)
        {
            // An empty address fails before any SNMP traffic is sent and is reported as a general
            // communication error.
            if (strDeviceAddress == null || strDeviceAddress == "")
            {
                strErrorMnemonic = "SDE_COMMUNICATION_ERROR";
                return enumSNMPv1v2ValidationReturnCode.GeneralError;
            }

            // An empty community string is passed as null. That tells the wrapper to skip checking
            // that community instead of testing an empty one.
            bool blValidateGetCommunity = (strGETCommunity != null && strGETCommunity.Length > 0);
            bool blValidateSetCommunity = (strSETCommunity != null && strSETCommunity.Length > 0);

            SnmpV3Wrapper SNMPV3Wrapper = new SnmpV3Wrapper();
            CXrxDevStatus devStatus = SNMPV3Wrapper.GetV1DeviceStatus(strDeviceAddress,
                                blValidateGetCommunity ? strGETCommunity : null,
                                blValidateSetCommunity ? strSETCommunity : null);
            enumSNMPv1v2ValidationReturnCode ret = enumSNMPv1v2ValidationReturnCode.OK;
            strErrorMnemonic = "";

            // The order matters: a GET failure is reported before a SET failure, then no response,
            // and any other non-OK status falls to the general error.
            if (CXrxDevStatus.CXrxDevStatus_IncorrectGetDeviceCommunity == devStatus)
            {
                ret = enumSNMPv1v2ValidationReturnCode.UnknownGetError;
                strErrorMnemonic = "SDE_INVALID_SNMP_GET";
            }
            else if (CXrxDevStatus.CXrxDevStatus_IncorrectSetDeviceCommunity == devStatus)
            {
                ret = enumSNMPv1v2ValidationReturnCode.UnknownSetError;
                strErrorMnemonic = "SDE_INVALID_SNMP_SET";
            }
            else if (CXrxDevStatus.CXrxDevStatus_NoResponse == devStatus)
            {
                ret = enumSNMPv1v2ValidationReturnCode.NoResponseError;
                strErrorMnemonic = "SDE_NO_RESPONSE_FROM";
            }
            else if (CXrxDevStatus.CXrxDevStatus_OK != devStatus)
            {
                ret = enumSNMPv1v2ValidationReturnCode.GeneralError;
                strErrorMnemonic = "SDE_COMMUNICATION_ERROR";
            }

            return ret;
        }

        public static enumSNMPv3ValidationReturnCode SNMPv3Validation(string strDeviceAddress, string strUserName, string strContextName,
                bool blIsPasswords, string Snmpv3EncryptionProtocol, string Snmpv3EncryptionPrivacyProtocol, string strAuthenticationValue, string strEncryptionValue, ref string strErrorMnemonic)
        {
            SnmpV3Wrapper SNMPV3Wrapper = new SnmpV3Wrapper();
            CXrxDevStatus devStatus = SNMPV3Wrapper.GetV3DeviceStatus(strDeviceAddress, strContextName, strUserName, blIsPasswords, Snmpv3EncryptionProtocol, Snmpv3EncryptionPrivacyProtocol, strAuthenticationValue, strEncryptionValue);
            enumSNMPv3ValidationReturnCode ret = enumSNMPv3ValidationReturnCode.OK;
            strErrorMnemonic = "";

            switch (devStatus)
            {
                case CXrxDevStatus.CXrxDevStatus_NoResponse:
                // For v3, wrong-community statuses are treated as no response, since v3 does not
                // use communities.
                case CXrxDevStatus.CXrxDevStatus_IncorrectGetDeviceCommunity:
                case CXrxDevStatus.CXrxDevStatus_IncorrectSetDeviceCommunity:
                    strErrorMnemonic = "SDE_NO_RESPONSE_FROM";
                    ret = enumSNMPv3ValidationReturnCode.NoRespFromDeviceError;
                    break;
                case CXrxDevStatus.CXrxDevStatus_Error:
                case CXrxDevStatus.CXrxDevStatus_PrintSecurityNotAvailable:
                case CXrxDevStatus.CXrxDevStatus_IncompleteDeviceSupport:
                case CXrxDevStatus.CXrxDevStatus_AutoConfigureFailure:
                    strErrorMnemonic = "SDE_UNKNOWN_ERROR_ONE";
                    ret = enumSNMPv3ValidationReturnCode.UnknownError;
                    break;
                case CXrxDevStatus.CXrxDevStatus_InvalidSnmpV3Settings:
                    strErrorMnemonic = "SDE_SNMPV3RELATED_ERROR_OCCURRED";
                    ret = enumSNMPv3ValidationReturnCode.V3InternalError;
                    break;
                case CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3UserName:
                    strErrorMnemonic = "SDE_SPECIFIED_USER_NAME";
                    ret = enumSNMPv3ValidationReturnCode.UserNameError;
                    break;
                case CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3AuthenticationValue:
                    ret = enumSNMPv3ValidationReturnCode.AuthenticationError;
                    // The mnemonic depends on whether the credentials were entered as passwords or
                    // as keys. The return code is the same either way.
                    if (blIsPasswords) // Auth password or Auth key
                    {
                        strErrorMnemonic = "SDE_AUTHENTICATION_PASSWORD_DO";
                    }
                    else
                    {
                        strErrorMnemonic = "SDE_AUTHENTICATION_KEY_DOES";
                    }
                    break;
                case CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3EncryptionValue:
                    ret = enumSNMPv3ValidationReturnCode.EncryptionError;
                    if (blIsPasswords) //Privacy Password or privacy key
                    {
                        strErrorMnemonic = "SDE_PRIVACY_PASSWORD_DOES";
                    }
                    else
                    {
                        strErrorMnemonic = "SDE_PRIVACY_KEY_DOES";
                    }
                    break;
                case CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3ContextName:
                    ret = enumSNMPv3ValidationReturnCode.ContextNameError;
                    strErrorMnemonic = "SDE_ENTER_CONTEXT_NAME";
                    break;
                // Statuses not listed here, including OK, leave ret as OK and the mnemonic empty.
                default:
                    // Do Nothing, everything is okay
                    break;
            }

            return ret;
        }

        public static bool AlertTableRequired(GlobalSettings GS)
        {
            //*************
            // FIRST GROUP - use SET value or ALERT value?
            //*************
            GroupDB groupDB = new GroupDB(GS.Dsn);

            // Groups are scanned first, then directories, then servers. The first entity that
            // needs an alert table ends the whole search, and the open reader is disposed by
            // using.
            using (IDataReader drGroups = groupDB.FindGroupsSetToPollingValue(DeviceDB.enumGroupTableColumns.PollingSettings, 0))
            {
                while (drGroups.Read())
                {
                    if (AlertTableRequired("Group", drGroups.GetInt32(drGroups.GetOrdinal("sdg_groupID")), GS))
                        return true;
                }
            }

            // FIRST DIRECTORY - use default settings or custom settings?
            //*************

            DomainsDB n_domainsDB = new DomainsDB(GS.Dsn);

            using (IDataReader drDir = n_domainsDB.getAllUseSystemDefaultManagedDirectories())
            {
                while (drDir.Read())
                {
                    if (AlertTableRequired("Directory", drDir.GetInt32(drDir.GetOrdinal("do_DomainsID")), GS))
                        return true;
                }
            }

            // FIRST SERVER - use default settings or custom settings?
            //*************
            ComputersDB n_computersDB = new ComputersDB(GS.Dsn);

            using (IDataReader drSrvr = n_computersDB.getAllUseSystemDefaultManagedServers())
            {
                while (drSrvr.Read())
                {
                    if (AlertTableRequired("Server", drSrvr.GetInt32(drSrvr.GetOrdinal("c_ComputersID")), GS))
                        return true;
                }
            }

            return false;
        }
        public static bool AlertTableRequired(string mode, int identifier, GlobalSettings GS)
        {
            // Mode matching is case-sensitive and ordinal. Any mode other than these three returns
            // false.
            if (mode.Equals("Directory"))
            {
                DirectoryNotifyProfilesDB directoryNotifyProfilesDB = new DirectoryNotifyProfilesDB(GS.Dsn);

                using (IDataReader dr = directoryNotifyProfilesDB.getAllDirectoryNotifyProfilesByDirectoryID(identifier))
                {
                    while (dr.Read())
                    {
                        // Go through each 'enabled' notify profile & check 'status mask'
                        if (!(bool)dr["dnp_disableProfile"])
                        {
                            // Only enabled profiles count. The 0x10000000 bit of the status mask
                            // marks that a profile needs the alert table. Convert.ToInt64 accepts
                            // int or bigint columns. A DBNull in the mask or disable column
                            // throws.
                            if ((((long)System.Convert.ToInt64(dr["dnp_statusMask"])) & 0x10000000L) > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            else if (mode.Equals("Group"))
            {
                NotifyProfiles n_notifyProfiles = new NotifyProfiles(GS);
                // Group profiles are checked by NotifyProfiles rather than inline, so the mask
                // rule for groups is the one that class keeps.
                return n_notifyProfiles.AlertTableRequired(identifier);
            }
            else if (mode.Equals("Server"))
            {

                ServerNotifyProfilesDB notifyProfilesDB = new ServerNotifyProfilesDB(GS.Dsn);

				 using (IDataReader dr = notifyProfilesDB.getAllServerNotifyProfilesByServerID(identifier))
                {
                    while (dr.Read())
                    {
                        // Go through each 'enabled' notify profile & check 'status mask'
                        if (!(bool)dr["snp_disableProfile"])
                        {
                            if ((((long)System.Convert.ToInt64(dr["snp_statusMask"])) & 0x10000000L) > 0)
                            {
                                return true; // this is enough
                            }
                        }
                    }
                }
                    return false;
                

            }



            return false;
        }

        public static bool MarkerTableRequired(int identifier, GlobalSettings GS)
        {
            NotifyProfiles n_notifyProfiles = new NotifyProfiles(GS);
            return n_notifyProfiles.MarkerTableRequired(identifier);
        }

        public static bool isMeterReadPluginEnabled(IGlobalSettings GS)
        {
            
            // Both conditions are needed. A null assembly name with the flag on throws here, and
            // the length check is reached only when the flag is set.
            if (GS.gs_customMeteringAssemblyEnabled && GS.gs_customMeteringAssemblyName.Length>0)
                return true;
            else
                return false;
        }
    }
}
