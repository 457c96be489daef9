namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_PRINTER_IDENTIFIED_SUBJECT1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_IDENTIFIED_SUBJECT1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INFORMATION_FILE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INFORMATION_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INFORMATION_LOGGED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INFORMATION_LOGGED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INSTALL_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INSTALL_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INSTALLATION_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INSTALLATION_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_INSTALLATION_SERVERS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INSTALLATION_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_JOB_ALERT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_JOB_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_LOCATION {
            get {
                return ResourceManager.GetString("SDE_PRINTER_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_LOCATION_WRITTEN {
            get {
                return ResourceManager.GetString("SDE_PRINTER_LOCATION_WRITTEN", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_LOGS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MAC_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MAC_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MIB {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MIB", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MIB_COUNTRY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MIB_COUNTRY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MIB_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MIB_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MIB_LANGUAGE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MIB_LANGUAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_CONTAINS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_CONTAINS1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_CONTAINS1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_DEVICE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_DEVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_DEVICE2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_DEVICE2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_DEVICE3 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_DEVICE3", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_MODEL2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MODEL2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_NAME {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_NOT_WEB {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NOT_WEB", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_PING {
            get {
                return ResourceManager.GetString("SDE_PRINTER_PING", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PRINTER_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_QUEUE_ALREADY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_QUEUE_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_QUEUE_COULD {
            get {
                return ResourceManager.GetString("SDE_PRINTER_QUEUE_COULD", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_QUEUE_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_QUEUE_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REBOOT_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REBOOT_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REBOOT_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REBOOT_SUCCEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_RECOMMENDATION {
            get {
                return ResourceManager.GetString("SDE_PRINTER_RECOMMENDATION", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REDISCOVERY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REDISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REDISCOVERY_ACTIVATED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REDISCOVERY_ACTIVATED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REDISCOVERY_TERMINATED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REDISCOVERY_TERMINATED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REGISTRATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REGISTRATION_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_REMOVED_FROM {
            get {
                return ResourceManager.GetString("SDE_PRINTER_REMOVED_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_RESETTING {
            get {
                return ResourceManager.GetString("SDE_PRINTER_RESETTING", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_RESTOREDPCTSERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SDE_PRINTER_RESTOREDPCTSERIAL_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_RESULTS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SEARCH {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SEARCH_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SEARCH_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SEARCH_TITLE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SEARCH_TITLE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SECURITY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SNMP_GET {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SNMP_GET", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SNMP_SET {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SNMP_SET", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SNMP_V1V2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SNMP_V1V2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SOURCE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SPOOLER_SERVICE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SPOOLER_SERVICE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SPOOLER_SERVICE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SPOOLER_SERVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_AGE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_AGE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_ALERT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_DATE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_DEVICE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_DEVICE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_DEVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_DEVICE2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_DEVICE2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_READ {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_READ", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_READING {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_READING", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_REPORT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SUBNET_COULD {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SUBNET_COULD", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SUCCESSFULLY_ADDED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SUCCESSFULLY_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SUCCESSFULLY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SUCCESSFULLY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_SUPPLIED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_SUPPLIED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TIME {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TIME_ZONE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TIME_ZONE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TOOLTIP_FIELDS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TOOLTIP_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TYPE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TYPE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TYPE_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TYPE_DEVICE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TYPE_DEVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TYPE_DEVICE2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TYPE_DEVICE2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_FILE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_FILE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_FILE2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_FILE2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_FILE3 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_FILE3", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_FILE4 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_FILE4", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_TASK {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_TASK1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_TASK1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_UPGRADE_TASK2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_UPGRADE_TASK2", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_WEB_PAGE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_WEB_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_WEB_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_WEB_PAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTER_WEB_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRINTER_WEB_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTEREXTENDEDSECURITYDATA {
            get {
                return ResourceManager.GetString("SDE_PRINTEREXTENDEDSECURITYDATA", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_ANSWERED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_ANSWERED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_CHANGED_IP {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_CHANGED_IP", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_DATABASE {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_DATABASE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_DELETED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_DISCOVERED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_DISCOVERED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_DO_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_DO_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_ENABLED_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_ENABLED_AUTOMATIC", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_FROM_ALL {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_FROM_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_FROM_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_FROM_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_HAVE_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_HAVE_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_LIST_OBTAINED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_LIST_OBTAINED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_MANAGED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_PLAN_IMPACT {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_PLAN_IMPACT", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_READ {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_READ", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_SENT_ICMP {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_SENT_ICMP", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_SNMP_COMMUNITY {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_SNMP_COMMUNITY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_UNMANAGED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_UNMANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_USED {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_USED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTERS_WILL_AUTOMATICALLY {
            get {
                return ResourceManager.GetString("SDE_PRINTERS_WILL_AUTOMATICALLY", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING {
            get {
                return ResourceManager.GetString("SDE_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING_DEVICE_ADDED {
            get {
                return ResourceManager.GetString("SDE_PRINTING_DEVICE_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING_JOB_TYPE {
            get {
                return ResourceManager.GetString("SDE_PRINTING_JOB_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING_JOB_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTING_JOB_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING_SYSTEMS_MANAGER {
            get {
                return ResourceManager.GetString("SDE_PRINTING_SYSTEMS_MANAGER", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTING1 {
            get {
                return ResourceManager.GetString("SDE_PRINTING1", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTRONIX_CORP_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_PRINTRONIX_CORP_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTS {
            get {
                return ResourceManager.GetString("SDE_PRINTS", resourceCulture);
            }
        }
        
        internal static string SDE_PRINTXCHANGE {
            get {
                return ResourceManager.GetString("SDE_PRINTXCHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_PRIORITY {
            get {
                return ResourceManager.GetString("SDE_PRIORITY", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_KEY {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_KEY", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_KEY_DOES {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_KEY_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_KEY_MUST {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_KEY_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_KEYPASSWORD {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_KEYPASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_PASSWORD_DOES {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_PASSWORD_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_PRIVACY_PASSWORD_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_PRIVACY_PASSWORD_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_PRN {
            get {
                return ResourceManager.GetString("SDE_PRN", resourceCulture);
            }
        }
        
        internal static string SDE_PROBE_FURTHER_ICMP {
            get {
                return ResourceManager.GetString("SDE_PROBE_FURTHER_ICMP", resourceCulture);
            }
        }
        
        internal static string SDE_PROBE_FURTHER_SNMP {
            get {
                return ResourceManager.GetString("SDE_PROBE_FURTHER_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_PROBLEM_DETECTED_PREVENTED {
            get {
                return ResourceManager.GetString("SDE_PROBLEM_DETECTED_PREVENTED", resourceCulture);
            }
        }
        
        internal static string SDE_PROBLEM_LOADING_WIDGET {
            get {
                return ResourceManager.GetString("SDE_PROBLEM_LOADING_WIDGET", resourceCulture);
            }
        }
        
        internal static string SDE_PROBLEM_OCCURRED_PREVENTED {
            get {
                return ResourceManager.GetString("SDE_PROBLEM_OCCURRED_PREVENTED", resourceCulture);
            }
        }
        
        internal static string SDE_PROBLEM_WHILE_UNREGISTERING {
            get {
                return ResourceManager.GetString("SDE_PROBLEM_WHILE_UNREGISTERING", resourceCulture);
            }
        }
        
        internal static string SDE_PROCEEDING_NEXT_STEP {
            get {
                return ResourceManager.GetString("SDE_PROCEEDING_NEXT_STEP", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESS_NAME {
            get {
                return ResourceManager.GetString("SDE_PROCESS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESS_REMOTE_WEB {
            get {
                return ResourceManager.GetString("SDE_PROCESS_REMOTE_WEB", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESSES_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_PROCESSES_JOB_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESSES_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_PROCESSES_JOB_TRACKING", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESSING {
            get {
                return ResourceManager.GetString("SDE_PROCESSING", resourceCulture);
            }
        }
        
        internal static string SDE_PROCESSING_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PROCESSING_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME {
            get {
                return ResourceManager.GetString("SDE_PRODNAME", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_ALERT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_ALERT_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_ALREADY_RUNNING {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_ALREADY_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_CANNOT_COMMUNICATE {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_CANNOT_COMMUNICATE", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_CANNOT_INSTALL {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_CANNOT_INSTALL", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_COMPUTER_ASSET {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_COMPUTER_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_CONFIGURATION_WIZARD {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_CONFIGURATION_WIZARD", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_CONSOLE {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_CONSOLE", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_CONSOLE_CAN {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_CONSOLE_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_COULD_NOT {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_COULD_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_ENTERPRISE_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_ENTERPRISE_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_EXPERIENCED_UNEXPECTED {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_EXPERIENCED_UNEXPECTED", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_INTERNAL_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_JOB_TRACKING", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_MUST_HAVE {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_MUST_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_PCH_REPORT {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_PCH_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_PRINTER_ASSET {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_PRINTER_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_RUN_USER {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_RUN_USER", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_SERVER_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SERVER_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_PRODNAME_SERVER_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_PRODNAME_SERVER_INFORMATION", resourceCulture);
            }
        }
    }
}
