/*
 * Manages a job-tracking print agent on remote computers. It answers agent check-ins by handing
 * out configuration XML and recording reported properties in the database, and it probes whether
 * an agent is installed, first through the remote registry and then through a COM installer. It
 * fetches live agent properties over WCF, or over the older RPC path when the stored product
 * version is low. It also stores default install properties and rebuilds the 32-bit and 64-bit
 * installer packages by stamping those defaults into MSI copies and running a packaging tool.
 * Instance members reach the database through GS.Dsn, while static members use the global settings
 * singleton.
 */
using System;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.ServiceProcess;
using System.Data.SqlClient;

using Obrefen.Net.Address;
using System.Linq;
using MimeZo.Services.API.Client.DotNetServiced;
using Obrefen.DotNetLib.Print;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Instance methods read GS, supplied through the base constructor, for the connection string
    /// and settings, so create instances with a settings object whenever database access is needed.
    /// </summary>
    public class PrintAgent: Base
    {
        /// <summary>
        /// Prefer the overload below; every instance method here reads GS, so an instance built
        /// this way relies entirely on whatever the base class provides.
        /// </summary>
        [Obsolete("Don't use PrintAgent(); use PrintAgent( GlobalSettings GS ) instead")]
        public PrintAgent():base()
        {
        }

        /// <summary>
        /// The settings object passed here is used as GS by every instance method, for example
        /// GS.Dsn for ComputersDB and PrintAgentPropertiesDB.
        /// </summary>
        public PrintAgent(IGlobalSettings GS)
            : base(GS)
        {
        }

        /// <summary>
        /// Replaces any action log attached earlier; DisableActionLog sets the reference back to
        /// null.
        /// </summary>
        public void EnableActionLog(ActionLog obj)
        {
            actionLog = obj;
        }

        public void DisableActionLog()
        {
            actionLog = null;
        }

        /// <summary>
        /// Result codes of ReportAgentProperties. OK means only the heartbeat was recorded, ERROR
        /// covers a bad token, unparsable XML, a missing host name or a database failure, and
        /// PROPS_MODIFIED tells the agent its stored properties differ from what it knows.
        /// </summary>
        public const int STATUS_OK = 0;
        public const int STATUS_ERROR = 1;
        public const int STATUS_DOWN = 2;
        public const int STATUS_NOT_REQUIRED = 3;
        public const int STATUS_PROPS_MODIFIED = 4;
        
        /// <summary>
        /// Shared token that agents must send. It is checked with ordinal, case-sensitive
        /// String.Equals, so the same GUID written in lower case is refused.
        /// </summary>
        public const string JTA_SEC_GUID = "7A315B4E-C93E-4A6F-B456-DD29071DBA87";
        /// <summary>
        /// Relative folders and file names are appended directly to Common.getCWWInstallDirectory()
        /// with no separator inserted, so that directory must end in a backslash for the resulting
        /// paths to be well formed.
        /// </summary>
        static private string INSTALLER_EXE_PATH = "JobTracking\\";
        static private string AGENT_INSTALLER_EXE_NAME = "XDMJobTrackingInstaller.exe";
        static private string AGENT_INSTALLER_EXE_X64_NAME = "XDMJobTrackingInstaller64.exe";
        static private string INSTALL_FILES_PATH = "JobTracking\\InstallFiles\\";
        static private string INSTALL_FILES_X64_PATH = "JobTracking\\InstallFiles64\\";
        static private string MAKE_PACKAGE_EXE_NAME = "MakePackage.exe";
        static private string XDM_BIN_PATH = "bin\\";
        static private string JTA_MSI_EXE_NAME = "Obrefen Device Manager - Job Tracking.msi";
        static private string JTA_MSI_EXE_X64_NAME = "Obrefen Device Manager - Job Tracking64.msi";
        ActionLog actionLog=null;

        /// <summary>
        /// Returns the configuration XML for an agent, or null when the request is refused, the
        /// computer is unknown or not marked Installed, or one of the caught exceptions occurs.
        /// </summary>
        public string GetAgentConfigProperties(string machineName, string strGUID)
        {
            try
            {
                string methodName = "JobAccounting.asmx.cs: GetAgentConfigProperties(): ";

                // A request with no machine name skips both the token check and the database
                // lookup. It gets the install defaults, an Unknown install state and the print
                // quota mode from settings.
                if ((machineName == null) || (machineName.Length == 0))
                {
                    PrintAgentProperties newProps = new PrintAgentProperties();
                    newProps.AgentInstalled = PrintAgentProperties.InstallType.Unknown;
                    PrintAgent printAgent = new PrintAgent(GS);
                    printAgent.OverridePrintAgentPropertiesFromDefault(newProps);
                    newProps.PrintQuotaMode = GS.gs_PrintControlQuotaMode;
                    return newProps.getXMLStringFromObject();
                }

                // A null or mismatched token is logged as a warning and answered with null rather
                // than an error.
                if ((strGUID == null) || (!strGUID.Equals( JTA_SEC_GUID )))
                {
                    ErrorLog.getInstance().logWarning(methodName + "Incorrect GUID supplied by machine: " + machineName);
                    return null;
                }

                ComputersDB cdb = new ComputersDB(GS.Dsn);
                int id = cdb.getComputerIDByName(machineName);
                // getComputerIDByName yields 0 when no computer with that name exists.
                if (id == 0)
                {
                    ErrorLog.getInstance().logError(methodName + "Connecting client machine not found in database: " + machineName);
                    return null;
                }

                Computers computers = new Computers(GS);
                PrintAgentProperties props = computers.getComputerAgentProperties(id);
                // Only computers whose stored record is Installed receive configuration, so a
                // machine the database does not consider installed gets null even though it is
                // registered.
                if ((props == null) || (props.AgentInstalled != PrintAgentProperties.InstallType.Installed))
                    return null;

                return props.getXMLStringFromObject();
            }
            catch (InvalidOperationException uoe)
            {
                if (machineName == null)
                    machineName = "";
                ErrorLog.getInstance().logError("GetAgentConfigProperties exception generated while processing message from machine " + machineName + ". Exception=> " + uoe.ToString());
                return null;
            }
            catch (SqlException sqe)
            {
                if (machineName == null)
                    machineName = "";
                ErrorLog.getInstance().logError("GetAgentConfigProperties exception generated while processing message from machine " + machineName + ". Exception=> " + sqe.ToString());
                return null;
            }
            catch (System.Xml.XmlException xmle)
            {
                if (machineName == null)
                    machineName = "";
                ErrorLog.getInstance().logError("GetAgentConfigProperties exception generated while processing message from machine " + machineName + ". Exception=> " + xmle.ToString());
                return null;
            }
        }

        /// <summary>
        /// Handles an agent heartbeat. It validates the token, parses the reported XML, resolves
        /// the host name, and then adds, fully updates or only touches the heartbeat of the
        /// computer record. The return value tells the agent whether to treat its properties as
        /// changed.
        /// </summary>
        public int ReportAgentProperties(string xmlAgentPropertiesData, string strGUID, 
                                            string callingMachineIPAddress, ref string callingMachineHostName)
        {
            try
            {
                // Prefix used in the warning messages below.
                string methodName = "JobAccountingInterface: ReportAgentProperties(): ";
            
            if ((strGUID == null) || (!strGUID.Equals( JTA_SEC_GUID )))
            {
                ErrorLog.getInstance().logWarning(methodName + "Incorrect GUID supplied by machine: " + callingMachineIPAddress);
                return STATUS_ERROR;
            }

            // A null result means the XML could not be turned into properties; the raw XML is
            // written to the error log.
            PrintAgentProperties props = PrintAgentProperties.parseXMLToFormObject(xmlAgentPropertiesData);
            if (props == null)
            {
                ErrorLog.getInstance().logError("JobAccountingInterface::ReportAgentProperties: parseXMLToFormObject failed for machine " + callingMachineIPAddress + " with XML data=> " + xmlAgentPropertiesData);
                return STATUS_ERROR;
            }

            // A non-empty ComputerName inside the XML wins over the host name supplied by the
            // caller. Either way, the name that is used is passed back through the ref parameter.
            if (props.ComputerName != null && props.ComputerName != "")
                callingMachineHostName = props.ComputerName;
            // Reached only when the XML carries no name and the caller passed null; an empty
            // string from the caller is not rejected here.
            if (callingMachineHostName == null)
            {
                ErrorLog.getInstance().logWarning(methodName + "ReportAgentProperties failed: Connecting client machine name could not be determined for ip address: " + callingMachineIPAddress);
                return STATUS_ERROR;
            }

            // Defaults must be applied first. The reporting, SSL, handshake, removal, alert and
            // polling fields stored in the database come from the server defaults, never from what
            // the agent sent.
            PrintAgent printAgent = new PrintAgent(GS);
            //Need to override properties with install properties before updating
            printAgent.OverridePrintAgentPropertiesFromDefault(props);

            Computers computers = new Computers(GS);

            //Get computer with same name from the database.
            ComputersDB cdb = new ComputersDB(GS.Dsn);
            int id = cdb.getComputerIDByName(callingMachineHostName);
            // A computer not yet in the database is created from the report, and the agent is told
            // its properties changed.
            if (id == 0)
            {
                computers.AddComputerDiscoveredByJTA(callingMachineHostName, props);
                //request computer modified=true, so that the system can optimize queries to DB
                cdb.updateComputerAgentPropertiesModified(id, true);

                return STATUS_PROPS_MODIFIED;
            }

            // A null here, for a computer that does exist, is treated as an error rather than as a
            // new machine.
            PrintAgentProperties existingProps = computers.getComputerAgentProperties(id);
            if (existingProps == null)
            {
                ErrorLog.getInstance().logError("JobAccounting::ReportAgentProperties: getComputerAgentProperties returned null for machine " + callingMachineHostName);
                return STATUS_ERROR;
            }

            // A full update is made when the stored record is not Installed or its install date
            // differs from the reported one. For example, a stored date on the first day and a
            // reported date on the fifth day means the agent was reinstalled, so the whole record
            // is overwritten.
            if ((existingProps.AgentInstalled != PrintAgentProperties.InstallType.Installed)
                || (existingProps.InstalledDate.CompareTo(props.InstalledDate) != 0))
            {
                //Install or reinstall dates are different. Update the database
                computers.updateComputerAgentProperties(id, props);
                //request computer modified=true, so that the system can optimize queries to DB
                cdb.updateComputerAgentPropertiesModified(id, true);

                return STATUS_PROPS_MODIFIED;
            }

            //Only update the status and the new heartbeat time
            computers.updateComputerAgentStatus(id, props.CurrentStatus, true);
            // While the stored record's modified flag stays set, every heartbeat returns
            // PROPS_MODIFIED, even though only the status and heartbeat time were written.
            if (existingProps.PropertiesModified)
                return STATUS_PROPS_MODIFIED;
            }
            catch (InvalidOperationException uoe)
            {
                if (callingMachineIPAddress == null)
                    callingMachineIPAddress = "";
                ErrorLog.getInstance().logError("ReportAgentProperties exception generated while processing message from machine " + callingMachineIPAddress + ". Exception=> " + uoe.ToString());
                return STATUS_ERROR;
            }
            catch (SqlException sqe)
            {
                if (callingMachineIPAddress == null)
                    callingMachineIPAddress = "";
                ErrorLog.getInstance().logError("ReportAgentProperties exception generated while processing message from machine " + callingMachineIPAddress + ". Exception=> " + sqe.ToString());
                return STATUS_ERROR;
            }
            catch (System.Xml.XmlException xmle)
            {
                if (callingMachineIPAddress == null)
                    callingMachineIPAddress = "";
                ErrorLog.getInstance().logError("ReportAgentProperties exception generated while processing message from machine " + callingMachineIPAddress + ". Exception=> " + xmle.ToString());
                return STATUS_ERROR;
            }

            // Reached only for an already installed agent with an unchanged install date and a
            // clear modified flag.
            return STATUS_OK;
        }

        /// <summary>
        /// Reads the value names under one upgrade-code key in the remote HKLM hive. It returns the
        /// first name, or null, and always sets err so that IsInstalled can classify the result.
        /// </summary>
        private static string GetProductGUID(string strHost, ref CWWUtilClient.RegistryErrors err)
        {
            // The key is the upgrade-code folder plus this fixed code segment.
            string uCode = "AA06DBD842129A34FB0B89C2AC826820";
            string upgradeCodesPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UpgradeCodes";
            string regPath = upgradeCodesPath + @"\" + uCode;

            // First we need to check whether the above path exists, if not then
            // it implies that the agent is not installed
            string[] subKeyNames = null;
            // The enum value is taken from the integer return of getRemoteRegValueNames.
            err = (CWWUtilClient.RegistryErrors)CWWUtilClient.getRemoteRegValueNames(strHost, Microsoft.Win32.RegistryHive.LocalMachine, regPath, ref subKeyNames);
            // When the product key is missing, the parent UpgradeCodes key is probed. A return of
            // 1 from that probe is reported as access denied, while any other result keeps
            // KEY_NOT_FOUND.
            if (err == CWWUtilClient.RegistryErrors.eCWWUTIL_KEY_NOT_FOUND)
            {
                if(CWWUtilClient.getRemoteRegValueNames(strHost, Microsoft.Win32.RegistryHive.LocalMachine, upgradeCodesPath, ref subKeyNames) == 1)
                {
                    err = CWWUtilClient.RegistryErrors.eCWWUTIL_REGISTRY_ACCESS_DENIED;
                    return null;
                }
            }
            if(err != CWWUtilClient.RegistryErrors.eCWWUTIL_SUCCESS)
                return null;

            // The key exists but holds no names, which IsInstalled reads as not installed.
            if (subKeyNames == null || subKeyNames.Length == 0)
            {
                err = CWWUtilClient.RegistryErrors.eCWWUTIL_VALUE_NOT_FOUND;
                return null;
            }

            // Only the first name is returned; any further names under the key are ignored.
            return subKeyNames[0];
        }

        /// <summary>
        /// Only TRU64 and VMS are excluded. Every other OSType, including values added later, is
        /// reported as supported.
        /// </summary>
        public static bool IsJTASupportedByPlatform(OSType type)
        {
            switch (type)
            {
                case OSType.eCWW_TRU64:
                case OSType.eCWW_VMS:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Registry results that are definite, Installed or NotInstalled, are returned at once.
        /// Access denied and any other registry error fall back to asking the COM installer on the
        /// host.
        /// </summary>
        public static PrintAgentProperties.InstallType IsInstalled(string strHost)
        {
            PrintAgentProperties.InstallType retVal = PrintAgentProperties.InstallType.Unknown;
            // This initial value is always overwritten, because GetProductGUID assigns err on
            // every path.
            CWWUtilClient.RegistryErrors err = CWWUtilClient.RegistryErrors.eCWWUTIL_REGISTRY_ACCESS_DENIED;
            
            string strGuid = GetProductGUID(strHost, ref err);
            // Mapping examples: SUCCESS gives Installed, and KEY_NOT_FOUND or VALUE_NOT_FOUND
            // gives NotInstalled.
            switch(err)
            {
                case CWWUtilClient.RegistryErrors.eCWWUTIL_SUCCESS:
                    retVal = PrintAgentProperties.InstallType.Installed;
                    break;
                case CWWUtilClient.RegistryErrors.eCWWUTIL_KEY_NOT_FOUND:
                case CWWUtilClient.RegistryErrors.eCWWUTIL_VALUE_NOT_FOUND:
                    retVal = PrintAgentProperties.InstallType.NotInstalled;
                    break;
                case CWWUtilClient.RegistryErrors.eCWWUTIL_REGISTRY_ACCESS_DENIED:
                default:
                    retVal = PrintAgentProperties.InstallType.Unknown;
                    break;
            }
            if(retVal != PrintAgentProperties.InstallType.Unknown)
            {
                return retVal;
            }

            try
            {
                XRXPAREMOTEINSTALLERLib.PaInstaller objPaInstaller = new XRXPAREMOTEINSTALLERLib.PaInstallerClass();
                int nInstalled = 0;

                objPaInstaller.isPrintAgentInstalled(strHost, ref nInstalled);
                // Only a result of 1 changes the outcome. A result of 0 leaves Unknown, not
                // NotInstalled, so a caller cannot tell "absent" from "could not check" on this
                // path.
                if (nInstalled == 1)
                    retVal = PrintAgentProperties.InstallType.Installed;

                // Any value other than 0 or 1 is logged, and the result stays Unknown.
                if ((nInstalled != 0) && (nInstalled != 1))
                {
                    ErrorLog.getInstance().logError("isPrintAgentInstalled() method failed with return code:" + nInstalled);
                }

            }
            catch (InvalidOperationException)
            {
            }

            // Unknown is returned when neither the registry nor the COM probe gave a positive
            // answer.
            return retVal;
        }

        /// <summary>
        /// Builds a WCF proxy to the agent on serverName, using Port2 from the configuration row
        /// that is read from the database on each call, and pushes the quota data to it.
        /// </summary>
        public void UpdatePrintServerForCurrentRunningPrintQuotas(string serverName, string updatedUsersPrintQuota)
        {
            PrintServerSrvClient printSvr = PrintSrvrProxy.CreatePrintSrvrProxy(serverName, GetAgentConfigurationData().Port2.ToString());
            printSvr.UpdatePrintServerForCurrentRunningPrintQuotas(updatedUsersPrintQuota);
        }

        /// <summary>
        /// Picks the transport from the stored product version: "5.0" sorts below "6.1" and uses
        /// RPC, while "6.1" uses WCF. Only the RPC path writes retCode.
        /// </summary>
        public PrintAgentProperties GetAgentProperties(string serverName, ref int retCode)
        {
            Computers computers = new Computers(GS);
            ComputersDB cdb = new ComputersDB(GS.Dsn);
            PrintAgentProperties props = computers.getComputerAgentProperties(cdb.getComputerIDByName(serverName));
            if (props != null && props.AgentInstalled == PrintAgentProperties.InstallType.Installed)
            {
                // This is a string comparison, not a numeric version comparison.
                if (props.ProductVersion.CompareTo("6.1") < 0)
                    return GetAgentPropertiesRPC(serverName, ref retCode);
                else
                    return GetAgentPropertiesWCF(serverName, ref retCode);
            }
            else
                //Try WCF anyway, version may be upgraded and agent reinstalled
                return GetAgentPropertiesWCF(serverName, ref retCode);
        }

        /// <summary>
        /// Returns null when the endpoint cannot be reached, the call fails with
        /// InvalidOperationException, or the reply is not valid XML. These cases are logged at info
        /// level only, and retCode is left as the caller passed it.
        /// </summary>
        private PrintAgentProperties GetAgentPropertiesWCF(string serverName, ref int retCode)
        {
            PrintAgentProperties counters = null;
            try
            {
                // A proxy is created per call, on Port2 from the stored agent configuration.
                PrintServerSrvClient printSvr = PrintSrvrProxy.CreatePrintSrvrProxy(serverName, GetAgentConfigurationData().Port2.ToString());
                counters = PrintAgentProperties.parseXMLToFormObject(printSvr.GetAgentProperties());
            }
            catch (System.ServiceModel.EndpointNotFoundException eclient)
            {
                //Method not available
                ErrorLog.getInstance().logInfo("Method is not available.", Verbosity.VMEDIUM, eclient.Message);
            }
            catch (InvalidOperationException uoe)
            {
                //Method not available
                ErrorLog.getInstance().logInfo("Method is not available.", Verbosity.VMEDIUM, uoe.Message);
            }
            catch (System.Xml.XmlException xmle)
            {
                //Method not available
                ErrorLog.getInstance().logInfo("Method is not available.", Verbosity.VMEDIUM, xmle.Message);
            }

            return counters;
        }

        /// <summary>
        /// Asks the COM installer for the agent's MSI properties as an XML string in objMsiProps. A
        /// zero retCode means that string is parsed; some non-zero codes produce fixed placeholder
        /// properties, and all others give null.
        /// </summary>
        private PrintAgentProperties GetAgentPropertiesRPC(string serverName, ref int retCode)
        {
            object objMsiProps = new System.Object();
            PrintAgentProperties counters = null;
            try
            {
                XRXPAREMOTEINSTALLERLib.PaInstaller obj = new XRXPAREMOTEINSTALLERLib.PaInstallerClass();
                obj.getAgentProperties(serverName, ref objMsiProps, ref retCode);
                if (retCode != 0)
                {
                    // For this code the reporting server is fetched separately, and a minimal
                    // record marked Installed, Running and Version3String is built from it.
                    // retCode is overwritten by the second call, so the caller sees its result.
                    if (retCode == 1702)
                    {
                        //Try to get the reporting server info
                        object destPrintServer = new object();
                        obj.getReportingServer(serverName, ref destPrintServer, ref retCode);
                        if (retCode != 0)
                            return null;

                        counters = new PrintAgentProperties();
                        counters.AgentInstalled = PrintAgentProperties.InstallType.Installed;
                        counters.ProductVersion = PrintAgentProperties.Version3String;
                        counters.ComputerName = serverName;
                        counters.ReportingServer = destPrintServer.ToString();
                        counters.CurrentStatus = PrintAgentProperties.StatusType.Running;

                        return counters;
                    }
                    else if (retCode == 1764)
                    {
                        //Return old version signature.
                        counters = new PrintAgentProperties();
                        // For this code no query is made; a fixed placeholder is returned with
                        // version text "< 4.5.x", an unknown reporting server and Unknown status.
                        counters.AgentInstalled = PrintAgentProperties.InstallType.Installed;
                        counters.ProductVersion = "< 4.5.x";
                        counters.ComputerName = serverName;
                        counters.ReportingServer = getString("SDE_UNKNOWN");
                        counters.CurrentStatus = PrintAgentProperties.StatusType.Unknown;

                        return counters;
                    }

                    // Any other non-zero retCode yields null, with retCode left for the caller to
                    // inspect.
                    return null;
                }

                //objMsiProps contains dump of MSI properties, parse it and form final JT agent config class object.
                counters = PrintAgentProperties.parseXMLToFormObject((string)objMsiProps);
            }
            catch (InvalidOperationException uoe)
            {
                ErrorLog.getInstance().logError("Exception occured", uoe);
                return null;
            }
            catch (System.Xml.XmlException xmle)
            {
                ErrorLog.getInstance().logError("Exception occured", xmle);
                return null;
            }

            return counters;
        }

        /// <summary>
        /// Saves the ten install-default fields to the database. DateTime.MinValue is outside the
        /// SQL datetime range, so it is swapped for SqlDateTime.MinValue first; this modifies the
        /// caller's object. getAgentInstallPropertiesDefault maps it back.
        /// </summary>
        public bool SetAgentInstallProperties(PrintAgentProperties props)
        {
            if (props.ScheduledRemovalDate == System.DateTime.MinValue)
                props.ScheduledRemovalDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

            PrintAgentPropertiesDB pajtdb = new PrintAgentPropertiesDB(GS.Dsn);
            // Only these fields are stored. The job-name, user-name and client-machine attribution
            // flags that setMsiInstallProperties writes into the MSI are not part of this row.
            bool retVal = pajtdb.setAgentInstallPropertiesDefault(props.EmailAlertsEnabled, props.CommunicationFailureTimeout,
                props.HandshakeIntervalInDateTime, props.ReportImmediate, props.ReportingTimeHour, props.ReportingTimeInterval,
                props.SSLEnabled, props.ScheduledRemovalDate, props.FailureRemovalTimeout, props.AttribPrintServerNameEnabled);
            if (!retVal)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the stored defaults, or null when no row exists or an InvalidOperationException
        /// or XmlException is raised while reading.
        /// </summary>
        public PrintAgentProperties GetAgentInstallProperties()
        {
            try
            {
                return getAgentInstallPropertiesDefault();

            }
            catch (InvalidOperationException uoe)
            {
                ErrorLog.getInstance().logError("getMsiInstallProperties generated exception", uoe);
            }
            catch (System.Xml.XmlException xmle)
            {
                ErrorLog.getInstance().logError("getMsiInstallProperties generated exception", xmle);
            }
            return null;
        }

        /// <summary>
        /// Overwrites the install-default fields of props in place. When no defaults row exists,
        /// props is left completely unchanged, including the polling interval.
        /// </summary>
        public void OverridePrintAgentPropertiesFromDefault(PrintAgentProperties props)
        {
            PrintAgentProperties defProps = getAgentInstallPropertiesDefault();
            if (defProps == null)
                return;

            props.ReportImmediate = defProps.ReportImmediate;
            props.ReportingTimeHour = defProps.ReportingTimeHour;
            props.ReportingTimeInterval = defProps.ReportingTimeInterval;
            props.SSLEnabled = defProps.SSLEnabled;
            props.HandshakeIntervalInDateTime = defProps.HandshakeIntervalInDateTime;
            props.ScheduledRemovalDate = defProps.ScheduledRemovalDate;
            props.FailureRemovalTimeout = defProps.FailureRemovalTimeout;
            props.AttribPrintServerNameEnabled = defProps.AttribPrintServerNameEnabled;
            props.EmailAlertsEnabled = defProps.EmailAlertsEnabled;
            props.CommunicationFailureTimeout = defProps.CommunicationFailureTimeout;

            // A negative polling interval in settings leaves the agent's reported value alone.
            // Zero and above replace it, so 0 is applied as a real value.
            int pollingInterval = GS.gs_XPAPollingInterval;
            if (pollingInterval >= 0)
                props.LocalDevicePollingInterval = pollingInterval;

        }
       
        /// <summary>
        /// Reads the single defaults row. It returns null when the reader is null or has no row,
        /// and otherwise fills the ten install fields and closes the reader.
        /// </summary>
        public PrintAgentProperties getAgentInstallPropertiesDefault()
        {
            PrintAgentProperties retValue = new PrintAgentProperties();

            PrintAgentPropertiesDB pajtdb = new PrintAgentPropertiesDB(GS.Dsn);
            IDataReader reader = pajtdb.getAgentInstallPropertiesDefault();
            if (reader == null || !reader.Read())
            {
                return null;
            }

            retValue.ReportImmediate = getDBBit(reader, "ad_agentReportImmediate");
            retValue.ReportingTimeHour = getDBInt32(reader, "ad_agentReportingTimeHour");
            retValue.ReportingTimeInterval = getDBInt32(reader, "ad_agentReportingTimeInterval");
            retValue.SSLEnabled = getDBBit(reader, "ad_agentSSLEnabled");
            retValue.HandshakeIntervalInDateTime = getDBDateTime(reader, "ad_agentHandshakeInterval");
            retValue.ScheduledRemovalDate = getDBDateTime(reader, "ad_agentScheduledRemovalDate");
            // This reverses the mapping made in SetAgentInstallProperties, so callers see
            // DateTime.MinValue for "no removal date" rather than 1753-01-01.
            if (retValue.ScheduledRemovalDate == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                retValue.ScheduledRemovalDate = System.DateTime.MinValue;
            retValue.FailureRemovalTimeout = getDBInt32(reader, "ad_agentFailureRemovalTimeout");
            retValue.AttribPrintServerNameEnabled = getDBBit(reader, "ad_agentAttribPrintServerNameEnabled");
            retValue.EmailAlertsEnabled = getDBBit(reader, "ad_agentEmailAlerts");
            retValue.CommunicationFailureTimeout = getDBInt32(reader, "ad_agentCommunicationFailureTimeout");

            reader.Close();

            return retValue;
        }

        /// <summary>
        /// Reads the current properties from the MSI in the JobTracking folder, overlays the values
        /// from props, and writes the result into the MSI copy in the InstallFiles folder.
        /// PrepareAgentInstaller copies the first file over the second just before this call, so
        /// the write lands on a fresh copy.
        /// </summary>
        private static bool
        setMsiInstallProperties(PrintAgentProperties props, bool x64Platform)
        {
            string pathForXdmAgentMsiFile = getPathForAgentMsiFile(x64Platform);

            MSIConfig.ModifyMSI msiMod = new MSIConfig.ModifyMSI();
            MSIConfig.JtaInstallProperties msiProps = new MSIConfig.JtaInstallProperties();

            string errorMsg;
            bool retVal = msiMod.GetJTMSI(pathForXdmAgentMsiFile, out msiProps, out errorMsg);
            if (!retVal)
            {
                ErrorLog.getInstance().logError("setMsiInstallProperties::GetJTMSI failed with error message " + errorMsg);
                return false;
            }

            // MSI properties are strings, so each boolean is written as "1" or "0".
            if (props.ReportImmediate)
                msiProps.ReportImmediate = "1";
            else
                msiProps.ReportImmediate = "0";

            msiProps.ReportingTimeHour = props.ReportingTimeHour.ToString();
            msiProps.ReportingTimeInterval = props.ReportingTimeInterval.ToString();

            if (props.SSLEnabled)
                msiProps.SSLEnabled = "1";
            else
                msiProps.SSLEnabled = "0";

            // This uses the numeric HandshakeInterval, not the DateTime form that the database
            // defaults set.
            msiProps.HandShakeInterval = props.HandshakeInterval.ToString();
            // The removal date is written in the custom text form produced by
            // FormCustomDateTimeString, including when it is DateTime.MinValue.
            msiProps.RemovalDate = PrintAgentProperties.FormCustomDateTimeString(props.ScheduledRemovalDate);
            msiProps.FailureRemovalTimeOut = props.FailureRemovalTimeout.ToString();

            if (props.AttribJobNameEnabled)
                msiProps.AttribJobNameEnabled = "1";
            else
                msiProps.AttribJobNameEnabled = "0";

            if (props.AttribUserNameEnabled)
                msiProps.AttribUserNameEnabled = "1";
            else
                msiProps.AttribUserNameEnabled = "0";

            if (props.AttribClientMachineNameEnabled)
                msiProps.AttribClientMachineNameEnabled = "1";
            else
                msiProps.AttribClientMachineNameEnabled = "0";

            if (props.AttribPrintServerNameEnabled)
                msiProps.AttribPrintServerNameEnabled = "1";
            else
                msiProps.AttribPrintServerNameEnabled = "0";

            if (props.EmailAlertsEnabled)
                msiProps.EmailAlertsEnabled = "1";
            else
                msiProps.EmailAlertsEnabled = "0";

            msiProps.CommunicationFailureTimeout = props.CommunicationFailureTimeout.ToString();

            // Reading and writing target different files: the JobTracking MSI serves as the
            // template and the InstallFiles MSI is the one that gets modified.
            pathForXdmAgentMsiFile = getPathForInstallFilesMsiFile(x64Platform);
            retVal = msiMod.ModifyJTMSI(pathForXdmAgentMsiFile, msiProps, out errorMsg);
            if (!retVal)
            {
                ErrorLog.getInstance().logError("setMsiInstallProperties::ModifyJTMSI failed with error message " + errorMsg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: with install directory C:\App\ and x64 false, the result is C:\App\JobTracking\
        /// followed by the 32-bit MSI name.
        /// </summary>
        private static string getPathForAgentMsiFile(bool x64)
        {
            string dir = getTrackingAgentDirectory();

            if (!x64)
                dir += JTA_MSI_EXE_NAME;
            else
                dir += JTA_MSI_EXE_X64_NAME;

            return dir;
        }

        /// <summary>
        /// Same MSI names as getPathForAgentMsiFile, but under InstallFiles\ or InstallFiles64\
        /// depending on x64.
        /// </summary>
        private static string getPathForInstallFilesMsiFile(bool x64)
        {
            string dir = getAgentInstallFilesDirectory(x64);

            if (!x64)
                dir += JTA_MSI_EXE_NAME;
            else
                dir += JTA_MSI_EXE_X64_NAME;

            return dir;
        }

        /// <summary>
        /// Returns the install directory plus JobTracking\, with the trailing backslash kept so
        /// that file names can be appended directly.
        /// </summary>
        private static string getTrackingAgentDirectory()
        {
            string rootInstallDir = Common.getCWWInstallDirectory();
            string trackingAgentDir = rootInstallDir + INSTALLER_EXE_PATH;
            return trackingAgentDir;
        }

        /// <summary>
        /// Example: install directory C:\App\ with x64 true gives
        /// C:\App\JobTracking\InstallFiles64\.
        /// </summary>
        private static string getAgentInstallFilesDirectory(bool x64)
        {
            string rootInstallDir = Common.getCWWInstallDirectory();
            string trackingAgentDir;

            if (!x64)
                trackingAgentDir = rootInstallDir + INSTALL_FILES_PATH;
            else
                trackingAgentDir = rootInstallDir + INSTALL_FILES_X64_PATH;

            return trackingAgentDir;
        }

        /// <summary>
        /// The packaging tool lives in the bin folder under the install directory.
        /// </summary>
        private static string getPathForMakeInstaller()
        {
            string installDir = Common.getCWWInstallDirectory();
            installDir += XDM_BIN_PATH;
            installDir += MAKE_PACKAGE_EXE_NAME;
            return installDir;
        }

        /// <summary>
        /// The stub installer executables kept directly in the JobTracking folder, one per
        /// architecture.
        /// </summary>
        private static string getPathForStubInstaller(bool x64)
        {
            string dir = getTrackingAgentDirectory();

            if (!x64)
                dir += AGENT_INSTALLER_EXE_NAME;
            else
                dir += AGENT_INSTALLER_EXE_X64_NAME;

            return dir;
        }

        /// <summary>
        /// The copy of the stub installer inside the per-architecture InstallFiles folder, where
        /// the packaging tool works.
        /// </summary>
        private static string getPathForInstallFilesStubInstaller(bool x64)
        {
            string dir = getAgentInstallFilesDirectory(x64);

            if (!x64)
                dir += AGENT_INSTALLER_EXE_NAME;
            else
                dir += AGENT_INSTALLER_EXE_X64_NAME;

            return dir;
        }

        /// <summary>
        /// Rebuilds the 32-bit package and then the 64-bit package, stopping at the first failure,
        /// so a 32-bit failure leaves the 64-bit files untouched. It then copies each built stub
        /// and MSI from InstallFiles back into JobTracking. The whole sequence is serialized
        /// process-wide by locking on the type, because every build rewrites the same files.
        /// </summary>
        public static bool
        PrepareAgentInstallers(PrintAgentProperties props)
        {
            lock(typeof(PrintAgent))
            {
                if(!PrepareAgentInstaller(props, false))
                    return false;
                if(!PrepareAgentInstaller(props, true))
                    return false;

                try
                {
                    string src = getPathForInstallFilesStubInstaller(false);
                    string dst = getPathForStubInstaller(false);
                    string srcInstalls = getPathForInstallFilesMsiFile(false);
                    string dstInstalls = getPathForAgentMsiFile(false);
                    // Every source and destination path is validated before copying. A failed
                    // check throws a plain Exception, which the handler below does not catch, so
                    // it reaches the caller instead of returning false.
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(src, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + src);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(dst, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + dst);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(srcInstalls, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + srcInstalls);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(dstInstalls, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + dstInstalls);
                    // Existing files are overwritten. The 32-bit pair is copied before the 64-bit
                    // paths are even validated, so a later failure leaves the 32-bit copy already
                    // in place.
                    File.Copy(src, dst, true);
                    File.Copy(srcInstalls, dstInstalls, true);

                    src = getPathForInstallFilesStubInstaller(true);
                    dst = getPathForStubInstaller(true);
                    srcInstalls = getPathForInstallFilesMsiFile(true);
                    dstInstalls = getPathForAgentMsiFile(true);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(src, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + src);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(dst, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + dst);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(srcInstalls, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + srcInstalls);
                    if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(dstInstalls, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                        throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + dstInstalls);
                    File.Copy(src, dst, true);
                    File.Copy(srcInstalls, dstInstalls, true);
                }
                catch (InvalidOperationException uoe)
                {
                    ErrorLog.getInstance().logError("PrepareAgentInstaller::File.Copy failed with exception=> " + uoe);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Builds one architecture: it validates every path and the tool, refreshes the
        /// InstallFiles MSI from the JobTracking template, stamps the properties into it, and runs
        /// the packaging tool with a 60-second limit. Validation failures throw, while copy,
        /// stamping and process failures are logged and return false.
        /// </summary>
        private static bool
        PrepareAgentInstaller(PrintAgentProperties props, bool x64Platform)
        {
            string destDir = getAgentInstallFilesDirectory(x64Platform);

            // destDir and trackingSrcDir below resolve to the same InstallFiles folder, so the
            // tool reads and writes its output in one place.
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(destDir, (MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC | MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_CREATE_OBJECT)))
            {
                throw new Exception(string.Format("PrepareAgentInstaller: Invalid path or file: {0}", destDir));
            }

            string stubExe = getPathForStubInstaller(x64Platform);
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(stubExe, (MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC | MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_FILE_REFERENCE)))
            {
                throw new Exception(string.Format("PrepareAgentInstaller: Invalid path or file: {0}", stubExe));
            }

            string trackingSrcDir = getAgentInstallFilesDirectory(x64Platform);
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(trackingSrcDir, (MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC | MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_CREATE_OBJECT)))
            {
                throw new Exception(string.Format("PrepareAgentInstaller: Invalid path or file: {0}", trackingSrcDir));
            }

            string makeExe = getPathForMakeInstaller();
            // The tool executable is checked with a file validator rather than a path validator
            // before it is run.
            if (!MimeZo.SecurityProvider.SecurityCommon.ValidateFiles(makeExe, (MimeZo.SecurityProvider.SecurityCommon.ProcessValidatorFor.eCWW_VALIDATOR_MAKEPACKAGE)))
            {
                throw new Exception(string.Format("PrepareAgentInstaller: Invalid path or file: {0}", makeExe));
            }

            try
            {
                string jtMsiFile = getPathForAgentMsiFile(x64Platform);
                string dstInstalls = getPathForInstallFilesMsiFile(x64Platform);
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(jtMsiFile, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                    throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + jtMsiFile);
                if (!MimeZo.SecurityProvider.SecurityCommon.ValidatePath(dstInstalls, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.eCWW_GENERIC))
                    throw new Exception("PrepareAgentInstaller: Attempt to reference invalid path: " + dstInstalls);
                // The template MSI replaces the working copy so that properties from an earlier
                // build do not carry over.
                File.Copy(jtMsiFile, dstInstalls, true);
            }
            catch (InvalidOperationException uoe)
            {
                ErrorLog.getInstance().logError("PrepareAgentInstaller::File.Copy failed with exception=> " + uoe);
                return false;
            }

            if (!setMsiInstallProperties(props, x64Platform))
            {
                ErrorLog.getInstance().logError("PrepareAgentInstaller::setMsiInstallProperties failed on " + System.DateTime.Now.ToString());
                return false;
            }

            // Trailing backslashes are trimmed from the folder arguments because, under Windows
            // command-line parsing, a backslash just before a closing quote turns that quote into
            // a literal and merges the arguments.
            char[] charsToTrim = {'\\'};

            // The arguments are three quoted values in this order: source folder, stub executable
            // path and destination folder.
            string argList = "\"";
            argList += trackingSrcDir.TrimEnd(charsToTrim);
            argList += "\" \"";
            argList += stubExe;
            argList += "\" \"";
            argList += destDir.TrimEnd(charsToTrim);
            argList += "\"";

            Process process = Process.Start(makeExe, argList);
            // Process.Start can return null when no new process is started, which is treated as a
            // failure.
            if (process == null)
            {
                ErrorLog.getInstance().logError("PrepareAgentInstaller::Process.Start failed for " + makeExe + " with parameters " + argList);
                return false;
            }
            // The wait is 60000 ms, or 60 seconds; a longer build is reported as a failure.
            if (!process.WaitForExit(60000))
            {
                ErrorLog.getInstance().logError("PrepareAgentInstaller::Process.WaitForExit timeout for " + makeExe + " with parameters " + argList);
                return false;
            }
            // Only exit code 0 counts as a successful package build.
            if (process.ExitCode != 0)
            {
                ErrorLog.getInstance().logError("PrepareAgentInstaller::Process " + makeExe + " with parameters " + argList + " failed with error " + process.ExitCode);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Reads the configuration from the global settings singleton's Dsn rather than GS, and
        /// queries the database on every call.
        /// </summary>
        public static PrintAgentConfigurationData GetAgentConfigurationData()
        {
            PrintAgentConfigurationDB padb = new PrintAgentConfigurationDB( GlobalSettings.getInstance().Dsn );
            return padb.getPrintAgentConfiguration();
        }

        /// <summary>
        /// Returns whatever the database layer reports for the save.
        /// </summary>
        public static bool SetAgentConfigurationData(PrintAgentConfigurationData data)
        {
            PrintAgentConfigurationDB padb = new PrintAgentConfigurationDB(GlobalSettings.getInstance().Dsn);
            return padb.setPrintAgentConfiguration(data);
        }

        /// <summary>
        /// These are application-relative virtual paths, with ~ marking the web application root.
        /// </summary>
        public static string GetTitleBarIconTempURL()
        {
            return "~/data/TitleBarIconTemp/";
        }

        public static string GetTitleBarIconURL()
        {
            return "~/data/TitleBarIcon/";
        }

        public static string GetDefaultIconURL()
        {
            // The fallback icon used when no custom title bar icon is set.
            return "~/data/TitleBarIcon/img-twitter.gif";
        }

        /// <summary>
        /// Unlike the fixed URLs above, the icon folder comes from the stored agent configuration
        /// and is read from the database on each call.
        /// </summary>
        public static string GetTitleBarIconFolder()
        {
            PrintAgentConfigurationDB padb = new PrintAgentConfigurationDB( GlobalSettings.getInstance().Dsn );
            return padb.getPrintAgentConfiguration().IconPath;
        }
    }
}
