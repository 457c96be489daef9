using System;
using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility
{
    /// <summary>
    /// Defaults describe an informational change made by this utility on the local machine. Callers
    /// override only what differs.
    /// </summary>
    public sealed class LogEntry
    {
        private string mLogEntryCategoryLocalized       = string.Empty;
        private string mLogEntrySubCategoryLocalized    = string.Empty;
        private string mLogEntrySubSubCategoryLocalized = string.Empty;
        private string mLogEntryPriorityLocalized       = string.Empty;
        private string mLogEntryTypeLocalized           = string.Empty;
        private string mLogEntryDescription             = string.Empty;

        public LogEntry()
        {
            Username = Environment.UserName;
            SourceAddress = "localhost";
            LogEntryPriorityLocalized = AppContext.GetString(Resources.SDE_INFORMATION);
            LogEntryTypeLocalized = AppContext.GetString(Resources.SDE_CHANGE);
            LogEntryCategoryLocalized = AppContext.GetString(Resources.SDE_XDM_CONFIGURATION_UTILITY);
        }

        public Guid             LogEntryID                      { get; set; }
        public DateTime?        Created                         { get; set; }
        public string           Username                        { get; set; }
        public string           SourceAddress                   { get; set; }
        public string           LogEntryCategoryLocalized       { get { return mLogEntryCategoryLocalized; } set { mLogEntryCategoryLocalized = value; } }
        public string           LogEntrySubCategoryLocalized    { get { return mLogEntrySubCategoryLocalized; } set { mLogEntrySubCategoryLocalized = value; } }
        public string           LogEntrySubSubCategoryLocalized { get { return mLogEntrySubSubCategoryLocalized; } set { mLogEntrySubSubCategoryLocalized = value; } }
        public string           LogEntryLiteralName             { get; set; }
        public string           LogEntryPriorityLocalized       { get { return mLogEntryPriorityLocalized; } set { mLogEntryPriorityLocalized = value; } }
        public string           LogEntryTypeLocalized           { get { return mLogEntryTypeLocalized; } set { mLogEntryTypeLocalized = value; } }
        public string           DescriptionLocalized            { get { return mLogEntryDescription; } set { mLogEntryDescription = value; } }
        public short            EventID                         { get; set; }
    }

    public sealed class LogEntryDetailChange
    {
        public string Name { get; set; }
        public string Oldvalue { get; set; }
        public string NewValue { get; set; }

        /// <summary>
        /// Only the name is localized. The old and new values are stored as given, not looked up.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLocalizationEnumValues(string nameLocalizationEnum, string oldValueLocalizationEnum, string newValueLocalizationEnum)
        {
            return new LogEntryDetailChange
            {
                Name = AppContext.GetString(nameLocalizationEnum),
                Oldvalue = oldValueLocalizationEnum,
                NewValue = newValueLocalizationEnum
            };
        }
    }

    /// <summary>
    /// Static facade over registry, database and language lookups. Many failure paths here fall
    /// back to ProductName = CWW.
    /// </summary>
    public sealed class AppContext : BaseAppContext
    {
        private AppContext()
        {
        }

        public enum DatabaseType
        {
            CWW,
            Device
        }

        public const string DEFAULT_VIR_DIR_CWW = "CentreWareWeb";
        public const string DEFAULT_VIR_DIR_XDM = "ObrefenDeviceManager";
        public const string XDM = "Obrefen Device Manager";
        public const string CWW = "CentreWare® Web";
        public const string CUTIL = "Obrefen Configuration Utility";
        public const string KEY_PATH_CWW = @"Software\Obrefen\CentreWare Web";
        public const string KEY_PATH_IIS = @"Software\Microsoft\InetStp";
        public const string GUID_PATH = @"Software\Obrefen\";
        public const string XDM_GUID_PATH = @"Software\Obrefen\{6C94B4B0-D286-495E-AE99-15EC13AC3F23}";
        public const string CWW_GUID_PATH = @"Software\Obrefen\{9EA45A3F-9341-4D1B-8A40-A1CAB3AF68C5}";
        public const string OLD_VIRTUAL_DIRECTORY = "oldIISVirDirPath";
        public const string OLD_VIRTUAL_NAME = "oldIISVirDirName";
        public const string DEFAULT_SQL_USER_NAME = "sa";
        public const string DEFAULT_CWW_USER_NAME = "CentreWare Web";
        public const string DEFAULT_SQL_PORT = "1433";
        public const string DEFAULT_SQL_PORT_STRING = "";

        private const string PRODUCT_VERSION = "productVersion";
        private const string DEVICE_DB_DSN = "newCwwDSN";
        private const string MAJOR_VERISON = "majorVersion";
        private const string CUR_VIRTUAL_NAME = "curIISVirDirName";
        private const string INSTALL_PATH = "installDir";
        private const string ENCRYPTION_ENABLED = "Encryption_Enabled";
        private const string ENCRYPTION_ENABLED_VALUE = "1";
        private const string INSTALL_TYPE = "InstallType";
        private const string PRODUCT_NAME = "ProductName";
        /// <summary>
        /// Reads the edition flag from the product database. setApplicationName treats a
        /// case-insensitive "True" as the XDM edition.
        /// </summary>
        private const string GET_GS_PRO = "SELECT gs_value from globalSettings WHERE gs_name = 'gs_pro'";

        private static PropertySheet m_AppForm;

        public static PropertySheet AppForm
        {
            get { return m_AppForm; }
            set { m_AppForm = value; }
        }

        public static string ProductVersion
        {
            get { return getRegistryValue(KEY_PATH_CWW, PRODUCT_VERSION, true); }
        }

        public static string DefaultSQLUserName
        {
            get { return DEFAULT_SQL_USER_NAME; }
        }

        public static string DefaultCWWUserName
        {
            get { return DEFAULT_CWW_USER_NAME; }
        }

        public static int InstallType
        {
            get { return Convert.ToInt32(getRegistryValue(KEY_PATH_CWW, INSTALL_TYPE, true)); }
        }

        /// <summary>
        /// XDM wins only when its product name value equals XDM exactly. Otherwise the CWW product
        /// name is returned as stored, or an empty string if neither value is found.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                //Check for XDM GUID and check for productname, this is required for old CWW(GuidPath) cleanup
                if (registryValueExists(XDM_GUID_PATH, PRODUCT_NAME) && Convert.ToString(getRegistryValue(XDM_GUID_PATH, PRODUCT_NAME, true)) == XDM)
                {
                    return XDM;
                }

                if (registryValueExists(CWW_GUID_PATH, PRODUCT_NAME))
                {
                    return Convert.ToString(getRegistryValue(CWW_GUID_PATH, PRODUCT_NAME, true));
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The stored DSN is decrypted only when Encryption_Enabled reads exactly "1". Any other
        /// value, or no value, returns the stored string as is.
        /// </summary>
        public static string DeviceDBDSN
        {
            get
            {
                string DBDSN = string.Empty;
                string encrEnabledStr = string.Empty;

                //check for encryption enabled
                if (registryValueExists(KEY_PATH_CWW, ENCRYPTION_ENABLED))
                {
                    encrEnabledStr = getRegistryValue(KEY_PATH_CWW, ENCRYPTION_ENABLED, false);
                }

                string encDBDNS = getRegistryValue(KEY_PATH_CWW, DEVICE_DB_DSN, true);
                // The getter and the setter test the same flag, so a value written while the flag
                // was "1" can be read back only while it is still "1".
                if (encrEnabledStr == ENCRYPTION_ENABLED_VALUE)
                {
                    DBDSN = Crypt.decryptString(encDBDNS);
                }
                else
                {
                    DBDSN = encDBDNS;
                }
                return DBDSN;
            }
            set
            {
                string encryptedDBDSN = value;
                string encrEnabledStr = string.Empty;

                // Check if encryption is enabled.
                if (registryValueExists(KEY_PATH_CWW, ENCRYPTION_ENABLED))
                {
                    encrEnabledStr = getRegistryValue(KEY_PATH_CWW, ENCRYPTION_ENABLED, false);
                }

                if (encrEnabledStr == ENCRYPTION_ENABLED_VALUE)
                {
                    encryptedDBDSN = Crypt.encryptString(encryptedDBDSN);
                }

                // Overwrites the stored DSN. When encryption is enabled, ciphertext is stored,
                // never plain text.
                setRegistryValue(KEY_PATH_CWW, DEVICE_DB_DSN, encryptedDBDSN);
            }
        }

        public static string IISVersion
        {
            get { return getRegistryValue(KEY_PATH_IIS, MAJOR_VERISON, true); }
        }

        public static string oldIISVirDirPath
        {
            get
            {
                string toReturn = string.Empty;
                try
                {
                    // Passing false means a missing value is not reported to the user.
                    toReturn = getRegistryValue(KEY_PATH_CWW, OLD_VIRTUAL_DIRECTORY, false);
                }
                catch (ArgumentOutOfRangeException)
                {
                    toReturn = null;
                }
                catch (ArgumentException)
                {
                    toReturn = null;
                }
                return toReturn;
            }
            set { setRegistryValue(KEY_PATH_CWW, OLD_VIRTUAL_DIRECTORY, value); }
        }

        public static string oldIISVirDirName
        {
            get
            {
                string toReturn = string.Empty;
                try
                {
                    toReturn = getRegistryValue(KEY_PATH_CWW, OLD_VIRTUAL_NAME, false);
                }
                catch (ArgumentOutOfRangeException)
                {
                    toReturn = null;
                }
                catch (ArgumentException)
                {
                    toReturn = null;
                }
                return toReturn;
            }
            set
            {
                setRegistryValue(KEY_PATH_CWW, OLD_VIRTUAL_NAME, value);
            }
        }

        public static string InstallPath
        {
            get
            {
                return getRegistryValue(KEY_PATH_CWW, INSTALL_PATH, true);
            }
        }

        public static string curIISVirDirName
        {
            get
            {
                string toReturn = string.Empty;
                try
                {
                    toReturn = getRegistryValue(KEY_PATH_CWW, CUR_VIRTUAL_NAME, false);
                }
                catch (ArgumentOutOfRangeException)
                {
                    toReturn = null;
                }
                catch (ArgumentException)
                {
                    toReturn = null;
                }
                return toReturn;
            }
            set { setRegistryValue(KEY_PATH_CWW, CUR_VIRTUAL_NAME, value); }
        }

        public static string DefaultRunAsAccount { get; set; }

        public static string SchedulerService { get; set; }

        public static string DiscoveryService { get; set; }

        public static string SDKService { get; set; }

        public static string ComComponentName { get; set; }

        public static void setLang(string resourceName)
        {
            ILangData = LanguageData.getInstance(resourceName);   
        }

        /// <summary>
        /// Picks the edition from the gs_pro setting in the database. When several rows match, the
        /// last one read wins. No rows, any other value, or any of the caught failures selects CWW.
        /// </summary>
        public static void setApplicationName()
        {
            var prod_name = string.Empty;
            try
            {
                var productNameConn = new System.Data.SqlClient.SqlConnection(DeviceDBDSN);
                var checkProductNameCommand = new System.Data.SqlClient.SqlCommand(GET_GS_PRO, productNameConn);
                checkProductNameCommand.Connection.Open();

                using (var reader = checkProductNameCommand.ExecuteReader())
                    while (reader.Read())
                        prod_name = reader.GetString(0);

                if (String.Compare(prod_name, @"True", true) == 0)
                {
                    ProductName = XDM;
                }
                else
                {
                    ProductName = CWW;
                }
            }
            catch (System.IndexOutOfRangeException iore)
            {
                error(iore);
                ProductName = CWW;
            }
            catch (System.ObjectDisposedException ode)
            {
                error(ode);
                ProductName = CWW;
            }
            catch (System.InvalidOperationException ioe)
            {
                error(ioe);
                ProductName = CWW;
            }
            catch (System.Data.SqlClient.SqlException se)
            {
                ProductName = CWW;
            }
            catch (System.Configuration.ConfigurationErrorsException ce)
            {
                error(ce);
                ProductName = CWW;
            }
            catch (System.InvalidCastException ex)
            {
                error(ex);
                ProductName = CWW;
            }
            catch (System.IO.IOException ex)
            {
                error(ex);
                ProductName = CWW;
            }
        }

        public static void error(string errorMessage)
        {
            System.Windows.Forms.MessageBox.Show(errorMessage, AppContext.GetString(Resources.SDE_ERROR), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Shows the message to the user, then logs the full exception text, escaped, to the event
        /// log.
        /// </summary>
        public static void error(Exception ex)
        {
            error(ex.Message);
            TalriraEventLog.WriteEntry(CUTIL, MimeZo.SecurityProvider.SecurityCommon.Escape(ex.ToString()));
        }

        /// <summary>
        /// A value that is absent converts to an empty string. With logError set, a conversion
        /// failure is shown to the user, logged, and forces ProductName to CWW.
        /// </summary>
        public static string getRegistryValue(string subKey, string keyValue, bool logError)
        {
            string toReturn = string.Empty;
            Microsoft.Win32.RegistryKey appKey = null;
            try
            {
                appKey = Obrefen.GARDETRA.XDM.Utils.RegistryKey32.OpenSubKey(Microsoft.Win32.Registry.LocalMachine, subKey, false);
            }
            catch (ArgumentOutOfRangeException argoute)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argoute);
                ProductName = CWW;
            }
            catch (ArgumentException argEx)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argEx);
                ProductName = CWW;
            }
            try
            {
                // Convert.ToString turns a null result from GetValue into an empty string.
                toReturn = Convert.ToString(appKey.GetValue(keyValue));
            }
            catch (ArgumentNullException argNullEx)
            {
                if (logError)
                {
                    TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyValue));
                    error(string.Format("Registry string '{0}' does not Exist, Exception:{1}", keyValue, argNullEx.ToString()));
                    ProductName = CWW;
                }
            }
            catch (FormatException formatEx)
            {
                if (logError)
                {
                    TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyValue));
                    error(string.Format("Registry string '{0}' does not Exist, Exception:{1}", keyValue, formatEx.ToString()));
                    ProductName = CWW;
                }
            }
            catch (OverflowException overEx)
            {
                if (logError)
                {
                    TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyValue));
                    error(string.Format("Registry string '{0}' does not Exist, Exception:{1}", keyValue, overEx.ToString()));
                    ProductName = CWW;
                }
            }
            catch (InvalidCastException invEx)
            {
                if (logError)
                {
                    TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyValue));
                    error(string.Format("Registry string '{0}' does not Exist, Exception:{1}", keyValue, invEx.ToString()));
                    ProductName = CWW;
                }
            }
            appKey = null;
            return toReturn;
        }

        /// <summary>
        /// Returns false when opening the key raises DMException, or when reading the value fails
        /// to convert.
        /// </summary>
        public static bool registryValueExists(string subKey, string keyValue)
        {
            string toReturn = string.Empty;
            Microsoft.Win32.RegistryKey appKey = null;
            try
            {
                appKey = Obrefen.GARDETRA.XDM.Utils.RegistryKey32.OpenSubKey(Microsoft.Win32.Registry.LocalMachine, subKey, false);
            }
            catch (ArgumentOutOfRangeException argoute)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argoute);
                ProductName = CWW;
            }
            catch (ArgumentException argEx)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argEx);
                ProductName = CWW;
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dm)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey)); 
                ProductName = CWW;
                return false;
            }
            try
            {
                toReturn = Convert.ToString(appKey.GetValue(keyValue));
            }
            catch (ArgumentNullException argNullEx)
            {
                return false;
            }
            catch (FormatException formatEx)
            {
                return false;
            }
            catch (OverflowException overEx)
            {
                return false;
            }
            catch (InvalidCastException invEx)
            {
                return false;
            }
            return true;
          }

        /// <summary>
        /// Opens the key writable and writes the value as a string. Failures are shown, logged, and
        /// force ProductName to CWW.
        /// </summary>
        public static void setRegistryValue(string subKey, string keyName, string keyValue)
        {
            Microsoft.Win32.RegistryKey appKey = null;
            try
            {
                appKey = Obrefen.GARDETRA.XDM.Utils.RegistryKey32.OpenSubKey(Microsoft.Win32.Registry.LocalMachine, subKey, true);
            }
            catch (ArgumentOutOfRangeException argoute)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argoute);
                ProductName = CWW;
            }
            catch (ArgumentException argEx)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("SubKey Entry '{0}' does not Exist", subKey));
                error(argEx);
                ProductName = CWW;
            }
            try
            {
                appKey.SetValue(keyName, keyValue);
            }
            catch (ArgumentOutOfRangeException argoute)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyName));
                error(argoute);
                ProductName = CWW;
            }
            catch (ArgumentException argEx)
            {
                TalriraEventLog.WriteEntry(CUTIL, string.Format("Registry string '{0}' does not Exist", keyName));
                error(argEx);
                ProductName = CWW;
            }
            appKey = null;
        }

        /// <summary>
        /// Returns null when ILangData has not been set (the failure is logged) and an empty string
        /// for a null or empty enumName. Otherwise it replaces every occurrence of replaceTag in
        /// the localized text.
        /// </summary>
        public static string GetAndReplace(string enumName, string replaceTag, string replacement)
        {
            try
            {
                if (ILangData == null)
                {
                    throw new Obrefen.GARDETRA.XDM.Utils.DMException("ILangData must be set before calling GetString");
                }

                if (enumName == null || enumName.Length == 0)
                {
                    return string.Empty;
                }
                else
                {
                    // Uses the current LangID, so call setLang first.
                    return ILangData.GetString(LangID, enumName).Replace(replaceTag, replacement);
                }
            }
            catch (Obrefen.GARDETRA.XDM.Utils.DMException dmEx)
            {
                TalriraEventLog.WriteEntry(CUTIL, dmEx.Message);
                return null;
            }
        }

        /// <summary>
        ///  Safely remove tabs from messages before displaying.
        /// </summary>
        public static string RemoveTabs(string message)
        {
            // Throws on a null message. Every tab is removed, not only leading or trailing ones.
            char[] testMessage = message.ToCharArray();
            char[] temp = new char[testMessage.Length];
            int pos = 0;

            for (int i = 0; i < testMessage.Length; i++)
            {
                if (testMessage[i] != '\t')
                {
                    temp[pos] = testMessage[i];
                    pos++;
                }
            }

            // Removes only the tabs that were dropped, then trims surrounding whitespace. For
            // example, " a\tb " becomes "ab".
            return new string(temp, 0, pos).Trim();
        }
    }
}
