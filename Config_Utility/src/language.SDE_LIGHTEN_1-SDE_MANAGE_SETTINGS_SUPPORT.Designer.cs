namespace Config_Utility {
    internal partial class language {

        internal static string SDE_LIGHTEN_1 {
            get {
                return ResourceManager.GetString("SDE_LIGHTEN_1", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTEN_2 {
            get {
                return ResourceManager.GetString("SDE_LIGHTEN_2", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTEN_3 {
            get {
                return ResourceManager.GetString("SDE_LIGHTEN_3", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTENDARKEN {
            get {
                return ResourceManager.GetString("SDE_LIGHTENDARKEN", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTWEIGHT {
            get {
                return ResourceManager.GetString("SDE_LIGHTWEIGHT", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTWEIGHT_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_LIGHTWEIGHT_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTWEIGHT_CARDSTOCK_RELOADED {
            get {
                return ResourceManager.GetString("SDE_LIGHTWEIGHT_CARDSTOCK_RELOADED", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTWEIGHT_GLOSSY_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_LIGHTWEIGHT_GLOSSY_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_LIGHTWEIGHT_GLOSSY_CARDSTOCK1 {
            get {
                return ResourceManager.GetString("SDE_LIGHTWEIGHT_GLOSSY_CARDSTOCK1", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT {
            get {
                return ResourceManager.GetString("SDE_LIMIT", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT_DNS_NAMES {
            get {
                return ResourceManager.GetString("SDE_LIMIT_DNS_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT_NETWORK_SCAN {
            get {
                return ResourceManager.GetString("SDE_LIMIT_NETWORK_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT_NETWORK_SCAN1 {
            get {
                return ResourceManager.GetString("SDE_LIMIT_NETWORK_SCAN1", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT_SUBNET_SCAN {
            get {
                return ResourceManager.GetString("SDE_LIMIT_SUBNET_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_LIMIT_SUBNET_SCAN2 {
            get {
                return ResourceManager.GetString("SDE_LIMIT_SUBNET_SCAN2", resourceCulture);
            }
        }
        
        internal static string SDE_LIMITING_HOURS_OPERATION {
            get {
                return ResourceManager.GetString("SDE_LIMITING_HOURS_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_LIMITING_HOURS_OPERATION1 {
            get {
                return ResourceManager.GetString("SDE_LIMITING_HOURS_OPERATION1", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_1_RULE {
            get {
                return ResourceManager.GetString("SDE_LINE_1_RULE", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_2_RULE {
            get {
                return ResourceManager.GetString("SDE_LINE_2_RULE", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_CHART {
            get {
                return ResourceManager.GetString("SDE_LINE_CHART", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_CONDITIONED_DATA {
            get {
                return ResourceManager.GetString("SDE_LINE_CONDITIONED_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_NAME_1 {
            get {
                return ResourceManager.GetString("SDE_LINE_NAME_1", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_NAME_2 {
            get {
                return ResourceManager.GetString("SDE_LINE_NAME_2", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_NUMBER_1 {
            get {
                return ResourceManager.GetString("SDE_LINE_NUMBER_1", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_NUMBER_2 {
            get {
                return ResourceManager.GetString("SDE_LINE_NUMBER_2", resourceCulture);
            }
        }
        
        internal static string SDE_LINE_PCT {
            get {
                return ResourceManager.GetString("SDE_LINE_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_LINEMATRIX_PRINTER_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_LINEMATRIX_PRINTER_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_LINES {
            get {
                return ResourceManager.GetString("SDE_LINES", resourceCulture);
            }
        }
        
        internal static string SDE_LINES_READ {
            get {
                return ResourceManager.GetString("SDE_LINES_READ", resourceCulture);
            }
        }
        
        internal static string SDE_LINK_DOWN {
            get {
                return ResourceManager.GetString("SDE_LINK_DOWN", resourceCulture);
            }
        }
        
        internal static string SDE_LINK_FORMAT_SELECTED {
            get {
                return ResourceManager.GetString("SDE_LINK_FORMAT_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_LINK_REPORT_BELOW {
            get {
                return ResourceManager.GetString("SDE_LINK_REPORT_BELOW", resourceCulture);
            }
        }
        
        internal static string SDE_LINK_UP {
            get {
                return ResourceManager.GetString("SDE_LINK_UP", resourceCulture);
            }
        }
        
        internal static string SDE_LIST {
            get {
                return ResourceManager.GetString("SDE_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_DEVICES_SELECTED {
            get {
                return ResourceManager.GetString("SDE_LIST_DEVICES_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_FAILED_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_LIST_FAILED_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_IPX_NETWORKS {
            get {
                return ResourceManager.GetString("SDE_LIST_IPX_NETWORKS", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_KNOWN_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_LIST_KNOWN_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PASSED_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_LIST_PASSED_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_POPULATED_BY {
            get {
                return ResourceManager.GetString("SDE_LIST_POPULATED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_POPULATED_BY1 {
            get {
                return ResourceManager.GetString("SDE_LIST_POPULATED_BY1", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PRINTERS_ESTABLISHED {
            get {
                return ResourceManager.GetString("SDE_LIST_PRINTERS_ESTABLISHED", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PRINTERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_LIST_PRINTERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PRINTERS_QUERY {
            get {
                return ResourceManager.GetString("SDE_LIST_PRINTERS_QUERY", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PRINTERS_QUERY1 {
            get {
                return ResourceManager.GetString("SDE_LIST_PRINTERS_QUERY1", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_PUBLISHED_QUEUES {
            get {
                return ResourceManager.GetString("SDE_LIST_PUBLISHED_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_LIST_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_SUBNETS_OBTAINED {
            get {
                return ResourceManager.GetString("SDE_LIST_SUBNETS_OBTAINED", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_USERS_BILLING {
            get {
                return ResourceManager.GetString("SDE_LIST_USERS_BILLING", resourceCulture);
            }
        }
        
        internal static string SDE_LIST_USERS_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_LIST_USERS_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_LOAD_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_LOAD_DOMAIN_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_LOAD_PAPER {
            get {
                return ResourceManager.GetString("SDE_LOAD_PAPER", resourceCulture);
            }
        }
        
        internal static string SDE_LOAD_PERCENTAGE {
            get {
                return ResourceManager.GetString("SDE_LOAD_PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL {
            get {
                return ResourceManager.GetString("SDE_LOCAL", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_LOCAL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_DIRECTORY_CONTAINING {
            get {
                return ResourceManager.GetString("SDE_LOCAL_DIRECTORY_CONTAINING", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_LOCAL_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_LINK_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_LOCAL_LINK_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_PRINTER {
            get {
                return ResourceManager.GetString("SDE_LOCAL_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_SUBNET {
            get {
                return ResourceManager.GetString("SDE_LOCAL_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_TIME {
            get {
                return ResourceManager.GetString("SDE_LOCAL_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_UI_KEYBOARD {
            get {
                return ResourceManager.GetString("SDE_LOCAL_UI_KEYBOARD", resourceCulture);
            }
        }
        
        internal static string SDE_LOCAL_UI_TOOLS {
            get {
                return ResourceManager.GetString("SDE_LOCAL_UI_TOOLS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCALITY_NAME {
            get {
                return ResourceManager.GetString("SDE_LOCALITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_LOCALLY_CREATED_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_LOCALLY_CREATED_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_LOCALLY_DEVICE_INTERNAL {
            get {
                return ResourceManager.GetString("SDE_LOCALLY_DEVICE_INTERNAL", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATE_FILE {
            get {
                return ResourceManager.GetString("SDE_LOCATE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATED_IN_SAME {
            get {
                return ResourceManager.GetString("SDE_LOCATED_IN_SAME", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION {
            get {
                return ResourceManager.GetString("SDE_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_ACCESS_RIGHTS {
            get {
                return ResourceManager.GetString("SDE_LOCATION_ACCESS_RIGHTS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_LOCATION_DESTINATION", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SOURCE {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_STORED_QUEUE {
            get {
                return ResourceManager.GetString("SDE_LOCATION_STORED_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_ACTIVATED {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_ACTIVATED", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_NEVER {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_NOT {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_OPERATION {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_SYNCHRONIZATION_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_LOCATION_SYNCHRONIZATION_SUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string SDE_LOCATION_OBREFEN_ASSET {
            get {
                return ResourceManager.GetString("SDE_LOCATION_OBREFEN_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_LOCKED {
            get {
                return ResourceManager.GetString("SDE_LOCKED", resourceCulture);
            }
        }
        
        internal static string SDE_LOCKED_DOWN {
            get {
                return ResourceManager.GetString("SDE_LOCKED_DOWN", resourceCulture);
            }
        }
        
        internal static string SDE_LOCKED_HIDDEN {
            get {
                return ResourceManager.GetString("SDE_LOCKED_HIDDEN", resourceCulture);
            }
        }
        
        internal static string SDE_LOCKED_VISIBLE {
            get {
                return ResourceManager.GetString("SDE_LOCKED_VISIBLE", resourceCulture);
            }
        }
        
        internal static string SDE_LOG {
            get {
                return ResourceManager.GetString("SDE_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_CANCEL_JOB {
            get {
                return ResourceManager.GetString("SDE_LOG_CANCEL_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_IN {
            get {
                return ResourceManager.GetString("SDE_LOG_IN", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_INFORM_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_LOG_INFORM_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_INTO_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_LOG_INTO_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_ON_AS {
            get {
                return ResourceManager.GetString("SDE_LOG_ON_AS", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_ONLY {
            get {
                return ResourceManager.GetString("SDE_LOG_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_ONLY_ALL {
            get {
                return ResourceManager.GetString("SDE_LOG_ONLY_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_ONLY_ANY {
            get {
                return ResourceManager.GetString("SDE_LOG_ONLY_ANY", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_TYPE {
            get {
                return ResourceManager.GetString("SDE_LOG_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_LOG_WITHOUT_INFORMING {
            get {
                return ResourceManager.GetString("SDE_LOG_WITHOUT_INFORMING", resourceCulture);
            }
        }
        
        internal static string SDE_LOGGED_ON_USER {
            get {
                return ResourceManager.GetString("SDE_LOGGED_ON_USER", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN {
            get {
                return ResourceManager.GetString("SDE_LOGIN", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_LOGIN_CREDENTIALS", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_FAILED {
            get {
                return ResourceManager.GetString("SDE_LOGIN_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_FAILED_PROVIDE {
            get {
                return ResourceManager.GetString("SDE_LOGIN_FAILED_PROVIDE", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_LOGIN_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_INFORMATION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_LOGIN_INFORMATION_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_NAME {
            get {
                return ResourceManager.GetString("SDE_LOGIN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_LOGIN_NAME_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_NAME_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_LOGIN_NAME_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_PAGE {
            get {
                return ResourceManager.GetString("SDE_LOGIN_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN_SOURCE {
            get {
                return ResourceManager.GetString("SDE_LOGIN_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_LOGIN3 {
            get {
                return ResourceManager.GetString("SDE_LOGIN3", resourceCulture);
            }
        }
        
        internal static string SDE_LOGOUT {
            get {
                return ResourceManager.GetString("SDE_LOGOUT", resourceCulture);
            }
        }
        
        internal static string SDE_LOGOUT2 {
            get {
                return ResourceManager.GetString("SDE_LOGOUT2", resourceCulture);
            }
        }
        
        internal static string SDE_LONG_EDGE {
            get {
                return ResourceManager.GetString("SDE_LONG_EDGE", resourceCulture);
            }
        }
        
        internal static string SDE_LOOK_IN {
            get {
                return ResourceManager.GetString("SDE_LOOK_IN", resourceCulture);
            }
        }
        
        internal static string SDE_LOOKING_REDUCE_OUTPUT {
            get {
                return ResourceManager.GetString("SDE_LOOKING_REDUCE_OUTPUT", resourceCulture);
            }
        }
        
        internal static string SDE_LOOKUP_DNS_NAMES {
            get {
                return ResourceManager.GetString("SDE_LOOKUP_DNS_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_LOW {
            get {
                return ResourceManager.GetString("SDE_LOW", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_CONSUMABLES_PERCENTAGE {
            get {
                return ResourceManager.GetString("SDE_LOW_CONSUMABLES_PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_DES56BIT_RC4128BIT {
            get {
                return ResourceManager.GetString("SDE_LOW_DES56BIT_RC4128BIT", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_PAPER {
            get {
                return ResourceManager.GetString("SDE_LOW_PAPER", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_POWER_SLEEP {
            get {
                return ResourceManager.GetString("SDE_LOW_POWER_SLEEP", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_PROFILE_DESKTOP {
            get {
                return ResourceManager.GetString("SDE_LOW_PROFILE_DESKTOP", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_RESOURCES {
            get {
                return ResourceManager.GetString("SDE_LOW_RESOURCES", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_SUPPLY_WARMING {
            get {
                return ResourceManager.GetString("SDE_LOW_SUPPLY_WARMING", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_SUPPLY_WARNING {
            get {
                return ResourceManager.GetString("SDE_LOW_SUPPLY_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_LOW_SUPPLY_WARNING1 {
            get {
                return ResourceManager.GetString("SDE_LOW_SUPPLY_WARNING1", resourceCulture);
            }
        }
        
        internal static string SDE_LOWER_CASE_PDFXPS {
            get {
                return ResourceManager.GetString("SDE_LOWER_CASE_PDFXPS", resourceCulture);
            }
        }
        
        internal static string SDE_LPAREN2 {
            get {
                return ResourceManager.GetString("SDE_LPAREN2", resourceCulture);
            }
        }
        
        internal static string SDE_LPD {
            get {
                return ResourceManager.GetString("SDE_LPD", resourceCulture);
            }
        }
        
        internal static string SDE_LPD_SERVER {
            get {
                return ResourceManager.GetString("SDE_LPD_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_LPR_QUEUE_NAME {
            get {
                return ResourceManager.GetString("SDE_LPR_QUEUE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_LPRLPD {
            get {
                return ResourceManager.GetString("SDE_LPRLPD", resourceCulture);
            }
        }
        
        internal static string SDE_LPRLPD_ENABLED {
            get {
                return ResourceManager.GetString("SDE_LPRLPD_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_LPRLPD_MAXIMUM_NUMBER {
            get {
                return ResourceManager.GetString("SDE_LPRLPD_MAXIMUM_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_LPRLPD_PORT {
            get {
                return ResourceManager.GetString("SDE_LPRLPD_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_LPTCOM {
            get {
                return ResourceManager.GetString("SDE_LPTCOM", resourceCulture);
            }
        }
        
        internal static string SDE_LUNCH_BOX {
            get {
                return ResourceManager.GetString("SDE_LUNCH_BOX", resourceCulture);
            }
        }
        
        internal static string SDE_LUXEMBOURG {
            get {
                return ResourceManager.GetString("SDE_LUXEMBOURG", resourceCulture);
            }
        }
        
        internal static string SDE_MAC_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_MAC_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_MAC_ADDRESS_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MAC_ADDRESS_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_AUTHENTICATION_NOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_MACHINE_AUTHENTICATION_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_CONFIGURATION_INCORRECT {
            get {
                return ResourceManager.GetString("SDE_MACHINE_CONFIGURATION_INCORRECT", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_DOMAIN_NAME1 {
            get {
                return ResourceManager.GetString("SDE_MACHINE_DOMAIN_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_STATUS {
            get {
                return ResourceManager.GetString("SDE_MACHINE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_STATUS_PATHWAY {
            get {
                return ResourceManager.GetString("SDE_MACHINE_STATUS_PATHWAY", resourceCulture);
            }
        }
        
        internal static string SDE_MACHINE_UP_TIME {
            get {
                return ResourceManager.GetString("SDE_MACHINE_UP_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_MAGADAN_SOLOMON_IS {
            get {
                return ResourceManager.GetString("SDE_MAGADAN_SOLOMON_IS", resourceCulture);
            }
        }
        
        internal static string SDE_MAGAZINE {
            get {
                return ResourceManager.GetString("SDE_MAGAZINE", resourceCulture);
            }
        }
        
        internal static string SDE_MAGENTA_TONER {
            get {
                return ResourceManager.GetString("SDE_MAGENTA_TONER", resourceCulture);
            }
        }
        
        internal static string SDE_MAGNUM_CODEV_IMAGE {
            get {
                return ResourceManager.GetString("SDE_MAGNUM_CODEV_IMAGE", resourceCulture);
            }
        }
        
        internal static string SDE_MAILBOX {
            get {
                return ResourceManager.GetString("SDE_MAILBOX", resourceCulture);
            }
        }
        
        internal static string SDE_MAILING_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_MAILING_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_MAILTOXGSUSAXEROXCOM {
            get {
                return ResourceManager.GetString("SDE_MAILTOXGSUSAXEROXCOM", resourceCulture);
            }
        }
        
        internal static string SDE_MAIN_SYSTEM_CHASSIS {
            get {
                return ResourceManager.GetString("SDE_MAIN_SYSTEM_CHASSIS", resourceCulture);
            }
        }
        
        internal static string SDE_MAINTENANCE_ASSISTANCEEMAIL_MSG {
            get {
                return ResourceManager.GetString("SDE_MAINTENANCE_ASSISTANCEEMAIL_MSG", resourceCulture);
            }
        }
        
        internal static string SDE_MAINTENANCE_ASSISTANCEEMAIL_MSG2 {
            get {
                return ResourceManager.GetString("SDE_MAINTENANCE_ASSISTANCEEMAIL_MSG2", resourceCulture);
            }
        }
        
        internal static string SDE_MAINTENANCE_ASSISTANT {
            get {
                return ResourceManager.GetString("SDE_MAINTENANCE_ASSISTANT", resourceCulture);
            }
        }
        
        internal static string SDE_MAKE_DESIRED_CHANGES {
            get {
                return ResourceManager.GetString("SDE_MAKE_DESIRED_CHANGES", resourceCulture);
            }
        }
        
        internal static string SDE_MALAYSIA {
            get {
                return ResourceManager.GetString("SDE_MALAYSIA", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE {
            get {
                return ResourceManager.GetString("SDE_MANAGE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_MANAGE_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_CONNECTION_XAM {
            get {
                return ResourceManager.GetString("SDE_MANAGE_CONNECTION_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_CONNECTION_XHD {
            get {
                return ResourceManager.GetString("SDE_MANAGE_CONNECTION_XHD", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_CONNECTIONS_OTHER {
            get {
                return ResourceManager.GetString("SDE_MANAGE_CONNECTIONS_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_CUSTOMERS_SOMETIMES {
            get {
                return ResourceManager.GetString("SDE_MANAGE_CUSTOMERS_SOMETIMES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_DIGITAL_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_MANAGE_DIGITAL_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_MANAGE_DOCUMENT_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_INSTALLATION_MOBILE {
            get {
                return ResourceManager.GetString("SDE_MANAGE_INSTALLATION_MOBILE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_LICENSE_KEY {
            get {
                return ResourceManager.GetString("SDE_MANAGE_LICENSE_KEY", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_LICENSE_KEY1 {
            get {
                return ResourceManager.GetString("SDE_MANAGE_LICENSE_KEY1", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_MCAFEE_EMBEDDED {
            get {
                return ResourceManager.GetString("SDE_MANAGE_MCAFEE_EMBEDDED", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_POLICIES_WHICH {
            get {
                return ResourceManager.GetString("SDE_MANAGE_POLICIES_WHICH", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_MANAGE_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_QUEUES {
            get {
                return ResourceManager.GetString("SDE_MANAGE_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_RULES_USED {
            get {
                return ResourceManager.GetString("SDE_MANAGE_RULES_USED", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_SETTINGS_ENABLING {
            get {
                return ResourceManager.GetString("SDE_MANAGE_SETTINGS_ENABLING", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_SETTINGS_SUPPORT {
            get {
                return ResourceManager.GetString("SDE_MANAGE_SETTINGS_SUPPORT", resourceCulture);
            }
        }
    }
}
