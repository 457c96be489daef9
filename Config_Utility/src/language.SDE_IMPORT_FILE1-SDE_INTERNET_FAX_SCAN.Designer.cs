namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_IMPORT_FILE1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FILE1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_FUNCTION_WILL {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FUNCTION_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_NOW {
            get {
                return ResourceManager.GetString("SDE_IMPORT_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_NOW1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_NOW1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_ONE_BOTH {
            get {
                return ResourceManager.GetString("SDE_IMPORT_ONE_BOTH", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_PAGE_COUNTS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_PAGE_COUNTS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_IMPORT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_SERVICES_MANAGER {
            get {
                return ResourceManager.GetString("SDE_IMPORT_SERVICES_MANAGER", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_SETTINGS1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_SETTINGS1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_STARTED {
            get {
                return ResourceManager.GetString("SDE_IMPORT_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_STATUS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_STATUS1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_USERS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTED_CUSTOMERS_SENT {
            get {
                return ResourceManager.GetString("SDE_IMPORTED_CUSTOMERS_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTED_CUSTOMERS_SENT1 {
            get {
                return ResourceManager.GetString("SDE_IMPORTED_CUSTOMERS_SENT1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTED_FILE_NEEDS {
            get {
                return ResourceManager.GetString("SDE_IMPORTED_FILE_NEEDS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTED_FILES_HAVE {
            get {
                return ResourceManager.GetString("SDE_IMPORTED_FILES_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTING_ACCOUNTING_LOG {
            get {
                return ResourceManager.GetString("SDE_IMPORTING_ACCOUNTING_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTING_PCT {
            get {
                return ResourceManager.GetString("SDE_IMPORTING_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORTS_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_IMPORTS_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPRESS_PAGE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_IMPRESS_PAGE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPRINT {
            get {
                return ResourceManager.GetString("SDE_IMPRINT", resourceCulture);
            }
        }
        
        internal static string SDE_IN {
            get {
                return ResourceManager.GetString("SDE_IN", resourceCulture);
            }
        }
        
        internal static string SDE_IN_AUTO_CACHE {
            get {
                return ResourceManager.GetString("SDE_IN_AUTO_CACHE", resourceCulture);
            }
        }
        
        internal static string SDE_IN_IDLE_STATE {
            get {
                return ResourceManager.GetString("SDE_IN_IDLE_STATE", resourceCulture);
            }
        }
        
        internal static string SDE_IN_LEGACY_MODE {
            get {
                return ResourceManager.GetString("SDE_IN_LEGACY_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_IN_MODE_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_IN_MODE_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_IN_MODE_THEY {
            get {
                return ResourceManager.GetString("SDE_IN_MODE_THEY", resourceCulture);
            }
        }
        
        internal static string SDE_IN_MODE_WHEN {
            get {
                return ResourceManager.GetString("SDE_IN_MODE_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_IN_PROCESS {
            get {
                return ResourceManager.GetString("SDE_IN_PROCESS", resourceCulture);
            }
        }
        
        internal static string SDE_IN_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_IN_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_IN_SCOPE1 {
            get {
                return ResourceManager.GetString("SDE_IN_SCOPE1", resourceCulture);
            }
        }
        
        internal static string SDE_IN_TEMPLATE_POOL {
            get {
                return ResourceManager.GetString("SDE_IN_TEMPLATE_POOL", resourceCulture);
            }
        }
        
        internal static string SDE_IN_WIZARD_WILL1 {
            get {
                return ResourceManager.GetString("SDE_IN_WIZARD_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_IN1 {
            get {
                return ResourceManager.GetString("SDE_IN1", resourceCulture);
            }
        }
        
        internal static string SDE_INCHES {
            get {
                return ResourceManager.GetString("SDE_INCHES", resourceCulture);
            }
        }
        
        internal static string SDE_INCHES_METRIC {
            get {
                return ResourceManager.GetString("SDE_INCHES_METRIC", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_CURRENTLY_CLOSED {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_CURRENTLY_CLOSED", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_CURRENTLY_OPEN {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_CURRENTLY_OPEN", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_DETAILS {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_DETAILS", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_FMTSTR_UPDATED {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_FMTSTR_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_MIGHT_HAVE {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_MIGHT_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_NUMBER {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_OPENED2 {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_OPENED2", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_INCIDENT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_INCIDENT1 {
            get {
                return ResourceManager.GetString("SDE_INCIDENT1", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDE_COPY_JOBS {
            get {
                return ResourceManager.GetString("SDE_INCLUDE_COPY_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED {
            get {
                return ResourceManager.GetString("SDE_INCLUDED", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_ACCOUNT_IDS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_ACCOUNT_IDS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_ALERTS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_AUDIT_CHECK {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_AUDIT_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_BILLING_UNITS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_BILLING_UNITS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_CONTAINERS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_CONTAINERS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_DIRECTORIES {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_DIRECTORIES", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_DOMAINS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_DOMAINS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_FIELDS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_FIELDS_WILL {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_FIELDS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDED_GROUPS {
            get {
                return ResourceManager.GetString("SDE_INCLUDED_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_INCLUDES_DEFAULT_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_INCLUDES_DEFAULT_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_FAX_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_INCOMING_FAX_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_FAX_OPTIONS1 {
            get {
                return ResourceManager.GetString("SDE_INCOMING_FAX_OPTIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_MAIL {
            get {
                return ResourceManager.GetString("SDE_INCOMING_MAIL", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_MAIL_SERVER {
            get {
                return ResourceManager.GetString("SDE_INCOMING_MAIL_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_MAIL_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_INCOMING_MAIL_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_INCOMING_MAIL_SERVER3 {
            get {
                return ResourceManager.GetString("SDE_INCOMING_MAIL_SERVER3", resourceCulture);
            }
        }
        
        internal static string SDE_INCONSISTENT_NAME {
            get {
                return ResourceManager.GetString("SDE_INCONSISTENT_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_INCONSISTENT_VALUE {
            get {
                return ResourceManager.GetString("SDE_INCONSISTENT_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_INCORRECT_HOSTNAME_IP {
            get {
                return ResourceManager.GetString("SDE_INCORRECT_HOSTNAME_IP", resourceCulture);
            }
        }
        
        internal static string SDE_INCORRECT_IP_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_INCORRECT_IP_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_INCORRECT_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_INCORRECT_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_INCREASE_1 {
            get {
                return ResourceManager.GetString("SDE_INCREASE_1", resourceCulture);
            }
        }
        
        internal static string SDE_INCREASE_2 {
            get {
                return ResourceManager.GetString("SDE_INCREASE_2", resourceCulture);
            }
        }
        
        internal static string SDE_INCREASE_3 {
            get {
                return ResourceManager.GetString("SDE_INCREASE_3", resourceCulture);
            }
        }
        
        internal static string SDE_INCREASING_NUMBER_RETRIES {
            get {
                return ResourceManager.GetString("SDE_INCREASING_NUMBER_RETRIES", resourceCulture);
            }
        }
        
        internal static string SDE_INCREASING_NUMBER_RETRIES1 {
            get {
                return ResourceManager.GetString("SDE_INCREASING_NUMBER_RETRIES1", resourceCulture);
            }
        }
        
        internal static string SDE_INDEPENDENT_AXIS {
            get {
                return ResourceManager.GetString("SDE_INDEPENDENT_AXIS", resourceCulture);
            }
        }
        
        internal static string SDE_INDEX {
            get {
                return ResourceManager.GetString("SDE_INDEX", resourceCulture);
            }
        }
        
        internal static string SDE_INDIA {
            get {
                return ResourceManager.GetString("SDE_INDIA", resourceCulture);
            }
        }
        
        internal static string SDE_INDIANA_EAST {
            get {
                return ResourceManager.GetString("SDE_INDIANA_EAST", resourceCulture);
            }
        }
        
        internal static string SDE_INDIVIDUAL_DEVICE_MUST {
            get {
                return ResourceManager.GetString("SDE_INDIVIDUAL_DEVICE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_INDIVIDUAL_DEVICES {
            get {
                return ResourceManager.GetString("SDE_INDIVIDUAL_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_INDONESIA {
            get {
                return ResourceManager.GetString("SDE_INDONESIA", resourceCulture);
            }
        }
        
        internal static string SDE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_INFORMATION_EMAILED_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_INFORMATION_EMAILED_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_INFORMATION_EMAILED_TO {
            get {
                return ResourceManager.GetString("SDE_INFORMATION_EMAILED_TO", resourceCulture);
            }
        }
        
        internal static string SDE_INFRARED_DATA_ASSOC {
            get {
                return ResourceManager.GetString("SDE_INFRARED_DATA_ASSOC", resourceCulture);
            }
        }
        
        internal static string SDE_INFRASTRUCTURE_COST {
            get {
                return ResourceManager.GetString("SDE_INFRASTRUCTURE_COST", resourceCulture);
            }
        }
        
        internal static string SDE_INFREQUENT {
            get {
                return ResourceManager.GetString("SDE_INFREQUENT", resourceCulture);
            }
        }
        
        internal static string SDE_INFREQUENTLY_CHANGING_DATA {
            get {
                return ResourceManager.GetString("SDE_INFREQUENTLY_CHANGING_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_INFREQUENTLY_CHANGING_DATA1 {
            get {
                return ResourceManager.GetString("SDE_INFREQUENTLY_CHANGING_DATA1", resourceCulture);
            }
        }
        
        internal static string SDE_INHERIT_FROM_PARENT {
            get {
                return ResourceManager.GetString("SDE_INHERIT_FROM_PARENT", resourceCulture);
            }
        }
        
        internal static string SDE_INITIAL_DISCOVERY_DATE {
            get {
                return ResourceManager.GetString("SDE_INITIAL_DISCOVERY_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_INITIAL_DISCOVERY_TYPE {
            get {
                return ResourceManager.GetString("SDE_INITIAL_DISCOVERY_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_INITIALIZING {
            get {
                return ResourceManager.GetString("SDE_INITIALIZING", resourceCulture);
            }
        }
        
        internal static string SDE_INKJET {
            get {
                return ResourceManager.GetString("SDE_INKJET", resourceCulture);
            }
        }
        
        internal static string SDE_INKJET_AQUEOUS {
            get {
                return ResourceManager.GetString("SDE_INKJET_AQUEOUS", resourceCulture);
            }
        }
        
        internal static string SDE_INKJET_OTHER {
            get {
                return ResourceManager.GetString("SDE_INKJET_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_INKJET_SOLID {
            get {
                return ResourceManager.GetString("SDE_INKJET_SOLID", resourceCulture);
            }
        }
        
        internal static string SDE_INPUT_TRAY {
            get {
                return ResourceManager.GetString("SDE_INPUT_TRAY", resourceCulture);
            }
        }
        
        internal static string SDE_INPUT_TRAY_EMPTY {
            get {
                return ResourceManager.GetString("SDE_INPUT_TRAY_EMPTY", resourceCulture);
            }
        }
        
        internal static string SDE_INPUT_TRAY_MISSING {
            get {
                return ResourceManager.GetString("SDE_INPUT_TRAY_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_INPUT_TRAY_OUTPUT {
            get {
                return ResourceManager.GetString("SDE_INPUT_TRAY_OUTPUT", resourceCulture);
            }
        }
        
        internal static string SDE_INPUT_XAM_DATA {
            get {
                return ResourceManager.GetString("SDE_INPUT_XAM_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_INSERT {
            get {
                return ResourceManager.GetString("SDE_INSERT", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL {
            get {
                return ResourceManager.GetString("SDE_INSTALL", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_AGENTS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_AGENTS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_INSTALL_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_DATE {
            get {
                return ResourceManager.GetString("SDE_INSTALL_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_DRIVERS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_DRIVERS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_GROUP {
            get {
                return ResourceManager.GetString("SDE_INSTALL_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_JTA {
            get {
                return ResourceManager.GetString("SDE_INSTALL_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_JTA_NOW {
            get {
                return ResourceManager.GetString("SDE_INSTALL_JTA_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_MOBILE_DRIVER {
            get {
                return ResourceManager.GetString("SDE_INSTALL_MOBILE_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_MULTIPLE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_MULTIPLE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_PRINTER {
            get {
                return ResourceManager.GetString("SDE_INSTALL_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_INSTALL_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_REMOVE_JTA {
            get {
                return ResourceManager.GetString("SDE_INSTALL_REMOVE_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_REMOVE_OPERATION {
            get {
                return ResourceManager.GetString("SDE_INSTALL_REMOVE_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_RESULTS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_RESULTS_SERVER {
            get {
                return ResourceManager.GetString("SDE_INSTALL_RESULTS_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_STEP_1 {
            get {
                return ResourceManager.GetString("SDE_INSTALL_STEP_1", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_INSTALL_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_UPGRADE_REMOVE {
            get {
                return ResourceManager.GetString("SDE_INSTALL_UPGRADE_REMOVE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_UPGRADE_REMOVE1 {
            get {
                return ResourceManager.GetString("SDE_INSTALL_UPGRADE_REMOVE1", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL_UPGRADE_REMOVE2 {
            get {
                return ResourceManager.GetString("SDE_INSTALL_UPGRADE_REMOVE2", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALL1 {
            get {
                return ResourceManager.GetString("SDE_INSTALL1", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLATION_CANNOT_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_CANNOT_CONTINUE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLATION_DATE {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLATION_DEFAULTS_SET {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_DEFAULTS_SET", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLATION_REMOVAL_OPERATION {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_REMOVAL_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED_DATE {
            get {
                return ResourceManager.GetString("SDE_INSTALLED_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_INSTALLED_EIP_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED_QUEUES {
            get {
                return ResourceManager.GetString("SDE_INSTALLED_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED_STATE_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_INSTALLED_STATE_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLED_VERSION {
            get {
                return ResourceManager.GetString("SDE_INSTALLED_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLING_JTA {
            get {
                return ResourceManager.GetString("SDE_INSTALLING_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLREMOVE_JTA_PERFORMED {
            get {
                return ResourceManager.GetString("SDE_INSTALLREMOVE_JTA_PERFORMED", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLS_MOBILE_DRIVER {
            get {
                return ResourceManager.GetString("SDE_INSTALLS_MOBILE_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_INSTALLS_REMOVES_AGENTS {
            get {
                return ResourceManager.GetString("SDE_INSTALLS_REMOVES_AGENTS", resourceCulture);
            }
        }
        
        internal static string SDE_INSTANT {
            get {
                return ResourceManager.GetString("SDE_INSTANT", resourceCulture);
            }
        }
        
        internal static string SDE_INSTANT_COMMANDS_RECOMMENDED {
            get {
                return ResourceManager.GetString("SDE_INSTANT_COMMANDS_RECOMMENDED", resourceCulture);
            }
        }
        
        internal static string SDE_INSTRUCTION_PAGE {
            get {
                return ResourceManager.GetString("SDE_INSTRUCTION_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_INTEGRITY_CONTROL {
            get {
                return ResourceManager.GetString("SDE_INTEGRITY_CONTROL", resourceCulture);
            }
        }
        
        internal static string SDE_INTELLIGENT_PRINTER_DATA {
            get {
                return ResourceManager.GetString("SDE_INTELLIGENT_PRINTER_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_INTELLIGENT_READY_WAKE {
            get {
                return ResourceManager.GetString("SDE_INTELLIGENT_READY_WAKE", resourceCulture);
            }
        }
        
        internal static string SDE_INTELLIGENT_TRAP_RECEPTION {
            get {
                return ResourceManager.GetString("SDE_INTELLIGENT_TRAP_RECEPTION", resourceCulture);
            }
        }
        
        internal static string SDE_INTERFACES {
            get {
                return ResourceManager.GetString("SDE_INTERFACES", resourceCulture);
            }
        }
        
        internal static string SDE_INTERMEC_PRINTER_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_INTERMEC_PRINTER_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERMEDIATE {
            get {
                return ResourceManager.GetString("SDE_INTERMEDIATE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERMEDIATE_STATUS {
            get {
                return ResourceManager.GetString("SDE_INTERMEDIATE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNAL_CLOCK {
            get {
                return ResourceManager.GetString("SDE_INTERNAL_CLOCK", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNAL_ERROR {
            get {
                return ResourceManager.GetString("SDE_INTERNAL_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNAL_ERROR_PLEASE {
            get {
                return ResourceManager.GetString("SDE_INTERNAL_ERROR_PLEASE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNAL_ERROR1 {
            get {
                return ResourceManager.GetString("SDE_INTERNAL_ERROR1", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNATIONAL {
            get {
                return ResourceManager.GetString("SDE_INTERNATIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNATIONAL_DATE_LINE {
            get {
                return ResourceManager.GetString("SDE_INTERNATIONAL_DATE_LINE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_CONNECTION_FAILED {
            get {
                return ResourceManager.GetString("SDE_INTERNET_CONNECTION_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_CONNECTION_TEST {
            get {
                return ResourceManager.GetString("SDE_INTERNET_CONNECTION_TEST", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_IMAGES {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_IMAGES1 {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_IMAGES1", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_IMAGES2 {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_IMAGES2", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_MESSAGE1 {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_MESSAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_RECEIVE {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_RECEIVE", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_RECEIVE1 {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_RECEIVE1", resourceCulture);
            }
        }
        
        internal static string SDE_INTERNET_FAX_SCAN {
            get {
                return ResourceManager.GetString("SDE_INTERNET_FAX_SCAN", resourceCulture);
            }
        }
    }
}
