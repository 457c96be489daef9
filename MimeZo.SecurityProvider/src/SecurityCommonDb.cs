using System;
using System.IO;
using System.Linq;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Obrefen.GARDETRA.XDM.Utils;


namespace MimeZo.SecurityProvider
{
    public class SecurityCommonDb : Interfaces.ISecurityCommonDb
    {
        /// <summary>
        /// These lists are split on ',' only. A space or a trailing comma would create names that
        /// never match.
        /// </summary>
        private const string m_ComputerReportColumns = "c_Name,c_DNSName,c_OSTypeEX,c_IPAddress,c_CPUProcessors,c_PhysMemTotalMB,c_DiscoveryDate,c_BasicAttemptDate,c_BasicFetchDate,c_CombinedStatusCodeStringID,c_CPULoadPercent,c_CPUSpeedMHz,c_CPUType,c_DetailedAttemptDate,c_DetailedFetchDate,c_DevBIOSVersion,c_DevChassisType,c_DevManufacturer,c_DevModel,c_DevSerialNumber,c_ADName,do_FQDN,c_HDiskFreeMB,c_HDiskSpoolerFreeMB,c_HDiskTotalMB,c_XrxAcctAgent,c_HowFirstDiscovered,c_MACAddress,c_OSBuildNumber,c_OSComment,c_OSManufacturer,c_OSOwnerName,c_OSSerialNumber,c_OSServicePackLevel,c_OSVersion,c_DomainNamePrevious,c_PhysMemFreeMB,do_WindowsName,c_computersID";
        private const string m_DirectPrinterReportColumns = "q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,q_portMonitorName,q_driverName,q_lastCommAttempt,c_OSTypeEX,q_networkAddress,q_portType,c_Name,q_published,q_shared,q_statusStringID,q_lastComm,q_queueID";
        private const string m_NetworkPrinterReportColumns = "do_WindowsName,q_queueName,q_shareName,q_location,q_comment,q_portName,q_ipAddress,q_portMonitorName,p_prtAllowFeatureInstallationFile,p_advertisedPPM,p_colorCapable,p_colorPPM,p_customerAssetNumber,p2_displayLowTonerWarningsMsg,p_dnsName,q_driverName,p_duplexCapable,p_finishingCap,p_firmware,p_discoveryDate,p_ipAddress,p_ipGateway,p2_IPAddressSource,p_ipAddressChanged,p_discoveryMethod,p_discoveryType,p_lastIpAddress,q_lastCommAttempt,p_lastCommAttempt,p_prtLUIKeyboardLang,p_macAddress,m_manufacturerName,c_OSTypeEX,q_networkAddress,q_portType,c_Name,p_location,p_model,p_statusStringID,p2_discoveryProtocol,q_published,q_shared,q_statusStringID,q_lastComm,p_serialNumber,p_lastComm,p_subnetAddress,p_subnetMask,p_printerName,p_obrefenAssetNumber,q_queueID";

        

        /// <summary>
        /// Verify the table name provided.
        /// Only accepts known Datamgr tables.
        /// </summary>
        /// <param name="tableName">Table Name</param>
        /// <returns>true if validation is successful, otherwise false</returns>
        public static bool ValidateTable(string tableName)

