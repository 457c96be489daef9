/*
 * Reads and writes configuration and counter values stored under the JobTracking key in
 * HKEY_LOCAL_MACHINE. Required reads open the key through the shared m_JTAKey field, read one
 * value and close it again, and report failure through their bool result. Default reads fall back
 * to a value the caller supplies, and the setters write a DWORD or a string. Every method uses
 * Is64BitMode to choose between the plain path and the WOW6432Node path, so the relative and full
 * path constants must stay in step. Exceptions never leave the class; they become Event Log
 * entries written through EventLogger.
 */
using System;
using Microsoft.Win32;

/// <summary>
/// Encapsulates the XDA registry values and the XPA registry values
/// </summary>
public static class JTARegistry
{
    //Strings used to access the relevant registry values
    private const string RELATIVE_JTA_KEY_PATH = "SOFTWARE\\Obrefen\\JobTracking";
    /// <summary>
    /// A 64-bit process is sent to the WOW6432Node copy of the key, so on 64-bit Windows both
    /// 32-bit and 64-bit processes reach the same stored values.
    /// </summary>
    private const string RELATIVE_JTA_KEY_PATH64 = "SOFTWARE\\WOW6432Node\\Obrefen\\JobTracking";
    /// <summary>
    /// The full paths carry the hive name because the static Registry.GetValue and
    /// Registry.SetValue calls parse the root key from the string. OpenJTAKey uses the relative
    /// forms instead.
    /// </summary>
    private const string FULL_JTA_KEY_PATH = @"HKEY_LOCAL_MACHINE\" + RELATIVE_JTA_KEY_PATH;
    private const string FULL_JTA_KEY_PATH64 = @"HKEY_LOCAL_MACHINE\" + RELATIVE_JTA_KEY_PATH64;
    private static readonly RegistryKey LOCAL_MACHINE_KEY = Registry.LocalMachine;
    /// <summary>
    /// Holds an open key only between OpenJTAKey and CloseJTAKey and is null at all other times.
    /// Both required readers share it.
    /// </summary>
    private static RegistryKey m_JTAKey = null;

