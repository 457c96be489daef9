namespace Config_Utility {
    
    
    internal partial class language {
        
        internal static string SDE_ADVANCE_COMMUNICATION_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_ADVANCE_COMMUNICATION_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED {
            get {
                return ResourceManager.GetString("SDE_ADVANCED", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED_CUSTOMER_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_ADVANCED_CUSTOMER_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED_EDIT {
            get {
                return ResourceManager.GetString("SDE_ADVANCED_EDIT", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED_FINISHING_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_ADVANCED_FINISHING_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED_RENDERING_TOOLS {
            get {
                return ResourceManager.GetString("SDE_ADVANCED_RENDERING_TOOLS", resourceCulture);
            }
        }
        
        internal static string SDE_ADVANCED_SEARCH_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_ADVANCED_SEARCH_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_AFFINITIES_FOUND {
            get {
                return ResourceManager.GetString("SDE_AFFINITIES_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_AFFINITY {
            get {
                return ResourceManager.GetString("SDE_AFFINITY", resourceCulture);
            }
        }
        
        internal static string SDE_AFFINITY_TOOLTIP_FIELDS {
            get {
                return ResourceManager.GetString("SDE_AFFINITY_TOOLTIP_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_AFFINITY_TRIGGER_VALUE {
            get {
                return ResourceManager.GetString("SDE_AFFINITY_TRIGGER_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_AFTER {
            get {
                return ResourceManager.GetString("SDE_AFTER", resourceCulture);
            }
        }
        
        internal static string SDE_AFTER_APPROXIMATELY_24 {
            get {
                return ResourceManager.GetString("SDE_AFTER_APPROXIMATELY_24", resourceCulture);
            }
        }
        
        internal static string SDE_AFTER_EXPANSION_MAXIMUM {
            get {
                return ResourceManager.GetString("SDE_AFTER_EXPANSION_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string SDE_AFTER_FMTSTR_MINUTES {
            get {
                return ResourceManager.GetString("SDE_AFTER_FMTSTR_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_AFTER_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_AFTER_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_AGE {
            get {
                return ResourceManager.GetString("SDE_AGE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT {
            get {
                return ResourceManager.GetString("SDE_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_ALREADY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_AGENT_ALREADY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_ALREADY_NOT {
            get {
                return ResourceManager.GetString("SDE_AGENT_ALREADY_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_AGENT_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_CONFIRMATION_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_AGENT_CONFIRMATION_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_CONTACTS_SERVER {
            get {
                return ResourceManager.GetString("SDE_AGENT_CONTACTS_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_AGENT_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_AGENT_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_DOWNLOAD_FORMAT {
            get {
                return ResourceManager.GetString("SDE_AGENT_DOWNLOAD_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_FAILED_COMMUNICATE {
            get {
                return ResourceManager.GetString("SDE_AGENT_FAILED_COMMUNICATE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_FAILURES {
            get {
                return ResourceManager.GetString("SDE_AGENT_FAILURES", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_INSTALL_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_AGENT_INSTALL_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_INSTALLATION_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_AGENT_INSTALLATION_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_AGENT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_INSTALLED_STATE {
            get {
                return ResourceManager.GetString("SDE_AGENT_INSTALLED_STATE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_MESSAGE_GENERATION {
            get {
                return ResourceManager.GetString("SDE_AGENT_MESSAGE_GENERATION", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_AGENT_NOT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_NOT_INSTALLED1 {
            get {
                return ResourceManager.GetString("SDE_AGENT_NOT_INSTALLED1", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_AGENT_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_PORT_USAGE {
            get {
                return ResourceManager.GetString("SDE_AGENT_PORT_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_AGENT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_REPORTING_ANOTHER {
            get {
                return ResourceManager.GetString("SDE_AGENT_REPORTING_ANOTHER", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_REPORTS_ANOTHER {
            get {
                return ResourceManager.GetString("SDE_AGENT_REPORTS_ANOTHER", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_SOFTWARE_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_AGENT_SOFTWARE_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_STARTUP_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_AGENT_STARTUP_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_STATUS {
            get {
                return ResourceManager.GetString("SDE_AGENT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_TITLE_BAR {
            get {
                return ResourceManager.GetString("SDE_AGENT_TITLE_BAR", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_BE", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_BE1 {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_BE2 {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_BE2", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_BE3 {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_BE3", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_BE4 {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_BE4", resourceCulture);
            }
        }
        
        internal static string SDE_AGENT_WILL_UNINSTALL {
            get {
                return ResourceManager.GetString("SDE_AGENT_WILL_UNINSTALL", resourceCulture);
            }
        }
        
        internal static string SDE_AGENTS {
            get {
                return ResourceManager.GetString("SDE_AGENTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALASKA {
            get {
                return ResourceManager.GetString("SDE_ALASKA", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT {
            get {
                return ResourceManager.GetString("SDE_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_DATE {
            get {
                return ResourceManager.GetString("SDE_ALERT_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_ALERT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_DETAILS {
            get {
                return ResourceManager.GetString("SDE_ALERT_DETAILS", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY_ONLY {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY_PRINTER {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY_REPORT {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY_REPORT3 {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY_REPORT3", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY_REPORTS {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_HISTORY1 {
            get {
                return ResourceManager.GetString("SDE_ALERT_HISTORY1", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_LANGUAGE_CAN {
            get {
                return ResourceManager.GetString("SDE_ALERT_LANGUAGE_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_NAMES {
            get {
                return ResourceManager.GetString("SDE_ALERT_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_NOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_ALERT_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_ALERT_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_ALERT_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_RELATIONSHIP {
            get {
                return ResourceManager.GetString("SDE_ALERT_RELATIONSHIP", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_REPORT_EMAILED {
            get {
                return ResourceManager.GetString("SDE_ALERT_REPORT_EMAILED", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_REPORT_EMAILED1 {
            get {
                return ResourceManager.GetString("SDE_ALERT_REPORT_EMAILED1", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_SKILL_LEVEL {
            get {
                return ResourceManager.GetString("SDE_ALERT_SKILL_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_TABLE_TRAPS {
            get {
                return ResourceManager.GetString("SDE_ALERT_TABLE_TRAPS", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_THRESHOLD {
            get {
                return ResourceManager.GetString("SDE_ALERT_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string SDE_ALERT_TYPE {
            get {
                return ResourceManager.GetString("SDE_ALERT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_ALERTNOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_ALERTNOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SDE_ALERTS {
            get {
                return ResourceManager.GetString("SDE_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALERTS_SPECIFIED_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_ALERTS_SPECIFIED_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALIAS_NAME {
            get {
                return ResourceManager.GetString("SDE_ALIAS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_ALL {
            get {
                return ResourceManager.GetString("SDE_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_ALL_APEOS_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_APPLICATIONS_REQUIRE {
            get {
                return ResourceManager.GetString("SDE_ALL_APPLICATIONS_REQUIRE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_APPLICATIONS_REQUIRE1 {
            get {
                return ResourceManager.GetString("SDE_ALL_APPLICATIONS_REQUIRE1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_AVAILABLE_DATA {
            get {
                return ResourceManager.GetString("SDE_ALL_AVAILABLE_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_ALL_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMMUNICATION_DEVICES {
            get {
                return ResourceManager.GetString("SDE_ALL_COMMUNICATION_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_DO {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_DO", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_DO1 {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_DO1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_HAVE {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_HAVE1 {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_HAVE1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_HAVING {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_HAVING", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_NOT {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COMPUTERS_WHICH {
            get {
                return ResourceManager.GetString("SDE_ALL_COMPUTERS_WHICH", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CONFIGURATION_SETS {
            get {
                return ResourceManager.GetString("SDE_ALL_CONFIGURATION_SETS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CONTAINERS_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ALL_CONTAINERS_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_COUNTERS_MEASURED {
            get {
                return ResourceManager.GetString("SDE_ALL_COUNTERS_MEASURED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CUSTOM_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_ALL_CUSTOM_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_ALL_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_CUSTOMERS_INCLUDING {
            get {
                return ResourceManager.GetString("SDE_ALL_CUSTOMERS_INCLUDING", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DATA {
            get {
                return ResourceManager.GetString("SDE_ALL_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DATA_ASSOCIATED {
            get {
                return ResourceManager.GetString("SDE_ALL_DATA_ASSOCIATED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DATA_ASSOCIATED2 {
            get {
                return ResourceManager.GetString("SDE_ALL_DATA_ASSOCIATED2", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DAY_24 {
            get {
                return ResourceManager.GetString("SDE_ALL_DAY_24", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DEVICES {
            get {
                return ResourceManager.GetString("SDE_ALL_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DIRECTLY_CONNECTED {
            get {
                return ResourceManager.GetString("SDE_ALL_DIRECTLY_CONNECTED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_DOCUMENTS_QUEUE {
            get {
                return ResourceManager.GetString("SDE_ALL_DOCUMENTS_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_EDGES {
            get {
                return ResourceManager.GetString("SDE_ALL_EDGES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_ALL_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_FIELDS {
            get {
                return ResourceManager.GetString("SDE_ALL_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_HISTORICAL_DATA {
            get {
                return ResourceManager.GetString("SDE_ALL_HISTORICAL_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_IMAGE_DATE {
            get {
                return ResourceManager.GetString("SDE_ALL_IMAGE_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_IMAGE_DATE1 {
            get {
                return ResourceManager.GetString("SDE_ALL_IMAGE_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_IN_ONE {
            get {
                return ResourceManager.GetString("SDE_ALL_IN_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_LOCALLY_MANAGED {
            get {
                return ResourceManager.GetString("SDE_ALL_LOCALLY_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_MANAGED_PRINT {
            get {
                return ResourceManager.GetString("SDE_ALL_MANAGED_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_MODELS {
            get {
                return ResourceManager.GetString("SDE_ALL_MODELS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_NETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ALL_NETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_NETWORK_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_ALL_NETWORK_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_NETWORKS_WITHIN {
            get {
                return ResourceManager.GetString("SDE_ALL_NETWORKS_WITHIN", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_NEW {
            get {
                return ResourceManager.GetString("SDE_ALL_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ALL_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_PRINTERS_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_ALL_PRINTERS_AUTOMATIC", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_PRINTERS_ERROR {
            get {
                return ResourceManager.GetString("SDE_ALL_PRINTERS_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_PRINTERS_HAVE {
            get {
                return ResourceManager.GetString("SDE_ALL_PRINTERS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_QUEUES_ALSO {
            get {
                return ResourceManager.GetString("SDE_ALL_QUEUES_ALSO", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_QUEUES_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_ALL_QUEUES_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_QUEUES_TRACKED {
            get {
                return ResourceManager.GetString("SDE_ALL_QUEUES_TRACKED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_RECORDS_RELATING {
            get {
                return ResourceManager.GetString("SDE_ALL_RECORDS_RELATING", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_RIGHTS_RESERVED {
            get {
                return ResourceManager.GetString("SDE_ALL_RIGHTS_RESERVED", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_SERVICES {
            get {
                return ResourceManager.GetString("SDE_ALL_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_SMART_ESOLUTIONS {
            get {
                return ResourceManager.GetString("SDE_ALL_SMART_ESOLUTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_SPECIFIED_APEOS {
            get {
                return ResourceManager.GetString("SDE_ALL_SPECIFIED_APEOS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_SPECIFIED_APEOS1 {
            get {
                return ResourceManager.GetString("SDE_ALL_SPECIFIED_APEOS1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_SUBNETS_WITHIN {
            get {
                return ResourceManager.GetString("SDE_ALL_SUBNETS_WITHIN", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_TRAPS {
            get {
                return ResourceManager.GetString("SDE_ALL_TRAPS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_USERS {
            get {
                return ResourceManager.GetString("SDE_ALL_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_USERS_BILLING {
            get {
                return ResourceManager.GetString("SDE_ALL_USERS_BILLING", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_USERS_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_ALL_USERS_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_VALID_ENTRIES {
            get {
                return ResourceManager.GetString("SDE_ALL_VALID_ENTRIES", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_VISIBLE {
            get {
                return ResourceManager.GetString("SDE_ALL_VISIBLE", resourceCulture);
            }
        }
        
        internal static string SDE_ALL_VISIBLE_COLUMNS {
            get {
                return ResourceManager.GetString("SDE_ALL_VISIBLE_COLUMNS", resourceCulture);
            }
        }
        
        internal static string SDE_ALL1 {
            get {
                return ResourceManager.GetString("SDE_ALL1", resourceCulture);
            }
        }
        
        internal static string SDE_ALL2 {
            get {
                return ResourceManager.GetString("SDE_ALL2", resourceCulture);
            }
        }
        
        internal static string SDE_ALL5 {
            get {
                return ResourceManager.GetString("SDE_ALL5", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOCATION {
            get {
                return ResourceManager.GetString("SDE_ALLOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOCATION_MODE {
            get {
                return ResourceManager.GetString("SDE_ALLOCATION_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_3RD_PARTY {
            get {
                return ResourceManager.GetString("SDE_ALLOW_3RD_PARTY", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_ACCESS_JOB {
            get {
                return ResourceManager.GetString("SDE_ALLOW_ACCESS_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_ADDITIONAL_FOLDERS {
            get {
                return ResourceManager.GetString("SDE_ALLOW_ADDITIONAL_FOLDERS", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_ALL {
            get {
                return ResourceManager.GetString("SDE_ALLOW_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_ALL_ACCOUNT1 {
            get {
                return ResourceManager.GetString("SDE_ALLOW_ALL_ACCOUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_ANONYMOUS_ACCESS {
            get {
                return ResourceManager.GetString("SDE_ALLOW_ANONYMOUS_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_BROADCAST_REACH {
            get {
                return ResourceManager.GetString("SDE_ALLOW_BROADCAST_REACH", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_DATA_TRANSMISSION {
            get {
                return ResourceManager.GetString("SDE_ALLOW_DATA_TRANSMISSION", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_DOMAINS_HIGH {
            get {
                return ResourceManager.GetString("SDE_ALLOW_DOMAINS_HIGH", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_EVEN_WHEN {
            get {
                return ResourceManager.GetString("SDE_ALLOW_EVEN_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_LDAP_EMAIL {
            get {
                return ResourceManager.GetString("SDE_ALLOW_LDAP_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_MANUAL_ENTRY {
            get {
                return ResourceManager.GetString("SDE_ALLOW_MANUAL_ENTRY", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_MODIFICATION_FROM {
            get {
                return ResourceManager.GetString("SDE_ALLOW_MODIFICATION_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_MODIFICATION_FROM1 {
            get {
                return ResourceManager.GetString("SDE_ALLOW_MODIFICATION_FROM1", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_PRINT_DRIVER {
            get {
                return ResourceManager.GetString("SDE_ALLOW_PRINT_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_PRINT_FILE {
            get {
                return ResourceManager.GetString("SDE_ALLOW_PRINT_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_PRINTERS_BE {
            get {
                return ResourceManager.GetString("SDE_ALLOW_PRINTERS_BE", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_REGARDLESS_LDAP {
            get {
                return ResourceManager.GetString("SDE_ALLOW_REGARDLESS_LDAP", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_SCANNING_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_ALLOW_SCANNING_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_WHEN_LDAP {
            get {
                return ResourceManager.GetString("SDE_ALLOW_WHEN_LDAP", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOW_WHEN_LDAP1 {
            get {
                return ResourceManager.GetString("SDE_ALLOW_WHEN_LDAP1", resourceCulture);
            }
        }
        
        internal static string SDE_ALLOWS_CUSTOMIZED_REPORTS {
            get {
                return ResourceManager.GetString("SDE_ALLOWS_CUSTOMIZED_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_ALMATY_NOVOSIBIRSK {
            get {
                return ResourceManager.GetString("SDE_ALMATY_NOVOSIBIRSK", resourceCulture);
            }
        }
        
        internal static string SDE_ALPHABETACHARLIE {
            get {
                return ResourceManager.GetString("SDE_ALPHABETACHARLIE", resourceCulture);
            }
        }
        
        internal static string SDE_ALPHABETACHARLIEPIN1 {
            get {
                return ResourceManager.GetString("SDE_ALPHABETACHARLIEPIN1", resourceCulture);
            }
        }
        
        internal static string SDE_ALPHABETIZE {
            get {
                return ResourceManager.GetString("SDE_ALPHABETIZE", resourceCulture);
            }
        }
        
        internal static string SDE_ALREADY_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_ALREADY_CONFIGURATION_SET", resourceCulture);
            }
        }

        internal static string SDE_ALREADY_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_ALREADY_GROUP_NAME", resourceCulture);
            }
        }
    }
}
