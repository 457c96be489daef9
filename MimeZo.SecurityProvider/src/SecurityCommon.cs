using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using MimeZo.SecurityProvider.Interfaces;

namespace MimeZo.SecurityProvider
{
    /// <summary>
    /// Request and input validation. The static members are what the web pages and libraries call;
    /// the ISecurityCommon members hand each call on to them for the service controllers.
    /// </summary>
    public class SecurityCommon : ISecurityCommon
    {
        #region Public Variables

        public enum ArgumentValidatorFor
        {
            Mage,
            Generic
        }

        public enum ObjectDataType
        {
            String, PasswordString, FileStoreString, EmailString, URLString, CSVString, UserString, IpAddress,
            StringAndPlus, IntergetWithPipe, GuidWithPipe, MACAddress, SessionID, IPAddressOrDNS, DSNString,
            StringWithHyphenTab, StringWithCarriageReturn, SerialNumberOrMACAddress, ImportCustomer, XDMConnection,
            LDAPString, EmailBody, PasswordCSVFile, UserwithDomainName, SchedulerCommandParam,
            ALPHA_NUMERIC_STRING_SPACE, AllowSpecialCharacters, AlphaNumeric, AlphaNumericPunctuation, ArrayList,
            BlobString, CommaSeparatedData, Customer, Description, DeviceName, Dictionary, ECODE_DIRTY, Email,
            EmailAddress_String, FileStore, FreeText, General, GenericText, Guid, HexString, HttpContent, IDList,
            INTEGER, IPAddress, IP_ADDRESS_TYPE, IP_MASK_TYPE, IPv6, InMemoryData, IntList, Integer, InternalPage,
            LandingPage, List, Literal, NUMERIC, NaturalNumber, None, Normaltxt, ObjectId40, ObjectString,
            OgSaveTemplateName, Password, PermitAlphaNumeric, PermitCommonTextFields, PlainText, PlainTextString,
            PortLabels, PrinterGroupNameType, Raw, RelativeUrl, RequestDataString, STRING, SerialNumber,
            StreamString, StringOnly, Text, TextString, Type, UNVALIDATED_REDIRECT, URL, Url, VirtualDirectory,
            WorkpieceName, XerExpression, csvFile, dataOnly, eMailAddress, jsonString, numeric, objID, printer,
            urlValue
        }

        public enum PathValidatorDirectories
        {
            Base, Data, DeviceAuditLogs, ImportCustomers, ImportJobs, Xmedgenerated, Upgrades, ExportLogs,
            XDAMigration, DeviceUpgradesTemp, EventAuditLogs, Drivers, JobTracking, JobTrackingInstallFiles,
            XCGFiles, Android, DriverOS, Bin, AutoUpgrade,
            ALLOWED_DATABASE_PATH_AND_TEMP_PATH, ANYWHERE, APP_DATA_ROOT, APP_LOG_ROOT, Absolute, All,
            AllSafeDataWriteDirectories, AllowLocalDrive, AmbiguousAny, AnyRoot, AnyRootAndSubDir, AuditLogFiles,
            AutoUpgradePath, CCAExecutable, CONFIGPLIGINDATADIRECTORY, CWWFolderMask, CWWRESOURCES, Cache,
            CanCreate, Cert, CommonDataDirectory, DSCFirmwareBasePath, DataEventAuditLogs, DataExport,
            DataTalriraDatabaseBackup, DocBoxFolderMask, FIRMWARE_DIRECTORIES, FIRMWARE_DIRECTORIES_DSC, Firmware,
            FirmwareBasePath, FirmwareSource, Full, GhostUserSetting, MyDocumentsRoot, NativeFile, None,
            PerfLogPath, ProgramDataFolderMask, RepoWriteDirectory, Temp, U2UpgradesDirectory, application_path,
            eCWW_CREATE_OBJECT, eCWW_FILE_REFERENCE, eCWW_GENERIC, gs_AuditLogRootDirectory, locWebDrivers,
            no_traversal, upgrades
        }

        public enum ProcessValidatorFor
        {
            Expand, MakePackage, Pfx, Manifest, Application, Mage, Bat, SchedulerReset, SchedulerRunEvent,
            BasePath, CabExtractor, CertificateFile, ExeFile, FirmwareUpgradeProcess, SourceFile,
            eCWW_VALIDATOR_MAKEPACKAGE
        }

        public enum TableFilterEnum
        {
            NetworkDriverModel,
        }

        #endregion Public Variables

        // Template of the length limits: OBJECT^MIN^MAX|OBJECT^MIN^MAX| ... read from this app setting.
        private const string RequestDataLimitsKey = "RequestDataLimits";
        private const int DefaultMaxLength = 4000;

        private const string TextPunctuation = @" \.,;:_\-'""()\[\]{}@#/\\!?&+=*%$~^|`";

        #region Request data

        public static bool IsUrlEncoded(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            return HttpUtility.UrlDecode(text) != text;
        }

