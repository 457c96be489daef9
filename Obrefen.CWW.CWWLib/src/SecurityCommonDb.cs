namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Globalization;
    using System.Collections;

    using Obrefen.GARDETRA.XDM.Utils;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Text;
    /// <summary>
    /// Needs for defination of Reports and Dashbord 
    /// </summary>
    public class SecurityCommonDb
    {
        /// <summary>
        /// Allowed column names for the computer asset report; ValidateColumnInSuperSetColumnList
        /// splits this on commas, so names must not contain commas or spaces.
        /// </summary>
        private const string m_ComputerReportColumns = "c_Name,c_DNSName,c_OSTypeEX,c_IPAddress,c_CPUProcessors,c_PhysMemTotalMB,c_DiscoveryDate,c_BasicAttemptDate,c_BasicFetchDate,c_CombinedStatusCodeStringID,c_CPULoadPercent,c_CPUSpeedMHz,c_CPUType,c_DetailedAttemptDate,c_DetailedFetchDate,c_DevBIOSVersion,c_DevChassisType,c_DevManufacturer,c_DevModel,c_DevSerialNumber,c_ADName,do_FQDN,c_HDiskFreeMB,c_HDiskSpoolerFreeMB,c_HDiskTotalMB,c_XrxAcctAgent,c_HowFirstDiscovered,c_MACAddress,c_OSBuildNumber,c_OSComment,c_OSManufacturer,c_OSOwnerName,c_OSSerialNumber,c_OSServicePackLevel,c_OSVersion,c_DomainNamePrevious,c_PhysMemFreeMB,do_WindowsName,c_computersID";
        /// <summary>
        /// Allowed column names for the direct printing report, checked by exact, case-sensitive
        /// match after splitting on commas.
        /// </summary>
        private const string m_DirectPrinterReportColumns = "q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,q_portMonitorName,q_driverName,q_lastCommAttempt,c_OSTypeEX,q_networkAddress,q_portType,c_Name,q_published,q_shared,q_statusStringID,q_lastComm,q_queueID";
        /// <summary>
        /// Allowed column names for the network printing report; entries mix several table
        /// prefixes, so a column is only accepted if listed here with the same prefix and case.
        /// </summary>
        private const string m_NetworkPrinterReportColumns = "do_WindowsName,q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,q_portMonitorName,p_prtAllowFeatureInstallationFile,p_advertisedPPM,p_colorCapable,p_colorPPM,p_customerAssetNumber,p2_displayLowTonerWarningsMsg,p_dnsName,q_driverName,p_duplexCapable,p_finishingCap,p_firmware,p_discoveryDate,p_ipAddress,p_ipGateway,p2_IPAddressSource,p_ipAddressChanged,p_discoveryMethod,p_discoveryType,p_lastIpAddress,q_lastCommAttempt,p_lastCommAttempt,p_prtLUIKeyboardLang,p_macAddress,m_manufacturerName,c_OSTypeEX,q_networkAddress,q_portType,c_Name,p_location,p_model,p_statusStringID,p2_discoveryProtocol,q_published,q_shared,q_statusStringID,q_lastComm,p_serialNumber,p_lastComm,p_subnetAddress,p_subnetMask,p_printerName,p_obrefenAssetNumber,q_queueID";

        /// <summary>
        /// Validate the table names
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool ValidateTable(string tableName)
        {
            bool blnSuccess = true;
            // Table names compare case-insensitively against a fixed list; "[group]" keeps its
            // brackets, so an unbracketed "group" is rejected.
            if (string.Compare(tableName, "printer", true) != 0 && 
                string.Compare(tableName, "printer2", true) != 0 && 
                string.Compare(tableName, "queue", true) != 0 && 
                string.Compare(tableName, "domains", true) != 0 && 
                string.Compare(tableName, "printerNetworkInterfaceCard", true) != 0 && 
                string.Compare(tableName, "computers", true) != 0 && 
                string.Compare(tableName, "printerservices", true) != 0 && 
                string.Compare(tableName, "[group]", true) != 0)
            {
                blnSuccess = false;
            }
            return blnSuccess;
        }
        /// <summary>
        /// Validate the primary key names
        /// </summary>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public static bool ValidatePrimaryKey(string primaryKey)
        {
            bool blnSuccess = true;

            // Key names compare case-insensitively, so "Q_QUEUEID" passes as well as "q_queueID".
            if (string.Compare(primaryKey, "p_printerID", true) != 0 &&
                string.Compare(primaryKey, "ps_PrinterID", true) != 0 &&
                string.Compare(primaryKey, "p2_printerID", true) != 0 &&
                string.Compare(primaryKey, "nic_printerID", true) != 0 &&
                string.Compare(primaryKey, "c_ComputersID", true) != 0 &&
                string.Compare(primaryKey, "q_queueID", true) != 0 &&
                string.Compare(primaryKey, "do_DomainsID", true) != 0 &&
                string.Compare(primaryKey, "r_reportID", true) != 0 &&
                string.Compare(primaryKey, "g_groupID", true) != 0)
            {
                blnSuccess = false;
            }
            return blnSuccess;
        }
        /// <summary>
        /// Validates that the given column exists in list of reports columns for required reports page
        /// </summary>
        /// <param name="type">report to validate</param>
        /// <param name="sColumn">column to check</param>
        public static bool ValidateColumnInSuperSetColumnList(string sColumn, Enum type)
        {
            // Starts empty so any enum other than ReportType, or a report type with no list here,
            // makes the final Contains return false.
            String[] values = new String[] { };
            // Matches on the enum's type name rather than its type, so any enum named ReportType
            // reaches the cast below.
            if (type.GetType().Name == "ReportType")
            {
                var rType = (ReportType)type;
                // These two report types check Hashtable keys, which compare case-sensitively for
                // strings, like the split lists.
                if (rType == ReportType.firmwareUpgrade)
                    return AllItemsFirwareUpgrade().ContainsKey(sColumn);
                if (rType == ReportType.ADDeadEntries)
                    return AllItemsADDeadEntries().ContainsKey(sColumn);
                else if (rType == ReportType.directPrinting)
                    values = m_DirectPrinterReportColumns.Split(',');
                else if (rType == ReportType.networkPrinting)
                    values = m_NetworkPrinterReportColumns.Split(',');
                else if (rType == ReportType.computerAsset)
                    values = m_ComputerReportColumns.Split(',');
            }
            // Array Contains is an exact ordinal match, so column case must equal the list entry.
            return values.Contains(sColumn);
        }

        /// <summary>
        /// Maps firmware upgrade report columns to their display string IDs; a new Hashtable is
        /// built on every call, so callers may change it freely.
        /// </summary>
        public static Hashtable AllItemsFirwareUpgrade()
        {
            return new Hashtable { 
            {"pur_model", "SDE_PRINTER_MODEL"},
            {"pur_ipAddress", "SDE_IP_ADDRESS"},
            {"pur_dnsName", "SDE_DNS_NAME"},
            {"pur_macAddress", "SDE_PRINTER_MAC_ADDRESS"},
            {"m_manufacturerName", "SDE_MANUFACTURER"},
            {"pur_location", "SDE_PRINTER_LOCATION"},
            {"pur_serialNumber", "SDE_SERIAL_NUMBER"},
            {"pur_LUIKeyboardLang", "SDE_LOCAL_UI_KEYBOARD"},
            {"pur_AllowFeatureInstallationFile", "SDE_ALLOW_PRINT_FILE"},
            {"pur_operationStatus", "SDE_STATUS"},
            {"pur_orignalFirmware", "SDE_ORIGINAL_FIRMWARE"},
            {"pur_finalFirmware", "SDE_FINAL_FIRMWARE"},
            {"pur_startDate", "SDE_START_DATE"},
            {"pur_endDate", "SDE_END_DATE"},
            {"pur_retryCounts", "SDE_ATTEMPT"},
            {"pur_nextAttemptAt", "SDE_NEXT_ATTEMPT"},
            {"pur_filename", "SDE_SOFTWARE_FILE"},
            {"pur_description", "SDE_DESCRIPTION"},
            {"pur_queueName", "SDE_QUEUE_NAME"}            
            };
        }
        /// <summary>
        /// Maps AD dead entry report columns to their display string IDs; rebuilt on each call.
        /// </summary>
        public static Hashtable AllItemsADDeadEntries()
        {
            return new Hashtable { 
            {"ade_queueName", "SDE_QUEUE_NAME"},
            {"ade_computerName", "SDE_PRINT_SERVER"},
            {"do_WindowsName", "SDE_WINDOWS_DOMAIN_NAME"}            
            };
        }
        /// <summary>
        /// Validate database values before returning
        /// </summary>
        /// <param name="intData"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static bool ValidateDatabaseValue(out int intData, string strData)
        {
            // Returns true on success and throws instead of returning false, so callers never see
            // false; a null string also throws.
            if (int.TryParse(strData, out intData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }
        /// <summary>
        /// Validate database guid
        /// </summary>
        /// <param name="guidData"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static bool ValidateDatabaseValue(out Guid guidData, string strData)
        {
            if (Guid.TryParse(strData, out guidData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }

        /// <summary>
        /// Validate database values before returning
        /// </summary>
        /// <param name="dateData"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static bool ValidateDatabaseValue(out DateTime dateData, string strData)
        {
            // Parses with the current culture, so the same text may be read differently on
            // machines with other regional settings.
            if (DateTime.TryParse(strData, out dateData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }
        /// <summary>
        /// Validate database values before returning
        /// </summary>
        /// <param name="boolData"></param>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static bool ValidateDatabaseValue(out bool boolData, string strData)
        {
            if (bool.TryParse(strData, out boolData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }

        public static bool ValidateDatabaseValue(out byte byteData, string strData)
        {
            if (byte.TryParse(strData, out byteData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }

        public static bool ValidateDatabaseValue(out double doubleData, string strData)
        {
            // Cloned because the culture's NumberFormat may be read-only; setting the separator on
            // the original could throw.
            NumberFormatInfo provider = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            // Forces "." as the decimal mark whatever the installed UI culture, so "12.5" reads as
            // twelve and a half everywhere.
            provider.NumberDecimalSeparator = ".";

            // NumberStyles.Number allows sign, surrounding white space and group separators but no
            // exponent, so "1e3" is rejected.
            NumberStyles style = NumberStyles.Number;
            if (double.TryParse(strData, style, provider, out doubleData))
            {
                return true;
            }
            throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData));
        }

        /// <summary>
        /// Validate database values before returning
        /// </summary>
        /// <param name="outstrData"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool ValidateDatabaseValue(out string outstrData, object data)
        {
            // Convert.ToString turns null into an empty string and DBNull into an empty string, so
            // the out value is not null here.
            outstrData = Convert.ToString(data);

            return true;
        }

        /// <summary>
        /// Validates the existence of special characters that might affect database.
        /// </summary>
        /// <param name="data">Data to be validated</param>
        /// <param name="type">Type of the data</param>
        /// <returns>True if not containing any special characters; False if containing atleast one</returns>
        public static bool ValidateDatabaseValue(string data, DataValidationType type)
        {
            // Null or empty data is accepted without checking; any other value either matches the
            // chosen pattern or throws.
            bool isValidData = false;
            if (string.IsNullOrEmpty(data))
                isValidData = true;
            else
            {
                // Look for the type of (data) validation needed.
                if (type == DataValidationType.Dsn)
                    isValidData = Regex.IsMatch(data, "^[a-zA-Z0-9 -_.;=]+$");

                // Types other than Dsn leave isValidData false, so any non-empty value for them
                // throws.
                if (!isValidData)
                    throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", "****"));
            }

            return isValidData;
        }

        /// <summary>
        /// Method for formating string.
        /// </summary>
        /// <param name="actualFormat">Format string</param>
        /// <param name="validateSQL">Validation flag</param>
        /// <param name="args">Arguements</param>
        public static void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args)
        {
            // validateSQL is not read; the string is formatted as given.
            formatedString = string.Format(actualFormat, args);
        }

        /// <summary>
        /// Fix the string for cross site scripting [HP fix]
        /// </summary>
        /// <param name="HTML">string</param>
        /// <returns>Fixed string</returns>
        public static String Escape(String HTML)
        {
            // Returns null, not an empty string, for empty input, so callers must handle null.
            if (String.IsNullOrEmpty(HTML)) return null;
            return System.Web.HttpUtility.JavaScriptStringEncode(HTML);
        }

        /// <summary>
        /// Read input stream to check file contents
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static String GetFileContent(TextReader reader)
        {
            StringBuilder sb = new StringBuilder();
            char[] strArr = null;

            // Peek returns -1 at end of stream; a reader that cannot peek also returns -1 and
            // yields an empty result.
            while (reader.Peek() >= 0)
            {
                // A fresh buffer each pass so the shortened array appended last is not reused;
                // e.g. 2500 chars reads as 1000, 1000, 500.
                strArr = new char[1000];
                int intRead = reader.Read(strArr, 0, strArr.Length);
                if (intRead < 1000)
                    Array.Resize(ref strArr, intRead);

                sb.Append(strArr);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Get file content line by line and check string length in the loop. It returns a line in the file to avoid AppScan's string buffer overflow issue.
        /// </summary>
        /// <param name="reader">TextReader</param>
        /// <param name="limit">Max length of one line in a file</param>
        /// <returns>content in one line of a file</returns>
        public static String GetFileContentLineByLine(TextReader reader, int limit)
        {
            int c = 0;
            StringBuilder sb = new StringBuilder();

            // Stops at the first '\n' or end of stream; the newline is consumed but not kept, and
            // a '\r' before it stays in the result.
            while ((c = reader.Read()) != -1 && c != '\n')
            {
                sb.Append((char)c);
                // Throws once a line reaches the limit, so a line must be shorter than limit
                // characters; limit 10 rejects a 10-char line.
                if (sb.Length >= limit)
                    throw new DMException("SCDb.GetFileContentLineByLine: Input too long !!! str.Length=" + sb.Length + ", limit=" + limit);
            }

            // Adds the newline back only for non-empty lines, so an empty line and end of stream
            // both return an empty string.
            if (sb.Length > 0)
                sb.Append('\n');

            return sb.ToString();
        }

        /// <summary>
        /// returns the number of lines of the specified text file
        /// </summary>
        /// <param name="fileWithPath"></param>
        /// <returns></returns>
        public static int GetLineCountFromFile(string fileWithPath)
        {
            // Reads the whole file into memory to count its lines.
            return File.ReadAllLines(fileWithPath).Count();
        }

        /// <summary>
        /// Maps firmware monitor-only report columns to display string IDs.
        /// </summary>
        public static Hashtable AllItemsFirwareMonitorOnly()
        {
            return new Hashtable{
            {"p_ipAddress", "SDE_IP_ADDRESS"},
            {"p_dnsName", "SDE_HOST_NAME"},
            {"p_serialNumber", "SDE_SERIAL_NUMBER"},
            {"pufp_policyType", "SDE_POLICY_TYPE"},
            {"p_model", "SDE_PRINTER_MODEL"},
            {"pufp_status", "SDE_STATUS"},
            {"pufp_matchType", "SDE_MATCH_TYPE"},
            {"pufp_complianceVersion", "SDE_DESIRED_FIRMWARE_VERSION"},
            {"puac_deviceFirmware", "SDE_ACTUAL_FIRMWARE_VERSION"},
            {"pufp_lastEnforceStartDate", "SDE_START_DATE"},
            {"pufp_lastEnforceEndDate", "SDE_END_DATE"}      
            };

        }
    }
}
