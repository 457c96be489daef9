using System;
using System.Data;
using System.Collections;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Web.Services.Protocols;
using System.Resources;
using Obrefen.Net.Address;
using System.Management;
using System.Text.RegularExpressions;
using Obrefen.CWW;
using Obrefen.CWW.AssemblyLoader;
using static System.Net.Mime.MediaTypeNames;
using MimeZo.CertManagement.Entity;
using Obrefen.Scheduler;
using MimeZo.SecurityProvider;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Provides all the common utility functions through out the project like conversions, validation, etc.
    /// </summary>
    public partial class Common
    {
        //Method to get the filter columns list for the CLONE printers->Status tab
        public static string GetFilterColumnsClonePrintersTasks(GlobalSettings GS)
        {
            return FILTERCOLUMNS_CLONE_PRINTERS_TASKS;

        }

        public static string getfilterColumnsForClonePrintersFiles(GlobalSettings GS)
        {
            string strfilter = FILTERCOLUMNS_CLONEPRINTERSFILES;
            return strfilter;
        }

        /// <summary>
        /// Determines whether the string passed in is an IP Address.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static bool isIPAddress(string ipAddress)
        {
            if (null == ipAddress || ipAddress.Length == 0)
            {
                return false;
            }


            bool blIPAddress = false;
            // split the string into parts
            string[] aryParts = ipAddress.Split('.');
            // At least one dot is required. Every dot-separated part must parse as an Int16. An
            // empty part, for example from "1..2", raises FormatException and makes the result
            // false.
            if (aryParts.Length > 1)
            {
                int i = 0;
                for (i = 0; i < aryParts.Length; i++)
                {
                    try
                    {
                        System.Convert.ToInt16(aryParts[i]);
                    }
                    catch (FormatException fe)
                    {
                        ErrorLog.getInstance().logWarning(fe.Message);
                        break;
                    }

                }
                // i reaches the part count only when no part broke out of the loop.
                if (i == aryParts.Length)
                {
                    blIPAddress = true;
                }
            }
            return blIPAddress;
        }

        /// <summary>
        /// Determines whether the string passed in is an IPv6 Address.
        /// </summary>
        /// <returns>True if the string passed in is IPv6 address. False otherwise.</returns>
        public static bool isIPv6Address(string ipAddress)
        {
            Regex regEx = new Regex("^([0-9a-fA-F]{0,4}|[0-9]{1,3}(\\.[0-9]{1,3}){3})$");

            if (string.IsNullOrEmpty(ipAddress)) return false;
            else if (isIPAddress(ipAddress)) return false;
         
            if (ipAddress.Contains("::"))
            {
                // "::" may appear at most once. A second occurrence gives a different last index.
                if (ipAddress.IndexOf("::") != ipAddress.LastIndexOf("::"))
                {
                    return false;
                }
            }
            string[] strParts = ipAddress.Split(':');
            // Groups are counted by splitting on ':'. More than 8 groups is rejected, and so is
            // text with fewer than two colons, which no IPv6 address has.
            if (strParts.Length > 8 || strParts.Length < 3)
            {
                return false;
            }
            foreach (string strPart in strParts)
            {
                if (!regEx.IsMatch(strPart)) return false;
            }
            return true;
        }

        /// <summary>
        /// The same check, case-insensitive, in a comma-separated list (the forms the grid preference pages call).
        /// </summary>
        public static bool valueInStringList(string strValue, string strList)
        {
            return valueInStringList(strValue, strList, ",", false);
        }

        public static bool valueInStringList(string strValue, string strList, string strDelimiter)
        {
            return valueInStringList(strValue, strList, strDelimiter, false);
        }

        /// <summary>
        /// Check whether a value is in a list of values separated by a delimiter.
        /// Returns true if match is found. False if no match is found.
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strList"></param>
        /// <param name="strDelimiter"></param>
        /// <param name="boolCaseSensitive"></param>
        /// <returns></returns>
        public static bool valueInStringList(string strValue, string strList, string strDelimiter, bool boolCaseSensitive)
        {

            if (null == strValue || strValue.Length == 0 ||
                null == strList || strList.Length == 0 ||
                null == strDelimiter || strDelimiter.Length <= 0)
            {
                return false;
            }

            string strTestValue = strValue;
            string strTestList = strList;
            string strTestDelimiter = strDelimiter;
            // do a case insensitive search
            if (!boolCaseSensitive)
            {
                strTestValue = strTestValue.ToLower();
                strTestList = strTestList.ToLower();
                strTestDelimiter = strTestDelimiter.ToLower();
            }

            // Only whole entries match. For list "a,b,c", the value "b" matches through the middle
            // check, while the value "a,b" or "ab" does not match the entry "a" alone.
            if (strTestList.Equals(strTestValue) ||
                strTestList.StartsWith(strTestValue + strTestDelimiter) ||
                strTestList.EndsWith(strTestDelimiter + strTestValue) ||
                strTestList.IndexOf(strTestDelimiter + strTestValue + strTestDelimiter) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Remove a string value from a list of string values seperated by a delimiter.
        /// Optionally substitute the removed value with a replacement string 
        /// </summary>
        /// <param name="strValue">The string value we want to find and replace</param>
        /// <param name="strList">The list of strings where we will be doing the find/replace</param>
        /// <param name="strReplacement">The string we want to substitue the removed string with. To delete the found string use null</param>
        /// <param name="strDelimiter">String value is the delimiter.</param>
        /// <param name="boolCaseSensitive">Whether we want a case sensitive search.</param>
        /// <returns></returns>
        public static string replaceValueInStringList(string strValue, string strList, string strReplacement, string strDelimiter, bool boolCaseSensitive)
        {
            string strRetVal = strList;

            if (null == strValue || strValue.Length == 0 ||
                null == strList || strList.Length == 0 ||
                null == strDelimiter || strDelimiter.Length <= 0)
            {
                return strRetVal;
            }
            // A null replacement removes the entry but leaves its delimiters. Removing "b" from
            // "a,b,c" gives "a,,c".
            if (null == strReplacement)
            {
                strReplacement = "";
            }

            RegexOptions regexOpt = RegexOptions.None;

            if (!boolCaseSensitive)
            {
                regexOpt = RegexOptions.IgnoreCase;
            }

            string escapedValue = Regex.Escape(strValue);
            Regex regexStringOnly = new Regex("^" + escapedValue + "$", regexOpt);
            Regex regexStringFirst = new Regex("^" + escapedValue + strDelimiter, regexOpt);
            Regex regexStringLast = new Regex(strDelimiter + escapedValue + "$", regexOpt);
            Regex regexStringMiddle = new Regex(strDelimiter + escapedValue + strDelimiter, regexOpt);

            // The replacements run in this order: whole list, first entry, last entry, middle
            // entries. Each step works on the previous step's result. Null or empty inputs return
            // the list unchanged.
            strRetVal = regexStringOnly.Replace(strRetVal, strReplacement);
            strRetVal = regexStringFirst.Replace(strRetVal, strReplacement + strDelimiter);
            strRetVal = regexStringLast.Replace(strRetVal, strDelimiter + strReplacement);
            strRetVal = regexStringMiddle.Replace(strRetVal, strDelimiter + strReplacement + strDelimiter);

            return strRetVal;
        }

        /// <summary>
		/// Creates a SchedulerEvent based on the input parameters.
		/// </summary>
		/// <param name="eventName"></param>
		/// <param name="eventType"></param>
		/// <param name="lInterval"></param>
		/// <param name="enumSchedulerInterval"></param>
		/// <returns></returns>
		public static SchedulerEvent CreateSchedulerEvent(IGlobalSettings GS, string eventName, EventType eventType, long lInterval, Obrefen.Scheduler.IntervalEnum enumSchedulerInterval, System.DateTime dtNextScheduledDateTime)
        {
            SchedulerEvent event1 = null;

            string strMainName = eventName;
            string className = "";
            bool includeInSummary = true;
            string paramValue = eventName;
            bool bDisable;

            // The name built here must match the one DeleteSchedule builds for the same type and
            // prefix. Otherwise a saved event cannot be found and removed.
            switch (eventType)
            {
                case EventType.Status: //Legacy.
                    // For Status, a name that already contains "Status" is kept; any other
                    // name becomes "Status", the legacy system event's name.
                    strMainName = strMainName.Contains("Status") ? strMainName : "Status";
                    className += "SchedStatus";
                    if (strMainName.Contains("-"))
                    {
                        string[] paramArray = strMainName.Split('-');
                        paramValue = paramArray[0];
                    }
                    break;
                case EventType.GroupStatus:
                    // The suffix is appended only when absent, so passing an already-suffixed name
                    // such as "12-GroupStatus" does not double it.
                    strMainName += strMainName.Contains("-GroupStatus") ? string.Empty : "-GroupStatus";
                    className += "SchedStatusGroup";
                    if (strMainName.Contains("-"))
                    {
                        // Param is the text before the first dash. "12-GroupStatus" gives "12". If
                        // eventName itself contains a dash, only its first segment is kept.
                        string[] paramArray = strMainName.Split('-');
                        paramValue = paramArray[0];
                    }
                    break;
                case EventType.GroupStatistics:
                    strMainName += strMainName.Contains("-GroupStatistics") ? string.Empty : "-GroupStatistics";
                    className += "SchedHistoryGroup";
                    break;

                case EventType.ComputerStatus:
                    strMainName += strMainName.Contains("-ComputerStatus") ? string.Empty : "-ComputerStatus";
                    className += "SchedStatusComputer";
                    break;

                case EventType.ComputerStatistics:
                    strMainName += strMainName.Contains("-ComputerStatistics") ? string.Empty : "-ComputerStatistics";
                    className += "SchedHistoryComputer";
                    break;

                case EventType.DirectoryStatus:
                    strMainName += strMainName.Contains("-DirectoryStatus") ? string.Empty : "-DirectoryStatus";
                    className += "SchedStatusDirectory";
                    break;

                case EventType.DirectoryStatistics:
                    strMainName += strMainName.Contains("-DirectoryStatistics") ? string.Empty : "-DirectoryStatistics";
                    className += "SchedHistoryDirectory";
                    break;

                case EventType.Discovery:
                    strMainName += "-Discovery";
                    className += "SchedDiscovery";
                    includeInSummary = false;
                    break;
                case EventType.PrinterExtendedDataGroup:
                    // The prefix is added only when missing, so after this line the StartsWith
                    // check below is always true.
                    strMainName = strMainName.StartsWith("PrinterExtendedData-") == true ?
                        strMainName : "PrinterExtendedData-" + strMainName;
                    className = "SchedPrinterExtendedData";
                    if (strMainName.StartsWith("PrinterExtendedData-"))
                    {
                        string[] paramArray = strMainName.Split(Constants.DASH_CHAR);
                        // Param is the part after the dash only when there are exactly two pieces.
                        // "PrinterExtendedData-7" gives "7". An eventName containing its own dash
                        // leaves Param equal to eventName.
                        if (paramArray.Length == Constants.TWO)
                        {
                            paramValue = paramArray[Constants.ONE];
                        }
                    }
                    else
                    {
                        paramValue = eventName;
                    }
                    break;
                case EventType.PrinterExtendedSecurityData:
                    strMainName = strMainName.StartsWith("PrinterExtendedSecurityData-") == true ?
                        strMainName : "PrinterExtendedSecurityData-" + strMainName;
                    className = "SchedDeviceExtendedSecurity";
                    if (strMainName.StartsWith("PrinterExtendedSecurityData-"))
                    {
                        string[] paramArray = strMainName.Split(Constants.DASH_CHAR);
                        if (paramArray.Length == Constants.TWO)
                        {
                            paramValue = paramArray[Constants.ONE];
                        }
                    }
                    else
                    {
                        paramValue = eventName;
                    }
                    break;
                case EventType.AuditLogRetrieval:
                    strMainName = strMainName.StartsWith("PrinterAuditlogRetrievalData-") == true ?
                        strMainName : "PrinterAuditlogRetrievalData-" + strMainName;
                    className = "SchedAuditLogRetrievalGroup";
                    if (strMainName.StartsWith("PrinterAuditlogRetrievalData-"))
                    {
                        string[] paramArray = strMainName.Split(Constants.DASH_CHAR);
                        if (paramArray.Length == Constants.TWO)
                        {
                            paramValue = paramArray[Constants.ONE];
                        }
                    }
                    else
                    {
                        paramValue = eventName;
                    }
                    break;
                case EventType.CertificateStatusAudit:
                    // This prefix has no dash, so it is joined directly to eventName. The
                    // two-piece split below applies only when eventName itself contributes exactly
                    // one dash.
                    strMainName = strMainName.StartsWith("DeviceCertificateStatusAudit") == true ?
                        strMainName : "DeviceCertificateStatusAudit" + strMainName;
                    className = "SchedCertificateStatusAudit";
                    if (strMainName.StartsWith("DeviceCertificateStatusAudit"))
                    {
                        string[] paramArray = strMainName.Split(Constants.DASH_CHAR);
                        if (paramArray.Length == Constants.TWO)
                        {
                            paramValue = paramArray[Constants.ONE];
                        }
                    }
                    else
                    {
                        paramValue = eventName;
                    }
                    break;
                // Unknown types produce no event, and SaveSchedule reports false.
                default:
                    // return null because we don't know what type of event this is.
                    return null;
            }

            // Each event family is disabled when its bit in gs_trafficSwitches is clear. The bits
            // are 8 for discovery, 1 for status types, 4 for statistics types, 512 for extended
            // data and 1024 for extended security data. AuditLogRetrieval and
            // CertificateStatusAudit are never disabled here.
            bDisable = false;

            if (EventType.Discovery == eventType &&
                (GS.gs_trafficSwitches & 8) == 0)
            {
                bDisable = true;
            }

            if (EventType.GroupStatus == eventType ||
                EventType.ComputerStatus == eventType ||
                EventType.DirectoryStatus == eventType ||
                EventType.Status == eventType)
            {
                if ((GS.gs_trafficSwitches & 1) == 0)
                {
                    bDisable = true;
                }
            }

            if (EventType.GroupStatistics == eventType ||
                EventType.ComputerStatistics == eventType ||
                EventType.DirectoryStatistics == eventType)
            {
                if ((GS.gs_trafficSwitches & 4) == 0)
                {
                    bDisable = true;
                }
            }

            if (EventType.PrinterExtendedDataGroup == eventType)
            {
                if ((GS.gs_trafficSwitches & 512) == 0)
                {
                    bDisable = true;
                }
            }

            if (EventType.PrinterExtendedSecurityData == eventType)
            {
                if ((GS.gs_trafficSwitches & 1024) == 0)
                {
                    bDisable = true;
                }
            }

            // Pool 3 takes the long-running types listed here, including GroupStatus. Legacy
            // Status goes to pool 2. Everything else, which means ComputerStatus, DirectoryStatus
            // and CertificateStatusAudit, goes to pool 4.
            if (//event type that are long running tasks, runs on seconds pool
                EventType.GroupStatistics == eventType ||
                EventType.ComputerStatistics == eventType ||
                EventType.DirectoryStatistics == eventType ||
                EventType.Discovery == eventType ||
                EventType.PrinterExtendedDataGroup == eventType ||
                EventType.AuditLogRetrieval == eventType ||
                EventType.PrinterExtendedSecurityData == eventType ||
                EventType.GroupStatus == eventType)
            {
                event1 = new SchedulerEvent(GS, strMainName);
                event1.ClassName = className;
                event1.PoolID = 3;
                event1.IntervalType = enumSchedulerInterval;
                event1.Interval = lInterval;
                event1.NextScheduledTime = dtNextScheduledDateTime;
                event1.IncludeInSummary = includeInSummary;
                event1.Disabled = bDisable;
            }
            else if (EventType.Status == eventType)
            {
                event1 = new SchedulerEvent(GS, strMainName);
                event1.ClassName = className;
                event1.PoolID = 2;
                event1.IntervalType = enumSchedulerInterval;
                event1.Interval = lInterval;
                event1.NextScheduledTime = dtNextScheduledDateTime;
                event1.IncludeInSummary = includeInSummary;
                event1.Disabled = bDisable;
            }
            else
            {
                event1 = new SchedulerEvent(GS, strMainName);
                event1.ClassName = className;
                event1.PoolID = 4;
                event1.IntervalType = enumSchedulerInterval;
                event1.Interval = lInterval;
                event1.NextScheduledTime = dtNextScheduledDateTime;
                event1.IncludeInSummary = includeInSummary;
                event1.Disabled = bDisable;
            }

            // Param is set after the pool branches, so every type gets the value worked out in the
            // switch. When no case changed it, that value is eventName.
            event1.Param = paramValue;
            return event1;
        }

        /// <summary>
		/// Saves scheduled event to the DB.
		/// </summary>		
		/// <param name="enumCurrentUserSelection"></param>
		/// <param name="eventName"></param>		
		/// <param name="eventType"></param>
		/// <param name="lInterval"></param>
		/// <param name="dtNextScheduledDateTime"></param>
		/// <returns></returns>
		public static bool SaveSchedule(IGlobalSettings GS, string eventName, BradaVia objSched, EventType eventType, enumUserSelection enumCurrentUserSelection, long lInterval, Obrefen.Scheduler.IntervalEnum enumSchedulerInterval, DateTime dtNextScheduledDateTime)
        {
            // When the user chose Never, NotApplicable or UseSysDefault, the interval type is
            // reset to the enum's default value before the event is built. The interval count is
            // still passed through unchanged.
            if (enumUserSelection.Never == enumCurrentUserSelection || enumUserSelection.NotApplicable == enumCurrentUserSelection || enumUserSelection.UseSysDefault == enumCurrentUserSelection)
            {
                enumSchedulerInterval = default(Obrefen.Scheduler.IntervalEnum);
            }

            SchedulerEvent event1 = CreateSchedulerEvent(GS, eventName, eventType, lInterval, enumSchedulerInterval, dtNextScheduledDateTime);

            if (event1 == null)
            {
                return false;
            }
            else
            {
                // Returns whatever Save reports. No existing event with the same name is removed
                // first.
                return event1.Save();
            }
        }

        //--------------------------------------------------------------------------------------------
        // Public method used to remove schedules from the scheduler
        //--------------------------------------------------------------------------------------------
        public static void DeleteSchedule(string eventPrefix, EventType eventType, BradaVia objSched)
        {
            // The names built here mirror CreateSchedulerEvent. Legacy Status has no case, so the
            // prefix itself is used as the event name.
            string strEventType = eventPrefix;
            switch (eventType)
            {

                case EventType.GroupStatus:
                    strEventType += "-GroupStatus";
                    break;
                case EventType.GroupStatistics:
                    strEventType += "-GroupStatistics";
                    break;
                case EventType.ComputerStatus:
                    strEventType += "-ComputerStatus";
                    break;
                case EventType.ComputerStatistics:
                    strEventType += "-ComputerStatistics";
                    break;
                case EventType.DirectoryStatus:
                    strEventType += "-DirectoryStatus";
                    break;
                case EventType.DirectoryStatistics:
                    strEventType += "-DirectoryStatistics";
                    break;
                case EventType.Discovery:
                    strEventType += "-Discovery";
                    break;
                case EventType.PrinterExtendedDataGroup:
                    strEventType = "PrinterExtendedData-" + eventPrefix;
                    break;
                case EventType.PrinterExtendedSecurityData:
                    strEventType = "PrinterExtendedSecurityData-" + eventPrefix;
                    break;
                case EventType.AuditLogRetrieval:
                    strEventType = "PrinterAuditlogRetrievalData-" + eventPrefix;
                    break;
                case EventType.CertificateStatusAudit:
                    strEventType = "DeviceCertificateStatusAudit" + eventPrefix;
                    break;
            }

            // Deletion happens only when the event exists, so removing a schedule that was never
            // saved is a no-op.
            if (objSched.EventExists(strEventType))
            {
                objSched.DeleteEvent(strEventType);
            }
        }

        /// <summary>
        /// Parses the ordered groups table into ArrayLists where the groups are in an hierachy structure.
        /// </summary>
        /// <param name="alNames"></param>
        /// <param name="alIDs"></param>
        /// <param name="iLongestEntry"></param>
        /// <param name="blTruncate"></param>
        /// <param name="iMaxLevelsToRetrieve"></param>
        public static void GetOrderedGroupHierarchy(GlobalSettings GS, ref ArrayList alNames, ref ArrayList alIDs, ref int iLongestEntry, bool blTruncate, int iMaxLevelsToRetrieve)
        {
            iLongestEntry = 0;
            Group objGroup = new Group(GS);
            // Rows must arrive ordered so that each group is followed directly by its descendants,
            // each row carrying g_level. The walk starts at level 1 with no parent, so top-level
            // rows are expected to have g_level 1.
            DataTable dtGroups = objGroup.getGroupsOrgChartStyleOrdered();
            int iIndex = 0;
            // iIndex is passed by ref and shared by every recursive call, so each row is visited
            // once across the whole walk.
            GroupHierarchyWorkerFunc(dtGroups, "", ref alNames, ref alIDs, 1, ref iIndex, ref iLongestEntry, blTruncate);
        }

        // This is a very tricky function.  If you need to modify this function, please be sure to thoroughly test
        // the resultant dropdown list.

        #region GroupHierarchyWorkerFunc
        private static void GroupHierarchyWorkerFunc(DataTable dtGroups,
                                                     string strParent,
                                                     ref ArrayList localAL,
                                                     ref ArrayList localAL1,
                                                     int iLastLevel, ref int tableIndex,
                                                     ref int iLongestEntry, bool blTruncate)
        {
            string strGroupName = "";
            string node = "";
            int iGid = 0;
            string name = "";
            int iLevel = 0;

            // Each call handles a run of rows at iLastLevel. It recurses for deeper rows and
            // returns when a shallower row appears. For example, rows (A,1) (B,2) (C,3) (D,1) give
            // the entries "A", "A / B", "A / B / C", "D".
            while (tableIndex < dtGroups.Rows.Count)
            {
                DataRow row = dtGroups.Rows[tableIndex];


                iGid = (int)row["g_groupID"];
                name = (string)row["g_groupName"];
                iLevel = (int)row["g_level"];

                if (blTruncate)
                {
                    // With truncation on, names longer than 15 characters become the first 12
                    // characters plus "...", which is 15 characters. The shortened name is also
                    // what appears inside child paths.
                    if (name.Length > 15)
                        name = name.Substring(0, 12) + "...";
                }
                if (iLevel == iLastLevel)
                {
                    if (strParent.Length == 0)
                        strGroupName = name;
                    else
                        strGroupName = strParent + " / " + name;

                    // The longest full path seen so far is kept for the caller, which receives it
                    // through the ref parameter.
                    if (strGroupName.Length > iLongestEntry)
                        iLongestEntry = strGroupName.Length;

                    localAL.Add(strGroupName);
                    localAL1.Add(iGid);

                    // Remember the last name added at this level. Deeper rows that follow are
                    // treated as its children.
                    node = name;
                }
                else if (iLevel > iLastLevel)
                {
                    string NodeString;
                    if (strParent.Length == 0)
                        NodeString = node;
                    else
                        NodeString = strParent + " / " + node;

                    // The deeper row is not added here. The recursive call starts at the same
                    // tableIndex, where that row's level equals the new iLastLevel, so the
                    // recursive call adds it.
                    GroupHierarchyWorkerFunc(dtGroups, NodeString, ref localAL, ref localAL1, iLevel, ref tableIndex, ref iLongestEntry, blTruncate);
                }
                else if (iLevel < iLastLevel)
                {
                    // Step back one row so that the caller's increment below lands on this same
                    // row again, letting the shallower level process it. Without this, the row
                    // would be skipped.
                    tableIndex = tableIndex - 1; // we didn't access this node.

                    return;
                }

                // This runs after a recursive call returns as well. It moves past the last row
                // that call consumed.
                tableIndex = tableIndex + 1;    //move to the next row
            }
        }
        #endregion GroupHierarchyWorkerFunc

        /// <summary>
        /// Gets the string value from registry for the specified registry location. Also returns the default string value of the parameter is not found int the registry.
        /// </summary>
        /// <param name="registryLocation">The location of the registry value to be retrieved</param>
        /// <param name="defaultValue">The default string value if the registry value cannot be retrieve</param>
        /// <returns>The string value retrieved from the specified registry location. Returns defaultValue is the registry value cannot be retrieved</returns>
        public static string GetStringValueFromRegistry(string registryLocation, string defaultValue)
        {
            string retVal = "";
            // The path is split at the last backslash into key and value name. "SOFTWARE\X\Y"
            // reads value "Y" under key "SOFTWARE\X". A path with no backslash makes Substring
            // throw before the try block.
            string regKeyLocation = registryLocation.Substring(0, registryLocation.LastIndexOf('\\'));
            string regValueName = registryLocation.Substring(registryLocation.LastIndexOf('\\') + 1);

            try
            {
                // The value read is passed through SecurityCommon.Escape before it is returned.
                retVal = SecurityCommon.Escape(Convert.ToString(MimeZo.Services.API.Client.UtilsServiceClient.GetRegistryKeyValue(Microsoft.Win32.Registry.LocalMachine, regKeyLocation,false, regValueName, defaultValue)));
            }
            catch (System.Security.SecurityException) // thrown if admin access and NOT part of group.
            {
                retVal = defaultValue;
            }
            catch (System.UnauthorizedAccessException) // thrown if not part of group who registry key belongs.
            {
                retVal = defaultValue;
            }
            catch (System.IO.IOException)
            {
                retVal = defaultValue;
            }
            catch (System.ObjectDisposedException)
            {
                retVal = defaultValue;
            }
            catch (System.InvalidCastException)
            {
                retVal = defaultValue; ;
            }
            catch (Exception)
            {
                retVal = defaultValue;
            }
            return retVal;
        }

        public static string getTrapsProtocolString(Obrefen.Infra.ADDRESSTYPE protocolType, LanguageDictionary LangObject, string LangID)
        {
            string strProtocol = "";

            switch (protocolType)
            {
                // ANY is shown with the same IP text. Unlisted address types give an empty string.
                case Obrefen.Infra.ADDRESSTYPE.IP:
                case Obrefen.Infra.ADDRESSTYPE.ANY:
                    strProtocol = LangObject.getString(LangID, "SDE_IP");
                    break;

                case Obrefen.Infra.ADDRESSTYPE.IPX:
                    strProtocol = LangObject.getString(LangID, "SDE_IPX");
                    break;

                case Obrefen.Infra.ADDRESSTYPE.INVALID:
                    strProtocol = LangObject.getString(LangID, "SDE_INVALID");
                    break;
            }
            return strProtocol;
        }

        public static string getTrapsTypeString(int trapType, Discovery.ManufacturerType trapDevType, LanguageDictionary LangObject, string LangID)
        {
            string strTrapType = "";
            if (trapDevType == Discovery.ManufacturerType.OBREFEN ||
                trapDevType == Discovery.ManufacturerType.TALRIRA_WORKSTATION ||
                trapDevType == Discovery.ManufacturerType.SUN_MICRO ||
                trapDevType == Discovery.ManufacturerType.HP ||
                trapDevType == Discovery.ManufacturerType.GENERIC)
            {
                // For these manufacturers trapType is a bit set, so several labels can be listed
                // together.
                if ((trapType & (int)TrapsType.ColdStart) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_COLD_START") + ", ";
                if ((trapType & (int)TrapsType.Invalid) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_INVALID") + ", ";
                if ((trapType & (int)TrapsType.Alert) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PRINTER_ALERT") + ", ";
                if ((trapType & (int)TrapsType.JobMonitoring) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_JOB_MONITORING_ALERT") + ", ";
                if ((trapType & (int)TrapsType.WarmStart) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_WARM_START") + ", ";
                if ((trapType & (int)TrapsType.LinkUp) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_LINK_UP") + ", ";
                if ((trapType & (int)TrapsType.LinkDown) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_LINK_DOWN") + ", ";
                if ((trapType & (int)TrapsType.AuthFailure) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_AUTHENTICATION_FAILURE") + ", ";
                if ((trapType & (int)TrapsType.UnknownTraps) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_UNIDENTIFIED_TRAPS") + ", ";

            }
            else if (trapDevType == Discovery.ManufacturerType.CANON)
            {
                // Canon and Brivotix values are compared for equality, not as bits, so at most one
                // label results.
                if (trapType == (int)trapsTypeCanon.AlertTable)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_ALERT_TABLE_TRAPS") + ", ";//AlertTableTraps
                if (trapType == (int)trapsTypeCanon.All)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_ALL_TRAPS") + ", ";//AlertTraps
                if (trapType == (int)trapsTypeCanon.AsyncPeripheralStatus)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_ASYNC_PERIPHIRAL_STATUS") + ", ";//AsyncPeriperialStatusTraps
                if (trapType == (int)trapsTypeCanon.ProPRIETARYpml)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PROPRIETRY_PML_TRAPS") + ", ";//ProprietaryPmlTraps
            }
            else if (trapDevType == Discovery.ManufacturerType.KYOCERA)
            {
                if ((trapType & (int)trapsTypeKyocera.CoverOpen) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_COVER_OPEN") + ", ";
                if ((trapType & (int)trapsTypeKyocera.DiskError) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_DISK_ERROR") + ", ";
                if ((trapType & (int)trapsTypeKyocera.LoadPaper) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_LOAD_PAPER") + ", ";
                if ((trapType & (int)trapsTypeKyocera.Offline) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_OFFLINE") + ", ";
                if ((trapType & (int)trapsTypeKyocera.OutPutHopperFull) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_OUTPUT_HOPPER_FULL") + ", ";//OutputHopperFull
                if ((trapType & (int)trapsTypeKyocera.PageComplex) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PAGE_COMPLEXITY_ERROR") + ", ";
                if ((trapType & (int)trapsTypeKyocera.PaperJam) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PAPER_JAM") + ", ";
                if ((trapType & (int)trapsTypeKyocera.PrinterMIB) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PRINTER_MIB") + ", ";//PrinterMib
                if ((trapType & (int)trapsTypeKyocera.ServiceReq) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_SERVICE_REQUESTED") + ", ";//ServiceRequested
                if ((trapType & (int)trapsTypeKyocera.TonerLow) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_TONER_LOW") + ", ";
            }
            else if (trapDevType == Discovery.ManufacturerType.BRIVOTIX)
            {
                if (trapType == (int)trapsTypeBrivotix.PassEverthing)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_EVERYTHING") + ", ";
                if (trapType == (int)trapsTypeBrivotix.FatalHigherThan)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_FATAL_HIGHER") + ", ";
                if (trapType == (int)trapsTypeBrivotix.HigherThan)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_HIGHER_THAN") + ", ";
                if (trapType == (int)trapsTypeBrivotix.InfoHigherThan)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_INFO_HIGHER") + ", ";
                if (trapType == (int)trapsTypeBrivotix.NonFatalHigherThan)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_NONFATAL_HIGHER") + ", ";//NonFatalHigherThan
                if (trapType == (int)trapsTypeBrivotix.WarningHigherThan)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PASS_WARNING_HIGHER") + ", ";
            }
            else if (trapDevType == Discovery.ManufacturerType.EFI)
            {
                if ((trapType & (int)trapsTypeEFI.ColdStart) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_COLD_START") + ", ";
                if ((trapType & (int)trapsTypeEFI.PrinterAlert) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_PRINTER_ALERT") + ", ";
                if ((trapType & (int)trapsTypeEFI.Alert) != 0)
                    strTrapType = strTrapType + LangObject.getString(LangID, "SDE_GENERIC_ALERT") + ", ";
            }
            else if (trapDevType == Discovery.ManufacturerType.ELM)
            {
                // ELM always reports all traps, whatever trapType holds.
                strTrapType = strTrapType + LangObject.getString(LangID, "SDE_ALL_TRAPS") + ", ";
            }

            // Each label was added with ", ". Cutting at the last comma drops the trailing
            // separator. An unknown manufacturer, or no matching bits, returns an empty string.
            if (strTrapType.Length != 0)
            {
                int index = strTrapType.LastIndexOf(","); // Remove last comma
                strTrapType = strTrapType.Substring(0, index);
            }

            return strTrapType;
        }

        /// <summary>
        /// Formats the name using old style ellipsis printing
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string FormatNameLength(string fullName, int length)
        {
            // A long name is cut to exactly length characters, with the last three being "...".
            // "Printer Room" with length 8 becomes "Print...". A length below 3 makes Substring
            // throw.
            if (fullName.Length > length)
            {
                return fullName.Substring(0, length - 3) + "...";
            }
            return fullName;
        }

        /// <summary>
        /// Checks whether the given URL is valid or not
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool ValidURL(String url)
        {
            try
            {
                // Only absolute URIs parse, so relative paths return false.
                Uri myUri = new Uri(url);
                return true;
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (UriFormatException)
            {
                return false;
            }

        }

        /// <summary>
        /// Get a string indicating that an exception occured while discovering a device
        /// Used on the Device Setup Property Panel->Review Status
        /// </summary>
        /// <param name="status"></param>
        /// <param name="address"></param>
        /// <param name="IPXNetwork"></param>
        /// <param name="useHTML"></param>
        /// <param name="GS"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="addContinueToAddViaIppString"></param>
        /// <returns></returns>
        public static string getDiscErrorString(Discovery.E_AddDeviceStatus status, string address,
                                                string IPXNetwork, bool useHTML,
                                                IGlobalSettings GS, LanguageDictionary LangObject, string LangID,
                                                ref int addContinueToAddViaIppString)
        {

            string error = "";

            switch (status)
            {
                case Discovery.E_AddDeviceStatus.DMRESULT_SNMPGETRESPONSE_ERROR:
                    // Both SNMP response and read errors use the product-name text on the DSC
                    // platform family and a different message elsewhere.
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                        error = LangObject.getString(LangID, "SDE_SNMP_ERROR_PRODNAME"); // document explorer
                    else
                        error = LangObject.getString(LangID, "SDE_OBREFEN_DEVICE_MANAGER19");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NORESPONSE:
                    error = LangObject.getString(LangID, "SDE_NO_SNMP_RESPONSE");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_SNMP_READ_ERROR:
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                        error = LangObject.getString(LangID, "SDE_SNMP_ERROR_PRODNAME"); // document explorer
                    else
                        error = LangObject.getString(LangID, "SDE_OBREFEN_DEVICE_MANAGER19");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_SNMP_ERROR:
                    error = LangObject.getString(LangID, "SDE_SNMP_ERROR_PRODNAME");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NOSNMPRESPONSE:
                    error = LangObject.getString(LangID, "SDE_NO_SNMP_RESPONSE");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_PRINTER_NORESPONSE:
                    error = LangObject.getString(LangID, "SDE_NO_SNMP_RESPONSE");
                    // The appended fragment closes an HTML list item, so the message assumes it
                    // sits inside a <ul><li> built by the caller. The plain-text path below
                    // rewrites these tags.
                    error = error + "</li></ul>" + LangObject.getString(LangID, "SDE_PRINTER_DID_REPLY");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NOTCOMPATIBLETARGET:
                    error = LangObject.getString(LangID, "SDE_NOT_COMPATIBLE_TARGET");
                    // The caller's flag makes the continue hint appear only once across repeated
                    // calls that share the same variable. After the first time it is set to 1.
                    if (addContinueToAddViaIppString == 0)
                    {
                        error = error + "</li></ul>" + LangObject.getString(LangID, "SDE_CLICK_CONTINUE_AGAIN");
                        addContinueToAddViaIppString = 1;
                    }
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_EXCLUDEDPRINTERTARGET:
                    error = LangObject.getString(LangID, "SDE_EXCLUDED_PRINTER_TARGET");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDSNMP_GETCOMMUNITY:
                    error = LangObject.getString(LangID, "SDE_SNMP_GET_COMMUNITY1");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDSNMP_SETCOMMUNITY:
                    error = LangObject.getString(LangID, "SDE_INVALID_SNMP_SET");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NONPRINTERDEVICE:
                    error = LangObject.getString(LangID, "SDE_NOT_PRINTER_DEVICE");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_ERROR:
                    error = LangObject.getString(LangID, "SDE_PRODNAME_INTERNAL_ERROR");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_SNMPV3FAILURE:
                    error = LangObject.getString(LangID, "SDE_SNMPV3RELATED_ERROR_OCCURRED");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDUSERNAME:
                    error = LangObject.getString(LangID, "SDE_SPECIFIED_USER_NAME");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDOPTION:
                    error = LangObject.getString(LangID, "SDE_SNMPV3RELATED_ERROR_OCCURRED");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDAUTKEY:
                    error = LangObject.getString(LangID, "SDE_AUTHENTICATION_KEY_DOES");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDPRIVACYPASSWORD:
                    error = LangObject.getString(LangID, "SDE_PRIVACY_PASSWORD_DOES");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDPRIVKEY:
                    error = LangObject.getString(LangID, "SDE_PRIVACY_KEY_DOES");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_INVALIDCONTEXT:
                    error = LangObject.getString(LangID, "SDE_ENTER_CONTEXT_NAME");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NONXEROXTARGET:
                    error = LangObject.getString(LangID, "SDE_DNS_NAME_NOT");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_DUPLICATEDEVICE:
                    error = LangObject.getString(LangID, "SDE_DEVICE_ALREADY_EXISTS1");
                    break;
                case Discovery.E_AddDeviceStatus.DMRESULT_NONXEROXDEVICE:
                    error = LangObject.getString(LangID, "SDE_CANNOT_ADD_NONXEROX");
                    break;
                // Statuses not listed give an empty message.
                default:
                    break;
            }

            if (useHTML)
            {
                return error;
            }
            else
            {
                // For plain text, <br> and </li> become newlines and the list tags are dropped.
                return error.Replace("<br>", "\n").Replace("</li>", "\n").Replace("<ul>", "").Replace("</ul>", "").Replace("<li>", "");
            }
        }


        /// <summary>
        /// Given an HTML String return a delimited string with no list tags.
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        public static string ReplaceHTMLListTags(string htmlString)
        {
            // "</li><li>" is replaced before the single tags, so adjacent items join with ", -".
            // "<ul><li>a</li><li>b</li></ul>" becomes "-a, -b".
            return htmlString.Replace("<ul>", string.Empty).Replace("</ul>", string.Empty).Replace("</li><li>", ", -").Replace("<li>", "-").Replace("</li>", string.Empty);
        }

        /// <summary>
        /// To know if any of the exceptions are raised
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="context"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <param name="handledException"></param>
        /// <returns></returns>
        public static string getExceptionErrorString(Exception ex, HttpContext context, LanguageDictionary LangObject, string LangID, out bool handledException)
        {
            var errorMessage = LangObject.getString(LangID, "SDE_PRODNAME_EXPERIENCED_UNEXPECTED");
            // The first matching branch wins. Unmatched exceptions keep the generic message with
            // handledException false.
            handledException = false;
            if (ex is System.Runtime.InteropServices.COMException
                    && ((System.Runtime.InteropServices.COMException)ex).ErrorCode == -2147467238)
            {
                errorMessage = LangObject.getString(LangID, "SDE_PASSWORD_PRODNAME_RUN");
                handledException = true;
            }
            else if ((ex is System.Net.Sockets.SocketException && ((System.Net.Sockets.SocketException)ex).ErrorCode == 10013)
                        || ex is System.UnauthorizedAccessException)
            {
                errorMessage = LangObject.getString(LangID, "SDE_PRODNAME_RUN_USER");
                handledException = true;
            }
            else if (ex is System.InvalidOperationException
                        && ex.InnerException is System.ComponentModel.Win32Exception
                        && ((System.ComponentModel.Win32Exception)ex.InnerException).NativeErrorCode == 5)
            {
                errorMessage = LangObject.getString(LangID, "SDE_ACCESS_DENIED_SERVER1");
                handledException = true;
            }
            else if (ex is System.InvalidCastException && ex.Message.Contains("IRemoteDispatch"))
            {
                errorMessage = LangObject.getString(LangID, "SDE_NOT_ENOUGH_MEMORY");
                handledException = true;
            }
            else if (ex is System.Data.SqlClient.SqlException && ((System.Data.SqlClient.SqlException)ex).Number == -2)
            {
                errorMessage = LangObject.getString(LangID, "SDE_TIMEOUT_OCCURRED_RETRIEVING"); ;
                handledException = true;

                // On the report display handler, the timeout uses a different message. A null
                // context keeps the general timeout text.
                if (context != null)
                    if (context.Handler.ToString().IndexOf("reportdisplay", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        errorMessage = LangObject.getString(LangID, "SDE_TIMEOUT_OCCURRED_RETRIEVING1");
                    }
            }
            return errorMessage;
        }

        /// <summary>
        /// Validates URL passed
        /// </summary>
        /// <param name="strURL"></param>
        /// <returns></returns>
        public static string validURL(string strURL)
        {
            // Returns the normalized absolute URI, or an empty string when the input is blank or
            // does not parse.
            string strValURL = "";

            if (strURL.Trim().Length != 0)
            {
                try
                {
                    Uri uri = new Uri(strURL);
                    strValURL = uri.AbsoluteUri;
                }
                catch (ArgumentNullException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }
                catch (UriFormatException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }
            }
            return strValURL;

        }

        public static System.Collections.ArrayList appEventLogSourceNames(GlobalSettings GS)
        {
            ArrayList al = new ArrayList();
            // The text after the last backslash in Dsn is taken as the SQL instance name.
            // "SERVER\INST" gives "MSSQL$INST". A trailing backslash gives "MSSQL$", and a Dsn
            // with no backslash adds no SQL entry.
            int iFirstBackSlashPos = GS.Dsn.LastIndexOf("\\");
            if (iFirstBackSlashPos >= 0)
            {
                string strSQLInstance = "MSSQL$";
                if (iFirstBackSlashPos < (GS.Dsn.Length - 1))
                    strSQLInstance = strSQLInstance + GS.Dsn.Substring(iFirstBackSlashPos + 1);
                al.Add(strSQLInstance);
            }
            al.Add("ElreTra");
            al.Add("TalriraSDKService");
            al.Add("XrxcEventLog");
            al.Add("Obrefen CentreWare Web");
            al.Add("BradaViaService");
            return al;
        }

        /// <summary>
        /// This method will get the Green Check Mark image or the Red exclamation mark based on the status of a request
        /// 
        /// Note the status on a lack of response can only mean the server is not on or does not exist as a
        /// resource on the network.
        /// </summary>
        /// <param name="status">The status of the device that was sent on the Register or Sync Device Request</param>
        /// <returns>the appropriate image to display in the HTML UI</returns>
        public static string getImageForAMRRegistrationStatus(enumAMRDeviceRegistrationStatus status)
        {
            // Statuses not listed keep the okay image.
            string strImage = "~/images/okay.gif";
            switch (status)
            {
                case enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_ON:
                    strImage = "~/images/okay.gif";
                    break;
                case enumAMRDeviceRegistrationStatus.DEV_REGISTERED_BILLSVC_OFF:
                    strImage = "~/images/warning.gif";
                    break;
                case enumAMRDeviceRegistrationStatus.DEV_NOT_REGISTERED:
                    strImage = "~/images/warning.gif";
                    break;
                case enumAMRDeviceRegistrationStatus.DEV_ALREADY_REGISTERED_DIRECT_OR_OTHERCWW:
                    strImage = "~/images/warning.gif";
                    break;
                case enumAMRDeviceRegistrationStatus.DEV_REJECTED:
                    strImage = "~/images/error.gif";
                    break;
                case enumAMRDeviceRegistrationStatus.DEV_REGISTRATION_TRANSFERRED:
                    strImage = "~/images/warning.gif";
                    break;
            }
            return strImage;
        }
    }
}
