using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Web.Security;
using System.Transactions;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using Obrefen.CWW.CWWLib;
using CaldaNex.Utilities;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    public class SecurityCommonDb
    {
        /// <summary>
        /// Allow-list of table names that may be placed into query text; comparison ignores case,
        /// and any other name, including null, returns false.
        /// </summary>
        public static bool ValidateTable(string tableName)
        {
            bool retVal = true;
            // The group table is listed with its brackets, so a caller must pass "[group]" rather
            // than "group" to be accepted.
            if((string.Compare(tableName, "printer", true) != 0) && (string.Compare(tableName, "printer2", true) != 0) && (string.Compare(tableName, "queue", true) != 0) && (string.Compare(tableName, "domains", true) != 0)
                && (string.Compare(tableName, "printerNetworkInterfaceCard", true) != 0) && (string.Compare(tableName, "computers", true) != 0) && (string.Compare(tableName, "printerservices", true) != 0) && (string.Compare(tableName, "[group]", true) != 0))
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Allow-list of key column names, compared without regard to case; anything not listed
        /// returns false.
        /// </summary>
        public static bool ValidatePrimaryKey(string primaryKey)
        {
            bool retVal = true;
            if ((string.Compare(primaryKey, "p_printerID", true) != 0) && (string.Compare(primaryKey, "ps_PrinterID", true) != 0) 
                && (string.Compare(primaryKey, "p2_printerID", true) != 0) && (string.Compare(primaryKey, "nic_printerID", true) != 0) 
                && (string.Compare(primaryKey, "c_ComputersID", true) != 0) && (string.Compare(primaryKey, "q_queueID", true) != 0) 
                && (string.Compare(primaryKey, "do_DomainsID", true) != 0) && (string.Compare(primaryKey, "r_reportID", true) != 0) && (string.Compare(primaryKey, "g_groupID", true) != 0))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Comma-separated superset of columns a Computer report may request, split on each
        /// validation call.
        /// </summary>
        private const string m_ComputerReportColumns = "c_Name,c_DNSName,c_OSTypeEX,c_IPAddress,c_CPUProcessors,c_PhysMemTotalMB,c_DiscoveryDate,c_BasicAttemptDate,"
            + "c_BasicFetchDate,c_CombinedStatusCodeStringID,c_CPULoadPercent,c_CPUSpeedMHz,c_CPUType,c_DetailedAttemptDate,c_DetailedFetchDate,c_DevBIOSVersion,c_DevChassisType,"
            + "c_DevManufacturer,c_DevModel,c_DevSerialNumber,c_ADName,do_FQDN,c_HDiskFreeMB,c_HDiskSpoolerFreeMB,c_HDiskTotalMB,c_XrxAcctAgent,"
            + "c_HowFirstDiscovered,c_MACAddress,c_OSBuildNumber,c_OSComment,c_OSManufacturer,c_OSOwnerName,c_OSSerialNumber,c_OSServicePackLevel,"
            + "c_OSVersion,c_DomainNamePrevious,c_PhysMemFreeMB,do_WindowsName,c_computersID";

        /// <summary>
        /// Superset for DirectPrinter reports; entries must stay free of spaces because the split
        /// does no trimming.
        /// </summary>
        private const string m_DirectPrinterReportColumns = "q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,q_portMonitorName"
            + ",q_driverName,q_lastCommAttempt,c_OSTypeEX,q_networkAddress,"
            + "q_portType,c_Name,q_published,q_shared,q_statusStringID"
            + ",q_lastComm,q_queueID";

        /// <summary>
        /// Superset for NetworkPrinter reports, which mixes queue, printer, computer and domain
        /// columns.
        /// </summary>
        private const string m_NetworkPrinterReportColumns = "do_WindowsName,q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,"
            + "q_portMonitorName,p_prtAllowFeatureInstallationFile,p_advertisedPPM,p_colorCapable,"
            + "p_colorPPM,p_customerAssetNumber,p2_displayLowTonerWarningsMsg,p_dnsName,q_driverName,p_duplexCapable,p_finishingCap,"
            + "p_firmware,p_discoveryDate,p_ipAddress,p_ipGateway,p2_IPAddressSource,p_ipAddressChanged,p_discoveryMethod,p_discoveryType,p_lastIpAddress,q_lastCommAttempt,p_lastCommAttempt,"
            + "p_prtLUIKeyboardLang,p_macAddress,m_manufacturerName,c_OSTypeEX,q_networkAddress,"
            + "q_portType,c_Name,p_location,p_model,p_statusStringID,"
            + "p2_discoveryProtocol,q_published,q_shared,q_statusStringID,q_lastComm,p_serialNumber,p_lastComm,"
            + "p_subnetAddress,p_subnetMask,p_printerName,p_obrefenAssetNumber,q_queueID";

        /// <summary>
        /// Checks a requested column against the allowed set for a report type; a different enum
        /// type or an unlisted report type falls through to an empty list and returns false.
        /// </summary>
        public static bool ValidateColumnInSuperSetColumnList(string sColumn, Enum type)
        {
            string [] sSuperColumnList = new string[] { };
            // Matches on the type's simple name, so another enum also named ReportType would pass
            // this test and then fail the cast.
            if (type.GetType().Name == "ReportType")
            {
                ReportType miType = (ReportType)type;
                // These two report types are checked against the keys of their label maps rather
                // than a comma list, and the match is case-sensitive.
                if (miType == ReportType.FirwareUpgrade)
                    return AllItemsFirwareUpgrade().ContainsKey(sColumn);
                else if (miType == ReportType.ADDeadEntries)
                    return AllItemsADDeadEntries().ContainsKey(sColumn);
                else if(miType == ReportType.DirectPrinter)
                    sSuperColumnList = m_DirectPrinterReportColumns.Split(',');
                else if (miType == ReportType.NetworkPrinter)
                    sSuperColumnList = m_NetworkPrinterReportColumns.Split(',');
                else if (miType == ReportType.Computer)
                    sSuperColumnList = m_ComputerReportColumns.Split(',');
            }
            // Exact, case-sensitive match, unlike the table and key checks above.
            return sSuperColumnList.Contains(sColumn);
        }

        /// <summary>
        /// Maps column names to display label keys; a new table is built on each call, and adding a
        /// duplicate key here would throw at run time.
        /// </summary>
        public static Hashtable AllItemsFirwareUpgrade()
        {
            Hashtable htNameTable = new Hashtable();
            htNameTable.Add("pur_model", "SDE_PRINTER_MODEL");
            htNameTable.Add("pur_ipAddress", "SDE_IP_ADDRESS");
            htNameTable.Add("pur_dnsName", "SDE_DNS_NAME");
            htNameTable.Add("pur_macAddress", "SDE_PRINTER_MAC_ADDRESS");
            htNameTable.Add("m_manufacturerName", "SDE_MANUFACTURER");
            htNameTable.Add("pur_location", "SDE_PRINTER_LOCATION");
            htNameTable.Add("pur_serialNumber", "SDE_SERIAL_NUMBER");
            htNameTable.Add("pur_LUIKeyboardLang", "SDE_LOCAL_UI_KEYBOARD");
            htNameTable.Add("pur_AllowFeatureInstallationFile", "SDE_ALLOW_PRINT_FILE");
            htNameTable.Add("pur_operationStatus", "SDE_STATUS");
            htNameTable.Add("pur_orignalFirmware", "SDE_ORIGINAL_FIRMWARE");
            htNameTable.Add("pur_finalFirmware", "SDE_FINAL_FIRMWARE");
            htNameTable.Add("pur_startDate", "SDE_START_DATE");
            htNameTable.Add("pur_endDate", "SDE_END_DATE");
            htNameTable.Add("pur_retryCounts", "SDE_ATTEMPT");
            htNameTable.Add("pur_nextAttemptAt", "SDE_NEXT_ATTEMPT");
            htNameTable.Add("pur_filename", "SDE_SOFTWARE_FILE");
            htNameTable.Add("pur_description", "SDE_DESCRIPTION");
            htNameTable.Add("pur_queueName", "SDE_QUEUE_NAME");

            return htNameTable;
        }

        /// <summary>
        /// Column-to-label map that also defines the allowed column set for the ADDeadEntries
        /// report.
        /// </summary>
        public static Hashtable AllItemsADDeadEntries()
        {
            Hashtable htNameTable = new Hashtable();
            htNameTable.Add("ade_queueName", "SDE_QUEUE_NAME");
            htNameTable.Add("ade_computerName", "SDE_PRINT_SERVER");
            htNameTable.Add("do_WindowsName", "SDE_WINDOWS_DOMAIN_NAME");
            return htNameTable;
        }

        /// <summary>
        /// These overloads never return false: failure to parse throws ArgumentException, so
        /// callers treat the return value as always true.
        /// </summary>
        public static bool ValidateDatabaseValue(out int intData, string strData)
        {
            if (int.TryParse(strData, out intData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out Guid guidData, string strData)
        {
            if (Guid.TryParse(strData, out guidData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        /// <summary>
        /// Parses with the current thread culture, so the same text can succeed or fail on machines
        /// with different regional settings.
        /// </summary>
        public static bool ValidateDatabaseValue(out DateTime dateData, string strData)
        {
            if (DateTime.TryParse(strData, out dateData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out bool boolData, string strData)
        {
            if (bool.TryParse(strData, out boolData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        public static bool ValidateDatabaseValue(out byte byteData, string strData)
        {
            if (byte.TryParse(strData, out byteData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        /// <summary>
        /// Uses the installed UI culture but forces '.' as decimal separator, so "3.5" parses
        /// everywhere while "3,5" does not; Number style still accepts group separators of that
        /// culture.
        /// </summary>
        public static bool ValidateDatabaseValue(out double doubleData, string strData)
        {
            CultureInfo cultureInfo = System.Globalization.CultureInfo.InstalledUICulture;
            NumberFormatInfo numberFormatInfo = (NumberFormatInfo)cultureInfo.NumberFormat.Clone();
            numberFormatInfo.NumberDecimalSeparator = ".";
            System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Number;
            if (double.TryParse(strData, style, numberFormatInfo, out doubleData))
            {
                return true;
            }
            else
            {
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", strData));
            }
        }
        /// <summary>
        /// Does no checking; a null object gives an empty string.
        /// </summary>
        public static bool ValidateDatabaseValue(out string outstrData, object data)
        {
            outstrData = Convert.ToString(data);
            return true;
        }

        /// <summary>
        /// Null or empty input is always accepted; unlisted validation types leave the result false
        /// and so always throw.
        /// </summary>
        public static bool ValidateDatabaseValue(string data, DataValidationType type)
        {
            bool retVal = false;
            if(string.IsNullOrEmpty(data))
            {
                retVal = true;
                return retVal;
            }
            switch (type)
            {
                case DataValidationType.Dsn:
                    // Inside the brackets " -_" is a range from space to underscore, which admits
                    // far more punctuation than the characters written.
                    retVal = Regex.IsMatch(data, "^[a-zA-Z0-9 -_.;=]+$");
                    break;
            }

            if(!retVal)
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", "****"));

            return retVal;
        }

        /// <summary>
        /// The validateSQL flag is not read; the arguments go into string.Format as they are.
        /// </summary>
        public static void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args)
        {
            formatedString = string.Format(actualFormat, args);
        }

        public static string Escape(string HTML)
        {
            // Empty input returns null rather than an empty string, so callers must handle null.
            if (string.IsNullOrEmpty(HTML))
                return null;
            return System.Web.HttpUtility.JavaScriptStringEncode(HTML);
        }
        /// <summary>
        /// Read a text file and append to a string. 
        /// </summary>
		public static string GetFileContent(TextReader reader)
		{
			StringBuilder str = new StringBuilder();

			char[] buff = null;
			
			// Reads in 1000-character blocks; a short read trims the buffer so only the characters
			// read are appended.
			while (reader.Peek() >= 0)
			{
				buff = new char[1000];
				int nRead = reader.Read(buff, 0 , buff.Length);
				if(nRead < 1000)
				{
					Array.Resize(ref buff, nRead);
				}
				str.Append(buff);
			}
			return str.ToString();
		}
        /// <summary>
        /// Read a text file and append to a string line by line. 
        /// </summary>
		public static string GetFileContentLineByLine(TextReader reader, int limit)
		{
			int nextChar;
            StringBuilder str = new StringBuilder();

			// Stops at end of input or at '\n', which is consumed but not stored; a '\r' before it
			// stays in the result.
			while((nextChar = reader.Read()) != -1 && (char)nextChar != '\n')
			{
                str.Append((char)nextChar);
				// Throws once the line reaches the limit, so a line of exactly limit characters is
				// also rejected.
				if (str.Length >= limit)
					throw new Exception("SCDb.GetFileContentLineByLine: Input too long !!! str.Length=" + str.Length + ", limit=" + limit);
			}

			// The newline is added back only for non-empty lines, so an empty line and end of
			// input both return "".
			if (str.Length > 0)
			{
				str.Append('\n');
			}
			return str.ToString();
		}
        /// <summary>
        /// Get total the number of lines in the File
        /// </summary>
        /// <param name="fileWithPath"> File name passed with absolute path
        /// </param>
        /// <returns>
        /// returns the count in Integer
        /// </returns>
        public static int GetLineCountFromFile(string fileWithPath)
        {
            // Reads the whole file into memory just to count its lines.
            return File.ReadAllLines(fileWithPath).Count();
        }
        
        /// <summary>
        /// This method contains the display item name and Label mapping for firmware monitoring nafigate table
        /// </summary>
        public static Hashtable AllItemsFirwareMonitorOnly()
        {
            Hashtable htNameTable = new Hashtable();
            htNameTable.Add("p_ipAddress", "SDE_IP_ADDRESS");
            htNameTable.Add("p_dnsName", "SDE_HOST_NAME");
            htNameTable.Add("p_serialNumber", "SDE_SERIAL_NUMBER");
            htNameTable.Add("pufp_policyType", "SDE_POLICY_TYPE");
            htNameTable.Add("p_model", "SDE_PRINTER_MODEL");
            htNameTable.Add("pufp_status", "SDE_STATUS");
            htNameTable.Add("pufp_matchType", "SDE_MATCH_TYPE");
            htNameTable.Add("pufp_complianceVersion", "SDE_DESIRED_FIRMWARE_VERSION");
            htNameTable.Add("puac_deviceFirmware", "SDE_ACTUAL_FIRMWARE_VERSION");
            // Start-date label for the last enforcement run.
            htNameTable.Add("pufp_lastEnforceStartDate", "SDE_START_DATE");
            htNameTable.Add("pufp_lastEnforceEndDate", "SDE_END_DATE");

            return htNameTable;
        }
    }
}