        {
            bool isValid = true;

            // check if valid table
            if ((string.Compare(tableName, "printer", true) != 0)
                && (string.Compare(tableName, "printer2", true) != 0)
                && (string.Compare(tableName, "queue", true) != 0)
                && (string.Compare(tableName, "domains", true) != 0)
                && (string.Compare(tableName, "printerNetworkInterfaceCard", true) != 0)
                && (string.Compare(tableName, "computers", true) != 0)
                && (string.Compare(tableName, "printerservices", true) != 0)
                && (string.Compare(tableName, "[group]", true) != 0))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Verify the primary key provided.
        /// Only accepts known Datamgr primary keys.
        /// </summary>
        /// <param name="primaryKey">Primary column Key</param>
        /// <returns>true if validation is successful, otherwise false</returns>
        public static bool ValidatePrimaryKey(string primaryKey)

        {
            bool isValid = true;

            // The match ignores case. Null is rejected, and any key outside this list returns
            // false.
            if ((string.Compare(primaryKey, "p_printerID", true) != 0) && (string.Compare(primaryKey, "ps_PrinterID", true) != 0) && (string.Compare(primaryKey, "p2_printerID", true) != 0) && (string.Compare(primaryKey, "nic_printerID", true) != 0) && (string.Compare(primaryKey, "c_ComputersID", true) != 0) && (string.Compare(primaryKey, "q_queueID", true) != 0)
                 && (string.Compare(primaryKey, "do_DomainsID", true) != 0) && (string.Compare(primaryKey, "r_reportID", true) != 0) && (string.Compare(primaryKey, "g_groupID", true) != 0))
            {
                isValid = false;
            }

            return isValid;
        }

        #region FUI
        public static bool ValidateColumnInSuperSetColumnList(string sColumn, int enumvalue)
        {
            string[] arrColumns = new string[] { };
            // An unknown report type leaves the array empty, so the method returns false.
            if (enumvalue == (int)DataMgrSecurity.ReportTypes.FirmwareUpDate)
            { return AllItemsFirwareUpgrade().ContainsKey(sColumn); }
            else if (enumvalue == (int)DataMgrSecurity.ReportTypes.DeadActiveDirectoryEntries)
            {
                // Hashtable keys here use default string equality, so the lookup is
                // case-sensitive, unlike ValidateTable and ValidatePrimaryKey.
                return AllItemsADDeadEntries().ContainsKey(sColumn);
            }
            else if (enumvalue == (int)DataMgrSecurity.ReportTypes.DirectConnectedPrinters)
            { arrColumns = m_DirectPrinterReportColumns.Split(','); }
            else if (enumvalue == (int)DataMgrSecurity.ReportTypes.NetworkPrinters)
            { arrColumns = m_NetworkPrinterReportColumns.Split(','); }
            else if (enumvalue == (int)DataMgrSecurity.ReportTypes.Computers)
            { arrColumns = m_ComputerReportColumns.Split(','); }

            // Contains on the split list is also an exact, case-sensitive match.
            return arrColumns.Contains(sColumn);
        }

        /// <summary>
        /// A new table is built on each call, so callers may change it without affecting later
        /// lookups.
        /// </summary>
        public static Hashtable AllItemsFirwareUpgrade()
        {
            Hashtable reportCols = new Hashtable
            {
                  {"pur_model","SDE_PRINTER_MODEL"},
                  {"pur_ipAddress","SDE_IP_ADDRESS"},
                  {"pur_dnsName","SDE_DNS_NAME"},
                  {"pur_macAddress","SDE_PRINTER_MAC_ADDRESS"},
                  {"m_manufacturerName","SDE_MANUFACTURER"},
                  {"pur_location","SDE_PRINTER_LOCATION"},
                  {"pur_serialNumber","SDE_SERIAL_NUMBER"},
                  {"pur_LUIKeyboardLang","SDE_LOCAL_UI_KEYBOARD"},
                  {"pur_AllowFeatureInstallationFile","SDE_ALLOW_PRINT_FILE"},
                  {"pur_operationStatus","SDE_STATUS"},
                  {"pur_orignalFirmware","SDE_ORIGINAL_FIRMWARE"},
                  {"pur_finalFirmware","SDE_FINAL_FIRMWARE"},
                  {"pur_startDate","SDE_START_DATE"},
                  {"pur_endDate","SDE_END_DATE"},
                  {"pur_retryCounts","SDE_ATTEMPT"},
                  {"pur_nextAttemptAt","SDE_NEXT_ATTEMPT"},
                  {"pur_filename","SDE_UPGRADE_FILES"},
                  {"pur_description","SDE_DESCRIPTION"},
                  {"pur_queueName","SDE_QUEUE_NAME"}
            };

            return reportCols;
        }

        #endregion

        #region AD
        public static Hashtable AllItemsADDeadEntries()
        {
            Hashtable reportCols = new Hashtable
            {
                  {"ade_queueName","SDE_QUEUE_NAME"},
                  {"ade_computerName","SDE_PRINT_SERVER"},
                  {"do_WindowsName","SDE_WINDOWS_DOMAIN_NAME"}
            };

            return reportCols;
        }

        #endregion
        /// <summary>
        /// Validate data base value for intData
        /// </summary>
        public static bool ValidateDatabaseValue(out int intData, string strData)
        {
            bool isValid = false;
            isValid = int.TryParse(strData, out intData);
            // None of these typed overloads returns false. Bad input throws, so a call that
            // returns always returns true.
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }
        /// <summary>
        /// Validate data base value for guidData
        /// </summary>
        public static bool ValidateDatabaseValue(out Guid guidData, string strData)
        {
            bool isValid = false;
            isValid = Guid.TryParse(strData, out guidData);
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }
        /// <summary>
        /// Validate data base value for dateData
        /// </summary>
        public static bool ValidateDatabaseValue(out DateTime dateData, string strData)
        {
            bool isValid = false;
            // The text is read with the current culture, so the same date string can parse
            // differently on machines with other settings.
            isValid = DateTime.TryParse(strData, out dateData);
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }
        /// <summary>
        /// Validate data base value for boolData
        /// </summary>
        public static bool ValidateDatabaseValue(out bool boolData, string strData)
        {
            bool isValid = false;
            isValid = Boolean.TryParse(strData, out boolData);
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }

        /// <summary>
        /// Validate data base value for byteData
        /// </summary>
        public static bool ValidateDatabaseValue(out byte byteData, string strData)
        {
            bool isValid = false;
            isValid = byte.TryParse(strData, out  byteData);
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }
        public static bool ValidateDatabaseValue(out double doubleData, string strData)
        {
            // use '.' as decimal separator regardless of the installed culture
            NumberFormatInfo info = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            info.NumberDecimalSeparator = ".";

            NumberStyles style;
            style = NumberStyles.Number; // no currency sign, parentheses or trailing or leading signs.

            bool isValid = false;
            // With "." as the separator, "1234.5" parses as 1234.5 on any installed culture.
            isValid = double.TryParse(strData, style, info, out doubleData);
            if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", strData)); }
            return isValid;
        }
        /// <summary>
        /// validate the data base by passing object and outputting string.
        /// </summary>
        public static bool ValidateDatabaseValue(out string outstrData, object data)
        {
            // A null object becomes "". This overload never throws and always returns true.
            outstrData = Convert.ToString(data);
            // No string validation is performed.
            return true;
        }

        public static bool ValidateDatabaseValue(string data, DataValidationType type)
        {
            bool isValid = false;
            // Null and empty count as valid for every type, and never throw.
            if (string.IsNullOrEmpty(data))
            {
                isValid = true;// empty is a valid string so return true
            }
            else
            {
                if (type == DataValidationType.Dsn)
                {
                    // Only the Dsn type has a pattern. The value must be one or more characters,
                    // all drawn from this class.
                    isValid = Regex.IsMatch(data, @"^[a-zA-Z0-9 -_\.;=]+$");
                }

                // Any non-empty value whose type has no pattern here also throws. The message
                // shows "****" instead of the value, so connection text never reaches the
                // exception.
                if (!isValid) { throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", "****")); }
            }            

            return isValid;
        }

        /// <summary>
        /// format string
        /// </summary>
        public static void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args)
        {
            // The format string decides which args appear in the result; with validateSQL a quote
            // in a value is doubled.
            SecurityCommon.FormatString(out formatedString, actualFormat, validateSQL, args);
        }


        #region FilewithDateTime
        /// <summary>
        /// This Function Will Read The FileData and converts it into string 
        /// </summary>
        /// <param name="reader">Reader to read the content from</param>
        /// <returns>The content read</returns>
        public static string GetFileContent(TextReader reader)
        {   
            StringBuilder filedata = new StringBuilder();
            Char[] Achar = null;
            // Peek returns -1 at end of data, and also when the reader cannot peek. In both cases
            // the loop ends.
            while (reader.Peek() >= 0)
            { 
                Achar = new Char[1000];
                int iend=(reader.Read(Achar, 0, Achar.Length));
                //we need to remove the \0s which should be present at the end
                //of the string which was read
                if( iend < 1000)
                    Array.Resize(ref Achar,iend);
                filedata.Append(Achar); 
            }
            return filedata.ToString();
        }

        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            int i;
            StringBuilder str = new StringBuilder();
            // Stops at LF (10) and does not store it. A CR before the LF stays in the text.
            while (((i = reader.Read()) != -1) && (i != 10/*\n*/))
            {
                str.Append((char)i);
                // Checked after each append, so reaching the limit throws. With limit 5, at most 4
                // chars are accepted.
                if (str.Length >= limit)
                    throw new DMException("SCDb.GetFileContentLineByLine2 Input too long !!! str.Length=" + str.Length + ", limit=" + limit);
            }
            // A newline is added only if something was read. A bare "\n" and the end of the stream
            // both return "", so callers cannot tell them apart.
            if (str.Length > 0)
                str.Append('\n');
            return str.ToString();
        }