        public static bool ValidateArguments(string arguments, ArgumentValidatorFor argumentValidatorFor)
        {
            if (arguments == null) return false;
            // Command line arguments: no shell operators, redirection or line breaks.
            if (Regex.IsMatch(arguments, @"[&|;<>`\r\n\0]")) return false;
            if (argumentValidatorFor == ArgumentValidatorFor.Mage)
                return Regex.IsMatch(arguments, @"^[\p{L}\p{N} \-_\.:\\/""=,]*$");
            return true;
        }

        public static bool ValidateRequestData(string data, ObjectDataType type, Dictionary<string, string> appSettings = null)
        {
            if (data == null) return false;
            int min, max;
            GetLengthLimits(type, appSettings, out min, out max);
            if (data.Length < min || data.Length > max) return false;

            switch (type)
            {
                case ObjectDataType.None:
                case ObjectDataType.Raw:
                case ObjectDataType.dataOnly:
                case ObjectDataType.InMemoryData:
                case ObjectDataType.StreamString:
                case ObjectDataType.BlobString:
                case ObjectDataType.HttpContent:
                case ObjectDataType.ObjectString:
                case ObjectDataType.RequestDataString:
                case ObjectDataType.ArrayList:
                case ObjectDataType.List:
                case ObjectDataType.Dictionary:
                    return data.IndexOf('\0') < 0;
                case ObjectDataType.jsonString:
                    return data.IndexOf('\0') < 0 && !ContainsMarkup(data);
                case ObjectDataType.Integer:
                case ObjectDataType.INTEGER:
                case ObjectDataType.NUMERIC:
                case ObjectDataType.numeric:
                    return Regex.IsMatch(data, @"^-?\d+$");
                case ObjectDataType.NaturalNumber:
                    return Regex.IsMatch(data, @"^\d+$");
                case ObjectDataType.IntergetWithPipe:
                case ObjectDataType.IntList:
                case ObjectDataType.IDList:
                    return Regex.IsMatch(data, @"^-?\d+([|,]-?\d+)*[|,]?$");
                case ObjectDataType.Guid:
                case ObjectDataType.objID:
                    Guid g;
                    return Guid.TryParse(data, out g);
                case ObjectDataType.GuidWithPipe:
                    return data.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).All(p => { Guid x; return Guid.TryParse(p, out x); });
                case ObjectDataType.ObjectId40:
                    return Regex.IsMatch(data, @"^[A-Za-z0-9\-{}]{1,40}$");
                case ObjectDataType.HexString:
                    return Regex.IsMatch(data, @"^(0x)?[0-9A-Fa-f]+$");
                case ObjectDataType.AlphaNumeric:
                case ObjectDataType.PermitAlphaNumeric:
                    return Regex.IsMatch(data, @"^[\p{L}\p{N}]*$");
                case ObjectDataType.ALPHA_NUMERIC_STRING_SPACE:
                    return Regex.IsMatch(data, @"^[\p{L}\p{N} ]*$");
                case ObjectDataType.AlphaNumericPunctuation:
                    return Regex.IsMatch(data, @"^[\p{L}\p{N}\p{P} ]*$");
                case ObjectDataType.StringOnly:
                    return Regex.IsMatch(data, @"^[\p{L} ]*$");
                case ObjectDataType.URL:
                case ObjectDataType.Url:
                case ObjectDataType.URLString:
                case ObjectDataType.urlValue:
                    return IsAbsoluteWebUrl(data);
                case ObjectDataType.RelativeUrl:
                case ObjectDataType.InternalPage:
                case ObjectDataType.LandingPage:
                case ObjectDataType.UNVALIDATED_REDIRECT:
                case ObjectDataType.VirtualDirectory:
                    return IsLocalUrl(data);
                case ObjectDataType.Email:
                case ObjectDataType.EmailString:
                case ObjectDataType.eMailAddress:
                case ObjectDataType.EmailAddress_String:
                    return data.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .All(a => Regex.IsMatch(a.Trim(), @"^[\w\.\-+']+@[\w\-]+(\.[\w\-]+)+$"));
                case ObjectDataType.IpAddress:
                case ObjectDataType.IPAddress:
                case ObjectDataType.IP_ADDRESS_TYPE:
                case ObjectDataType.IP_MASK_TYPE:
                    return IsIpAddressValidStrict(data);
                case ObjectDataType.IPv6:
                    IPAddress ip6;
                    return IPAddress.TryParse(data, out ip6) && ip6.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6;
                case ObjectDataType.IPAddressOrDNS:
                case ObjectDataType.DeviceName:
                case ObjectDataType.printer:
                    return IsIpAddressValidStrict(data) || Regex.IsMatch(data, @"^[A-Za-z0-9]([A-Za-z0-9\-_]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9\-_]*[A-Za-z0-9])?)*$");
                case ObjectDataType.MACAddress:
                    return IsMacAddress(data);
                case ObjectDataType.SerialNumber:
                    return Regex.IsMatch(data, @"^[A-Za-z0-9\-_]*$");
                case ObjectDataType.SerialNumberOrMACAddress:
                    return IsMacAddress(data) || Regex.IsMatch(data, @"^[A-Za-z0-9\-_]*$");
                case ObjectDataType.SessionID:
                    return Regex.IsMatch(data, @"^[A-Za-z0-9]+$");
                case ObjectDataType.DSNString:
                case ObjectDataType.XDMConnection:
                    try
                    {
                        new System.Data.Common.DbConnectionStringBuilder() { ConnectionString = data };
                        return !ContainsMarkup(data);
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                case ObjectDataType.FileStore:
                case ObjectDataType.FileStoreString:
                    return data.IndexOfAny(Path.GetInvalidPathChars()) < 0 && !HasTraversal(data);
                case ObjectDataType.UserString:
                case ObjectDataType.UserwithDomainName:
                    return Regex.IsMatch(data, @"^[\p{L}\p{N}\._\-@\\ $]*$");
                case ObjectDataType.LDAPString:
                    return data.IndexOf('\0') < 0 && !ContainsMarkup(data);
                case ObjectDataType.SchedulerCommandParam:
                    return !Regex.IsMatch(data, @"[&|;<>`\r\n\0]");
                case ObjectDataType.Password:
                case ObjectDataType.PasswordString:
                    return !data.Any(c => char.IsControl(c));
                case ObjectDataType.CSVString:
                case ObjectDataType.csvFile:
                case ObjectDataType.CommaSeparatedData:
                case ObjectDataType.PasswordCSVFile:
                case ObjectDataType.ImportCustomer:
                    // Cells that a spreadsheet would run as a formula are refused.
                    return !ContainsMarkup(data) && !data.Split('\n').SelectMany(l => l.Split(',')).Any(c => c.TrimStart().Length > 0 && "=+@".IndexOf(c.TrimStart()[0]) >= 0);
                case ObjectDataType.StringWithCarriageReturn:
                case ObjectDataType.EmailBody:
                case ObjectDataType.Description:
                case ObjectDataType.FreeText:
                    return IsText(data, "\r\n\t", appSettings);
                case ObjectDataType.StringWithHyphenTab:
                    return IsText(data, "\t", appSettings);
                default:
                    // Plain text kinds: letters, digits, spaces and common punctuation, no markup.
                    return IsText(data, "", appSettings);
            }
        }

