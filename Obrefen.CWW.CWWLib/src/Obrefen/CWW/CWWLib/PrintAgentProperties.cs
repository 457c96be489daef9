using System;
using System.Globalization;
using System.Net;
using System.Xml;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Settings and status of one print agent. Parsing fills them from the XML the agent reports,
    /// and getXMLStringFromObject writes the configuration back as XML. Unknown dates are held as
    /// DateTime.MinValue throughout.
    /// </summary>
    public class PrintAgentProperties : Base
    {
        private const int INT_BOOL_FALSE = 0;
        private const int INT_BOOL_TRUE = 1;
        private const string TOOL_TRAY_ICON_NODE = "ToolTrayIcon";
        private const string LINK_TO_PORTAL_NODE = "LinkToPortal";
        private const string LINK_NAME_NODE = "LinkName";
        private const string LINK_URL_NODE = "LinkURL";
        private const string STATE_ATTRIBUTE = "enabled";
        private const string PORTS_NODE = "Ports";
        private const string PORT1_NODE = "PortMessenger";
        private const string PORT2_NODE = "PortAgent";
        private const string CONFIRM_TIMEOUT = "ConfirmTimeout";
        private const string SHOW_DOCUMENT_PRICE = "ShowDocumentPrice";
        private const string PRINT_QUOTA_MODE = "PrintQuotaMode";
        private const string STATUS_RETRIEVAL_PERIOD = "StatusRetrievalPeriod";
        private const string LOW_CONSUMABLES_ALERTS_ENABLED = "LowConsumablesAlertsEnabled";
        private const string LOW_CONSUMABLES_ALERTS_PERCENTAGE = "LowConsumablesAlertsPercentage";
        private const string LOCAL_ALERTS = "LocalAlerts";
        private const string XSM_URL = "XsmURL";
        private const string XSM_COMPANY_GUID = "XsmCompanyGuid";

        public enum InstallType
        {
            NotInstalled = 0,
            Installed = 1,
            Unknown = 2,
            Yes = Installed, No = NotInstalled, // the agent properties control's names
            // the queue display and accounting pages' names
            SERVER_SUPPORT_INSTALLED = Installed, SERVER_SUPPORT_AGENT_NOT_INSTALLED = NotInstalled, NONE = Unknown
        }

        /// <summary>
        /// These numeric values are what the agent reports in CurrentStatus, so existing numbers
        /// must not change.
        /// </summary>
        public enum StatusType
        {
            NotApplicable = 100,
            Unknown = 101,

            Running = 102,

            // Component fault  

            /* Producer service not running */
            ProducerStopped = 103,

            /* Consumer service not running */
            ConsumerStopped = 104,

            /* No communication from print agent */
            CommunicationFailure = 105,

            // Program errors
            InternalError = 106,            /* Internal error has occurred   */
            ServerCommError = 107,    /* Agent failed to communcate with server */
            XmlMsgError = 108,       /* Message generation failure */
        }

        // error codes for configure properties
        public enum ConfigureError
        {
            NoError = 0,
            NotInstalled,
            InstallUnknown,
            NotSupported,
            NotReportingToThisServer,
            // the tracking agents page's names
            Success = NoError, AgentSoftwareNotInstalled = NotInstalled, AgentInfoUnavailable = InstallUnknown, AgentDoesNotSupportUpdates = NotSupported
        }

        #region Public Data Members
        public DateTime InstalledDate = DateTime.MinValue;
        public string ProductVersion = "";
        public string ReportingServer = "";
        public string ComputerName = "";

        public bool ReportImmediate = true;         //read only

        public int ReportingTimeHour = 0;           //read only
        public int ReportingTimeInterval = 0;       //read only

        public bool SSLEnabled = false;
        /// <summary>
        /// Intervals and timeouts are in minutes, matching the HandshakeIntervalInDateTime
        /// conversion.
        /// </summary>
        public int HandshakeInterval = 720;
        public int LocalDevicePollingInterval = 720;

        public DateTime ScheduledRemovalDate = DateTime.MinValue;
        public int FailureRemovalTimeout = 60;

        public bool AttribJobNameEnabled = true;
        public bool AttribUserNameEnabled = true;
        public bool AttribClientMachineNameEnabled = true;
        public bool AttribPrintServerNameEnabled = true;

        public bool EmailAlertsEnabled = false;
        /// <summary>
        /// 10080 minutes is 7 days.
        /// </summary>
        public int CommunicationFailureTimeout = 10080;
        /// <summary>
        /// PrintQuotaMode is written only for agents that count as new versions, and it is never
        /// read back from the reported XML.
        /// </summary>
        public int PrintQuotaMode = 0;
        public static string Version3String = "3.x.x";

        /// <summary> Is agent installed (not directly from XML) </summary>
        public InstallType AgentInstalled = InstallType.Installed;

        /// <summary> Last read status of agent </summary>
        public StatusType CurrentStatus = StatusType.Unknown;

        /// <summary> Is the agent's properties modified from reading the config file (not directly from XML) </summary>
        public bool PropertiesModified = false;

        /// <summary> Last time the agent communicated to server </summary>
        public DateTime LastCommunicationTime = DateTime.Now;

        /// <summary> Last time Local Job Monitor (LJM) communicated to server (not directly from XML) </summary>
        public DateTime LastMonitorTime = DateTime.Now;

        public bool ComputerNameIsUnknown = false;
        #endregion Public Data Members

        /// <summary>
        /// The agent is counted as reporting here when the name matches this machine's short or
        /// fully qualified name, ignoring case, or exactly matches the configured server IP. Null
        /// or empty names never match. Every call does a DNS lookup.
        /// </summary>
        public static bool IsReportingToThisServer(string serverName, IGlobalSettings GS)
        {
            if (serverName == null || serverName == string.Empty)
                return false;

            IPHostEntry serverHostEntry = Dns.GetHostEntry(Environment.MachineName);
            string serverMachineName = Environment.MachineName.ToLower();
            string serverFullyQualifiedName = serverHostEntry.HostName.ToLower();
            string serverIPAddress = GS.gs_localServerIPAddress;

            if (  serverName.ToLower() == serverMachineName
               || serverName.ToLower() == serverFullyQualifiedName
               || serverName == serverIPAddress)
            {
                return true;
            }

            return false;
        }

        public PrintAgentProperties() : base() { }

        public PrintAgentProperties(IGlobalSettings GS) : base(GS) { }

        public DateTime HandshakeIntervalInDateTime
        {
            get
            {
                // The interval is shown as a date offset from this fixed base, so 720 minutes
                // reads back as 12:00 on the base day and the setter turns it back into 720.
                DateTime dt = new DateTime(1900, 1, 1);
                return dt.AddMinutes(this.HandshakeInterval);   
            }
            // The year is dropped and every month counts as 30 days. For example, 1 day 2 hours
            // past midnight on the base date gives 0 + 1440 + 120 = 1560 minutes.
            set
            {
                // Month-Day-Hour-Minutes of the given time are converted to minutes
                DateTime dt = value;

                int interval = (dt.Month - 1) * 30 * 24 * 60;
                interval += (dt.Day - 1) * 24 * 60;
                interval += dt.Hour * 60;
                interval += dt.Minute;

                this.HandshakeInterval = interval;
            }
         }

        /// <summary>
        /// MinValue means no removal is scheduled, and that counts as not in the past.
        /// </summary>
        public bool RemovalDateNotInPast
        {
            get
            {
                if (this.ScheduledRemovalDate == DateTime.MinValue)
                    return true;
                else if (this.ScheduledRemovalDate > DateTime.Now)
                    return true;
                else
                    return false;
            }
        }

        public bool ReportingToThisServer
        {
            get { return IsReportingToThisServer(ReportingServer, GS); }
        }

        /// <summary>
        /// Check if upgrade is possible for the installed version from the available version
        /// </summary>
        /// <param name="installedVersion"></param>
        /// <param name="availableVersion"></param>
        /// <returns></returns>
        public static bool IsUpgradePossible(string installedVersion, string availableVersion)
        {
            try                                                                                          
            {                                                                                            
                if (installedVersion.CompareTo(availableVersion) == 0)                                   
                {                      
                    // upgrade to same version no issue
                    return true;
                }                                                                                        
                // An installed "3.x.x" agent can always be upgraded. That string has no numeric
                // parts, so the split comparison below would not work for it.
                if (installedVersion.CompareTo(Version3String) == 0)                                     
				{    
                    return true;
				}                                                                                        
				else                                                                                   
                {                                                                                        
                    char[] delimit = { '.' };                                                            
                    string[] installedSubVersion = installedVersion.Split(delimit);                      
                    string[] availableSubVersion = availableVersion.Split(delimit);                      
                    int size = installedSubVersion.Length;                                               
                    if (availableSubVersion.Length < size)                                               
                        size = availableSubVersion.Length;                                               
                    for (int i = 0; i < size; ++i)                                                       
                    {                                                                                    
                        // A part that is not a number, or that does not fit in an int, throws. The
                        // exception is logged below and the result is false.
                        if (int.Parse(availableSubVersion[i]) > int.Parse(installedSubVersion[i]))       
                            return true;                                                                 
                        else if (int.Parse(availableSubVersion[i]) < int.Parse(installedSubVersion[i]))  
                            return false;                                                                                                                          
                    }                                                                                   
                }

            }       
            catch (OverflowException)                                                                          
            {                                                                                            
                ErrorLog.getInstance().logError("PrintAgentProperties::IsUpgradePossible generated exception");
            }                                                                                            
            catch (ArgumentNullException)                                                                      
            {                                                                                             
                ErrorLog.getInstance().logError("PrintAgentProperties::IsUpgradePossible generated exception");
            }                                                                                            
            catch (FormatException)                                                                            
            {                                                                                            
                ErrorLog.getInstance().logError("PrintAgentProperties::IsUpgradePossible generated exception");
            }                                                                                            

            return false;
        }

        // Returns true if agent status type = Running
        public static bool IsStatusGood(StatusType status) { return (status == StatusType.Running); }
        #region Private Methods

        /// <summary>
        /// Returns an empty string when no removal is scheduled. A future date gets a warning with
        /// the long date, and a past date gets an error text.
        /// </summary>
        public string getRemovalDateString()
        {
            string removalText = LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL") + " ";

            if (ScheduledRemovalDate != DateTime.MinValue)
            {
                if (ScheduledRemovalDate > DateTime.Now)
                {
                    removalText += ScheduledRemovalDate.ToString("D");
                    return Common.genErrorText(removalText, IconType.Warning);
                }
                else
                {
                    removalText = LangObject.getString(LangID, "SDE_SCHEDULED_REMOVAL_PAST");
                    return Common.genErrorText(removalText, IconType.Error);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Translates an agent status from a numeric value to the corresponding string ID for that state.
        /// </summary>
        /// <returns> A string containing the string ID of the agent status </returns>
        public string getStatusString(string LangID)
        {
            string retVal = LangObject.getString(LangID, "SDE_UNKNOWN");

            switch (CurrentStatus)
            {
                case StatusType.NotApplicable:
                    {
                        retVal = LangObject.getString(LangID, "SDE_NOT_APPLICABLE");
                        break;
                    }
                case StatusType.Running:
                    {
                        retVal = LangObject.getString(LangID, "SDE_OK");
                        break;
                    }
                case StatusType.CommunicationFailure:
                    {
                        retVal = LangObject.getString(LangID, "SDE_COMMUNICATION_FAILURE");
                        break;
                    }
                case StatusType.ProducerStopped:
                    {
                        retVal = LangObject.getString(LangID, "SDE_OBREFEN_PRODUCER_SERVICE");
                        break;
                    }
                case StatusType.ConsumerStopped:
                    {
                        retVal = LangObject.getString(LangID, "SDE_OBREFEN_CONSUMER_SERVICE");
                        break;
                    }
                case StatusType.InternalError:
                    {
                        retVal = LangObject.getString(LangID, "SDE_INTERNAL_ERROR");
                        break;
                    }
                case StatusType.ServerCommError:
                    {
                        retVal = LangObject.getString(LangID, "SDE_AGENT_FAILED_COMMUNICATE");
                        break;
                    }
                case StatusType.XmlMsgError:
                    {
                        retVal = LangObject.getString(LangID, "SDE_AGENT_MESSAGE_GENERATION");
                        break;
                    }
                default:
                    {
                        retVal = LangObject.getString(LangID, "SDE_UNKNOWN");
                        break;
                    }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the string ID only, without translation. Unlisted values, including Unknown, map
        /// to "SDE_UNKNOWN".
        /// </summary>
        public static string getAgentStatusString(PrintAgentProperties.StatusType agentStatus)
        {
            string retVal = "SDE_UNKNOWN";

            switch (agentStatus)
            {
                case StatusType.NotApplicable:
                    retVal = "SDE_NOT_APPLICABLE";
                    break;

                case StatusType.Running:
                    retVal = "SDE_OK";
                    break;

                case StatusType.CommunicationFailure:
                    retVal = "SDE_COMMUNICATION_FAILURE";
                    break;

                case StatusType.ProducerStopped:
                    retVal = "SDE_OBREFEN_PRODUCER_SERVICE";
                    break;

                case StatusType.ConsumerStopped:
                    retVal = "SDE_OBREFEN_CONSUMER_SERVICE";
                    break;

                case StatusType.InternalError:
                    retVal = "SDE_INTERNAL_ERROR";
                    break;

                case StatusType.ServerCommError:
                    retVal = "SDE_AGENT_FAILED_COMMUNICATE";
                    break;

                case StatusType.XmlMsgError:
                    retVal = "SDE_AGENT_MESSAGE_GENERATION";
                    break;

                default:
                    retVal = "SDE_UNKNOWN";
                    break;
            }
            return retVal;
        }

        #region XML Node Processing

        /// <summary>
        /// Applies one child element of the reported XML to props. It returns false for an element
        /// name that is not listed, or for a number that fails to parse, and the caller then drops
        /// the whole result. Flags count as true only when the value is exactly 1.
        /// </summary>
        private static bool evaluateXmlNode(ref PrintAgentProperties props, XmlNode node, string xmlAgentPropertiesData)
        {
            try
            {
                string nodeValue = node.InnerText;

                switch (node.Name)
                {
                    case "ComputerName": props.ComputerName = nodeValue; break;
                    // Date parsing never throws. A bad date becomes MinValue and this element
                    // still counts as a success.
                    case "InstalledDate": props.InstalledDate = ParseCustomDateTimeString(nodeValue, xmlAgentPropertiesData); break;
                    case "ProductVersion": props.ProductVersion = nodeValue; break;
                    case "ReportingServer": props.ReportingServer = nodeValue; break;
                    case "CurrentStatus":
                        // Any integer is accepted without a range check. Values outside StatusType
                        // show as "SDE_UNKNOWN" in the status string methods.
                        props.CurrentStatus = (StatusType)Int32.Parse(nodeValue);
                        break;
                    case "ReportImmediate": props.ReportImmediate = (Int32.Parse(nodeValue) == 1); break;
                    case "ReportingTime":
                        // The first child holds the hour and the last child holds the interval,
                        // which matches the order getXMLStringFromObject writes them in.
                        props.ReportingTimeHour = Int32.Parse(node.FirstChild.InnerText);
                        props.ReportingTimeInterval = Int32.Parse(node.LastChild.InnerText);
                        break;
                    case "HandshakeInterval": props.HandshakeInterval = Int32.Parse(nodeValue); break;
                    case "LocalDevicePollingInterval": props.LocalDevicePollingInterval = Int32.Parse(nodeValue); break;
                    case "ScheduledRemovalDate": props.ScheduledRemovalDate = ParseCustomDateTimeString(nodeValue, xmlAgentPropertiesData); break;
                    case "FailureRemovalTimeout": props.FailureRemovalTimeout = Int32.Parse(nodeValue); break;
                    case "SSLEnabled": props.SSLEnabled = (Int32.Parse(nodeValue) == 1); break;
                    case "AttribClientMachineNameEnabled": props.AttribClientMachineNameEnabled = (Int32.Parse(nodeValue) == 1); break;
                    case "AttribJobNameEnabled": props.AttribJobNameEnabled = (Int32.Parse(nodeValue) == 1); break;
                    case "AttribPrintServerNameEnabled": props.AttribPrintServerNameEnabled = (Int32.Parse(nodeValue) == 1); break;
                    case "AttribUserNameEnabled": props.AttribUserNameEnabled = (Int32.Parse(nodeValue) == 1); break;

                    case "EmailAlertsEnabled": props.EmailAlertsEnabled = (Int32.Parse(nodeValue) == 1); break;
                    case "CommunicationFailureTimeout": props.CommunicationFailureTimeout = Int32.Parse(nodeValue); break;
                    case "LastCommunicationTime": props.LastCommunicationTime = ParseCustomDateTimeString(nodeValue, xmlAgentPropertiesData); break;

                    default:
                        ErrorLog.getInstance().logError("PrintAgentProperties::evaluateXmlNode, agent property not found, name=>  " + node.Name);
                        return false;
                }
            }
            catch (ArgumentNullException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties::evaluateXmlNode, exception generated=> " + e);
                return false;
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties::evaluateXmlNode, exception generated=> " + e);
                return false;
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties::evaluateXmlNode, exception generated=> " + e);
                return false;
            }

            return true;
        }
        #endregion XML Node Processing

        /// <summary>
        /// Returns null if any single element fails, so callers must handle null. Each child of the
        /// document's first node is taken as one property.
        /// </summary>
        public static PrintAgentProperties parseXMLToFormObject(string xmlAgentPropertiesData)
        {
            PrintAgentProperties PAProps = new PrintAgentProperties();

            XmlDocument xmlAgentProperties = new XmlDocument();
            xmlAgentProperties.XmlResolver = null; // Prevents resolving of external entities
            xmlAgentProperties.LoadXml(xmlAgentPropertiesData);
            // The first node of the document is taken as the properties root.
            XmlNode agentConfigProps = xmlAgentProperties.FirstChild;
            XmlNodeList agentConfigPropsChildNodes = agentConfigProps.ChildNodes;
            foreach (XmlNode node in agentConfigPropsChildNodes)
            {
                if (!evaluateXmlNode(ref PAProps, node, xmlAgentPropertiesData))
                {
                    ErrorLog.getInstance().logError("PrintAgentProperties::parserXMLToFormObject, evaluateXmlNode failed for attribute " + node.Name);
                    return null;
                }
            }

            return PAProps;
        }

        public string getXMLStringFromObject()
        {
            bool newVersion = true;
            // This is a culture-aware string comparison, not a numeric one. Agents reporting a
            // version that sorts below "6.1" get only the base elements. An empty or null version
            // is treated as new.
            if (!(string.IsNullOrEmpty(this.ProductVersion)) && ProductVersion.CompareTo("6.1") < 0) newVersion = false;

            XmlDocument xmlAgentConfigProps = new XmlDocument();
            XmlElement rootElement = xmlAgentConfigProps.CreateElement("AgentConfigProps");

            XmlElement reportImmediate = xmlAgentConfigProps.CreateElement("ReportImmediate");
            if (ReportImmediate)
                reportImmediate.InnerText = 1.ToString();
            else
                reportImmediate.InnerText = 0.ToString();
            rootElement.AppendChild(reportImmediate);

            XmlElement reportingTime = xmlAgentConfigProps.CreateElement("ReportingTime");
            rootElement.AppendChild(reportingTime);

            XmlElement reportingTimeHour = xmlAgentConfigProps.CreateElement("ReportingTimeHour");
            reportingTimeHour.InnerText = ReportingTimeHour.ToString();
            reportingTime.AppendChild(reportingTimeHour);

            XmlElement reportingTimeInterval = xmlAgentConfigProps.CreateElement("ReportingTimeInterval");
            reportingTimeInterval.InnerText = ReportingTimeInterval.ToString();
            reportingTime.AppendChild(reportingTimeInterval);

            XmlElement handshakeInterval = xmlAgentConfigProps.CreateElement("HandshakeInterval");
            handshakeInterval.InnerText = HandshakeInterval.ToString();
            rootElement.AppendChild(handshakeInterval);

            XmlElement scheduledRemovalDate = xmlAgentConfigProps.CreateElement("ScheduledRemovalDate");
            scheduledRemovalDate.InnerText = FormCustomDateTimeString(ScheduledRemovalDate);
            rootElement.AppendChild(scheduledRemovalDate);

            XmlElement failureRemovalTimeout = xmlAgentConfigProps.CreateElement("FailureRemovalTimeout");
            failureRemovalTimeout.InnerText = FailureRemovalTimeout.ToString();
            rootElement.AppendChild(failureRemovalTimeout);

            XmlElement ssl = xmlAgentConfigProps.CreateElement("SSLEnabled");
            if (SSLEnabled)
                ssl.InnerText = 1.ToString();
            else
                ssl.InnerText = 0.ToString();
            rootElement.AppendChild(ssl);

            XmlElement clientMachineName = xmlAgentConfigProps.CreateElement("AttribClientMachineNameEnabled");
            if (AttribClientMachineNameEnabled)
                clientMachineName.InnerText = 1.ToString();
            else
                clientMachineName.InnerText = 0.ToString();
            rootElement.AppendChild(clientMachineName);

            clientMachineName = xmlAgentConfigProps.CreateElement("AttribJobNameEnabled");
            if (AttribJobNameEnabled)
                clientMachineName.InnerText = 1.ToString();
            else
                clientMachineName.InnerText = 0.ToString();
            rootElement.AppendChild(clientMachineName);

            clientMachineName = xmlAgentConfigProps.CreateElement("AttribPrintServerNameEnabled");
            if (AttribPrintServerNameEnabled)
                clientMachineName.InnerText = 1.ToString();
            else
                clientMachineName.InnerText = 0.ToString();
            rootElement.AppendChild(clientMachineName);

            clientMachineName = xmlAgentConfigProps.CreateElement("AttribUserNameEnabled");
            if (AttribUserNameEnabled)
                clientMachineName.InnerText = 1.ToString();
            else
                clientMachineName.InnerText = 0.ToString();
            rootElement.AppendChild(clientMachineName);

            XmlElement emailAlertsEnabled = xmlAgentConfigProps.CreateElement("EmailAlertsEnabled");
            if (EmailAlertsEnabled)
                emailAlertsEnabled.InnerText = 1.ToString();
            else
                emailAlertsEnabled.InnerText = 0.ToString();
            rootElement.AppendChild(emailAlertsEnabled);

            XmlElement communicationFailureTimeout = xmlAgentConfigProps.CreateElement("CommunicationFailureTimeout");
            communicationFailureTimeout.InnerText = CommunicationFailureTimeout.ToString();
            rootElement.AppendChild(communicationFailureTimeout);

            if (newVersion)
            {
                PrintAgentConfigurationData printAgentConfigurationData = PrintAgent.GetAgentConfigurationData();
                XmlElement localDevicePollingInterval = xmlAgentConfigProps.CreateElement("LocalDevicePollingInterval");
                localDevicePollingInterval.InnerText = LocalDevicePollingInterval.ToString();
                rootElement.AppendChild(localDevicePollingInterval);

                communicationFailureTimeout = xmlAgentConfigProps.CreateElement(PRINT_QUOTA_MODE);
                communicationFailureTimeout.InnerText = PrintQuotaMode.ToString();
                rootElement.AppendChild(communicationFailureTimeout);

                communicationFailureTimeout = xmlAgentConfigProps.CreateElement("CustHeaderEnabled");
                communicationFailureTimeout.InnerText = PrintAgent.GetAgentConfigurationData().TitleBarOption.ToString();
                // If this is 3.x.x agent then CustHeader value should be 2.
                if (communicationFailureTimeout.InnerText == "-1")
                    communicationFailureTimeout.InnerText = "2";
                rootElement.AppendChild(communicationFailureTimeout);

                communicationFailureTimeout = xmlAgentConfigProps.CreateElement("CustHeaderText");
                communicationFailureTimeout.InnerText = printAgentConfigurationData.TitleBarText;
                rootElement.AppendChild(communicationFailureTimeout);

                communicationFailureTimeout = xmlAgentConfigProps.CreateElement("CustHeaderTextColor");
                // Each channel is written as two hex digits, so R=255, G=128, B=0 becomes
                // "FF8000".
                communicationFailureTimeout.InnerText = string.Format("{0:X2}", printAgentConfigurationData.TextColor.R) + string.Format("{0:X2}", printAgentConfigurationData.TextColor.G) + string.Format("{0:X2}", printAgentConfigurationData.TextColor.B);
                rootElement.AppendChild(communicationFailureTimeout);

                communicationFailureTimeout = xmlAgentConfigProps.CreateElement("CustHeaderBackColor");
                communicationFailureTimeout.InnerText = string.Format("{0:X2}", printAgentConfigurationData.BackGroundColor.R) + string.Format("{0:X2}", printAgentConfigurationData.BackGroundColor.G) + string.Format("{0:X2}", printAgentConfigurationData.BackGroundColor.B);
                rootElement.AppendChild(communicationFailureTimeout);

                rootElement.AppendChild(this.getXMLMenuItemStringFromObject(xmlAgentConfigProps, printAgentConfigurationData, newVersion));
                rootElement.AppendChild(this.getXMLPortsStringFromObject(xmlAgentConfigProps, printAgentConfigurationData));
                rootElement.AppendChild(this.getXMLAgentOptionsStringFromObject(xmlAgentConfigProps, printAgentConfigurationData));
                rootElement.AppendChild(this.getXMLAgentShowDocumentPriceStringFromObject(xmlAgentConfigProps, printAgentConfigurationData));
                rootElement.AppendChild(this.getXMLAgentStatusRetrievalPeriodStringFromObject(xmlAgentConfigProps, printAgentConfigurationData));
                rootElement.AppendChild(getXMLLocalAlertsFromObject(xmlAgentConfigProps, printAgentConfigurationData));

                string url = this.GS.gs_assetMgrURL;
                if (!string.IsNullOrEmpty(url))
                {
                    url = url.TrimEnd(new char[] { '\\', '/' });
                    string xsmURL = null;
                    if (url.EndsWith("\\ui", StringComparison.InvariantCultureIgnoreCase) ||
                        url.EndsWith("/ui", StringComparison.InvariantCultureIgnoreCase)) 
                        xsmURL = url.Substring(0, url.Length - 3);
                    else
                        xsmURL = url;
                    rootElement.AppendChild(getXMLBaseXSMURLFromGlobalSettings(xmlAgentConfigProps, xsmURL));
                }
                rootElement.AppendChild(getXMLBaseXSMCompanyGuidFromGlobalSettings(xmlAgentConfigProps, this.GS.gs_assetMgrCompanyGUID.ToString()));
                communicationFailureTimeout = xmlAgentConfigProps.CreateElement("PageCountTolerance");
                // When no tolerance is set, the agent receives 30.
                communicationFailureTimeout.InnerText = (printAgentConfigurationData.PageCountTolerance ?? 30).ToString();
                rootElement.AppendChild(communicationFailureTimeout);
            }

            return rootElement.OuterXml;
        }

        private XmlElement getXMLMenuItemStringFromObject(XmlDocument doc, PrintAgentConfigurationData data, bool newVersion)
        {
            XmlElement root = doc.CreateElement(TOOL_TRAY_ICON_NODE);
            XmlAttribute att;
            att = doc.CreateAttribute(STATE_ATTRIBUTE);
            att.Value = (data.ToolTrayIcon == true ? "1" : "0");
            root.Attributes.Append(att);

            XmlElement link = doc.CreateElement(LINK_TO_PORTAL_NODE);
            att = doc.CreateAttribute(STATE_ATTRIBUTE);
            att.Value = (data.LinkToPortal == true ? "1" : "0");
            link.Attributes.Append(att);
            root.AppendChild(link);

            XmlElement namenode = doc.CreateElement(LINK_NAME_NODE);
            namenode.InnerText = data.LinkName;
            link.AppendChild(namenode);

            namenode = doc.CreateElement(LINK_URL_NODE);
            // When the default link is chosen, the server's login URL is sent instead of the
            // stored one. If that URL is null, an empty string is sent.
            namenode.InnerText = (data.LinkDefault == false ? data.LinkURL : this.GS.gs_XSPLoginUrl ?? String.Empty);
            link.AppendChild(namenode);

            return root;
        }

        private XmlElement getXMLPortsStringFromObject(XmlDocument doc, PrintAgentConfigurationData data)
        {
            XmlElement ports = doc.CreateElement(PORTS_NODE);
            XmlElement elem = doc.CreateElement(PORT1_NODE);
            elem.InnerText = data.Port1.ToString();
            ports.AppendChild(elem);

            elem = doc.CreateElement(PORT2_NODE);
            elem.InnerText = data.Port2.ToString();
            ports.AppendChild(elem);

            return ports;
        }

        private XmlElement getXMLAgentOptionsStringFromObject(XmlDocument doc, PrintAgentConfigurationData data)
        {
            XmlElement confirmTimeout = doc.CreateElement(CONFIRM_TIMEOUT);
            // The agent expects seconds. For example, 2 Hours becomes 7200. Any unit other than
            // Hours or Minutes leaves the element empty.
            string ConfirmationTimeoutInSeconds = "";
            if (data.ConfirmationResponseTimeoutUnit == "Hours")
                ConfirmationTimeoutInSeconds = (data.ConfirmationResponseTimeout * 60 * 60).ToString();
            else if (data.ConfirmationResponseTimeoutUnit == "Minutes")
                ConfirmationTimeoutInSeconds = (data.ConfirmationResponseTimeout * 60).ToString();
            confirmTimeout.InnerText = ConfirmationTimeoutInSeconds;

            return confirmTimeout;
        }

        private XmlElement getXMLAgentShowDocumentPriceStringFromObject(XmlDocument doc, PrintAgentConfigurationData data)
        {
            XmlElement ShowDocumentPrice = doc.CreateElement(SHOW_DOCUMENT_PRICE);
            // When the price display option is not set, it counts as shown ("1").
            ShowDocumentPrice.InnerText = ((data.DocumentPriceDisplay ?? true) ? "1" : "0");

            return ShowDocumentPrice;
        }

        public static XmlElement getXMLLocalAlertsFromObject(XmlDocument doc, PrintAgentConfigurationData data)
        {
            XmlElement LocalAlerts = doc.CreateElement(LOCAL_ALERTS);

            XmlElement elem = doc.CreateElement(LOW_CONSUMABLES_ALERTS_ENABLED);
            // When the low-consumables options are not set, they default to enabled and 25
            // percent.
            elem.InnerText = ((data.EnableLowConsumablesAlert ?? true) ? "1" : "0");
            LocalAlerts.AppendChild(elem);

            elem = doc.CreateElement(LOW_CONSUMABLES_ALERTS_PERCENTAGE);
            elem.InnerText = (data.LowConsumablesPercentage == null ? 25 : data.LowConsumablesPercentage).ToString();
            LocalAlerts.AppendChild(elem);

            return LocalAlerts;
        }

        public static XmlElement getXMLBaseXSMURLFromGlobalSettings(XmlDocument doc, string xsmURL)
        {
            XmlElement XsmURL = doc.CreateElement(XSM_URL);
            XsmURL.InnerText = xsmURL;

            return XsmURL;
        }

        public static XmlElement getXMLBaseXSMCompanyGuidFromGlobalSettings(XmlDocument doc, String companyGuid)
        {
            XmlElement XsmCompanyGuid = doc.CreateElement(XSM_COMPANY_GUID);
            XsmCompanyGuid.InnerText = companyGuid;

            return XsmCompanyGuid;
        }

        private XmlElement getXMLAgentStatusRetrievalPeriodStringFromObject(XmlDocument doc, PrintAgentConfigurationData data)
        {
            XmlElement retrievalPeriod = doc.CreateElement(STATUS_RETRIEVAL_PERIOD);
            // This converts to seconds the same way as the confirm timeout. 5 Minutes becomes 300,
            // and an unrecognised unit writes an empty element.
            string StatusRetrievalPeriodInSeconds = "";
            if (data.DirectPrinterStatusRetrievalPeriodUnit == "Hours")
                StatusRetrievalPeriodInSeconds = (data.DirectPrinterStatusRetrievalPeriod * 60 * 60).ToString();
            else if (data.DirectPrinterStatusRetrievalPeriodUnit == "Minutes")
                StatusRetrievalPeriodInSeconds = (data.DirectPrinterStatusRetrievalPeriod * 60).ToString();
            retrievalPeriod.InnerText = StatusRetrievalPeriodInSeconds;

            return retrievalPeriod;
        }

        public static string FormCustomDateTimeString(DateTime dt)
        {
            // A MinValue date is written as the literal "null", and ParseCustomDateTimeString
            // reads that back as MinValue.
            if (dt == DateTime.MinValue)
            {
                return "null";
            }

            // The format is month/day/year hour:minute:second with no zero padding, so 9:05:00 is
            // written as "9:5:0". The fallback parser below accepts this form.
            string date = string.Format("{0}/{1}/{2}", dt.Month, dt.Day, dt.Year);
            string time = string.Format(" {0}:{1}:{2}", dt.Hour, dt.Minute, dt.Second);

            return date + time;
        }

        /// <summary>
        /// Parses custom date time string into a DateTime object.
        /// </summary>
        /// <param name="dateTimeString"> Format: "m/d/y h:m:s"</param>
        /// <returns> A DateTime object initialized to the custom date passed in.
        /// If an exception is generates a DateTime with Min value is returned.  
        /// DateTime with Min value is set to default for "unknown" dates.  
        /// Using this DateTime can easily verify a bad value was returned.
        /// </returns>
        public static DateTime ParseCustomDateTimeString(string dateTimeString, string xmlAgentPropertiesData)
        {
            try
            {
                try
                {
                    return Convert.ToDateTime(dateTimeString, CultureInfo.InvariantCulture);
                }
                catch (FormatException fe)
                {
                    ErrorLog.getInstance().logInfo(fe.Message);
                    // we will resume with our manual conversion below
                }

                // An empty string or "null" (case-insensitive) means no date was set.
                if (dateTimeString == string.Empty || dateTimeString.ToLower().CompareTo("null") == 0)
                    return DateTime.MinValue;

                char[] spaceDelimit = { ' ' };
                // The date parts may be separated by '/', '.' or '-', and the time parts by ':' or
                // '.'. The order is always month, day, year.
                char[] dash = { '/', '.', '-' };
                char[] colon = { ':', '.' };

                string[] dateAndTime = dateTimeString.Split(spaceDelimit);
                if (dateAndTime == null)
                    return DateTime.MinValue;

                string[] dateElements = dateAndTime[0].Split(dash);
                int month = int.Parse(dateElements[0]);
                int day = int.Parse(dateElements[1]);
                int year = int.Parse(dateElements[2]);

                // A string with no time part raises IndexOutOfRangeException here. That exception
                // is caught below.
                string[] timeElements = dateAndTime[1].Split(colon);
                int hour = int.Parse(timeElements[0]);
                int minute = int.Parse(timeElements[1]);
                int second = int.Parse(timeElements[2]);

                return new DateTime(year, month, day, hour, minute, second);
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties:ParseCustomDateTimeString():: parsing custom date time string failed for string: " +
                        dateTimeString + " from " + xmlAgentPropertiesData + " with exception=> " + e);
                return DateTime.MinValue;
            }
            catch (FormatException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties:ParseCustomDateTimeString():: parsing custom date time string failed for string: " +
                        dateTimeString + " from " + xmlAgentPropertiesData + " with exception=> " + e);
                return DateTime.MinValue;
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties:ParseCustomDateTimeString():: parsing custom date time string failed for string: " +
                        dateTimeString + " from " + xmlAgentPropertiesData + " with exception=> " + e);
                return DateTime.MinValue;
            }
            catch (IndexOutOfRangeException e)
            {
                ErrorLog.getInstance().logError("PrintAgentProperties:ParseCustomDateTimeString():: parsing custom date time string failed for string: " +
                        dateTimeString + " from " + xmlAgentPropertiesData + " with exception=> " + e);
                return DateTime.MinValue;
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Only the exact string "3.x.x" matches. A null ProductVersion throws.
        /// </summary>
        public bool IsVersion3xAgent() { return (this.ProductVersion.CompareTo(Version3String) == 0); }

        /// <summary>
        /// The checks run in this order, so a not-installed or unknown agent is reported before its
        /// version or server is looked at.
        /// </summary>
        public ConfigureError CanConfigureProperties()
        {
            if (this.AgentInstalled == InstallType.NotInstalled)
            {
                return ConfigureError.NotInstalled;
            }
            else if (this.AgentInstalled == InstallType.Unknown)
            {
                return ConfigureError.InstallUnknown;
            }
            else if (IsVersion3xAgent())  
            {
                return ConfigureError.NotSupported;
            }
            else if (!ReportingToThisServer)
            {
                return ConfigureError.NotReportingToThisServer;
            }

            return ConfigureError.NoError;
        }
    }
}