    /// <summary>
    /// Defines the JTA registry value names
    /// </summary>
    public static class ValueNames
    {
        /// <summary>
        /// These are value names under the JobTracking key, passed as valueName to the read and set
        /// methods. The lookup uses the quoted string, not the field name.
        /// </summary>
        public static readonly string APPLICATION_STARTED_DATE_TIME = "ApplicationStartedDateTime";
        public static readonly string CONSUMER_ALIVE_TIME = "ConsumerAliveTime";
        public static readonly string HANDSHAKE_INTERVAL_REGISTRY_NAME = "HandShakeInterval";
        public static readonly string LOCAL_PRINTER_METER_READ_INTERVAL_REGISTRY_NAME = "LocalPrinterMeterReadInterval";
        public static readonly string LAST_LOCAL_PRINTER_METER_READ_QUEUE_REGISTRY_NAME = "LastLocalPrinterMeterReadQueue";
        public static readonly string REPORTING_TIME_HOUR_REGISTRY_NAME = "ReportingTimeHour";
        public static readonly string REPORTING_TIME_INTERVAL_REGISTRY_NAME = "ReportingTimeInterval";
        public static readonly string PRODUCER_ALIVE_TIME_THRESHOLD_REGISTRY_NAME = "ProducerAliveTimeThreshold";
        public static readonly string CONSUMER_ALIVE_TIME_THRESHOLD_REGISTRY_NAME = "ConsumerAliveTimeThreshold";
        public static readonly string DELAY_WARNING_THRESHOLD_REGISTRY_NAME = "DelayWarningThreshold";
        public static readonly string LAST_COMMUNICATION_TIME_REGISTRY_NAME = "LastCommunicationTime";
        public static readonly string PERFORM_PDL_PARSE_REGISTRY_NAME = "PerformPDLParse";
        public static readonly string MAX_PDL_FILE_SIZE_TO_PARSE_REGISTRY_NAME = "MaxPDLFileSizeToParse";
        public static readonly string LOG_LEVEL_REGISTRY_NAME = "LogLevel";
        public static readonly string DEBUG_LEVEL_REGISTRY_NAME = "DebugLevel";
        public static readonly string PRODUCER_ALIVE_TIME = "ProducerAliveTime";
        public static readonly string SERVER_CONNECTION_STRING_REGISTRY_NAME = "ServerConnectionString";
        public static readonly string XDA_INTERFACE_REGISTRY_NAME = "XDA_Interface";
        public static readonly string SERVER_TYPE_REGISTRY_NAME = "ServerType";
        public static readonly string DATA_DIR_REGISTRY_NAME = "DataDir";
        public static readonly string JOB_MANAGER_UPDATE_TIME = "JobManagerUpdateTime";
        public static readonly string ANALYZED_JOBS_COUNT_REGISTRY_NAME = "AnalyzedJobsCount";
        public static readonly string PASSED_JOBS_COUNT_REGISTRY_NAME = "PassedJobsCount";
        public static readonly string RESTARTED_JOBS_COUNT_REGISTRY_NAME = "RestartedJobsCount";
        public static readonly string DELETED_JOBS_COUNT_REGISTRY_NAME = "DeletedJobsCount";
        public static readonly string CONFIRMED_JOBS_COUNT_REGISTRY_NAME = "ConfirmedJobsCount";
        public static readonly string REJECTED_JOBS_COUNT_REGISTRY_NAME = "RejectedJobsCount";
        public static readonly string JOB_NOTIFICATIONS_COUNT_REGISTRY_NAME = "JobNotificationsSent";
        public static readonly string JOB_COMPLETE_NOTIFICATIONS_COUNT_REGISTRY_NAME = "JobCompleteNotificationsSent";
        public static readonly string JOBS_PARSED_FIRST_PASS_REGISTRY_NAME = "JobsParsedFirstPass";
        public static readonly string JOBS_PARSED_SECOND_PASS_REGISTRY_NAME = "JobsParsedSecondPass";
        public static readonly string JOB_NOTIFICATIONS_SUPPRESSED_REGISTRY_NAME = "SuppressAnalyzePopup";
        public static readonly string PRINT_AGENT_MODE_REGISTRY_NAME = "PrintAgentMode";
        public static readonly string PRINT_MESSENGER_MODE_REGISTRY_NAME = "PrintMessengerMode";
        public static readonly string BATCH_INTERVAL_REGISTRY_NAME = "BatchInterval";
        public static readonly string BATCH_SIZE_REGISTRY_NAME = "BatchSize";
        public static readonly string JOB_ACCOUNTING_ONLY_MODE_REGISTRY_NAME = "JobAccountingOnlyMode";
        public static readonly string PRINT_QUOTA_MODE_REGISTRY_NAME = "PrintQuotaMode";
        public static readonly string REPORT_IMMEDIATE_REGISTRY_NAME = "ReportImmediate";
        public static readonly string INSTALLED_DATE_REGISTRY_NAME = "InstalledDate";
        public static readonly string PRODUCT_VERSION_REGISTRY_NAME = "ProductVersion";
        public static readonly string REMOVAL_DATE_REGISTRY_NAME = "RemovalDate";
        public static readonly string FAILURE_REMOVAL_TIMEOUT_REGISTRY_NAME = "FailureRemovalTimeOut";
        public static readonly string CONFIRM_TIMEOUT_REGISTRY_NAME = "ConfirmTimeOut";
        public static readonly string SHOW_DOC_PRICE_REGISTRY_NAME = "ShowDocPrice";
        public static readonly string SSL_ENABLED_REGISTRY_NAME = "SSLEnabled";
        public static readonly string EMAIL_ALERTS_ENABLED_REGISTRY_NAME = "EmailAlertsEnabled";
        public static readonly string COMMUNICATION_FAILURE_TIMEOUT_REGISTRY_NAME = "CommunicationFailureTimeout";
        public static readonly string USE_LANGUAGE_REGISTRY_NAME = "UseProductLanguage";
        public static readonly string LANGUAGE_REGISTRY_NAME = "ProductLanguage";
        public static readonly string PRODUCT_REGISTRY_NAME = "ProductName";
        public static readonly string PRODUCT_CODE_REGISTRY_NAME = "ProductCode";
        public static readonly string PRINT_AGENT_PORT_REGISTRY_NAME = "PrintAgentPort";
        public static readonly string PRINT_MESSENGER_PORT_REGISTRY_NAME = "PrintMessengerPort";
        public static readonly string PAUSE_JOB_MODE_REGISTRY_NAME = "PauseJobMode";
        public static readonly string CUST_HEADER_ENABLED = "CustHeaderEnabled";
        public static readonly string CUST_HEADER_TEXT = "CustHeaderText";
        public static readonly string CUST_HEADER_TEXT_COLOR = "CustHeaderTextColor";
        public static readonly string CUST_HEADER_BACK_COLOR = "CustHeaderBackColor";
        public static readonly string CUST_HEADER_LOGO_PATH = "CustHeaderLogoPath";
        public static readonly string TRAY_ENABLED = "TrayEnabled";
        public static readonly string TRAY_MENU_SERVICE_ENABLED = "TrayMenuServiceEnabled";
        public static readonly string TRAY_MENU_SERVICE_NAME = "TrayMenuServiceName";
        public static readonly string TRAY_MENU_SERVICE_URL = "TrayMenuServiceURL";
        /// <summary>
        /// Both this field and the next map to stored names beginning with Disable. The value is
        /// always read and written under that stored name, whatever the field is called.
        /// </summary>
        public static readonly string MODIFY_JOB_FOR_DUPLEX_PRINTING_REGISTRY_NAME = "DisableModJobForDuplex";
        public static readonly string MODIFY_JOB_FOR_COLOR_TO_BW_PRINTING_REGISTRY_NAME = "DisableModJobForColorToBw";
        public static readonly string COLOR_MOD_AT_POLICY_LEVEL_REGISTRY_NAME = "DefaultColorModification";
        public static readonly string XPA_CLEANUP_FREQUENCY_REGISTRY_NAME = "XPACleanupFrequency";
        public static readonly string XPA_CLEANUP_JOB_TIME_TOLERANCE_REGISTRY_NAME = "XPACleanupJobTimeTolerance";
        public static readonly string XPA_CLEANUP_FILE_TIME_TOLERANCE_REGISTRY_NAME = "XPACleanupFileTimeTolerance";
        public static readonly string MAX_JOB_ANALYZE_THREADS_REGISTRY_NAME = "MaxJobAnalyzeThreads";
        public static readonly string CLIENT_IP_MAPPING_EXPIRED_THRESHOLD_REGISTRY_NAME = "ClientIpMappingExpiredThreshold";
        public static readonly string INITIAL_LOCAL_PRINTER_METER_READ_PERFORMED_REGISTRY_NAME = "InitialLocalPrinterMeterReadPerformed";
        public static readonly string LOW_CONSUMABLES_ALERTS_ENABLED_REGISTRY_NAME = "LowConsumablesAlertsEnabled";
        public static readonly string LOW_CONSUMABLES_ALERTS_PERCENTAGE_REGISTRY_NAME = "LowConsumablesAlertsPercentage";
        public static readonly string XSM_URL_REGISTRY_NAME = "XsmURL";
        public static readonly string Page_Count_Tolerance_REGISTRY_NAME = "PageCountTolerance";
        public static readonly string PORT_MONITORS_TO_SHIM_REGISTRY_NAME = "PortMonitorsToShim";
        public static readonly string USE_MACHINE_SPECIFIC_PRINT_CONTROL_RULES_INTERFACE_REGISTRY_NAME = "UseMachineSpecificPrintControlRulesInterface";
    }