        public static bool ValidateRequestData(string data, ObjectDataType type)
        {
            return ValidateRequestData(data, type, null);
        }

        public static bool ValidateInputData(out string validatedData, string data, ObjectDataType type, Dictionary<string, string> appSettings = null)
        {
            validatedData = null;
            if (!ValidateRequestData(data, type, appSettings)) return false;
            validatedData = data;
            return true;
        }

        public static bool ValidateRequestData(out Guid guidData, string data)
        {
            return Guid.TryParse(data, out guidData);
        }

        public static bool ValidateRequestData(out int intData, string data)
        {
            return int.TryParse(data, NumberStyles.Integer, CultureInfo.InvariantCulture, out intData);
        }

        public static bool ValidateRequestData(out double doubleData, string data)
        {
            return double.TryParse(data, NumberStyles.Number, CultureInfo.InvariantCulture, out doubleData);
        }

        public static bool ValidateRequestData(out bool boolData, string data)
        {
            return bool.TryParse(data, out boolData);
        }

        public static bool ValidateRequestData(out DateTime dtData, string data)
        {
            return DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtData);
        }

        public static bool ValidateRequestData(out Object objectTypeData, Object objectData, Type type, string languageID)
        {
            objectTypeData = null;
            if (objectData == null || type == null) return false;
            CultureInfo culture;
            try
            {
                culture = string.IsNullOrEmpty(languageID) ? CultureInfo.InvariantCulture : new CultureInfo(languageID);
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
            try
            {
                if (type == typeof(Guid))
                    objectTypeData = new Guid(Convert.ToString(objectData, culture));
                else if (type == typeof(string))
                {
                    string s = Convert.ToString(objectData, culture);
                    if (!IsText(s, "\r\n\t", null)) return false;
                    objectTypeData = s;
                }
                else
                    objectTypeData = Convert.ChangeType(objectData, type, culture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                objectTypeData = null;
                return false;
            }
        }

        public static void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args)
        {
            string[] strings = args ?? new string[0];
            if (validateSQL)
            {
                // Values are written into SQL text, so a quote is doubled.
                strings = strings.Select(a => a == null ? null : a.Replace("'", "''")).ToArray();
            }
            object[] values = strings;
            formatedString = string.Format(actualFormat, values);
        }

        public static bool IsIpAddressValidStrict(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress)) return false;
            IPAddress ip;
            if (!IPAddress.TryParse(ipAddress, out ip)) return false;
            if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
                // IPAddress.TryParse accepts "1" or "1.2"; strict means four dotted numbers.
                string[] parts = ipAddress.Split('.');
                return parts.Length == 4 && parts.All(p => Regex.IsMatch(p, @"^\d{1,3}$") && int.Parse(p) <= 255);
            }
            return true;
        }

        #endregion

        #region Encoding

        public static SecureString ConvertToSecureString(string cw)
        {
            if (cw == null) return null;
            SecureString secure = new SecureString();
            foreach (char c in cw) secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }

        public static string ConvertToUnsecureString(SecureString secureCW)
        {
            if (secureCW == null) return null;
            IntPtr ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.SecureStringToGlobalAllocUnicode(secureCW);
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        public static string DecodeHTML(string EncodedHTML)
        {
            return HttpUtility.HtmlDecode(EncodedHTML);
        }

        public static string Escape(string HTML)
        {
            return HTML == null ? null : Uri.EscapeDataString(HTML);
        }

        public static string EipStringDecode(string encodedString)
        {
            return HttpUtility.UrlDecode(encodedString);
        }

        public static string UnEscape(string EncodedHTML)
        {
            return EncodedHTML == null ? null : Uri.UnescapeDataString(EncodedHTML);
        }

        public static string SecurityElementEscape(string input)
        {
            return SecurityElement.Escape(input);
        }

        public static string WebUtilityHtmlEncode(string EncodedHTML)
        {
            return WebUtility.HtmlEncode(EncodedHTML);
        }

        public static string HttpUtilityHtmlEncode(string EncodedHTML)
        {
            return HttpUtility.HtmlEncode(EncodedHTML);
        }

        public static bool IsValidImageFile(HttpPostedFile postedFile)
        {
            if (postedFile == null || postedFile.ContentLength == 0) return false;
            string ext = Path.GetExtension(postedFile.FileName ?? "").ToLowerInvariant();
            if (!new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }.Contains(ext)) return false;
            // The first bytes must be those of an image, whatever the name says.
            byte[] head = new byte[8];
            Stream s = postedFile.InputStream;
            long pos = s.Position;
            int n = s.Read(head, 0, head.Length);
            s.Position = pos;
            if (n < 4) return false;
            return (head[0] == 0x89 && head[1] == 0x50 && head[2] == 0x4E && head[3] == 0x47)
                || (head[0] == 0xFF && head[1] == 0xD8)
                || (head[0] == 0x47 && head[1] == 0x49 && head[2] == 0x46)
                || (head[0] == 0x42 && head[1] == 0x4D);
        }

        public static string EscapeLDAPSearchFilter(string filter)
        {
            if (filter == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char c in filter)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    case '/': sb.Append(@"\2f"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        #endregion

        #region Columns and strings

        public static bool IsValidNetworkDriverInfoSortExpression(string sortColumn)
        {
            return !string.IsNullOrEmpty(sortColumn) && Regex.IsMatch(sortColumn, @"^[A-Za-z_][A-Za-z0-9_]*( (ASC|DESC|asc|desc))?$");
        }

        /// <summary>
        /// Columns picked on a page come back in the query string or a cookie and end up in SQL, so
        /// anything that is not a plain column name throws; callers rely on the throw.
        /// </summary>
        public static string[] IsValidColumns(string[] selectedColumns)
        {
            if (selectedColumns == null) return new string[0];
            foreach (string c in selectedColumns)
            {
                if (string.IsNullOrEmpty(c) || !Regex.IsMatch(c, @"^[A-Za-z0-9_\.\[\] ]+$"))
                    throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", c));
            }
            return selectedColumns;
        }

        public static bool ValidateGridRow(string columnName, string columnType)
        {
            return !string.IsNullOrEmpty(columnName) && Regex.IsMatch(columnName, @"^[A-Za-z0-9_\.]+$")
                && !string.IsNullOrEmpty(columnType) && Regex.IsMatch(columnType, @"^[A-Za-z0-9_\.]+$");
        }

        public static string QuoteName(string name)
        {
            return QuoteName(name, '[');
        }

        /// <summary>
        /// Quotes a SQL name as QUOTENAME does: the closing quote inside the name is doubled.
        /// </summary>
        public static string QuoteName(string name, char quoteCharacter)
        {
            if (name == null) return null;
            char close = quoteCharacter == '[' ? ']' : quoteCharacter;
            return quoteCharacter + name.Replace(close.ToString(), new string(close, 2)) + close;
        }

        public static bool ValidateStringContains(string containerString, string stringToMatch, char separator = '|')
        {
            if (containerString == null || stringToMatch == null) return false;
            return containerString.Split(separator).Contains(stringToMatch);
        }

        public static bool ValidateStringArray(out string[] nonMatchingStrings, string[] selectedString, string[] allStrings)
        {
            selectedString = selectedString ?? new string[0];
            allStrings = allStrings ?? new string[0];
            nonMatchingStrings = selectedString.Where(s => !allStrings.Contains(s)).ToArray();
            return nonMatchingStrings.Length == 0;
        }

        /// <summary>
        /// Every selected column must be one of allColumns; otherwise this throws, as callers rely on.
        /// </summary>
        public static bool ValidateColumns(string[] selectedColumns, string[] allColumns)
        {
            string[] nonMatching;
            if (!ValidateStringArray(out nonMatching, selectedColumns, allColumns))
                throw new ArgumentException(String.Format("Attempt to input untrusted data - {0}", string.Join(",", nonMatching)));
            return true;
        }

        public static string ValidateLDAPpath(string selectedString)
        {
            if (string.IsNullOrEmpty(selectedString)) return string.Empty;
            // LDAP://server/DN or a DN: refuse markup and filter characters.
            if (ContainsMarkup(selectedString) || Regex.IsMatch(selectedString, @"[()*\0]")) return string.Empty;
            return selectedString;
        }

        public static bool ValidateLDAPSearchFilter(out string validatedString, string inputString)
        {
            validatedString = null;
            if (inputString == null) return false;
            // A filter must be balanced in its parentheses.
            int depth = 0;
            foreach (char c in inputString)
            {
                if (c == '(') depth++;
                else if (c == ')') { depth--; if (depth < 0) return false; }
                else if (c == '\0') return false;
            }
            if (depth != 0) return false;
            validatedString = inputString;
            return true;
        }

        public static bool ValidateSQLCommandText(out string strValidSqlCommandText, string strSqlCommandText)
        {
            strValidSqlCommandText = null;
            if (string.IsNullOrEmpty(strSqlCommandText)) return false;
            // One statement only: no batch separators or comments that would hide a second one.
            if (Regex.IsMatch(strSqlCommandText, @";\s*\S|--|/\*|\bGO\b|\bxp_cmdshell\b", RegexOptions.IgnoreCase)) return false;
            strValidSqlCommandText = strSqlCommandText;
            return true;
        }

        /// <summary>
        /// True where inputString equals toValidateString (case ignored); validatedString is then the input.
        /// </summary>
        public static bool ValidateString(out string validatedString, string inputString, string toValidateString)
        {
            validatedString = null;
            if (inputString == null || toValidateString == null) return false;
            if (string.Compare(inputString, toValidateString, StringComparison.OrdinalIgnoreCase) != 0) return false;
            validatedString = inputString;
            return true;
        }

        public static bool ValidateSleepTime(out int delayTimeOut, int delayTimeIn)
        {
            // Zero up to ten minutes, in milliseconds.
            delayTimeOut = 0;
            if (delayTimeIn < 0 || delayTimeIn > 600000) return false;
            delayTimeOut = delayTimeIn;
            return true;
        }

        public static bool ValidateNull(out object TempData, object value)
        {
            TempData = value;
            return value != null && value != DBNull.Value;
        }

        public static bool ValidateTableFilter(string tableFilter, TableFilterEnum tableColumn, string connstring = "")
        {
            if (string.IsNullOrEmpty(tableFilter)) return false;
            switch (tableColumn)
            {
                case TableFilterEnum.NetworkDriverModel:
                    return Regex.IsMatch(tableFilter, @"^[\p{L}\p{N} \-_\.\(\)/+,&]*$");
                default:
                    return false;
            }
        }

        #endregion

        #region Paths and files

        public static bool ValidatePath(string directory, PathValidatorDirectories dirEnum, bool allowSubfolders = true)
        {
            string validated;
            return GetValidatedPath(directory, dirEnum, out validated, allowSubfolders);
        }

        /// <summary>
        /// With no folder kind given, only the general rules hold: valid characters, no parent folder.
        /// </summary>
        public static bool ValidatePath(string directory)
        {
            return ValidatePath(directory, PathValidatorDirectories.no_traversal);
        }

        /// <summary>
        /// A path is valid when it names no parent folder and, where the app setting named after
        /// dirEnum gives a root, lies in that root (allowSubfolders true: or below it).
        /// </summary>
        public static bool GetValidatedPath(string directory, PathValidatorDirectories dirEnum, out string validatedpath, bool allowSubfolders = true)
        {
            validatedpath = null;
            if (string.IsNullOrEmpty(directory) || directory.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || HasTraversal(directory))
                return false;
            string full;
            try
            {
                full = Path.GetFullPath(directory);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is SecurityException)
            {
                return false;
            }
            string root = ConfigurationManager.AppSettings[dirEnum.ToString()];
            if (!string.IsNullOrEmpty(root))
            {
                string fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                string trimmed = full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                bool same = string.Equals(trimmed, fullRoot, StringComparison.OrdinalIgnoreCase);
                bool below = trimmed.StartsWith(fullRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
                if (!(same || (allowSubfolders && below))) return false;
            }
            validatedpath = full;
            return true;
        }

        public static bool ValidateFiles(string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory = "")
        {
            string validated;
            return ValidateFiles(out validated, executableName, processValidatorFor, CWWInstallDirectory);
        }

        /// <summary>
        /// The file must carry the extension of its kind, name no parent folder, lie under the install
        /// folder where one is given, and exist.
        /// </summary>
        public static bool ValidateFiles(out string validatedFile, string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory)
        {
            validatedFile = null;
            if (string.IsNullOrEmpty(executableName) || executableName.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || HasTraversal(executableName))
                return false;
            string[] extensions;
            switch (processValidatorFor)
            {
                case ProcessValidatorFor.Pfx:
                case ProcessValidatorFor.CertificateFile: extensions = new[] { ".pfx", ".p12", ".cer", ".crt", ".pem" }; break;
                case ProcessValidatorFor.Manifest: extensions = new[] { ".manifest" }; break;
                case ProcessValidatorFor.Application: extensions = new[] { ".application" }; break;
                case ProcessValidatorFor.Bat: extensions = new[] { ".bat", ".cmd" }; break;
                case ProcessValidatorFor.SourceFile:
                case ProcessValidatorFor.BasePath:
                case ProcessValidatorFor.FirmwareUpgradeProcess: extensions = null; break;
                default: extensions = new[] { ".exe" }; break;
            }
            if (extensions != null && !extensions.Contains(Path.GetExtension(executableName).ToLowerInvariant()))
                return false;
            string full = Path.IsPathRooted(executableName) || string.IsNullOrEmpty(CWWInstallDirectory)
                ? Path.GetFullPath(executableName)
                : Path.GetFullPath(Path.Combine(CWWInstallDirectory, executableName));
            if (!string.IsNullOrEmpty(CWWInstallDirectory))
            {
                string root = Path.GetFullPath(CWWInstallDirectory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase)) return false;
            }
            if (!File.Exists(full) && !(processValidatorFor == ProcessValidatorFor.BasePath && Directory.Exists(full)))
                return false;
            validatedFile = full;
            return true;
        }

        #endregion

        #region Files, tables and session

        public static string GetFileContent(TextReader reader)
        {
            return SecurityCommonDb.GetFileContent(reader);
        }

        public static string GetFileContent_tekcolor(TextReader reader)
        {
            // Colour table files: the content with its line ends made uniform.
            string content = SecurityCommonDb.GetFileContent(reader);
            return content.Replace("\r\n", "\n");
        }

        public static string GetFileContent_welvania(TextReader reader)
        {
            // Driver catalogue files (NIModels.cfg, the driver repository page): the content with
            // its line ends made uniform, as the model parser splits on '\n'.
            string content = SecurityCommonDb.GetFileContent(reader);
            return content.Replace("\r\n", "\n");
        }

        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            return SecurityCommonDb.GetFileContentLineByLine(reader, limit);
        }

        public static int GetLineCountFromFile(string fileWithPath)
        {
            return SecurityCommonDb.GetLineCountFromFile(fileWithPath);
        }

        /// <summary>
        /// A copy of the source table whose column names are all plain names; null where one is not.
        /// </summary>
        public static bool ValidateDataTable(out DataTable dataTable, DataTable sourceDataTable)
        {
            dataTable = null;
            if (sourceDataTable == null) return false;
            foreach (DataColumn col in sourceDataTable.Columns)
            {
                if (!Regex.IsMatch(col.ColumnName, @"^[\p{L}\p{N}_ \.\-]+$")) return false;
            }
            dataTable = sourceDataTable.Copy();
            return true;
        }

        public static XmlReaderSettings GetXmlReaderValidationSettings()
        {
            // No DTD processing and no outside resources: guards against entity expansion and XXE.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            settings.MaxCharactersFromEntities = 1024;
            return settings;
        }

        public static object SaveToSessionContainer(object value)
        {
            return new SessionContainer(value);
        }

        public static T GetFromSessionContainer<T>(object container)
        {
            SessionContainer sc = container as SessionContainer;
            object value = sc != null ? sc.Value : container;
            if (!(value is T)) return default(T);
            return (T)value;
        }

        public static bool IsSessionContainerNull(object value)
        {
            SessionContainer sc = value as SessionContainer;
            return sc == null || sc.Value == null;
        }

        /// <summary>
        /// What goes into the session: the value wrapped, so that a page reads back only what a page stored.
        /// </summary>
        [Serializable]
        private sealed class SessionContainer
        {
            public readonly object Value;
            public SessionContainer(object value) { Value = value; }
        }

        #endregion

        #region Helpers

        private static void GetLengthLimits(ObjectDataType type, Dictionary<string, string> appSettings, out int min, out int max)
        {
            min = 0;
            max = DefaultMaxLength;
            string template = null;
            if (appSettings != null) appSettings.TryGetValue(RequestDataLimitsKey, out template);
            if (string.IsNullOrEmpty(template)) template = ConfigurationManager.AppSettings[RequestDataLimitsKey];
            if (string.IsNullOrEmpty(template)) return;
            foreach (string entry in template.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split('^');
                int a, b;
                if (parts.Length == 3 && string.Equals(parts[0].Trim(), type.ToString(), StringComparison.OrdinalIgnoreCase)
                    && int.TryParse(parts[1], out a) && int.TryParse(parts[2], out b))
                {
                    min = a;
                    max = b;
                    return;
                }
            }
        }

        private static bool IsText(string data, string extraControls, Dictionary<string, string> appSettings)
        {
            if (ContainsMarkup(data)) return false;
            string extra = "";
            if (appSettings != null)
            {
                string v;
                foreach (string key in new[] { "AllowedEsChar", "AllowedJaChar", "AllLanguageChar" })
                    if (appSettings.TryGetValue(key, out v) && v != null) extra += v;
            }
            foreach (char c in data)
            {
                if (char.IsLetterOrDigit(c) || TextPunctuation.IndexOf(c) >= 0 || extra.IndexOf(c) >= 0 || extraControls.IndexOf(c) >= 0)
                    continue;
                if (char.IsControl(c)) return false;
                if (char.IsPunctuation(c) || char.IsSymbol(c) || char.IsWhiteSpace(c) || char.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                return false;
            }
            return true;
        }

        private static bool ContainsMarkup(string data)
        {
            return data.IndexOf('<') >= 0 || data.IndexOf('>') >= 0
                || Regex.IsMatch(data, @"javascript\s*:|vbscript\s*:|on\w+\s*=", RegexOptions.IgnoreCase);
        }

        private static bool IsAbsoluteWebUrl(string data)
        {
            Uri uri;
            return Uri.TryCreate(data, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && !ContainsMarkup(HttpUtility.UrlDecode(data));
        }

        private static bool IsLocalUrl(string data)
        {
            if (data.Length == 0 || ContainsMarkup(HttpUtility.UrlDecode(data))) return false;
            // Local to this site: no scheme and no "//" or "/\" that a browser reads as another host.
            if (data.StartsWith("//") || data.StartsWith("/\\") || data.StartsWith("\\")) return false;
            Uri uri;
            return Uri.TryCreate(data, UriKind.Relative, out uri);
        }

        private static bool IsMacAddress(string data)
        {
            return Regex.IsMatch(data, @"^([0-9A-Fa-f]{2}[:\-]){5}[0-9A-Fa-f]{2}$") || Regex.IsMatch(data, @"^[0-9A-Fa-f]{12}$");
        }

        private static bool HasTraversal(string path)
        {
            return path.Split('/', '\\').Any(p => p == "..");
        }

        #endregion

        #region ISecurityCommon

        bool ISecurityCommon.IsUrlEncoded(string text) { return IsUrlEncoded(text); }
        bool ISecurityCommon.ValidateArguments(string arguments, ArgumentValidatorFor argumentValidatorFor) { return ValidateArguments(arguments, argumentValidatorFor); }
        bool ISecurityCommon.ValidateRequestData(string data, ObjectDataType type, Dictionary<string, string> appSettings) { return ValidateRequestData(data, type, appSettings); }
        bool ISecurityCommon.ValidateInputData(out string validatedData, string data, ObjectDataType type, Dictionary<string, string> appSettings) { return ValidateInputData(out validatedData, data, type, appSettings); }
        bool ISecurityCommon.ValidateRequestData(out Guid guidData, string data) { return ValidateRequestData(out guidData, data); }
        bool ISecurityCommon.ValidateRequestData(out int intData, string data) { return ValidateRequestData(out intData, data); }
        bool ISecurityCommon.ValidateRequestData(out double doubleData, string data) { return ValidateRequestData(out doubleData, data); }
        bool ISecurityCommon.ValidateRequestData(out bool boolData, string data) { return ValidateRequestData(out boolData, data); }
        bool ISecurityCommon.ValidateRequestData(out DateTime dtData, string data) { return ValidateRequestData(out dtData, data); }
        void ISecurityCommon.FormatString(out string formatedString, string actualFormat, bool validateSQL, params string[] args) { FormatString(out formatedString, actualFormat, validateSQL, args); }
        bool ISecurityCommon.IsIpAddressValidStrict(string ipAddress) { return IsIpAddressValidStrict(ipAddress); }
        SecureString ISecurityCommon.ConvertToSecureString(string cw) { return ConvertToSecureString(cw); }
        string ISecurityCommon.ConvertToUnsecureString(SecureString secureCW) { return ConvertToUnsecureString(secureCW); }
        string ISecurityCommon.DecodeHTML(string EncodedHTML) { return DecodeHTML(EncodedHTML); }
        string ISecurityCommon.Escape(string HTML) { return Escape(HTML); }
        string ISecurityCommon.EipStringDecode(string encodedString) { return EipStringDecode(encodedString); }
        string ISecurityCommon.UnEscape(string EncodedHTML) { return UnEscape(EncodedHTML); }
        string ISecurityCommon.SecurityElementEscape(string input) { return SecurityElementEscape(input); }
        string ISecurityCommon.WebUtilityHtmlEncode(string EncodedHTML) { return WebUtilityHtmlEncode(EncodedHTML); }
        string ISecurityCommon.HttpUtilityHtmlEncode(string EncodedHTML) { return HttpUtilityHtmlEncode(EncodedHTML); }
        bool ISecurityCommon.IsValidImageFile(HttpPostedFile postedFile) { return IsValidImageFile(postedFile); }
        string ISecurityCommon.EscapeLDAPSearchFilter(string filter) { return EscapeLDAPSearchFilter(filter); }
        bool ISecurityCommon.IsValidNetworkDriverInfoSortExpression(string sortColumn) { return IsValidNetworkDriverInfoSortExpression(sortColumn); }
        string[] ISecurityCommon.IsValidColumns(string[] selectedColumns) { return IsValidColumns(selectedColumns); }
        bool ISecurityCommon.ValidateGridRow(string columnName, string columnType) { return ValidateGridRow(columnName, columnType); }
        string ISecurityCommon.QuoteName(string name) { return QuoteName(name); }
        string ISecurityCommon.QuoteName(string name, char quoteCharacter) { return QuoteName(name, quoteCharacter); }
        bool ISecurityCommon.ValidateStringContains(string containerString, string stringToMatch, char separator) { return ValidateStringContains(containerString, stringToMatch, separator); }
        bool ISecurityCommon.ValidateStringArray(out string[] nonMatchingStrings, string[] selectedString, string[] allStrings) { return ValidateStringArray(out nonMatchingStrings, selectedString, allStrings); }
        bool ISecurityCommon.ValidateColumns(string[] selectedColumns, string[] allColumns) { return ValidateColumns(selectedColumns, allColumns); }
        string ISecurityCommon.ValidateLDAPpath(string selectedString) { return ValidateLDAPpath(selectedString); }
        bool ISecurityCommon.ValidateLDAPSearchFilter(out string validatedString, string inputString) { return ValidateLDAPSearchFilter(out validatedString, inputString); }
        string ISecurityCommon.GetFileContent(TextReader reader) { return GetFileContent(reader); }
        string ISecurityCommon.GetFileContent_tekcolor(TextReader reader) { return GetFileContent_tekcolor(reader); }
        int ISecurityCommon.GetLineCountFromFile(string fileWithPath) { return GetLineCountFromFile(fileWithPath); }
        bool ISecurityCommon.ValidateSQLCommandText(out string strValidSqlCommandText, string strSqlCommandText) { return ValidateSQLCommandText(out strValidSqlCommandText, strSqlCommandText); }
        bool ISecurityCommon.ValidateString(out string validatedString, string inputString, string toValidateString) { return ValidateString(out validatedString, inputString, toValidateString); }
        bool ISecurityCommon.ValidateSleepTime(out int delayTimeOut, int delayTimeIn) { return ValidateSleepTime(out delayTimeOut, delayTimeIn); }
        bool ISecurityCommon.ValidateNull(out object TempData, object value) { return ValidateNull(out TempData, value); }
        bool ISecurityCommon.ValidatePath(string directory, PathValidatorDirectories dirEnum, bool allowSubfolders) { return ValidatePath(directory, dirEnum, allowSubfolders); }
        bool ISecurityCommon.GetValidatedPath(string directory, PathValidatorDirectories dirEnum, out string validatedpath, bool allowSubfolders) { return GetValidatedPath(directory, dirEnum, out validatedpath, allowSubfolders); }
        bool ISecurityCommon.ValidateFiles(string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory) { return ValidateFiles(executableName, processValidatorFor, CWWInstallDirectory); }
        bool ISecurityCommon.ValidateFiles(out string validatedFile, string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory) { return ValidateFiles(out validatedFile, executableName, processValidatorFor, CWWInstallDirectory); }
        bool ISecurityCommon.ValidateRequestData(out Object objectTypeData, Object objectData, Type type, string languageID) { return ValidateRequestData(out objectTypeData, objectData, type, languageID); }
        bool ISecurityCommon.ValidateTableFilter(string tableFilter, TableFilterEnum tableColumn, string connstring) { return ValidateTableFilter(tableFilter, tableColumn, connstring); }
        string ISecurityCommon.GetFileContentLineByLine(TextReader reader, int limit) { return GetFileContentLineByLine(reader, limit); }
        bool ISecurityCommon.ValidateDataTable(out DataTable dataTable, DataTable sourceDataTable) { return ValidateDataTable(out dataTable, sourceDataTable); }
        XmlReaderSettings ISecurityCommon.GetXmlReaderValidationSettings() { return GetXmlReaderValidationSettings(); }
        object ISecurityCommon.SaveToSessionContainer(object value) { return SaveToSessionContainer(value); }
        bool ISecurityCommon.IsSessionContainerNull(object value) { return IsSessionContainerNull(value); }

        #endregion
    }
}
