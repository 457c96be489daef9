namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using Obrefen.CWW.Discovery;
    using MimeZo.SecurityProvider;
    using Obrefen.DotNetLib;
    using Obrefen.DotNetLib.Print;

    public partial class Common
    {
        /// <summary>
        /// The getStringForAMRRegistrationStatus function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="status">The status<see cref="enumAMRDeviceRegistrationStatus"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getStringForAMRRegistrationStatus(LanguageDictionary LangObject, string LangID, enumAMRDeviceRegistrationStatus status)
        {
            // Statuses without a case below keep this default and are shown as unknown.
            string value = "SDE_UNKNOWN";//default value
            switch (status)
            {
                case enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_ON:
                    {
                        // The _ON status uses the resource key ending in 1, and _OFF uses the key
                        // without it. The two keys are distinct texts.
                        value = "SDE_REGISTERED_BILLING_SERVICE1";

                        break;
                    }

                case enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_OFF:
                    {
                        value = "SDE_REGISTERED_BILLING_SERVICE";
                        break;
                    }

                case enumAMRDeviceRegistrationStatus.DEV_NOT_REGISTERED:
                    {
                        value = "SDE_REGISTRATION_NOT_REQUESTED";
                        break;
                    }

                case enumAMRDeviceRegistrationStatus.DEV_ALREADY_REGISTERED_DIRECT_OR_OTHERCWW:
                    {
                        value = "SDE_ALREADY_REGISTERED_DIRECTLY";
                        break;
                    }

                case enumAMRDeviceRegistrationStatus.DEV_REJECTED:
                    {
                        value = "SDE_REJECTED";
                        break;
                    }

                case enumAMRDeviceRegistrationStatus.DEV_REGISTRATION_TRANSFERRED:
                    {
                        value = "SDE_REGISTRATION_TRANSFERRED";
                        break;
                    }
            }
            return LangObject.getString(LangID, value); ;
        }

        /// <summary>
        /// The getStringForAMRProxyRegStatus function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="status">The status<see cref="enumBillingSvrRegStatus"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getStringForAMRProxyRegStatus(LanguageDictionary LangObject, string LangID, enumBillingSvrRegStatus status)
        {
            string str;
            switch (status)
            {
                case enumBillingSvrRegStatus.REGISTERED:
                    {
                        str = "SDE_REGISTERED";
                        break;
                    }

                case enumBillingSvrRegStatus.FAILED:
                    {
                        str = "SDE_FAILED2";
                        break;
                    }

                case enumBillingSvrRegStatus.NOTREQUESTED:
                    {
                        str = "SDE_NOT_REQUESTED";
                        break;
                    }

                default:
                    {
                        str = "SDE_UNKNOWN";
                        break;
                    }
            }
            return LangObject.getString(LangID, str);
        }

        /// <summary>
        /// The getStringForBool function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="blValue">The blValue<see cref="bool"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getStringForBool(LanguageDictionary LangObject, string LangID, bool blValue)
        {
            if (blValue)
            {
                return LangObject.getString(LangID, "SDE_YES");
            }
            return LangObject.getString(LangID, "SDE_NO");
        }

        /// <summary>
        /// The getStringForPrintAgentInstalled function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="value">The value<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getStringForPrintAgentInstalled(LanguageDictionary LangObject, string LangID, int value)
        {
            // Any value other than NO or YES, including undefined ones, is shown as unknown.
            if (value == (int)PrintAgentInstalled.NO)
            {
                return LangObject.getString(LangID, "SDE_NO");
            }
            else if ((int)PrintAgentInstalled.YES == value)
            {
                return LangObject.getString(LangID, "SDE_YES");
            }
            else
            {
                return LangObject.getString(LangID, "SDE_UNKNOWN");
            }
        }

        /// <summary>
        /// The getAMRStringForCategory function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="iCategory">The iCategory<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getAMRStringForCategory(LanguageDictionary LangObject, string LangID, int iCategory)
        {
            string localizationEnum = "";

            TransactionLog.Category category;

            try
            {
                // A cast from int to an enum does not validate the value. An undefined number
                // reaches the switch, finds no case, and ends as SDE_UNKNOWN.
                category = (TransactionLog.Category)iCategory;
            }
            catch (InvalidCastException)
            {
                return "";
            }
            catch (NotImplementedException)
            {
                return "";
            }

            switch (category)
            {
                case TransactionLog.Category.BillingServerCommunication:
                    {
                        localizationEnum = "SDE_OBREFEN_SERVER_COMMUNICATION";
                        break;
                    }
                case TransactionLog.Category.DeviceDeRegister:
                    {
                        localizationEnum = "SDE_DEVICE_DEREGISTER";
                        break;
                    }
                case TransactionLog.Category.DeviceRegister:
                    {
                        localizationEnum = "SDE_DEVICE_REGISTER";
                        break;
                    }
                case TransactionLog.Category.DeviceRestore:
                    {
                        localizationEnum = "SDE_DEVICE_RESTORE";
                        break;
                    }
                case TransactionLog.Category.GeneralFailures:
                    {
                        localizationEnum = "SDE_GENERAL_FAILURES";
                        break;
                    }
                case TransactionLog.Category.MeterExport:
                    {
                        localizationEnum = "SDE_METER_EXPORT";
                        break;
                    }
                case TransactionLog.Category.ServerDeRegister:
                    {
                        localizationEnum = "SDE_SERVER_DEREGISTER";
                        break;
                    }
                case TransactionLog.Category.ServerRegister:
                    {
                        localizationEnum = "SDE_SERVER_REGISTER";
                        break;
                    }

                case TransactionLog.Category.SuppliesDataExport:
                    {
                        localizationEnum = "SDE_SUPPLIES_DATA_EXPORT";
                        break;
                    }
                case TransactionLog.Category.RMRDDataExport:
                    {
                        localizationEnum = "SDE_PCT_DATA_EXPORT";
                        break;
                    }
            }

            // Categories without a case above fall back to the SDE_UNKNOWN text.
            if (localizationEnum == "")
            {
                localizationEnum = "SDE_UNKNOWN";
            }

            localizationEnum = LangObject.getString(LangID, localizationEnum);

            return localizationEnum;
        }

        /// <summary>
        /// The getAMRCategoryForString function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="strCategory">The strCategory<see cref="string"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int getAMRCategoryForString(LanguageDictionary LangObject, string LangID, string strCategory)
        {
            int iCategory = -1;
            // Null or empty input returns -1 without any lookup.
            if ((strCategory == null) || (strCategory.Length <= 0))
            {
                return iCategory;
            }

            // The comparisons ignore case and every one is tested. If two keys localize to the
            // same text, the later test decides the result. Text matching no key leaves -1.
            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_OBREFEN_SERVER_COMMUNICATION"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.BillingServerCommunication;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_DEVICE_DEREGISTER"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.DeviceDeRegister;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_DEVICE_REGISTER"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.DeviceRegister;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_DEVICE_RESTORE"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.DeviceRestore;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_GENERAL_FAILURES"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.GeneralFailures;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_METER_EXPORT"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.MeterExport;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_SERVER_DEREGISTER"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.ServerDeRegister;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_SERVER_REGISTER"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.ServerRegister;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_SUPPLIES_DATA_EXPORT"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.SuppliesDataExport;
            }

            if (string.Compare(strCategory, LangObject.getString(LangID, "SDE_PCT_DATA_EXPORT"), true) == 0)
            {
                iCategory = (int)TransactionLog.Category.RMRDDataExport;
            }

            return iCategory;
        }

        /// <summary>
        /// The getAMRStringForSeverity function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="iSeverity">The iSeverity<see cref="int"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getAMRStringForSeverity(LanguageDictionary LangObject, string LangID, int iSeverity)
        {
            string localizationEnum = "";

            TransactionLog.Severity severity;
            try
            {
                severity = (TransactionLog.Severity)iSeverity;
            }
            catch (OverflowException)
            {
                return "";
            }
            catch (InvalidCastException)
            {
                return "";
            }
            catch (FormatException)
            {
                return "";
            }


            // Values outside the three known severities localize as SDE_UNKNOWN.
            switch (severity)
            {
                case TransactionLog.Severity.Error:
                    {
                        localizationEnum = LangObject.getString(LangID, "SDE_ERROR");
                        break;
                    }
                case TransactionLog.Severity.Warning:
                    {
                        localizationEnum = LangObject.getString(LangID, "SDE_WARNING");
                        break;
                    }
                case TransactionLog.Severity.Information:
                    {
                        localizationEnum = LangObject.getString(LangID, "SDE_INFORMATION");
                        break;
                    }
                default:
                    {
                        localizationEnum = LangObject.getString(LangID, "SDE_UNKNOWN");
                        break;
                    }
            }

            return localizationEnum;
        }

        /// <summary>
        /// The getAMRSeverityForString function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="LangID">The LangID<see cref="string"/></param>
        /// <param name="strSeverity">The strSeverity<see cref="string"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int getAMRSeverityForString(LanguageDictionary LangObject, string LangID, string strSeverity)
        {
            int iSeverity = -1;

            // Null or empty input returns -1. Otherwise the comparisons ignore case, and text
            // matching no severity also gives -1.
            if ((strSeverity == null) || (strSeverity.Length <= 0))
            {
                return iSeverity;
            }

            if (string.Compare(strSeverity, LangObject.getString(LangID, "SDE_ERROR"), true) == 0)
            {
                iSeverity = (int)TransactionLog.Severity.Error;
            }

            if (string.Compare(strSeverity, LangObject.getString(LangID, "SDE_WARNING"), true) == 0)
            {
                iSeverity = (int)TransactionLog.Severity.Warning;
            }

            if (string.Compare(strSeverity, LangObject.getString(LangID, "SDE_INFORMATION"), true) == 0)
            {
                iSeverity = (int)TransactionLog.Severity.Information;
            }
            return iSeverity;
        }

        /// <summary>
        /// Convert Queue Status To Printer Status
        /// </summary>
        /// <param name="queueStatus"> The queueStatus<see cref="QueueStatusType"/></param>
        /// <returns> The <see cref="PrinterStatusIDType"/></returns>
        public static PrinterStatusIDType MapQueueStatusToPrinterStatus(QueueStatusType queueStatus)
        {
            // The table is rebuilt on every call. Hashtable.Add throws on a duplicate key, so each
            // queue status may appear only once. Enum keys compare by value after boxing.
            Hashtable hash = new Hashtable();
            hash.Add(QueueStatusType.Ready, PrinterStatusIDType.UpAndRunning);
            hash.Add(QueueStatusType.Paused, PrinterStatusIDType.Error | PrinterStatusIDType.QueuePaused);
            hash.Add(QueueStatusType.Error, PrinterStatusIDType.Error | PrinterStatusIDType.UnspecError);
            hash.Add(QueueStatusType.Deleting, PrinterStatusIDType.QueueDeletingJob);
            hash.Add(QueueStatusType.PaperJam, PrinterStatusIDType.PaperJam | PrinterStatusIDType.Error);
            hash.Add(QueueStatusType.NoPaper, PrinterStatusIDType.InputTrayEmpty | PrinterStatusIDType.Warning);
            hash.Add(QueueStatusType.ManualFeed, PrinterStatusIDType.Error | PrinterStatusIDType.QueueManualFeed);
            hash.Add(QueueStatusType.PaperProb, PrinterStatusIDType.Error | PrinterStatusIDType.QueuePaperProblem);
            hash.Add(QueueStatusType.UseOffline, PrinterStatusIDType.OfflineOnly);
            hash.Add(QueueStatusType.IoActive, PrinterStatusIDType.QueueIOActive);
            hash.Add(QueueStatusType.Busy, PrinterStatusIDType.QueueBusy);
            hash.Add(QueueStatusType.Printing, PrinterStatusIDType.Printing);
            hash.Add(QueueStatusType.BinFull, PrinterStatusIDType.OutputFull | PrinterStatusIDType.Error);
            hash.Add(QueueStatusType.UnAvail, PrinterStatusIDType.Offline);
            hash.Add(QueueStatusType.Waiting, PrinterStatusIDType.Warning | PrinterStatusIDType.QueueWaiting);
            hash.Add(QueueStatusType.Processing, PrinterStatusIDType.Printing);
            hash.Add(QueueStatusType.Initial, PrinterStatusIDType.Warning | PrinterStatusIDType.QueueInitializing);
            hash.Add(QueueStatusType.Warming, PrinterStatusIDType.WarmingUp);
            hash.Add(QueueStatusType.TonerLow, PrinterStatusIDType.TonerLow | PrinterStatusIDType.Warning);
            hash.Add(QueueStatusType.NoToner, PrinterStatusIDType.NoToner);
            hash.Add(QueueStatusType.Punt, PrinterStatusIDType.Error | PrinterStatusIDType.QueuePagePunt);
            hash.Add(QueueStatusType.Intervention, PrinterStatusIDType.Error | PrinterStatusIDType.QueueIntervention);
            hash.Add(QueueStatusType.NoMemory, PrinterStatusIDType.Error | PrinterStatusIDType.QueueNoMemory);
            hash.Add(QueueStatusType.DoorOpen, PrinterStatusIDType.DoorOpen | PrinterStatusIDType.Warning);
            hash.Add(QueueStatusType.UnKnown, PrinterStatusIDType.Unspecified);
            hash.Add(QueueStatusType.PowerSave, PrinterStatusIDType.UpAndRunning);
            hash.Add(QueueStatusType.NoResponse, PrinterStatusIDType.Error | PrinterStatusIDType.NoResponse);
            hash.Add(QueueStatusType.AccessDenied, PrinterStatusIDType.Error | PrinterStatusIDType.QueueAccessDenied);
            hash.Add(QueueStatusType.NoLongerExists, PrinterStatusIDType.Error | PrinterStatusIDType.NoResponse);
            hash.Add(QueueStatusType.TechDispReq, PrinterStatusIDType.Error | PrinterStatusIDType.TechDispatchReq);
            PrinterStatusIDType status = PrinterStatusIDType.Unspecified;
            // Any queue status not in the table maps to Unspecified.
            if (hash.Contains(queueStatus))
            {
                status = (PrinterStatusIDType)hash[queueStatus];
            }

            return status;
        }

        /// <summary>
        /// Checks for the validity of the data that is used in creating the PrinterGuid to make
        /// sure the DSN can
        /// </summary>
        /// <param name="serverName"> The serverName<see cref="string"/></param>
        /// <param name="portName"> The portName<see cref="string"/></param>
        /// <param name="driverName"> The driverName<see cref="string"/></param>
        /// <returns> The <see cref="bool"/></returns>
        public static bool DirectPrinterGuidValidData(string serverName, string portName, string driverName)
        {
            return Common.DirectPrinterGuidValidData(serverName, portName, driverName, PrintErrorType.Success);
        }

        /// <summary>
        /// Checks for the validity of the data that is used in creating the PrinterGuid to make
        /// sure the DSN can
        /// </summary>
        /// <param name="serverName"> The serverName<see cref="string"/></param>
        /// <param name="portName"> The portName<see cref="string"/></param>
        /// <param name="driverName"> The driverName<see cref="string"/></param>
        /// <param name="queueError"> The queueError<see cref="Obrefen.DotNetLib.Print.PrintErrorType"/></param>
        /// <returns> The <see cref="bool"/></returns>
        public static bool DirectPrinterGuidValidData(string serverName, string portName, string driverName, PrintErrorType queueError)
        {
            // Check for empty strings
            if (string.IsNullOrEmpty(serverName) ||
                        string.IsNullOrEmpty(portName) ||
                        string.IsNullOrEmpty(driverName))
            {
                // Invalid data is logged only when info tracing is on, and the stack trace shows
                // which caller sent it. AccessDenied gets its own wording so it can be told apart
                // from plain missing data.
                if (m_traceLevel.TraceInfo)
                {
                    System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                    if (queueError == PrintErrorType.AccessDenied)
                    {
                        ErrorLog.getInstance().logInfo(
                                 "DirectPrinterGuidValidData E_ACCESS_DENIED, serverName=" + serverName +
                                                                " portName=" + portName +
                                                                " driverName=" + driverName +
                                                                " stack=" + st.ToString());
                    }
                    else
                    {
                        ErrorLog.getInstance().logInfo(
                                 "DirectPrinterGuidValidData INVALID data, serverName=" + serverName +
                                                                " portName=" + portName +
                                                                " driverName=" + driverName +
                                                                " stack=" + st.ToString());
                    }
                }

                return false;
            }

            // Valid data is logged only at verbose level, because this runs for every queue
            // checked.
            if (m_traceLevel.TraceVerbose)
            {
                ErrorLog.getInstance().logInfo(
                         "DirectPrinterGuidValidData valid data, serverName=" + serverName +
                                                        " portName=" + portName +
                                                        " driverName=" + driverName);
            }

            return true;
        }

        /// <summary>
        /// Create a Printer Guid from the server name, port name and driver name.
        /// This Printer Guid is used for distinguishing Direct Printers from other devices.
        /// </summary>
        /// <param name="strServerName">Server Name</param>
        /// <param name="strPortName">Port Name</param>
        /// <param name="strDriverName">Driver Name</param>
        /// <returns>Printer Guid</returns>
        public static Guid CreateDirectPrinterGuid(string strServerName, string strPortName, string strDriverName)
        {
            // The host name could be FQDN maybe set manually by user or maybe set from the Win7 or Vista
            // systems as FQDN. This is a problem when the print agent from a 2008 server prints the meter data
            // while the WinPoller is trying to collect meter directly from the device (using its IP address).
            // To fix this, we remove the domain suffix if present.
            if (strServerName.IndexOf(".") > 0)
                strServerName = strServerName.Substring(0, strServerName.IndexOf("."));

            if (!string.IsNullOrEmpty(strServerName))
            {
                // The name is lower-cased so that the same host typed with different case hashes
                // to one GUID.
                strServerName = strServerName.ToLower();
            }

            // The same three inputs give a different GUID depending on the FIPS setting, so
            // changing that setting changes the identity of every direct printer already stored.
            bool fips_enabled = new GlobalSettings().gs_isFIPSEnabled;

            if (fips_enabled)
            {
                // The parts are joined with no separator, so "ab"+"c" and "a"+"bc" produce the
                // same GUID.
                string str = strServerName + strPortName + strDriverName;
                SHA1 sha1 = new SHA1CryptoServiceProvider();
                // ASCII encoding turns every non-ASCII character into '?', so names that differ
                // only in such characters hash alike.
                Byte[] hash = sha1.ComputeHash(Encoding.ASCII.GetBytes(str));
                sha1.Clear();
                // SHA-1 yields 20 bytes and a Guid takes exactly 16, so only the first 16 are
                // used.
                return new Guid(hash.Take(16).ToArray());
            }
            else
            {
                string str = strServerName + strPortName + strDriverName;
                MD5 md5 = new MD5CryptoServiceProvider();
                Byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(str));
                md5.Clear();
                // MD5 yields exactly 16 bytes, which is the size the Guid constructor requires.
                return new Guid(hash);
            }
        }

        /// <summary>
        /// Create a Printer Guid from the network address that is the mac address stripped of
        /// the colons. This Printer guid is used to identify Network Printers uniquely from 
        /// other printers.
        /// </summary>
        /// <param name="strMACAddress">MAC Address</param>
        /// <returns>Printer Guid</returns>
        public static Guid CreateNetworkPrinterGuid(string strMACAddress)
        {
            bool fips_enabled = new GlobalSettings().gs_isFIPSEnabled;

            // Like the direct-printer GUID, the result depends on the FIPS setting. SHA-1 is cut
            // to its first 16 bytes, and MD5 is used whole.
            if (fips_enabled)
            {
                SHA1 sha1 = new SHA1CryptoServiceProvider();
                // The MAC text is hashed exactly as passed, so the same address with and without
                // colons, or in different case, gives different GUIDs.
                Byte[] hash = sha1.ComputeHash(Encoding.ASCII.GetBytes(strMACAddress));
                sha1.Clear();
                return new Guid(hash.Take(16).ToArray());
            }
            else
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                Byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(strMACAddress));
                md5.Clear();
                return new Guid(hash);
            }
        }

        /// <summary>
        /// The GetQueuePrinterIDFromQueueInfo function.
        /// </summary>
        /// <param name="GS">The GS<see cref="IGlobalSettings"/></param>
        /// <param name="strServerName">The strServerName<see cref="string"/></param>
        /// <param name="strQIPAddress">The strQIPAddress<see cref="string"/></param>
        /// <param name="strQNetworkAddress">The strQNetworkAddress<see cref="string"/></param>
        /// <param name="portType">The portType<see cref="PortType"/></param>
        /// <param name="strQPortName">The strQPortName<see cref="string"/></param>
        /// <param name="strQPortMonitorName">The strQPortMonitorName<see cref="string"/></param>
        /// <param name="strDriverName">The strDriverName<see cref="string"/></param>
        /// <param name="queueError">The queueError<see cref="PrintErrorType"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int GetQueuePrinterIDFromQueueInfo(
                 IGlobalSettings GS,
                 string strServerName,
                 string strQIPAddress,
                 string strQNetworkAddress,
                 PortType portType,
                 string strQPortName,
                 string strQPortMonitorName,
                 string strDriverName, 
                 PrintErrorType queueError)
        {
            // The short overload settles mobile ports, local queues and IP matches. Only a queue
            // whose IP is not yet in the database comes back as PendingDiscovery and is examined
            // further here.
            int result = GetQueuePrinterIDFromQueueInfo(
                                  GS,
                                  strQIPAddress,
                                  strQNetworkAddress,
                                  strQPortName,
                                  strQPortMonitorName);

            if (result == (int)ReservedPrinterIDType.PendingDiscovery)
            {
                // The return value is ignored, so this call only writes the trace entry. The same
                // checks are repeated just below to decide the path.
                Common.DirectPrinterGuidValidData(strServerName, strQPortName, strDriverName, queueError);
                if (!string.IsNullOrEmpty(strServerName) &&
                    !string.IsNullOrEmpty(strQPortName) &&
                    !string.IsNullOrEmpty(strDriverName))
                {
                    Guid d_guid = Common.CreateDirectPrinterGuid(
                                              strServerName,
                                              strQPortName,
                                              strDriverName);

                    DeviceDB db = new DeviceDB(GS.Dsn);
                    // A printer recorded earlier by its server/port/driver GUID wins over the
                    // pending state.
                    int printerID = db.getPrinterIDByGUID(d_guid);
                    if (printerID > 0)
                    {
                        return printerID;
                    }
                }

                if (!string.IsNullOrEmpty(strQPortName))
                {
                    // When a port name is present, the port type parsed from it replaces the
                    // portType argument.
                    portType = PrintQueue.ParsePortType(strQPortName);
                }
                // A pending queue that is neither LPR nor Parallel is reported as a local printer.
                // LPR and Parallel queues stay PendingDiscovery.
                if ((portType != PortType.LPR) && (portType != PortType.Parallel))
                {
                    return (int)ReservedPrinterIDType.LocalPrinter;
                }
            }

            return result;
        }

        /// <summary>
        /// LogGetQueuePrinterIDFromQueueInfo
        /// </summary>
        /// <param name="qIPAdress">The qIPAdress<see cref="string"/></param>
        /// <param name="qNetworkAddress">The qNetworkAddress<see cref="string"/></param>
        /// <param name="qPortName">The qPortName<see cref="string"/></param>
        /// <param name="qPortMonitorName">The qPortMonitorName<see cref="string"/></param>
        public static void LogGetQueuePrinterIDFromQueueInfo(
                 string qIPAdress,
                 string qNetworkAddress,
                 string qPortName,
                 string qPortMonitorName)
        {
            // The stack trace is built only when info tracing is on, because capturing it with
            // file information is costly.
            if (m_traceLevel.TraceInfo)
            {
                StringBuilder str = new StringBuilder();
                str.AppendLine("LogGetQueuePrinterIDFromQueueInfo");
                str.AppendLine("qIPAdress=" + qIPAdress);
                str.AppendLine("qNetworkAddress=" + qNetworkAddress);
                str.AppendLine("qPortName=" + qPortName);
                str.AppendLine("qPortMonitorName=" + qPortMonitorName);
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                str.AppendLine("stack=" + st.ToString());

                ErrorLog.getInstance().logInfo(str.ToString());
            }
        }

        /// <summary>
        /// The GetQueuePrinterIDFromQueueInfo function.
        /// </summary>
        /// <param name="GS">The GS<see cref="IGlobalSettings"/></param>
        /// <param name="strQIPAdress">The strQIPAdress<see cref="string"/></param>
        /// <param name="strQNetworkAddress">The strQNetworkAddress<see cref="string"/></param>
        /// <param name="strQPortName">The strQPortName<see cref="string"/></param>
        /// <param name="strQPortMonitorName">The strQPortMonitorName<see cref="string"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int GetQueuePrinterIDFromQueueInfo(
                 IGlobalSettings GS,
                 string strQIPAdress,
                 string strQNetworkAddress,
                 string strQPortName,
                 string strQPortMonitorName)
        {
            LogGetQueuePrinterIDFromQueueInfo(
                      strQIPAdress,
                      strQNetworkAddress,
                      strQPortName,
                      strQPortMonitorName);
            int printerID = 0;

            // Both names must match exactly, including case, for the queue to count as a mobile
            // port.
            if ((strQPortName != null) &&
                 (strQPortName.Equals("ezPrint")) &&
                 (strQPortMonitorName != null) &&
                 (strQPortMonitorName.Equals("Obrefen Mobile Port")))
            {
                printerID = Convert.ToInt32(ReservedPrinterIDType.MobilPM);
            }
            else
            {
                if ((strQIPAdress == null) || (strQIPAdress.Length <= 0))
                {
                    // With no IP, an empty network address means a local printer. A null or
                    // non-empty network address gives NotFound.
                    if ((strQNetworkAddress != null) && (strQNetworkAddress.Length <= 0))
                    {
                        printerID = Convert.ToInt32(ReservedPrinterIDType.LocalPrinter);
                    }
                    else
                    {
                        printerID = Convert.ToInt32(ReservedPrinterIDType.NotFound);
                    }
                }
                else
                {
                    DeviceDB db = new DeviceDB(GS.Dsn);
                    printerID = db.getPrinterIDByIPAddress(strQIPAdress);
                    // Zero or a negative ID from the lookup means no match, and that is reported
                    // as PendingDiscovery rather than passed on.
                    if (printerID <= 0)
                    {
                        printerID = Convert.ToInt32(ReservedPrinterIDType.PendingDiscovery);
                    }
                }
            }
            return printerID;
        }

        /// <summary>
        /// Get Server MAC Address
        /// </summary>
        /// <param name="GS">The GS<see cref="IGlobalSettings"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string getServerMACAddress(IGlobalSettings GS)
        {
            string strHostMAC = "";

            bool blPreferredFound;
            string strPreferredServerHostName;
            string strDefaultGateway;
            string strPreferredServerIp;
            string strPreferredServerDefaultGateway;
            string[] ipAddresses;
            string[] subnetMasks;
            bool blDhcpEnabled;
            string strDNSServerAddresses;
            string strDNSDomain;
            string strSubnetMask;
            string[] strWINSServerAddresses;
            string strHostMAC2 = "";

            try
            {
                // Only the exceptions listed below are caught and logged. In those cases the
                // method returns an empty string, and any other exception reaches the caller.
                IDiscovery discovery = getDiscovery();

                discovery.GetAllLocalNetProperties(out blPreferredFound,
                                                        out strPreferredServerHostName,
                                                        out strDefaultGateway,
                                                        out strPreferredServerIp,
                                                        out strPreferredServerDefaultGateway,
                                                        out ipAddresses,
                                                        out subnetMasks,
                                                        out blDhcpEnabled,
                                                        out strDNSServerAddresses,
                                                        out strDNSDomain,
                                                        out strSubnetMask,
                                                        out strWINSServerAddresses,
                                                        out strHostMAC2);
            }
            catch (FormatException ex1)
            {
                ErrorLog.getInstance().logInfo(ex1.Message);
            }
            catch (ArgumentNullException ex2)
            {
                ErrorLog.getInstance().logInfo(ex2.Message);
            }
            catch (ArgumentException ex3)
            {
                ErrorLog.getInstance().logInfo(ex3.Message);
            }
            catch (System.Net.Sockets.SocketException ex4)
            {
                ErrorLog.getInstance().logInfo(ex4.Message);
            }
            catch (NotSupportedException ex5)
            {
                ErrorLog.getInstance().logInfo(ex5.Message);
            }
            catch (System.Security.SecurityException ex6)
            {
                ErrorLog.getInstance().logInfo(ex6.Message);
            }
            catch (System.MemberAccessException ex7)
            {
                ErrorLog.getInstance().logInfo(ex7.Message);
            }
            catch (WebException ex8)
            {
                ErrorLog.getInstance().logInfo(ex8.Message);
            }
            catch (System.Runtime.Remoting.RemotingException ex9)
            {
                ErrorLog.getInstance().logInfo(ex9.Message);
            }
            strHostMAC = strHostMAC2;

            return strHostMAC;
        }

        /// <summary>
        /// The ConnectivityCheckToURL function.
        /// </summary>
        /// <param name="GS">The GS<see cref="GlobalSettings"/></param>
        /// <param name="strURL">The strURL<see cref="string"/></param>
        /// <param name="iTimeOutMS">The iTimeOutMS<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool ConnectivityCheckToURL(GlobalSettings GS, string strURL, int iTimeOutMS)
        {
            bool blSuccess = false;
            System.Net.HttpWebRequest HTTPrequest = null;
            WebResponse HTTPresponse = null;
            Uri Address = null;
            if (SecurityCommon.ValidateRequestData(strURL, SecurityCommon.ObjectDataType.URL))
            {
                Address = new Uri(strURL);
            }
            // This changes the process-wide ServicePointManager setting, so it affects every later
            // HTTP call in the process. The OR keeps protocols that were already enabled.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                if (ConfigurationManager.AppSettings["EnforceTlsV12"].ToString() == "True")
                {
                    // On the DSC platform with EnforceTlsV12 set to "True", the flags are replaced
                    // rather than OR-ed, so only TLS 1.2 remains for the whole process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
            }

            if (Address != null)
                HTTPrequest = (System.Net.HttpWebRequest)WebRequest.Create(Address);
            if (HTTPrequest != null)
            {
                HTTPrequest.UserAgent = HTTP_USER_AGENT;

                // Connecting web proxy settings with WebUI.
                HTTPrequest.UserAgent = HTTP_USER_AGENT;
                HTTPrequest.Proxy = new Proxy(GS).GetWebProxy(Address.ToString());

                // The timeout is in milliseconds and applies to GetResponse below.
                HTTPrequest.Timeout = iTimeOutMS;
            }

            try
            {
                if (HTTPrequest != null)
                {
                    HTTPresponse = HTTPrequest.GetResponse();
                    blSuccess = true;
                }
            }
            catch (WebException e)
            {
                string extra_error = "";
                // These two texts identify TLS handshake failures, so the log gets a hint about a
                // protocol or cipher mismatch in front of the raw message.
                if (e.InnerException != null && e.InnerException.ToString().Contains("Authentication failed because the remote party has closed the transport stream") ||
                    e.Message != null && e.Message.Contains("Could not establish trust relationship for the SSL/TLS secure channel.") )
                {
                    extra_error = "the client and/or server don't support a common ssl protocol version or cipher suite ";
                }
                ErrorLog.getInstance().logInfo(extra_error + e.Message);
            }
            catch (ProtocolViolationException pe)
            {
                ErrorLog.getInstance().logInfo(pe.Message);
            }
            catch (InvalidOperationException oe)
            {
                ErrorLog.getInstance().logInfo(oe.Message);
            }
            catch (NotSupportedException ne)
            {
                ErrorLog.getInstance().logInfo(ne.Message);
            }

            if (HTTPresponse != null)
            {
                // The response is closed so its connection returns to the pool. The response
                // itself is only used as proof of reachability.
                HTTPresponse.Close();
            }

            return blSuccess;
        }

        /// <summary>
        /// The GetAMRCompleteProvisioningURL function.
        /// </summary>
        /// <param name="strBase">The strBase<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetAMRCompleteProvisioningURL(string strBase)
        {
            // strBase is joined as-is, so it must not end with a slash or the path will contain
            // "//". The same applies to the other URL builders below.
            return strBase + "/ProvisionRequestRWS/ProvisionRequest?WSDL";
        }

        /// <summary>
        /// The GetAMRCompleteBillingURL function.
        /// </summary>
        /// <param name="strBase">The strBase<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetAMRCompleteBillingURL(string strBase)
        {
            return strBase + "/AmrRequestMWS/AmrRequest?WSDL";
        }

        /// <summary>
        /// The GetAMRDeRegisterProxyURL function.
        /// </summary>
        /// <param name="strBase">The strBase<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetAMRDeRegisterProxyURL(string strBase)
        {
            return strBase + "/DeRegisterProxyMWS/DeRegisterProxy?WSDL";
        }

        /// <summary>
        /// The GetAMRDeRegisterProxyDevicesURL function.
        /// </summary>
        /// <param name="strBase">The strBase<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetAMRDeRegisterProxyDevicesURL(string strBase)
        {
            return strBase + "/DeRegisterProxyDevicesMWS/DeRegisterProxyDevices?WSDL";
        }

        /// <summary>
        /// The GetASRPublishDataURL function.
        /// </summary>
        /// <param name="strBase">The strBase<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetASRPublishDataURL(string strBase)
        {
            return strBase + "/PublishDataMWS/PublishData?WSDL";
        }

        /// <summary>
        /// The IsEdgeCommunicationInProgress function.
        /// </summary>
        /// <param name="GS">The GS<see cref="GlobalSettings"/></param>
        /// <returns> The <see cref="bool"/></returns>
        public static bool IsEdgeCommunicationInProgress(GlobalSettings GS)
        {
            // In client-initiated mode no server-side communication is counted, so the worker
            // checks are skipped.
            if (GS.gs_automaticMeteringMode == (int)AutomatedMeterCommunication.Client_Initiated)
            {
                return false;
            }

            bool blCopyToGroups = GS.asyncWorkerObject.instanceAlreadyRunning("CopyToGroupsInclADR");
            bool blAddToGroups = GS.asyncWorkerObject.instanceAlreadyRunning("AddToGroupADR");
            bool blBillingSvrPoll = GS.asyncWorkerObject.instanceAlreadyRunning("BillSvrPoll");
            bool blDeviceReg = GS.asyncWorkerObject.instanceAlreadyRunning("AMRManualDeviceReg");
            bool blCommunicationInProgress = false;

            if (blDeviceReg)
            {
                blCommunicationInProgress = true;
            }

            if (blBillingSvrPoll)
            {
                blCommunicationInProgress = true;
            }

            // Group copy and add jobs count as communication only when automatic registration is
            // on, since only then do they register devices.
            if ((blCopyToGroups || blAddToGroups) && GS.gs_automaticRegistration)
            {
                blCommunicationInProgress = true;
            }

            return blCommunicationInProgress;
        }

        /// <summary>
        /// The IsStringDoubleByte function.
        /// </summary>
        /// <param name="strTest">The strTest<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool IsStringDoubleByte(string strTest)
        {
            if (strTest == null)
            {
                return false;
            }

            for (int i = 0; i < strTest.Length; i++)
            {
                // Only characters above 256 count as double-byte. Null or empty input gives false.
                if (strTest[i] > 256)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The IsStringExtendedASCII function.
        /// </summary>
        /// <param name="strTest">The strTest<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public static bool IsStringExtendedASCII(string strTest)
        {
            if (strTest == null)
            {
                return false;
            }

            int asciiValue;
            for (int i = 0; i < strTest.Length; i++)
            {
                asciiValue = strTest[i];
                // True only when some character lies in 128..255. Pure ASCII and characters above
                // 255 both give false.
                if (asciiValue > 127) /*extended ascii behavoir*/
                {
                    if (asciiValue <= 255)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The ConfigSetTypeIDToString function.
        /// </summary>
        /// <param name="LangObject">The LangObject<see cref="LanguageDictionary"/></param>
        /// <param name="strLangID">The strLangID<see cref="string"/></param>
        /// <param name="configSetTypeID">The configSetTypeID<see cref="ConfigSetTypeIDType"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string ConfigSetTypeIDToString(LanguageDictionary LangObject, string strLangID, ConfigSetTypeIDType configSetTypeID)
        {
            string str = "";
            // A type with no case returns an empty string rather than a localized unknown.
            switch (configSetTypeID)
            {
                case ConfigSetTypeIDType.New:
                    {
                        str = LangObject.getString(strLangID, "SDE_NEW_SET");
                        break;
                    }

                case ConfigSetTypeIDType.All:
                    {
                        str = LangObject.getString(strLangID, "SDE_ALL");
                        break;
                    }

                case ConfigSetTypeIDType.Protocol:
                    {
                        str = LangObject.getString(strLangID, "SDE_PROTOCOL");
                        break;
                    }

                case ConfigSetTypeIDType.ScanServices:
                    {
                        str = LangObject.getString(strLangID, "SDE_SCAN_SERVICES");
                        break;
                    }

                case ConfigSetTypeIDType.ScanTemplates:
                    {
                        str = LangObject.getString(strLangID, "SDE_SCAN_TEMPLATES");
                        break;
                    }

                case ConfigSetTypeIDType.Security:
                    {
                        str = LangObject.getString(strLangID, "SDE_SECURITY");
                        break;
                    }

                case ConfigSetTypeIDType.Asset:
                    {
                        str = LangObject.getString(strLangID, "SDE_ASSET");
                        break;
                    }

                case ConfigSetTypeIDType.PrinterDefaults:
                    {
                        str = LangObject.getString(strLangID, "SDE_PRINTER_DEFAULTS");
                        break;
                    }

                case ConfigSetTypeIDType.JobAccounting:
                    {
                        str = LangObject.getString(strLangID, "SDE_JOB_ACCOUNTING");
                        break;
                    }
            }
            return str;
        }

        /// <summary>
        /// The TimeSpanUnitsToLocalizationEnum function.
        /// </summary>
        /// <param name="timeSpanUnits">The timeSpanUnits<see cref="TimeSpanUnits"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string TimeSpanUnitsToLocalizationEnum(TimeSpanUnits timeSpanUnits)
        {
            string str = "";
            // An unlisted unit returns an empty key, which is then passed as-is to the language
            // lookup in TimeSpanUnitsToString.
            switch (timeSpanUnits)
            {
                case TimeSpanUnits.Seconds:
                    {
                        str = "SDE_SECONDS2";
                        break;
                    }

                case TimeSpanUnits.Minutes:
                    {
                        str = "SDE_MINUTES2";
                        break;
                    }

                case TimeSpanUnits.Hours:
                    {
                        str = "SDE_HOURS";
                        break;
                    }

                case TimeSpanUnits.Days:
                    {
                        str = "SDE_DAYS";
                        break;
                    }

                case TimeSpanUnits.Weeks:
                    {
                        str = "SDE_WEEKS";
                        break;
                    }

                case TimeSpanUnits.Months:
                    {
                        str = "SDE_MONTHS";
                        break;
                    }

                case TimeSpanUnits.Years:
                    {
                        str = "SDE_YEARS";
                        break;
                    }
            }
            return str;
        }

        /// <summary>
        /// The TimeSpanUnitsToString function.
        /// </summary>
        /// <param name="langObject">The langObject<see cref="LanguageDictionary"/></param>
        /// <param name="langID">The langID<see cref="string"/></param>
        /// <param name="timeSpanUnits">The timeSpanUnits<see cref="TimeSpanUnits"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string TimeSpanUnitsToString(LanguageDictionary langObject, string langID, TimeSpanUnits timeSpanUnits)
        {
            return langObject.getString(langID, TimeSpanUnitsToLocalizationEnum(timeSpanUnits));
        }

        /// <summary>
        /// The TimeSpanUnitsPlusDateTime function.
        /// 
        /// Warning: This does NOT correctly handle DST.
        /// </summary>
        /// <param name="dtBegin">The dtBegin<see cref="DateTime"/></param>
        /// <param name="intTimeSpanValue">The intTimeSpanValue<see cref="int"/></param>
        /// <param name="timeSpanUnits">The timeSpanUnits<see cref="TimeSpanUnits"/></param>
        /// <returns>The <see cref="DateTime"/></returns>
        public static DateTime TimeSpanUnitsPlusDateTime(DateTime dtBegin, int intTimeSpanValue, TimeSpanUnits timeSpanUnits)
        {
            // Copying through Ticks drops DateTime.Kind, so the result is always Unspecified even
            // when dtBegin was Utc or Local.
            DateTime dtEnd = new DateTime(dtBegin.Ticks);
            switch (timeSpanUnits)
            {
                case TimeSpanUnits.Seconds:
                    {
                        dtEnd = dtEnd.AddSeconds(intTimeSpanValue);
                        break;
                    }

                case TimeSpanUnits.Minutes:
                    {
                        dtEnd = dtEnd.AddMinutes(intTimeSpanValue);
                        break;
                    }

                case TimeSpanUnits.Hours:
                    {
                        dtEnd = dtEnd.AddHours(intTimeSpanValue);
                        break;
                    }

                case TimeSpanUnits.Days:
                    {
                        dtEnd = dtEnd.AddDays(intTimeSpanValue);
                        break;
                    }

                case TimeSpanUnits.Weeks:
                    {
                        // Weeks are added as days, for example 2 weeks is 14.0 days.
                        dtEnd = dtEnd.AddDays(intTimeSpanValue * 7.0);
                        break;
                    }

                case TimeSpanUnits.Months:
                    {
                        // AddMonths and AddYears clamp to the last valid day: Jan 31 plus one
                        // month is Feb 28 or 29, and Feb 29 plus one year is Feb 28.
                        dtEnd = dtEnd.AddMonths(intTimeSpanValue);
                        break;
                    }

                case TimeSpanUnits.Years:
                    {
                        dtEnd = dtEnd.AddYears(intTimeSpanValue);
                        break;
                    }
            }
            return dtEnd;
        }

        /// <summary>
        /// The TimeSpanUnitsToMinutes function.
        /// </summary>
        /// <param name="intTimeSpanValue">The intTimeSpanValue<see cref="int"/></param>
        /// <param name="timeSpanUnits">The timeSpanUnits<see cref="TimeSpanUnits"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int TimeSpanUnitsToMinutes(int intTimeSpanValue, TimeSpanUnits timeSpanUnits)
        {
            int intMinutes = 0;
            switch (timeSpanUnits)
            {
                case TimeSpanUnits.Seconds:
                    {
                        // Integer division truncates toward zero: 90 seconds gives 1 minute, and
                        // 59 seconds gives 0.
                        intMinutes = intTimeSpanValue / 60;
                        break;
                    }

                case TimeSpanUnits.Minutes:
                    {
                        intMinutes = intTimeSpanValue;
                        break;
                    }

                case TimeSpanUnits.Hours:
                    {
                        intMinutes = intTimeSpanValue * 60;
                        break;
                    }

                case TimeSpanUnits.Days:
                    {
                        intMinutes = intTimeSpanValue * 24 * 60;
                        break;
                    }

                case TimeSpanUnits.Weeks:
                    {
                        intMinutes = intTimeSpanValue * 7 * 24 * 60;
                        break;
                    }

                case TimeSpanUnits.Months:
                    {
                        intMinutes = intTimeSpanValue * 30 * 24 * 60;
                        break;
                    }

                case TimeSpanUnits.Years:
                    {
                        intMinutes = intTimeSpanValue * 365 * 24 * 60;
                        break;
                    }
            }
            return intMinutes;
        }

        /// <summary>
        /// The TimeSpanUnitsFromMinutes function.
        /// </summary>
        /// <param name="intTimeSpanValue">The intTimeSpanValue<see cref="int"/></param>
        /// <param name="timeSpanUnits">The timeSpanUnits<see cref="TimeSpanUnits"/></param>
        /// <returns>The <see cref="int"/></returns>
        public static int TimeSpanUnitsFromMinutes(int intTimeSpanValue, TimeSpanUnits timeSpanUnits)
        {
            int intTimeSpanValueOut = 0;
            switch (timeSpanUnits)
            {
                case TimeSpanUnits.Seconds:
                    {
                        // Seconds are the only unit smaller than a minute, so this branch
                        // multiplies, and it can overflow for very large inputs.
                        intTimeSpanValueOut = intTimeSpanValue * 60;
                        break;
                    }

                case TimeSpanUnits.Minutes:
                    {
                        intTimeSpanValueOut = intTimeSpanValue;
                        break;
                    }

                case TimeSpanUnits.Hours:
                    {
                        intTimeSpanValueOut = intTimeSpanValue / 60;
                        break;
                    }

                case TimeSpanUnits.Days:
                    {
                        intTimeSpanValueOut = intTimeSpanValue / 24 /
                                                       60;
                        break;
                    }

                case TimeSpanUnits.Weeks:
                    {
                        intTimeSpanValueOut = intTimeSpanValue / 7 /
                                                       24 /
                                                       60;
                        break;
                    }

                case TimeSpanUnits.Months:
                    {
                        intTimeSpanValueOut = intTimeSpanValue / 30 /
                                                       24 /
                                                       60;
                        break;
                    }

                case TimeSpanUnits.Years:
                    {
                        intTimeSpanValueOut = intTimeSpanValue / 365 /
                                                       24 /
                                                       60;
                        break;
                    }
            }
            return intTimeSpanValueOut;
        }
    }
}
