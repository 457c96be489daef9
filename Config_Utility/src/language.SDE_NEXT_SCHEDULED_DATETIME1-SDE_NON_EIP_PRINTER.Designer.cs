#pragma warning disable 1591

namespace Config_Utility {
    
    
    /// <summary>
    ///   Provides access to localized strings.
    /// </summary>
    internal partial class language {
        
        internal static string SDE_NEXT_SCHEDULED_DATETIME1 {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DATETIME1", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_DATETIME2 {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DATETIME2", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_TIME {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SEARCH {
            get {
                return ResourceManager.GetString("SDE_NEXT_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_STATUS_READING {
            get {
                return ResourceManager.GetString("SDE_NEXT_STATUS_READING", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_STATUS_SEND {
            get {
                return ResourceManager.GetString("SDE_NEXT_STATUS_SEND", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT3 {
            get {
                return ResourceManager.GetString("SDE_NEXT3", resourceCulture);
            }
        }
        
        internal static string SDE_NFS {
            get {
                return ResourceManager.GetString("SDE_NFS", resourceCulture);
            }
        }
        
        internal static string SDE_NO {
            get {
                return ResourceManager.GetString("SDE_NO", resourceCulture);
            }
        }
        
        internal static string SDE_NO_10_ENVELOPE {
            get {
                return ResourceManager.GetString("SDE_NO_10_ENVELOPE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_10_ENVELOPE1 {
            get {
                return ResourceManager.GetString("SDE_NO_10_ENVELOPE1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_10_ENVELOPE2 {
            get {
                return ResourceManager.GetString("SDE_NO_10_ENVELOPE2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ACCESS {
            get {
                return ResourceManager.GetString("SDE_NO_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ACTION {
            get {
                return ResourceManager.GetString("SDE_NO_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ACTION_LOGS {
            get {
                return ResourceManager.GetString("SDE_NO_ACTION_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ACTION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_NO_ACTION_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ADDRESSES_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NO_ADDRESSES_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AFFINITY_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_AFFINITY_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AGENT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_NO_AGENT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ALERT_PROFILE {
            get {
                return ResourceManager.GetString("SDE_NO_ALERT_PROFILE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ALERT_PROFILES {
            get {
                return ResourceManager.GetString("SDE_NO_ALERT_PROFILES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ALERTS_DETECTED {
            get {
                return ResourceManager.GetString("SDE_NO_ALERTS_DETECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ANSWER_FROM {
            get {
                return ResourceManager.GetString("SDE_NO_ANSWER_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ANSWER_FROM1 {
            get {
                return ResourceManager.GetString("SDE_NO_ANSWER_FROM1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AUDIT_LOGS {
            get {
                return ResourceManager.GetString("SDE_NO_AUDIT_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AUTOMATIC_NAMING {
            get {
                return ResourceManager.GetString("SDE_NO_AUTOMATIC_NAMING", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AUTOMATIC_NAMING1 {
            get {
                return ResourceManager.GetString("SDE_NO_AUTOMATIC_NAMING1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_AUTOMATIC_REFRESH {
            get {
                return ResourceManager.GetString("SDE_NO_AUTOMATIC_REFRESH", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CATEGORIES1 {
            get {
                return ResourceManager.GetString("SDE_NO_CATEGORIES1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CERTIFICATE_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_NO_CERTIFICATE_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CHANGE {
            get {
                return ResourceManager.GetString("SDE_NO_CHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CHARGEBACK_CODES1 {
            get {
                return ResourceManager.GetString("SDE_NO_CHARGEBACK_CODES1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CHARGEBACK_CODES5 {
            get {
                return ResourceManager.GetString("SDE_NO_CHARGEBACK_CODES5", resourceCulture);
            }
        }
        
        internal static string SDE_NO_COMMANDS_PROCESSED {
            get {
                return ResourceManager.GetString("SDE_NO_COMMANDS_PROCESSED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_COMPUTERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_COMPUTERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_COMPUTERS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_COMPUTERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CONFIGURATION_SETS {
            get {
                return ResourceManager.GetString("SDE_NO_CONFIGURATION_SETS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CONFIGURATION_SETS1 {
            get {
                return ResourceManager.GetString("SDE_NO_CONFIGURATION_SETS1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CONFIGURATION_TASKS {
            get {
                return ResourceManager.GetString("SDE_NO_CONFIGURATION_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CONFIGURATION_TASKS1 {
            get {
                return ResourceManager.GetString("SDE_NO_CONFIGURATION_TASKS1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CONFIGURED_DISCOVERIES {
            get {
                return ResourceManager.GetString("SDE_NO_CONFIGURED_DISCOVERIES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CREATION {
            get {
                return ResourceManager.GetString("SDE_NO_CREATION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOM_PORT {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOM_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOM_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOM_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOMER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOMER_GROUPS1 {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOMER_GROUPS1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOMER_MAPPED {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOMER_MAPPED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOMERS_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOMERS_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_CUSTOMERS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_CUSTOMERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_FOUND2 {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_FOUND2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_WILL {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DATA_WILL1 {
            get {
                return ResourceManager.GetString("SDE_NO_DATA_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DEAD_ENTRIES {
            get {
                return ResourceManager.GetString("SDE_NO_DEAD_ENTRIES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NO_DEVICE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DISCOVERIES_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_DISCOVERIES_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DISCOVERY_METHOD {
            get {
                return ResourceManager.GetString("SDE_NO_DISCOVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_NO_DOCUMENT_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOCUMENT_TYPES1 {
            get {
                return ResourceManager.GetString("SDE_NO_DOCUMENT_TYPES1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOCUMENTS_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NO_DOCUMENTS_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_NO_DOMAIN_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOMAIN_GROUPS1 {
            get {
                return ResourceManager.GetString("SDE_NO_DOMAIN_GROUPS1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DOMAINS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NO_DOMAINS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DRIVERS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_DRIVERS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DRIVERS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_DRIVERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_DUPLICATES_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_DUPLICATES_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_NO_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_EMAIL_LOGS {
            get {
                return ResourceManager.GetString("SDE_NO_EMAIL_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_EMAIL_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_NO_EMAIL_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_EVENTS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_EVENTS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_EXPRESSIONS_DEFINED {
            get {
                return ResourceManager.GetString("SDE_NO_EXPRESSIONS_DEFINED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_FILE_NAME {
            get {
                return ResourceManager.GetString("SDE_NO_FILE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NO_FILE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NO_FILE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_FILE_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_NO_FILE_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_FILES_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_FILES_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_FILES_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_FILES_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_GROUP {
            get {
                return ResourceManager.GetString("SDE_NO_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_NO_GROUPS_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NO_GROUPS_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_HIGHER_SECURITY {
            get {
                return ResourceManager.GetString("SDE_NO_HIGHER_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ICON {
            get {
                return ResourceManager.GetString("SDE_NO_ICON", resourceCulture);
            }
        }
        
        internal static string SDE_NO_INCIDENTS_WILL {
            get {
                return ResourceManager.GetString("SDE_NO_INCIDENTS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_NO_INHERITANCE {
            get {
                return ResourceManager.GetString("SDE_NO_INHERITANCE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_INTERVENTION {
            get {
                return ResourceManager.GetString("SDE_NO_INTERVENTION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_NO_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_ITEMS_HAVE {
            get {
                return ResourceManager.GetString("SDE_NO_ITEMS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_LONGER_EXISTS {
            get {
                return ResourceManager.GetString("SDE_NO_LONGER_EXISTS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_LPR_QUEUE {
            get {
                return ResourceManager.GetString("SDE_NO_LPR_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MANAGED_PRINT {
            get {
                return ResourceManager.GetString("SDE_NO_MANAGED_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MAPPING_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_NO_MAPPING_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MAPPINGS_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_NO_MAPPINGS_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_PRINT {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN_N_CHOICES {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN_N_CHOICES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN1 {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN2 {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN4 {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN4", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN5 {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN5", resourceCulture);
            }
        }
        
        internal static string SDE_NO_MORE_THAN6 {
            get {
                return ResourceManager.GetString("SDE_NO_MORE_THAN6", resourceCulture);
            }
        }
        
        internal static string SDE_NO_NEW_FAULTS {
            get {
                return ResourceManager.GetString("SDE_NO_NEW_FAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PLAN {
            get {
                return ResourceManager.GetString("SDE_NO_PLAN", resourceCulture);
            }
        }
        
        internal static string SDE_NO_POPUPS {
            get {
                return ResourceManager.GetString("SDE_NO_POPUPS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_CONTROL", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_CONTROL1 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_CONTROL1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_POLICY1 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_POLICY1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINT_POLICY2 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINT_POLICY2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTER_ATTACHED {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTER_ATTACHED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTER_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTER_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_CONTAINING {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_CONTAINING", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_DISPLAY1 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_DISPLAY1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_KNOWN {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_KNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WERE1 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WERE1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WERE2 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WERE2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WERE3 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WERE3", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WERE4 {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WERE4", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PRINTERS_WILL {
            get {
                return ResourceManager.GetString("SDE_NO_PRINTERS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PROMPT {
            get {
                return ResourceManager.GetString("SDE_NO_PROMPT", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PROXY {
            get {
                return ResourceManager.GetString("SDE_NO_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_NO_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_NO_QUEUES_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_QUEUES_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_QUEUES_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NO_QUEUES_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NO_QUEUES_TRACKED {
            get {
                return ResourceManager.GetString("SDE_NO_QUEUES_TRACKED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_QUEUES_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_QUEUES_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RECIPIENTS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_RECIPIENTS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RECIPIENTS_WERE2 {
            get {
                return ResourceManager.GetString("SDE_NO_RECIPIENTS_WERE2", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RECOMMENDATION {
            get {
                return ResourceManager.GetString("SDE_NO_RECOMMENDATION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_REGISTERED_TRAP {
            get {
                return ResourceManager.GetString("SDE_NO_REGISTERED_TRAP", resourceCulture);
            }
        }
        
        internal static string SDE_NO_REPORTS_AVAILABLE1 {
            get {
                return ResourceManager.GetString("SDE_NO_REPORTS_AVAILABLE1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_REPORTS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_REPORTS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_REPORTS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_REPORTS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESPONSE {
            get {
                return ResourceManager.GetString("SDE_NO_RESPONSE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESPONSE_FROM {
            get {
                return ResourceManager.GetString("SDE_NO_RESPONSE_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESTRICTION {
            get {
                return ResourceManager.GetString("SDE_NO_RESTRICTION", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESTRICTION_24 {
            get {
                return ResourceManager.GetString("SDE_NO_RESTRICTION_24", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESTRICTION1 {
            get {
                return ResourceManager.GetString("SDE_NO_RESTRICTION1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESTRICTIONS {
            get {
                return ResourceManager.GetString("SDE_NO_RESTRICTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_RESULTS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_RESULTS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SCHEDULED_REMOVAL {
            get {
                return ResourceManager.GetString("SDE_NO_SCHEDULED_REMOVAL", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SEARCH {
            get {
                return ResourceManager.GetString("SDE_NO_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SELECTED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NO_SELECTED_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SERVER_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_NO_SERVER_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SERVERS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NO_SERVERS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SERVICES_DETECTED {
            get {
                return ResourceManager.GetString("SDE_NO_SERVICES_DETECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SETTINGS_HAVE {
            get {
                return ResourceManager.GetString("SDE_NO_SETTINGS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SNMP_RESPONSE {
            get {
                return ResourceManager.GetString("SDE_NO_SNMP_RESPONSE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUBCATEGORIES {
            get {
                return ResourceManager.GetString("SDE_NO_SUBCATEGORIES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUBNETS {
            get {
                return ResourceManager.GetString("SDE_NO_SUBNETS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUBNETS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NO_SUBNETS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUBSUBCATEGORIES {
            get {
                return ResourceManager.GetString("SDE_NO_SUBSUBCATEGORIES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUCH_NAME {
            get {
                return ResourceManager.GetString("SDE_NO_SUCH_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_NO_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_SWEEP_PING {
            get {
                return ResourceManager.GetString("SDE_NO_SWEEP_PING", resourceCulture);
            }
        }
        
        internal static string SDE_NO_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_NO_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_NO_TONER {
            get {
                return ResourceManager.GetString("SDE_NO_TONER", resourceCulture);
            }
        }
        
        internal static string SDE_NO_TRANSACTIONS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_TRANSACTIONS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_TRAP_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_NO_TRAP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_UPGRADE_FILES {
            get {
                return ResourceManager.GetString("SDE_NO_UPGRADE_FILES", resourceCulture);
            }
        }
        
        internal static string SDE_NO_UPGRADE_FILES1 {
            get {
                return ResourceManager.GetString("SDE_NO_UPGRADE_FILES1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_UPGRADE_TASKS {
            get {
                return ResourceManager.GetString("SDE_NO_UPGRADE_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_UPGRADE_TASKS1 {
            get {
                return ResourceManager.GetString("SDE_NO_UPGRADE_TASKS1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_USERS {
            get {
                return ResourceManager.GetString("SDE_NO_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_NO_USERS_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_NO_USERS_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_NO_USERS_DISPLAY1 {
            get {
                return ResourceManager.GetString("SDE_NO_USERS_DISPLAY1", resourceCulture);
            }
        }
        
        internal static string SDE_NO_USERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_NO_USERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NO_USERS_WERE {
            get {
                return ResourceManager.GetString("SDE_NO_USERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_NO_XSM_SERVER {
            get {
                return ResourceManager.GetString("SDE_NO_XSM_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_NODELETE_COMPANY_BELONG {
            get {
                return ResourceManager.GetString("SDE_NODELETE_COMPANY_BELONG", resourceCulture);
            }
        }
        
        internal static string SDE_NON_EIP_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NON_EIP_PRINTER", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
