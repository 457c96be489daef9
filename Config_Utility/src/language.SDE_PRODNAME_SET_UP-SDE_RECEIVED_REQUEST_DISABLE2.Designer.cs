namespace Config_Utility {
    using System;
    
    
    internal partial class language {
        
        /// <summary>
        ///   Looks up a localized string similar to Set-up applications.
        /// </summary>
        internal static string SDE_PRODNAME_SET_UP {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SET_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shut down job item.
        /// </summary>
        internal static string SDE_PRODNAME_SHUT_DOWN {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SHUT_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Updates.
        /// </summary>
        internal static string SDE_PRODNAME_SOFTWARE_UPDATES {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SOFTWARE_UPDATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status History.
        /// </summary>
        internal static string SDE_PRODNAME_STATUS_HISTORY {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_STATUS_HISTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status Report.
        /// </summary>
        internal static string SDE_PRODNAME_STATUS_REPORT {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_STATUS_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unmanaged Directly.
        /// </summary>
        internal static string SDE_PRODNAME_UNMANAGED_DIRECTLY {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_UNMANAGED_DIRECTLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unmanaged Network.
        /// </summary>
        internal static string SDE_PRODNAME_UNMANAGED_NETWORK {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_UNMANAGED_NETWORK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updates.
        /// </summary>
        internal static string SDE_PRODNAME_UPDATES {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_UPDATES", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Usage Counter.
        /// </summary>
        internal static string SDE_PRODNAME_USAGE_COUNTER {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_USAGE_COUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Summary.
        /// </summary>
        internal static string SDE_PRODNAME_USER_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_USER_SUMMARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume Breakdown.
        /// </summary>
        internal static string SDE_PRODNAME_VOLUME_BREAKDOWN {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_VOLUME_BREAKDOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ipp,spoolss.
        /// </summary>
        internal static string SDE_PRODUCT_SERVICE_NAMES {
            get {
                return ResourceManager.GetString("SDE_PRODUCT_SERVICE_NAMES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Production Center.
        /// </summary>
        internal static string SDE_PRODUCTION_CENTER {
            get {
                return ResourceManager.GetString("SDE_PRODUCTION_CENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing Port.
        /// </summary>
        internal static string SDE_PRODUCTION_CENTER_PRINT {
            get {
                return ResourceManager.GetString("SDE_PRODUCTION_CENTER_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Settings.
        /// </summary>
        internal static string SDE_PROFILE_DISPLAY_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_PROFILE_DISPLAY_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Identity specified targets the customer&apos;s IDMS. This may not be what you want if you are not managing access via IDMS..
        /// </summary>
        internal static string SDE_PROFILE_IDENTITY {
            get {
                return ResourceManager.GetString("SDE_PROFILE_IDENTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity.
        /// </summary>
        internal static string SDE_PROFILE_IDENTITY_NAME {
            get {
                return ResourceManager.GetString("SDE_PROFILE_IDENTITY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is the name you would like for the Profile as displayed on the &apos;Profile List&apos; screen..
        /// </summary>
        internal static string SDE_PROFILE_NAME {
            get {
                return ResourceManager.GetString("SDE_PROFILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        internal static string SDE_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projected End of Life.
        /// </summary>
        internal static string SDE_PROJECTED_END_LIFE {
            get {
                return ResourceManager.GetString("SDE_PROJECTED_END_LIFE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prompt.
        /// </summary>
        internal static string SDE_PROMPT {
            get {
                return ResourceManager.GetString("SDE_PROMPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Always.
        /// </summary>
        internal static string SDE_PROMPT_ALWAYS {
            get {
                return ResourceManager.GetString("SDE_PROMPT_ALWAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Copy or Color Scan Jobs Only.
        /// </summary>
        internal static string SDE_PROMPT_COLOR_ONLY {
            get {
                return ResourceManager.GetString("SDE_PROMPT_COLOR_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Controlled.
        /// </summary>
        internal static string SDE_PROMPT_IF_AUTHENTICATED {
            get {
                return ResourceManager.GetString("SDE_PROMPT_IF_AUTHENTICATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Controlled Off the Panel.
        /// </summary>
        internal static string SDE_PROMPT_IF_AUTHENTICATED1 {
            get {
                return ResourceManager.GetString("SDE_PROMPT_IF_AUTHENTICATED1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prompt for Password When.
        /// </summary>
        internal static string SDE_PROMPT_PASSWORD_WHEN {
            get {
                return ResourceManager.GetString("SDE_PROMPT_PASSWORD_WHEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prompt for Login On the Device.
        /// </summary>
        internal static string SDE_PROMPT_USER_INTERFACE {
            get {
                return ResourceManager.GetString("SDE_PROMPT_USER_INTERFACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prompt.
        /// </summary>
        internal static string SDE_PROMPT1 {
            get {
                return ResourceManager.GetString("SDE_PROMPT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prompt for Password From the Panel:.
        /// </summary>
        internal static string SDE_PROMPT2 {
            get {
                return ResourceManager.GetString("SDE_PROMPT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        internal static string SDE_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties can be retrieved from the MBO for the device even if the protocol is not discovered..
        /// </summary>
        internal static string SDE_PROPERTIES_CAN_BE {
            get {
                return ResourceManager.GetString("SDE_PROPERTIES_CAN_BE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties cannot be retrieved from the MBO for this protocol..
        /// </summary>
        internal static string SDE_PROPERTIES_RETRIEVE {
            get {
                return ResourceManager.GetString("SDE_PROPERTIES_RETRIEVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties could not be saved..
        /// </summary>
        internal static string SDE_PROPERTIES_SAVED {
            get {
                return ResourceManager.GetString("SDE_PROPERTIES_SAVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property.
        /// </summary>
        internal static string SDE_PROPERTY {
            get {
                return ResourceManager.GetString("SDE_PROPERTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proprietry PML Traps:.
        /// </summary>
        internal static string SDE_PROPRIETRY_PML_TRAPS {
            get {
                return ResourceManager.GetString("SDE_PROPRIETRY_PML_TRAPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol.
        /// </summary>
        internal static string SDE_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve protocol configuration from the device-the device may not support the desired protocol..
        /// </summary>
        internal static string SDE_PROTOCOL_CONFIGURATION_NOT {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_CONFIGURATION_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string SDE_PROTOCOL_ENABLED {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol information could not be retrieved..
        /// </summary>
        internal static string SDE_PROTOCOL_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve protocol information from the device-the device may not support the desired protocol..
        /// </summary>
        internal static string SDE_PROTOCOL_INFORMATION_NOT {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_INFORMATION_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol Properties.
        /// </summary>
        internal static string SDE_PROTOCOL_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol properties will be updated..
        /// </summary>
        internal static string SDE_PROTOCOL_PROPERTIES_UPDATED {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_PROPERTIES_UPDATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol Version.
        /// </summary>
        internal static string SDE_PROTOCOL_VERSION {
            get {
                return ResourceManager.GetString("SDE_PROTOCOL_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocols.
        /// </summary>
        internal static string SDE_PROTOCOLS {
            get {
                return ResourceManager.GetString("SDE_PROTOCOLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lockout.
        /// </summary>
        internal static string SDE_PROTOCOLSERVICE_LOCKOUT {
            get {
                return ResourceManager.GetString("SDE_PROTOCOLSERVICE_LOCKOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provider.
        /// </summary>
        internal static string SDE_PROVIDER {
            get {
                return ResourceManager.GetString("SDE_PROVIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Provides an easy way to acquire or publish a large number of managed devices in one step. It also allows multiple managed devices to be adjusted to the needs of specific users and for specific sites..
        /// </summary>
        internal static string SDE_PROVIDES_EASY_WAY {
            get {
                return ResourceManager.GetString("SDE_PROVIDES_EASY_WAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS Name.
        /// </summary>
        internal static string SDE_PROXY_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_PROXY_DNS_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy mode only.
        /// </summary>
        internal static string SDE_PROXY_MODE_ONLY {
            get {
                return ResourceManager.GetString("SDE_PROXY_MODE_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Port.
        /// </summary>
        internal static string SDE_PROXY_PORT {
            get {
                return ResourceManager.GetString("SDE_PROXY_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Security.
        /// </summary>
        internal static string SDE_PROXY_SECURITY {
            get {
                return ResourceManager.GetString("SDE_PROXY_SECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (Enable proxy server and security above first).
        /// </summary>
        internal static string SDE_PROXY_SECURITYONLY_NEEDED {
            get {
                return ResourceManager.GetString("SDE_PROXY_SECURITYONLY_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Server.
        /// </summary>
        internal static string SDE_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Server Address.
        /// </summary>
        internal static string SDE_PROXY_SERVER_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Proxy Server.
        /// </summary>
        internal static string SDE_PROXY_SERVER_ENABLED {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Server Mode.
        /// </summary>
        internal static string SDE_PROXY_SERVER_MODE {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Name.
        /// </summary>
        internal static string SDE_PROXY_SERVER_NAME {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requires authentication.
        /// </summary>
        internal static string SDE_PROXY_SERVER_NEEDS {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_NEEDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configured proxy server is a WebDAV server which does not require authentication..
        /// </summary>
        internal static string SDE_PROXY_SERVER_NOT {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy server optional.
        /// </summary>
        internal static string SDE_PROXY_SERVER_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_OPTIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server Port.
        /// </summary>
        internal static string SDE_PROXY_SERVER_PORT {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Server Security.
        /// </summary>
        internal static string SDE_PROXY_SERVER_SETTINGS1 {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER_SETTINGS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy Server Settings.
        /// </summary>
        internal static string SDE_PROXY_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_PROXY_SERVER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pruning Emails and Documents.
        /// </summary>
        internal static string SDE_PRUNING_EMAILS_DOCUMENTS {
            get {
                return ResourceManager.GetString("SDE_PRUNING_EMAILS_DOCUMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ps.
        /// </summary>
        internal static string SDE_PS {
            get {
                return ResourceManager.GetString("SDE_PS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Print.
        /// </summary>
        internal static string SDE_PS_DEFAULT_PRINT {
            get {
                return ResourceManager.GetString("SDE_PS_DEFAULT_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Publish Interval.
        /// </summary>
        internal static string SDE_PUBLISH_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_PUBLISH_INTERVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Punch.
        /// </summary>
        internal static string SDE_PUNCH {
            get {
                return ResourceManager.GetString("SDE_PUNCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Push Input should be a field in a form.
        /// </summary>
        internal static string SDE_PUSH_INPUT_FIELD {
            get {
                return ResourceManager.GetString("SDE_PUSH_INPUT_FIELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QR Code Actions.
        /// </summary>
        internal static string SDE_QR_CODE_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_QR_CODE_ACTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QR Codes.
        /// </summary>
        internal static string SDE_QR_CODES {
            get {
                return ResourceManager.GetString("SDE_QR_CODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality, File Size, etc..
        /// </summary>
        internal static string SDE_QUALITY_FILE_SIZE {
            get {
                return ResourceManager.GetString("SDE_QUALITY_FILE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query.
        /// </summary>
        internal static string SDE_QUERY {
            get {
                return ResourceManager.GetString("SDE_QUERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query all computer configured.
        /// </summary>
        internal static string SDE_QUERY_ALL_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_QUERY_ALL_COMPUTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue.
        /// </summary>
        internal static string SDE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_QUEUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue-based (Shared).
        /// </summary>
        internal static string SDE_QUEUE_BASED {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue-Based Accounting.
        /// </summary>
        internal static string SDE_QUEUE_BASED_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED_ACCOUNTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary field.
        /// </summary>
        internal static string SDE_QUEUE_BASED_ACCOUNTING1 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED_ACCOUNTING1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Field in Tab Order.
        /// </summary>
        internal static string SDE_QUEUE_BASED_ACCOUNTING2 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED_ACCOUNTING2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;p&gt;The job based accounting options tell us how the device will make the request. When using queue-based accounting, the print queue on the Windows system will display the account information in the comment section of the printer. This means that the print queue must support the ability to let us access the data in the comment field..
        /// </summary>
        internal static string SDE_QUEUE_BASED_ACCOUNTING3 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED_ACCOUNTING3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue-based (Device Only).
        /// </summary>
        internal static string SDE_QUEUE_BASED_DEVICE {
            get {
                return ResourceManager.GetString("SDE_QUEUE_BASED_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Comment.
        /// </summary>
        internal static string SDE_QUEUE_COMMENT {
            get {
                return ResourceManager.GetString("SDE_QUEUE_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not update queue settings.
        /// </summary>
        internal static string SDE_QUEUE_COULD_NOT {
            get {
                return ResourceManager.GetString("SDE_QUEUE_COULD_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Alert.
        /// </summary>
        internal static string SDE_QUEUE_EMAIL_ALERT {
            get {
                return ResourceManager.GetString("SDE_QUEUE_EMAIL_ALERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Alerts.
        /// </summary>
        internal static string SDE_QUEUE_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_QUEUE_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Enumeration.
        /// </summary>
        internal static string SDE_QUEUE_ENUMERATION {
            get {
                return ResourceManager.GetString("SDE_QUEUE_ENUMERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Information.
        /// </summary>
        internal static string SDE_QUEUE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_QUEUE_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The queue should be a valid case sensitive name that contains only standard non-accented English characters.
        ///These characters include:  A through Z (upper and lower case), 0 through 9, underline character &quot;_&quot;, and space character &quot; &quot;..
        /// </summary>
        internal static string SDE_QUEUE_INFORMATION_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_QUEUE_INFORMATION_CONTAINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (The queue will only be shut down when all files in this queue have completed and when the queue is empty.).
        /// </summary>
        internal static string SDE_QUEUE_INFORMATION_CONTAINS1 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_INFORMATION_CONTAINS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Location.
        /// </summary>
        internal static string SDE_QUEUE_LOCATION {
            get {
                return ResourceManager.GetString("SDE_QUEUE_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Name.
        /// </summary>
        internal static string SDE_QUEUE_NAME {
            get {
                return ResourceManager.GetString("SDE_QUEUE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Name/Form Properties Mapping.
        /// </summary>
        internal static string SDE_QUEUE_NAME1 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_NAME1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Name/Forms Mapping.
        /// </summary>
        internal static string SDE_QUEUE_NAME2 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_NAME2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue-Naming.
        /// </summary>
        internal static string SDE_QUEUE_NAMING {
            get {
                return ResourceManager.GetString("SDE_QUEUE_NAMING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Properties.
        /// </summary>
        internal static string SDE_QUEUE_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_QUEUE_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Publish Error.
        /// </summary>
        internal static string SDE_QUEUE_PUBLISH_ERROR {
            get {
                return ResourceManager.GetString("SDE_QUEUE_PUBLISH_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Published.
        /// </summary>
        internal static string SDE_QUEUE_PUBLISHED {
            get {
                return ResourceManager.GetString("SDE_QUEUE_PUBLISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Results.
        /// </summary>
        internal static string SDE_QUEUE_RESULTS {
            get {
                return ResourceManager.GetString("SDE_QUEUE_RESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Share Name.
        /// </summary>
        internal static string SDE_QUEUE_SHARE_NAME {
            get {
                return ResourceManager.GetString("SDE_QUEUE_SHARE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Shared.
        /// </summary>
        internal static string SDE_QUEUE_SHARED {
            get {
                return ResourceManager.GetString("SDE_QUEUE_SHARED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Status.
        /// </summary>
        internal static string SDE_QUEUE_STATUS {
            get {
                return ResourceManager.GetString("SDE_QUEUE_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Age.
        /// </summary>
        internal static string SDE_QUEUE_STATUS_AGE {
            get {
                return ResourceManager.GetString("SDE_QUEUE_STATUS_AGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alerts.
        /// </summary>
        internal static string SDE_QUEUE_STATUS_ALERTS {
            get {
                return ResourceManager.GetString("SDE_QUEUE_STATUS_ALERTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date:.
        /// </summary>
        internal static string SDE_QUEUE_STATUS_DATE {
            get {
                return ResourceManager.GetString("SDE_QUEUE_STATUS_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Status.
        /// </summary>
        internal static string SDE_QUEUE_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_QUEUE_STATUS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Successfully Paused.
        /// </summary>
        internal static string SDE_QUEUE_SUCCESSFULLY_PAUSED {
            get {
                return ResourceManager.GetString("SDE_QUEUE_SUCCESSFULLY_PAUSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Successfully Resumed.
        /// </summary>
        internal static string SDE_QUEUE_SUCCESSFULLY_RESUMED {
            get {
                return ResourceManager.GetString("SDE_QUEUE_SUCCESSFULLY_RESUMED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue Tracking.
        /// </summary>
        internal static string SDE_QUEUE_TRACKING {
            get {
                return ResourceManager.GetString("SDE_QUEUE_TRACKING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queued.
        /// </summary>
        internal static string SDE_QUEUED {
            get {
                return ResourceManager.GetString("SDE_QUEUED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queued Discovery Cleared.
        /// </summary>
        internal static string SDE_QUEUED_DISCOVERY_CLEARED {
            get {
                return ResourceManager.GetString("SDE_QUEUED_DISCOVERY_CLEARED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queues.
        /// </summary>
        internal static string SDE_QUEUES {
            get {
                return ResourceManager.GetString("SDE_QUEUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queues Database.
        /// </summary>
        internal static string SDE_QUEUES_DATABASE {
            get {
                return ResourceManager.GetString("SDE_QUEUES_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue/Share Name.
        /// </summary>
        internal static string SDE_QUEUESHARE_NAME {
            get {
                return ResourceManager.GetString("SDE_QUEUESHARE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick print is a good way to monitor your system.  It can also be used during a shut down to be safe in case a paper jam occurs.  It is recommended that you always print some kind of quick print, for example, the software and device information as that can be used for problem determination..
        /// </summary>
        internal static string SDE_QUIC_QUALITY_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_QUIC_QUALITY_INFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Configuration.
        /// </summary>
        internal static string SDE_QUICK_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_QUICK_CONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced / Configured.
        /// </summary>
        internal static string SDE_QUICK_CONFIGURATION_ADVANCED {
            get {
                return ResourceManager.GetString("SDE_QUICK_CONFIGURATION_ADVANCED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intermediate.
        /// </summary>
        internal static string SDE_QUICK_CONFIGURATION_INTERMEDIATE {
            get {
                return ResourceManager.GetString("SDE_QUICK_CONFIGURATION_INTERMEDIATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple.
        /// </summary>
        internal static string SDE_QUICK_CONFIGURATION_SIMPLE {
            get {
                return ResourceManager.GetString("SDE_QUICK_CONFIGURATION_SIMPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Device Discovery (to gather basic information).
        /// </summary>
        internal static string SDE_QUICK_DEVICE_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_QUICK_DEVICE_DISCOVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Setup.
        /// </summary>
        internal static string SDE_QUICK_SETUP {
            get {
                return ResourceManager.GetString("SDE_QUICK_SETUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Setup Configuration.
        /// </summary>
        internal static string SDE_QUICK_SETUP_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_QUICK_SETUP_CONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quit Application.
        /// </summary>
        internal static string SDE_QUIT_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_QUIT_APPLICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota.
        /// </summary>
        internal static string SDE_QUOTA {
            get {
                return ResourceManager.GetString("SDE_QUOTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Allocation.
        /// </summary>
        internal static string SDE_QUOTA_ALLOCATION {
            get {
                return ResourceManager.GetString("SDE_QUOTA_ALLOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Allocation Scheme.
        /// </summary>
        internal static string SDE_QUOTA_ALLOCATION_SCHEME {
            get {
                return ResourceManager.GetString("SDE_QUOTA_ALLOCATION_SCHEME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Allocation.
        /// </summary>
        internal static string SDE_QUOTA_ALLOCATION_SOURCE {
            get {
                return ResourceManager.GetString("SDE_QUOTA_ALLOCATION_SOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Color Impressions.
        /// </summary>
        internal static string SDE_QUOTA_COLOR_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_QUOTA_COLOR_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Color Impressions.
        /// </summary>
        internal static string SDE_QUOTA_COLOR_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_QUOTA_COLOR_IMPRESSIONS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota for $.
        /// </summary>
        internal static string SDE_QUOTA_FOR_PRICE {
            get {
                return ResourceManager.GetString("SDE_QUOTA_FOR_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota for $$.
        /// </summary>
        internal static string SDE_QUOTA_PRICE {
            get {
                return ResourceManager.GetString("SDE_QUOTA_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Total Impressions.
        /// </summary>
        internal static string SDE_QUOTA_TOTAL_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_QUOTA_TOTAL_IMPRESSIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Total Impressions.
        /// </summary>
        internal static string SDE_QUOTA_TOTAL_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_QUOTA_TOTAL_IMPRESSIONS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota Total Impressions.
        /// </summary>
        internal static string SDE_QUOTA_TOTAL_IMPRESSIONS11 {
            get {
                return ResourceManager.GetString("SDE_QUOTA_TOTAL_IMPRESSIONS11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotas currently assigned to users.
        /// </summary>
        internal static string SDE_QUOTAS_ASSIGNED_USERS {
            get {
                return ResourceManager.GetString("SDE_QUOTAS_ASSIGNED_USERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotas will replenish every day, starting from .
        /// </summary>
        internal static string SDE_QUOTAS_REPLENISH_COMFIRMATION {
            get {
                return ResourceManager.GetString("SDE_QUOTAS_REPLENISH_COMFIRMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotas will replenish the next day until we are caught up.  This can take up to a maximum of 30 days..
        /// </summary>
        internal static string SDE_QUOTAS_TRACKED_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_QUOTAS_TRACKED_CUSTOMERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QWERTZ.
        /// </summary>
        internal static string SDE_QWERTZ {
            get {
                return ResourceManager.GetString("SDE_QWERTZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack Mount Chassis.
        /// </summary>
        internal static string SDE_RACK_MOUNT_CHASSIS {
            get {
                return ResourceManager.GetString("SDE_RACK_MOUNT_CHASSIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAM Free.
        /// </summary>
        internal static string SDE_RAM_FREE {
            get {
                return ResourceManager.GetString("SDE_RAM_FREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAM Total.
        /// </summary>
        internal static string SDE_RAM_TOTAL {
            get {
                return ResourceManager.GetString("SDE_RAM_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range cannot span a space of more tham 65,536 values. Please respecify a smaller range.
        /// </summary>
        internal static string SDE_RANGE_CANNOT_SPAN {
            get {
                return ResourceManager.GetString("SDE_RANGE_CANNOT_SPAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range cannot span a space of more tham 65,536 addresses. Please respecify a smaller range.
        /// </summary>
        internal static string SDE_RANGE_CANNOT_SPAN2 {
            get {
                return ResourceManager.GetString("SDE_RANGE_CANNOT_SPAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range overlaps previous range. Please respecify a range that does not overlap previous ranges..
        /// </summary>
        internal static string SDE_RANGE_OVERLAPS_PREVIOUS {
            get {
                return ResourceManager.GetString("SDE_RANGE_OVERLAPS_PREVIOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range overlaps previous range. Please respecify a range that does not overlap previous ranges.
        /// </summary>
        internal static string SDE_RANGE_OVERLAPS_PREVIOUS1 {
            get {
                return ResourceManager.GetString("SDE_RANGE_OVERLAPS_PREVIOUS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range overlaps previous range. Please respecify a range that does not overlap previous ranges.&lt;br/&gt;.
        /// </summary>
        internal static string SDE_RANGE_OVERLAPS_VALUES {
            get {
                return ResourceManager.GetString("SDE_RANGE_OVERLAPS_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range specified includes values outside the range that is considered valid.  Please respecify a valid range for IP Addresses that are in the format 0-255.0-255.0-255.0-255&lt;br/&gt;.
        /// </summary>
        internal static string SDE_RANGE_SPECIFIED_INCLUDES {
            get {
                return ResourceManager.GetString("SDE_RANGE_SPECIFIED_INCLUDES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rangoon.
        /// </summary>
        internal static string SDE_RANGOON {
            get {
                return ResourceManager.GetString("SDE_RANGOON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rarp.
        /// </summary>
        internal static string SDE_RARP {
            get {
                return ResourceManager.GetString("SDE_RARP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated PPM.
        /// </summary>
        internal static string SDE_RATED_PPM {
            get {
                return ResourceManager.GetString("SDE_RATED_PPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated PPM must be at least 1..
        /// </summary>
        internal static string SDE_RATED_PPM_MUST {
            get {
                return ResourceManager.GetString("SDE_RATED_PPM_MUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated PPM must be a number..
        /// </summary>
        internal static string SDE_RATED_PPM_MUST1 {
            get {
                return ResourceManager.GetString("SDE_RATED_PPM_MUST1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAW.
        /// </summary>
        internal static string SDE_RAW {
            get {
                return ResourceManager.GetString("SDE_RAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAW TCP Port.
        /// </summary>
        internal static string SDE_RAW_TCP_PORT {
            get {
                return ResourceManager.GetString("SDE_RAW_TCP_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Discovery (Beta Testing).
        /// </summary>
        internal static string SDE_RE_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_RE_DISCOVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read From Device.
        /// </summary>
        internal static string SDE_READ_FROM_DEVICE {
            get {
                return ResourceManager.GetString("SDE_READ_FROM_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read from Printer.
        /// </summary>
        internal static string SDE_READ_FROM_PRINTER {
            get {
                return ResourceManager.GetString("SDE_READ_FROM_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read from Server.
        /// </summary>
        internal static string SDE_READ_FROM_SERVER {
            get {
                return ResourceManager.GetString("SDE_READ_FROM_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Now.
        /// </summary>
        internal static string SDE_READ_NOW {
            get {
                return ResourceManager.GetString("SDE_READ_NOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Only.
        /// </summary>
        internal static string SDE_READ_ONLY {
            get {
                return ResourceManager.GetString("SDE_READ_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready.
        /// </summary>
        internal static string SDE_READY {
            get {
                return ResourceManager.GetString("SDE_READY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Realm.
        /// </summary>
        internal static string SDE_REALM {
            get {
                return ResourceManager.GetString("SDE_REALM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason.
        /// </summary>
        internal static string SDE_REASON {
            get {
                return ResourceManager.GetString("SDE_REASON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason for Cancellation.
        /// </summary>
        internal static string SDE_REASON_CANCELLATION {
            get {
                return ResourceManager.GetString("SDE_REASON_CANCELLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason for Cancellation is required.
        /// </summary>
        internal static string SDE_REASON_CANCELLATION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_REASON_CANCELLATION_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Device.
        /// </summary>
        internal static string SDE_REBOOT_DEVICE {
            get {
                return ResourceManager.GetString("SDE_REBOOT_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The system will need to be rebooted after this wizard runs..
        /// </summary>
        internal static string SDE_REBOOT_DEVICE_AFTER {
            get {
                return ResourceManager.GetString("SDE_REBOOT_DEVICE_AFTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot on Save.
        /// </summary>
        internal static string SDE_REBOOT_ON_SAVE {
            get {
                return ResourceManager.GetString("SDE_REBOOT_ON_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting to disable this protocol will require a device reboot..
        /// </summary>
        internal static string SDE_REBOOT_REQUIRED_DISABLE {
            get {
                return ResourceManager.GetString("SDE_REBOOT_REQUIRED_DISABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting to enable this protocol will require a device reboot..
        /// </summary>
        internal static string SDE_REBOOT_REQUIRED_ENABLE {
            get {
                return ResourceManager.GetString("SDE_REBOOT_REQUIRED_ENABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some settings you are changing will require a device reboot.
        ///Do you wish to have the device reboot when you are finished saving these settings?.
        /// </summary>
        internal static string SDE_REBOOT_REQUIRED_SOME {
            get {
                return ResourceManager.GetString("SDE_REBOOT_REQUIRED_SOME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot Without Dump.
        /// </summary>
        internal static string SDE_REBOOT_WITHOUT_DUMP {
            get {
                return ResourceManager.GetString("SDE_REBOOT_WITHOUT_DUMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receipt options configure the offset of the receipts..
        /// </summary>
        internal static string SDE_RECEIPT_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_RECEIPT_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive Only.
        /// </summary>
        internal static string SDE_RECEIVE_ONLY {
            get {
                return ResourceManager.GetString("SDE_RECEIVE_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received.
        /// </summary>
        internal static string SDE_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_RECEIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received a request to disable SNMPv1 on the device..
        /// </summary>
        internal static string SDE_RECEIVED_REQUEST_DISABLE {
            get {
                return ResourceManager.GetString("SDE_RECEIVED_REQUEST_DISABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received a request to disable SNMPv3 on the device..
        /// </summary>
        internal static string SDE_RECEIVED_REQUEST_DISABLE1 {
            get {
                return ResourceManager.GetString("SDE_RECEIVED_REQUEST_DISABLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received a request to disable SNMPv3 and SNMPv1 on the device..
        /// </summary>
        internal static string SDE_RECEIVED_REQUEST_DISABLE2 {
            get {
                return ResourceManager.GetString("SDE_RECEIVED_REQUEST_DISABLE2", resourceCulture);
            }
        }
    }
}