    /// <summary>
    /// Determines whether or not the current Operating System the application is running on is a 64-bit OS
    /// </summary>
    /// <returns>The System.Boolean True value indicates a 64bit OS. 
    /// Conversely the System.Boolean False value indicates a 32 bit OS</returns>
    private static Boolean Is64BitMode()
    {
        // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. This therefore tests the
        // bitness of the running process, not of Windows: a 32-bit process on 64-bit Windows gets
        // false.
        if (IntPtr.Size == 8)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Reads an int value from the registry, logs an error on failure
    /// </summary>
    /// <param name="valueName">The name of the value to be read in the JTA registry</param>
    /// <param name="intRegVal">On success, will contain the value that was read</param>
    /// <returns>True when successful, false when fails. On failure, also logs an error to the Windows Event Log</returns>
    public static bool ReadRequiredIntValue(string valueName, out int intRegVal)
    {
        bool succeeded = false;
        object objRegVal = null;
        // Starting at 0 gives the out parameter a defined value on every failure path.
        intRegVal = 0;

        try
        {
            // When the key is missing, OpenJTAKey returns false and the method returns false
            // without logging anything.
            if (OpenJTAKey())
            {
                objRegVal = m_JTAKey.GetValue(valueName);
                // GetValue returns null for an absent value, which also yields false with no log
                // entry. Only exceptions are logged.
                if (objRegVal != null)
                {
                    // The unboxing cast succeeds only for a value stored as a DWORD. A string or
                    // QWORD value throws InvalidCastException, which the catch turns into a logged
                    // error and a false result, with intRegVal still 0.
                    intRegVal = (int)objRegVal;
                    succeeded = true;
                }
                // Reached only after a successful open, as CloseJTAKey requires a non-null
                // m_JTAKey.
                CloseJTAKey();
            }
        }
        catch (Exception) { LogRegistryError(valueName); }

        return succeeded;
    }

    /// <summary>
    /// Reads an int value from the registry, initializes it to the specified default value upon failure, and
    /// logs information upon the failure
    /// </summary>
    /// <param name="valueName">The name of the value to be read in the JTA registry</param>
    /// <param name="defaultValue">The value to return if registry key lookup is not found</param>
    /// <param name="intRegVal">On success, will contain the value that was read</param>
    public static void ReadDefaultIntValue(string valueName, int defaultValue, out int intRegVal)
    {
        int defVal = defaultValue;

        try
        {
            object regValue = null;

            // Chooses the full path the same way OpenJTAKey chooses the relative one, so both read
            // routes see the same key.
            if (!Is64BitMode())
            {
                // 32 bit mode
                regValue = Registry.GetValue(FULL_JTA_KEY_PATH, valueName, defaultValue);
            }
            else
            {
                // 64 bit mode
                regValue = Registry.GetValue(FULL_JTA_KEY_PATH64, valueName, defaultValue);
            }

            // A stored string or other non-DWORD value throws here. The catch logs an
            // informational note and intRegVal keeps defaultValue.
            if (regValue != null) { defVal = (int)regValue; }
        }
        catch (Exception) { LogRegistryDefaultInformation(valueName); }

        intRegVal = defVal;
    }

    /// <summary>
    /// Sets an int value to the registry
    /// </summary>
    /// <param name="valueName">The value name in the JTA registry to modify</param>
    /// <param name="value">The value to assign to the specified valueName in the JTA registry</param>
    /// <returns>True if set succeeds, otherwise logs an error to the Windows Event log and returns false</returns>
    public static bool SetIntValue(string valueName, int value)
    {
        bool succeeded = false;

        try
        {
            if (!Is64BitMode())
            {
                // 32 bit mode
                Registry.SetValue(FULL_JTA_KEY_PATH, valueName, value, RegistryValueKind.DWord);
            }
            else
            {
                // 64 bit mode
                Registry.SetValue(FULL_JTA_KEY_PATH64, valueName, value, RegistryValueKind.DWord);
            }

            // Reached only when SetValue did not throw. Any exception, such as lacking write
            // access to HKEY_LOCAL_MACHINE, skips this line and leaves the result false.
            succeeded = true;
        }
        catch (Exception) { LogRegistryError(valueName); }

        return succeeded;
    }

    /// <summary>
    /// Reads a string value from the registry, logs an error on failure
    /// </summary>
    /// <param name="valueName">The name of the value to be read in the JTA registry</param>
    /// <param name="stringRegVal">On success, will contain the string value that was read</param>
    /// <returns>True when successful, false when fails. On failure, also logs an error to the Windows Event Log</returns>
    public static bool ReadRequiredStringValue(string valueName, out string stringRegVal)
    {
        bool succeeded = false;
        object objRegVal = null;
        // Starting as an empty string rather than null means callers that ignore the result still
        // get a non-null string after a failed read.
        stringRegVal = String.Empty;

        try
        {
            if (OpenJTAKey())
            {
                objRegVal = m_JTAKey.GetValue(valueName);
                if (objRegVal != null)
                {
                    // Only a value read back as a string passes this cast. A DWORD throws
                    // InvalidCastException, and so does a multi-string value, which GetValue
                    // returns as string[]; both are logged and return false.
                    stringRegVal = (string)objRegVal;
                    succeeded = true;
                }
                CloseJTAKey();
            }
        }
        catch (Exception) { LogRegistryError(valueName); }

        return succeeded;
    }

    /// <summary>
    /// Reads a string value from the registry, initializes it to the specified default value upon failure, and
    /// logs information upon the failure
    /// </summary>
    /// <param name="valueName">The name of the value to be read in the JTA registry</param>
    /// <param name="defaultValue">The value to return if registry key lookup is not found</param>
    /// <param name="stringRegVal">On success, will contain the value that was read</param>
    public static void ReadDefaultStringValue(string valueName, string defaultValue, out string stringRegVal)
    {
        string defVal = defaultValue;

        try
        {
            object regValue = null;

            if (!Is64BitMode())
            {
                // 32 bit mode
                regValue = Registry.GetValue(FULL_JTA_KEY_PATH, valueName, defaultValue);
            }
            else
            {
                // 64 bit mode
                regValue = Registry.GetValue(FULL_JTA_KEY_PATH64, valueName, defaultValue);
            }

            // A DWORD stored under this name cannot be cast to string, so the catch logs and the
            // default is kept.
            if (regValue != null) { defVal = (string)regValue; }
        }
        catch (Exception) { LogRegistryDefaultInformation(valueName); }

        stringRegVal = defVal;
    }

    /// <summary>
    /// Sets a string value to the registry
    /// </summary>
    /// <param name="valueName">The value name in the JTA registry to modify</param>
    /// <param name="value">The value to assign to the specified valueName in the JTA registry</param>
    /// <returns>True if set succeeds, otherwise logs an error to the Windows Event log and returns false</returns>
    public static bool SetStringValue(string valueName, string value)
    {
        bool succeeded = false;

        try
        {
            if (!Is64BitMode())
            {
                // 32 bit mode
                Registry.SetValue(FULL_JTA_KEY_PATH, valueName, value, RegistryValueKind.String);
            }
            else
            {
                // 64 bit mode
                Registry.SetValue(FULL_JTA_KEY_PATH64, valueName, value, RegistryValueKind.String);
            }

            succeeded = true;
        }
        catch (Exception error) { LogRegistryError(valueName + error.ToString()); }

        return succeeded;
    }

    /// <summary>
    /// Opens the JTA registry key
    /// </summary>
    /// <returns>True when successful, false when fails to open</returns>
    private static bool OpenJTAKey()
    {
        // OpenSubKey without a writable flag opens the key read-only, which is all the required
        // readers need. It returns null when the key does not exist.
        if (!Is64BitMode())
        {
            //OS is 32 bit
            m_JTAKey = LOCAL_MACHINE_KEY.OpenSubKey(RELATIVE_JTA_KEY_PATH);
        }
        else
        {
            //OS is 64 bit
            m_JTAKey = LOCAL_MACHINE_KEY.OpenSubKey(RELATIVE_JTA_KEY_PATH64);
        }

        // A missing key leaves m_JTAKey null and returns false, so callers never reach CloseJTAKey
        // in that case.
        if (m_JTAKey == null) { return false; }

        return true;
    }

    /// <summary>
    /// Closes the JTA registry key
    /// </summary>
    private static void CloseJTAKey()
    {
        // Must follow a successful OpenJTAKey, since this line throws NullReferenceException when
        // m_JTAKey is null. Resetting the field afterwards marks that no key is held.
        m_JTAKey.Close();
        m_JTAKey = null;
    }

    /// <summary>
    /// Logs an entry to the Windows Event Log - SOFTWARE\Microsoft\Windows\CurrentVersion\Event Log\Application
    /// </summary>
    /// <param name="valueName">The Value Name of the JTA registry that is failing to get logged</param>
    private static void LogRegistryError(String valueName)
    {
        // Writes at WARNING level with the REGISTRY_ERROR event id, appending the value name (plus
        // exception text from SetStringValue) to a fixed prefix.
        EventLogger.getInstance().WriteEntry("Error Encountered With Registry: " + valueName,
            EventLogger.LogLevelEnum.WARNING, EventLogger.XPAEventLogEventId.REGISTRY_ERROR);
    }

    /// <summary>
    /// Logs an entry to the Windows Event Log - SOFTWARE\Microsoft\Windows\CurrentVersion\Event Log\Application
    /// </summary>
    /// <param name="valueName">The Value Name of the JTA registry that is failing to get logged</param>
    private static void LogRegistryDefaultInformation(String valueName)
    {
        // Used only by the two default readers, when reading threw and the default value is kept.
        EventLogger.getInstance().WriteEntry("Using default value for registry name: " + valueName,
            EventLogger.LogLevelEnum.INFORMATION, EventLogger.XPAEventLogEventId.REGISTRY_DEFAULT_INFO);
    }
}