        public static int GetLineCountFromFile(string fileWithPath)
        {
            // The whole file is read into memory. A missing file throws from ReadAllLines.
            string[] lines = System.IO.File.ReadAllLines(fileWithPath);
            return lines.Count();
        }

        #endregion

        #region ISecurityCommonDb

        bool Interfaces.ISecurityCommonDb.ValidateTable(string tableName) { return ValidateTable(tableName); }
        bool Interfaces.ISecurityCommonDb.ValidatePrimaryKey(string primaryKey) { return ValidatePrimaryKey(primaryKey); }
        bool Interfaces.ISecurityCommonDb.ValidateColumnInSuperSetColumnList(string sColumn, int enumvalue) { return ValidateColumnInSuperSetColumnList(sColumn, enumvalue); }
        Hashtable Interfaces.ISecurityCommonDb.AllItemsFirwareUpgrade() { return AllItemsFirwareUpgrade(); }
        Hashtable Interfaces.ISecurityCommonDb.AllItemsADDeadEntries() { return AllItemsADDeadEntries(); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out int intData, string strData) { return ValidateDatabaseValue(out intData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out Guid guidData, string strData) { return ValidateDatabaseValue(out guidData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out DateTime dateData, string strData) { return ValidateDatabaseValue(out dateData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out bool boolData, string strData) { return ValidateDatabaseValue(out boolData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out byte byteData, string strData) { return ValidateDatabaseValue(out byteData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out double doubleData, string strData) { return ValidateDatabaseValue(out doubleData, strData); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(out string outstrData, object data) { return ValidateDatabaseValue(out outstrData, data); }
        bool Interfaces.ISecurityCommonDb.ValidateDatabaseValue(string data, DataValidationType type) { return ValidateDatabaseValue(data, type); }
        void Interfaces.ISecurityCommonDb.FormatString(out string formatedString, string actualFormat, bool validateSQL, params string[] args) { FormatString(out formatedString, actualFormat, validateSQL, args); }
        string Interfaces.ISecurityCommonDb.GetFileContent(TextReader reader) { return GetFileContent(reader); }
        string Interfaces.ISecurityCommonDb.GetFileContentLineByLine(TextReader reader, int limit) { return GetFileContentLineByLine(reader, limit); }
        int Interfaces.ISecurityCommonDb.GetLineCountFromFile(string fileWithPath) { return GetLineCountFromFile(fileWithPath); }

        #endregion
    }

    public enum DataValidationType
    {
        Dsn = 1
    }

}
