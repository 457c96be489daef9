namespace Config_Utility {
    internal partial class language {
        internal static string SDE_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_DEFAULT_URL {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_DEFAULT_URL", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_DOES_NOT", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_FMTSTR_ALREADY {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_FMTSTR_ALREADY", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_ID {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_ID", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_ID_INVALID {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_ID_INVALID", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_ID_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_ID_REQUIRED", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_ID_SHOULD1 {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_ID_SHOULD1", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_IDS {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_IDS", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_NAME {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_NAME", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_REGISTRATION_CANNOT {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_REGISTRATION_CANNOT", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_REGISTRATION_KEY {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_REGISTRATION_KEY", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_REQUIRES_DATABASEOWNER {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_REQUIRES_DATABASEOWNER", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_TYPE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_TYPE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_WILL_BE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNT_WILL_HAVE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_WILL_HAVE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTED_PAGE_VOLUME {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTED_PAGE_VOLUME", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_DATA_FROM {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_DATA_FROM", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_ENABLEMENT {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_ENABLEMENT", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_ENABLEMENT_DEVICE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_ENABLEMENT_DEVICE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_ENABLEMENT_NONE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_ENABLEMENT_NONE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_ENABLEMENT_QUEUE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_ENABLEMENT_QUEUE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_INFORMATION", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_SOURCE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_SOURCE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_STATE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_STATE", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_USER_ALREADY {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_USER_ALREADY", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_USER_NAME", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_USER_NAME1 {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_USER_NAME1", resourceCulture);
            }
        }
        internal static string SDE_ACCOUNTING_USERID {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_USERID", resourceCulture);
            }
        }
        internal static string SDE_ACKNOWLEDGMENT_REPORT_ENABLED {
            get {
                return ResourceManager.GetString("SDE_ACKNOWLEDGMENT_REPORT_ENABLED", resourceCulture);
            }
        }
        internal static string SDE_ACTING_ROUTER {
            get {
                return ResourceManager.GetString("SDE_ACTING_ROUTER", resourceCulture);
            }
        }
        internal static string SDE_ACTION {
            get {
                return ResourceManager.GetString("SDE_ACTION", resourceCulture);
            }
        }
        internal static string SDE_ACTION_BECOMES_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_ACTION_BECOMES_CONFIGURATION", resourceCulture);
            }
        }
        internal static string SDE_ACTION_CAN_NOT2 {
            get {
                return ResourceManager.GetString("SDE_ACTION_CAN_NOT2", resourceCulture);
            }
        }
        internal static string SDE_ACTION_CAN_NOT3 {
            get {
                return ResourceManager.GetString("SDE_ACTION_CAN_NOT3", resourceCulture);
            }
        }
        internal static string SDE_ACTION_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_ACTION_CANNOT_BE", resourceCulture);
            }
        }
        internal static string SDE_ACTION_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_ACTION_CANNOT_BE1", resourceCulture);
            }
        }
        internal static string SDE_ACTION_IMPEXP {
            get {
                return ResourceManager.GetString("SDE_ACTION_IMPEXP", resourceCulture);
            }
        }
        internal static string SDE_ACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_ACTION_LOG", resourceCulture);
            }
        }
        internal static string SDE_ACTION_LOG_SHOULD {
            get {
                return ResourceManager.GetString("SDE_ACTION_LOG_SHOULD", resourceCulture);
            }
        }
        internal static string SDE_ACTION_PERFORMED {
            get {
                return ResourceManager.GetString("SDE_ACTION_PERFORMED", resourceCulture);
            }
        }
        internal static string SDE_ACTION_SELECTED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_ACTION_SELECTED_DEVICES", resourceCulture);
            }
        }
        internal static string SDE_ACTION6 {
            get {
                return ResourceManager.GetString("SDE_ACTION6", resourceCulture);
            }
        }
        internal static string SDE_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_ACTIONS", resourceCulture);
            }
        }
        internal static string SDE_ACTIONS_SELECT_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_ACTIONS_SELECT_ANALYSIS", resourceCulture);
            }
        }
        internal static string SDE_ACTIVATION_PROGRESS_DEVICE {
            get {
                return ResourceManager.GetString("SDE_ACTIVATION_PROGRESS_DEVICE", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORIES {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORIES", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORIES_CONTAINERS {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORIES_CONTAINERS", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_ADDED {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_ADDED", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_ALREADY {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_ALREADY", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CONFIGURATION", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_COULD {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_COULD", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CUSTOMER", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CUSTOMER1 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CUSTOMER1", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CUSTOMER2 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CUSTOMER2", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CUSTOMER3 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CUSTOMER3", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_CUSTOMER4 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_CUSTOMER4", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_DEAD {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_DEAD", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_DEAD1 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_DEAD1", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_DEAD2 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_DEAD2", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_EMAIL {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_EMAIL", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_EMAIL1 {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_EMAIL1", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_NAME {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_NAME", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_PARTITION {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_PARTITION", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_DIRECTORY_SERVICES {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_DIRECTORY_SERVICES", resourceCulture);
            }
        }
        internal static string SDE_ACTIVE_JOBS {
            get {
                return ResourceManager.GetString("SDE_ACTIVE_JOBS", resourceCulture);
            }
        }
        internal static string SDE_ACTIVIATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_ACTIVIATION_PROGRESS", resourceCulture);
            }
        }
        internal static string SDE_ACTIVITY {
            get {
                return ResourceManager.GetString("SDE_ACTIVITY", resourceCulture);
            }
        }
        internal static string SDE_ACTIVITY_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_ACTIVITY_DESCRIPTION", resourceCulture);
            }
        }
        internal static string SDE_ACTIVITY_REPORT_ENABLED {
            get {
                return ResourceManager.GetString("SDE_ACTIVITY_REPORT_ENABLED", resourceCulture);
            }
        }
        internal static string SDE_ACTUAL_NETWORK_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_ACTUAL_NETWORK_DOMAIN", resourceCulture);
            }
        }
        internal static string SDE_ACTUAL_TRAPS_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_ACTUAL_TRAPS_REGISTERED", resourceCulture);
            }
        }
        internal static string SDE_ADD {
            get {
                return ResourceManager.GetString("SDE_ADD", resourceCulture);
            }
        }
        internal static string SDE_ADD_A_SERVER {
            get {
                return ResourceManager.GetString("SDE_ADD_A_SERVER", resourceCulture);
            }
        }
        internal static string SDE_ADD_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ADD_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        internal static string SDE_ADD_ADDRESS_IPX {
            get {
                return ResourceManager.GetString("SDE_ADD_ADDRESS_IPX", resourceCulture);
            }
        }
        internal static string SDE_ADD_ALL_QUERIED {
            get {
                return ResourceManager.GetString("SDE_ADD_ALL_QUERIED", resourceCulture);
            }
        }
        internal static string SDE_ADD_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_ADD_CHARGEBACK_CODE", resourceCulture);
            }
        }
        internal static string SDE_ADD_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_ADD_CHARGEBACK_CODES", resourceCulture);
            }
        }
        internal static string SDE_ADD_COMPUTERS_ASYNC {
            get {
                return ResourceManager.GetString("SDE_ADD_COMPUTERS_ASYNC", resourceCulture);
            }
        }
        internal static string SDE_ADD_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_ADD_CUSTOMER_GROUPS", resourceCulture);
            }
        }
        internal static string SDE_ADD_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_ADD_CUSTOMERS", resourceCulture);
            }
        }
        internal static string SDE_ADD_DELETE_ACTIVE {
            get {
                return ResourceManager.GetString("SDE_ADD_DELETE_ACTIVE", resourceCulture);
            }
        }
        internal static string SDE_ADD_DELETE_FILES {
            get {
                return ResourceManager.GetString("SDE_ADD_DELETE_FILES", resourceCulture);
            }
        }
        internal static string SDE_ADD_DELETE_MANAGED {
            get {
                return ResourceManager.GetString("SDE_ADD_DELETE_MANAGED", resourceCulture);
            }
        }
        internal static string SDE_ADD_DELETE_SERVER {
            get {
                return ResourceManager.GetString("SDE_ADD_DELETE_SERVER", resourceCulture);
            }
        }
        internal static string SDE_ADD_DELETE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_ADD_DELETE_UPGRADE", resourceCulture);
            }
        }
        internal static string SDE_ADD_DETELE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_ADD_DETELE_UPGRADE", resourceCulture);
            }
        }
        internal static string SDE_ADD_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ADD_DIRECTORY", resourceCulture);
            }
        }
        internal static string SDE_ADD_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_ADD_DOCUMENT_TYPES", resourceCulture);
            }
        }
        internal static string SDE_ADD_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_ADD_DOMAIN_GROUPS", resourceCulture);
            }
        }
        internal static string SDE_ADD_DRIVER {
            get {
                return ResourceManager.GetString("SDE_ADD_DRIVER", resourceCulture);
            }
        }
        internal static string SDE_ADD_EDIT_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_ADD_EDIT_UPGRADE", resourceCulture);
            }
        }
        internal static string SDE_ADD_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_ADD_EIP_APPLICATIONS", resourceCulture);
            }
        }
        internal static string SDE_ADD_FAVORITES {
            get {
                return ResourceManager.GetString("SDE_ADD_FAVORITES", resourceCulture);
            }
        }
        internal static string SDE_ADD_GROUP_OPERATION {
            get {
                return ResourceManager.GetString("SDE_ADD_GROUP_OPERATION", resourceCulture);
            }
        }
        internal static string SDE_ADD_GROUP_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_ADD_GROUP_PROGRESS", resourceCulture);
            }
        }
        internal static string SDE_ADD_IP_IP {
            get {
                return ResourceManager.GetString("SDE_ADD_IP_IP", resourceCulture);
            }
        }
        internal static string SDE_ADD_LOCAL {
            get {
                return ResourceManager.GetString("SDE_ADD_LOCAL", resourceCulture);
            }
        }
        internal static string SDE_ADD_NEW_PRINTER {
            get {
                return ResourceManager.GetString("SDE_ADD_NEW_PRINTER", resourceCulture);
            }
        }
        internal static string SDE_ADD_NEW_PRINTING {
            get {
                return ResourceManager.GetString("SDE_ADD_NEW_PRINTING", resourceCulture);
            }
        }
        internal static string SDE_ADD_OFFSET_DAYLIGHT {
            get {
                return ResourceManager.GetString("SDE_ADD_OFFSET_DAYLIGHT", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINT_CONTROL", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTER_WIZARD {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTER_WIZARD", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS_AUTOMATIC", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS_INDIVIDUALLY {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS_INDIVIDUALLY", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS1", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS2", resourceCulture);
            }
        }
        internal static string SDE_ADD_PRINTERS3 {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTERS3", resourceCulture);
            }
        }
        internal static string SDE_ADD_RECEIVE_TIME {
            get {
                return ResourceManager.GetString("SDE_ADD_RECEIVE_TIME", resourceCulture);
            }
        }
        internal static string SDE_ADD_RULES {
            get {
                return ResourceManager.GetString("SDE_ADD_RULES", resourceCulture);
            }
        }
        internal static string SDE_ADD_SERVER {
            get {
                return ResourceManager.GetString("SDE_ADD_SERVER", resourceCulture);
            }
        }
        internal static string SDE_ADD_SERVERS_ACTIVE {
            get {
                return ResourceManager.GetString("SDE_ADD_SERVERS_ACTIVE", resourceCulture);
            }
        }
        internal static string SDE_ADD_SUBMIT_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_ADD_SUBMIT_INCIDENT", resourceCulture);
            }
        }
        internal static string SDE_ADD_SUCCESSFULLY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_ADD_SUCCESSFULLY_INSTALLED", resourceCulture);
            }
        }
        internal static string SDE_ADD_TO_GROUP {
            get {
                return ResourceManager.GetString("SDE_ADD_TO_GROUP", resourceCulture);
            }
        }
        internal static string SDE_ADD_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_ADD_UPGRADE_FILE", resourceCulture);
            }
        }
        internal static string SDE_ADDDELETE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ADDDELETE_DIRECTORY", resourceCulture);
            }
        }
        internal static string SDE_ADDDELETE_FILES {
            get {
                return ResourceManager.GetString("SDE_ADDDELETE_FILES", resourceCulture);
            }
        }
        internal static string SDE_ADDDELETE_SERVER {
            get {
                return ResourceManager.GetString("SDE_ADDDELETE_SERVER", resourceCulture);
            }
        }
        internal static string SDE_ADDDELETE_UPGRADE_FILES {
            get {
                return ResourceManager.GetString("SDE_ADDDELETE_UPGRADE_FILES", resourceCulture);
            }
        }
        internal static string SDE_ADDED {
            get {
                return ResourceManager.GetString("SDE_ADDED", resourceCulture);
            }
        }
        internal static string SDE_ADDING_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_ADDING_DIRECTORY", resourceCulture);
            }
        }
        internal static string SDE_ADDING_PRINTER {
            get {
                return ResourceManager.GetString("SDE_ADDING_PRINTER", resourceCulture);
            }
        }
        internal static string SDE_ADDING_PRINTERS_PLAN {
            get {
                return ResourceManager.GetString("SDE_ADDING_PRINTERS_PLAN", resourceCulture);
            }
        }
        internal static string SDE_ADDING_SERVER {
            get {
                return ResourceManager.GetString("SDE_ADDING_SERVER", resourceCulture);
            }
        }
        internal static string SDE_ADDITINALLY_MODE_IP {
            get {
                return ResourceManager.GetString("SDE_ADDITINALLY_MODE_IP", resourceCulture);
            }
        }
        internal static string SDE_ADDITIONAL_BODY_TEXT {
            get {
                return ResourceManager.GetString("SDE_ADDITIONAL_BODY_TEXT", resourceCulture);
            }
        }
        internal static string SDE_ADDITIONAL_BODY_TEXT1 {
            get {
                return ResourceManager.GetString("SDE_ADDITIONAL_BODY_TEXT1", resourceCulture);
            }
        }
        internal static string SDE_ADDITIONAL_DATA_EXPORT {
            get {
                return ResourceManager.GetString("SDE_ADDITIONAL_DATA_EXPORT", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_ADDRESS", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_1 {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_1", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_2 {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_2", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_3 {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_3", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_4 {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_4", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_5 {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_5", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_BOOK_SEARCH {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_BOOK_SEARCH", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_CONTAINED_PREVIOUS {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_CONTAINED_PREVIOUS", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_DNS_NAME", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_OR_NAME {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_OR_NAME", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_RANGE {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_RANGE", resourceCulture);
            }
        }
        internal static string SDE_ADDRESS_SUBNET {
            get {
                return ResourceManager.GetString("SDE_ADDRESS_SUBNET", resourceCulture);
            }
        }
        internal static string SDE_ADDRESSES_ACTIVE_DNS {
            get {
                return ResourceManager.GetString("SDE_ADDRESSES_ACTIVE_DNS", resourceCulture);
            }
        }
        internal static string SDE_ADDRESSES_SCANNED {
            get {
                return ResourceManager.GetString("SDE_ADDRESSES_SCANNED", resourceCulture);
            }
        }
        internal static string SDE_ADDRESSES_SUBNETS_WHICH {
            get {
                return ResourceManager.GetString("SDE_ADDRESSES_SUBNETS_WHICH", resourceCulture);
            }
        }
        internal static string SDE_ADDRESSING_MODE {
            get {
                return ResourceManager.GetString("SDE_ADDRESSING_MODE", resourceCulture);
            }
        }
        internal static string SDE_ADDS_ALERTS_DETAILED {
            get {
                return ResourceManager.GetString("SDE_ADDS_ALERTS_DETAILED", resourceCulture);
            }
        }
        internal static string SDE_ADDS_INPUT_TRAY {
            get {
                return ResourceManager.GetString("SDE_ADDS_INPUT_TRAY", resourceCulture);
            }
        }
        internal static string SDE_ADDS_SUPPLIES_STATUS {
            get {
                return ResourceManager.GetString("SDE_ADDS_SUPPLIES_STATUS", resourceCulture);
            }
        }
        internal static string SDE_ADDUPDATE_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_ADDUPDATE_APEOS_APPLICATIONS", resourceCulture);
            }
        }
        internal static string SDE_ADDUPDATE_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_ADDUPDATE_EIP_APPLICATIONS", resourceCulture);
            }
        }
        internal static string SDE_ADELAIDE {
            get {
                return ResourceManager.GetString("SDE_ADELAIDE", resourceCulture);
            }
        }
        internal static string SDE_ADMIN_ACCESS {
            get {
                return ResourceManager.GetString("SDE_ADMIN_ACCESS", resourceCulture);
            }
        }
        internal static string SDE_ADMIN_ACCESS_TAB {
            get {
                return ResourceManager.GetString("SDE_ADMIN_ACCESS_TAB", resourceCulture);
            }
        }
        internal static string SDE_ADMIN_SETTINGS_USED {
            get {
                return ResourceManager.GetString("SDE_ADMIN_SETTINGS_USED", resourceCulture);
            }
        }
        internal static string SDE_ADMIN_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_ADMIN_USER_NAME", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTER_TOOL_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_ADMINISTER_TOOL_SETTINGS", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTER_OBREFEN_EIP {
            get {
                return ResourceManager.GetString("SDE_ADMINISTER_OBREFEN_EIP", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATION {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATION", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATION_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATION_INFORMATION", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATION_INFORMATION_ALREADY {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATION_INFORMATION_ALREADY", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATION_INFORMATION_ALREADY1 {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATION_INFORMATION_ALREADY1", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATOR", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATOR_ACCESS {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATOR_ACCESS", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATOR_NAME {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATOR_NAME", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATOR_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATOR_USER_NAME", resourceCulture);
            }
        }
        internal static string SDE_ADMINISTRATOR_USER_NAME1 {
            get {
                return ResourceManager.GetString("SDE_ADMINISTRATOR_USER_NAME1", resourceCulture);
            }
        }
        internal static string SDE_ADOBE_ACROBAT_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_ADOBE_ACROBAT_DOCUMENT", resourceCulture);
            }
        }
    }
}
