namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_SET_PCTPAGE_INCOMING {
            get {
                return ResourceManager.GetString("SDE_SET_PCTPAGE_INCOMING", resourceCulture);
            }
        }
        
        internal static string SDE_SET_PRINT_QUOTAS {
            get {
                return ResourceManager.GetString("SDE_SET_PRINT_QUOTAS", resourceCulture);
            }
        }
        
        internal static string SDE_SET_PRINT_QUOTAS1 {
            get {
                return ResourceManager.GetString("SDE_SET_PRINT_QUOTAS1", resourceCulture);
            }
        }
        
        internal static string SDE_SET_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_SET_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SET_SITE_LICENSE {
            get {
                return ResourceManager.GetString("SDE_SET_SITE_LICENSE", resourceCulture);
            }
        }
        
        internal static string SDE_SET_USERS_ACCOUNTS {
            get {
                return ResourceManager.GetString("SDE_SET_USERS_ACCOUNTS", resourceCulture);
            }
        }
        
        internal static string SDE_SET_VALIDATION_SERVER {
            get {
                return ResourceManager.GetString("SDE_SET_VALIDATION_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SET_VALUE_TO {
            get {
                return ResourceManager.GetString("SDE_SET_VALUE_TO", resourceCulture);
            }
        }
        
        internal static string SDE_SET_VALUE_TO1 {
            get {
                return ResourceManager.GetString("SDE_SET_VALUE_TO1", resourceCulture);
            }
        }
        
        internal static string SDE_SETS_SUPPLIES_DATA {
            get {
                return ResourceManager.GetString("SDE_SETS_SUPPLIES_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_SETS_UP_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_SETS_UP_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_SETTING {
            get {
                return ResourceManager.GetString("SDE_SETTING", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_APPLY_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_APPLY_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_BACKUP {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_BACKUP", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_CAN_BE {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_CAN_BE", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_CAN_BE1 {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_CAN_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_SAVE_NEW {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_SAVE_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_SAVED_VALIDATED {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_SAVED_VALIDATED", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_TEMPLATE_WILL {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_TEMPLATE_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_USED_BY {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_USED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_SETTINGS_VALIDATED_SAVED {
            get {
                return ResourceManager.GetString("SDE_SETTINGS_VALIDATED_SAVED", resourceCulture);
            }
        }
        
        internal static string SDE_SETUP {
            get {
                return ResourceManager.GetString("SDE_SETUP", resourceCulture);
            }
        }
        
        internal static string SDE_SEVERITY {
            get {
                return ResourceManager.GetString("SDE_SEVERITY", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE {
            get {
                return ResourceManager.GetString("SDE_SHARE", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE_DOCUMENT_PATH {
            get {
                return ResourceManager.GetString("SDE_SHARE_DOCUMENT_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE_NAME {
            get {
                return ResourceManager.GetString("SDE_SHARE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE_NAME_COMMENT {
            get {
                return ResourceManager.GetString("SDE_SHARE_NAME_COMMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE_NAME_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_SHARE_NAME_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SHARE_NAME_DOES {
            get {
                return ResourceManager.GetString("SDE_SHARE_NAME_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_SHARPEN_1 {
            get {
                return ResourceManager.GetString("SDE_SHARPEN_1", resourceCulture);
            }
        }
        
        internal static string SDE_SHARPEN_2 {
            get {
                return ResourceManager.GetString("SDE_SHARPEN_2", resourceCulture);
            }
        }
        
        internal static string SDE_SHARPEN_3 {
            get {
                return ResourceManager.GetString("SDE_SHARPEN_3", resourceCulture);
            }
        }
        
        internal static string SDE_SHARPENSOFTEN {
            get {
                return ResourceManager.GetString("SDE_SHARPENSOFTEN", resourceCulture);
            }
        }
        
        internal static string SDE_SHEET_ROTATE {
            get {
                return ResourceManager.GetString("SDE_SHEET_ROTATE", resourceCulture);
            }
        }
        
        internal static string SDE_SHEETS {
            get {
                return ResourceManager.GetString("SDE_SHEETS", resourceCulture);
            }
        }
        
        internal static string SDE_SHIFTJIS {
            get {
                return ResourceManager.GetString("SDE_SHIFTJIS", resourceCulture);
            }
        }
        
        internal static string SDE_SHORT_EDGE {
            get {
                return ResourceManager.GetString("SDE_SHORT_EDGE", resourceCulture);
            }
        }
        
        internal static string SDE_SHOULD_ADDRESS_ALL {
            get {
                return ResourceManager.GetString("SDE_SHOULD_ADDRESS_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_SHOULD_ADDRESS_ONE {
            get {
                return ResourceManager.GetString("SDE_SHOULD_ADDRESS_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW {
            get {
                return ResourceManager.GetString("SDE_SHOW", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_COMMENT {
            get {
                return ResourceManager.GetString("SDE_SHOW_COMMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_SHOW_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_CUSTOM_TITLE {
            get {
                return ResourceManager.GetString("SDE_SHOW_CUSTOM_TITLE", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_DEFAULT_TITLE {
            get {
                return ResourceManager.GetString("SDE_SHOW_DEFAULT_TITLE", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_DEFAULTTEMPLATE_THETEMPLATES {
            get {
                return ResourceManager.GetString("SDE_SHOW_DEFAULTTEMPLATE_THETEMPLATES", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_HISTORY {
            get {
                return ResourceManager.GetString("SDE_SHOW_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_HOST_NAME {
            get {
                return ResourceManager.GetString("SDE_SHOW_HOST_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_INFORMATION_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SHOW_INFORMATION_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_IPV4_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SHOW_IPV4_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_LINK {
            get {
                return ResourceManager.GetString("SDE_SHOW_LINK", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_NETWORK_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_SHOW_NETWORK_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_POPUPS {
            get {
                return ResourceManager.GetString("SDE_SHOW_POPUPS", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_POPUPS_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SHOW_POPUPS_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_POPUPS_UNTIL {
            get {
                return ResourceManager.GetString("SDE_SHOW_POPUPS_UNTIL", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_PRICE {
            get {
                return ResourceManager.GetString("SDE_SHOW_PRICE", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_PRINTER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SHOW_PRINTER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_QUEUES {
            get {
                return ResourceManager.GetString("SDE_SHOW_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_SENDER_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SHOW_SENDER_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SHOW_TITLE_BAR {
            get {
                return ResourceManager.GetString("SDE_SHOW_TITLE_BAR", resourceCulture);
            }
        }
        
        internal static string SDE_SHOWS_MAPPING_BETWEEN {
            get {
                return ResourceManager.GetString("SDE_SHOWS_MAPPING_BETWEEN", resourceCulture);
            }
        }
        
        internal static string SDE_SHOWS_MAPPING_BETWEEN1 {
            get {
                return ResourceManager.GetString("SDE_SHOWS_MAPPING_BETWEEN1", resourceCulture);
            }
        }
        
        internal static string SDE_SIDES {
            get {
                return ResourceManager.GetString("SDE_SIDES", resourceCulture);
            }
        }
        
        internal static string SDE_SIDES_IMAGED {
            get {
                return ResourceManager.GetString("SDE_SIDES_IMAGED", resourceCulture);
            }
        }
        
        internal static string SDE_SIDEWAYS_IMAGES {
            get {
                return ResourceManager.GetString("SDE_SIDEWAYS_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE1 {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE1", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE2 {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE2", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE3 {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE3", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE4 {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE4", resourceCulture);
            }
        }
        
        internal static string SDE_SIGNATURE_TEXT_LINE5 {
            get {
                return ResourceManager.GetString("SDE_SIGNATURE_TEXT_LINE5", resourceCulture);
            }
        }
        
        internal static string SDE_SIMPLE {
            get {
                return ResourceManager.GetString("SDE_SIMPLE", resourceCulture);
            }
        }
        
        internal static string SDE_SIMPLE_TEXT_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_SIMPLE_TEXT_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_SIMPLIFIED_CHINESE {
            get {
                return ResourceManager.GetString("SDE_SIMPLIFIED_CHINESE", resourceCulture);
            }
        }
        
        internal static string SDE_SINGAPORE {
            get {
                return ResourceManager.GetString("SDE_SINGAPORE", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SINGLE_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_ADDRESS_DNS {
            get {
                return ResourceManager.GetString("SDE_SINGLE_ADDRESS_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SINGLE_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_IP_ADDRESS1 {
            get {
                return ResourceManager.GetString("SDE_SINGLE_IP_ADDRESS1", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_IPV4IPV6DNS {
            get {
                return ResourceManager.GetString("SDE_SINGLE_IPV4IPV6DNS", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_SINGLE_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SINGLE_SIDE {
            get {
                return ResourceManager.GetString("SDE_SINGLE_SIDE", resourceCulture);
            }
        }
        
        internal static string SDE_SITE {
            get {
                return ResourceManager.GetString("SDE_SITE", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_SITE_ADMINISTRATOR", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_ADMINISTRATOR_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SITE_ADMINISTRATOR_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_ADMINISTRATOR_XRM {
            get {
                return ResourceManager.GetString("SDE_SITE_ADMINISTRATOR_XRM", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_CONTACT {
            get {
                return ResourceManager.GetString("SDE_SITE_CONTACT", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_SITE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_MOVED {
            get {
                return ResourceManager.GetString("SDE_SITE_MOVED", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_NAME {
            get {
                return ResourceManager.GetString("SDE_SITE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_NO_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SITE_NO_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SITE_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_SITE_NOT_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_SIZE {
            get {
                return ResourceManager.GetString("SDE_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_SKILL_LEVEL {
            get {
                return ResourceManager.GetString("SDE_SKILL_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_SKIP {
            get {
                return ResourceManager.GetString("SDE_SKIP", resourceCulture);
            }
        }
        
        internal static string SDE_SKIP_CONFIRMATION_MESSAGES {
            get {
                return ResourceManager.GetString("SDE_SKIP_CONFIRMATION_MESSAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SKIP_MESSAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_SKIP_MESSAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SKIP_MESSAGES {
            get {
                return ResourceManager.GetString("SDE_SKIP_MESSAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SLIT {
            get {
                return ResourceManager.GetString("SDE_SLIT", resourceCulture);
            }
        }
        
        internal static string SDE_SLP {
            get {
                return ResourceManager.GetString("SDE_SLP", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_DIRECTORY_AGENT {
            get {
                return ResourceManager.GetString("SDE_SLP_DIRECTORY_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SLP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_MULTICAST_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SLP_MULTICAST_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_MULTICAST_MTU {
            get {
                return ResourceManager.GetString("SDE_SLP_MULTICAST_MTU", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_MULTICAST_RADIUS {
            get {
                return ResourceManager.GetString("SDE_SLP_MULTICAST_RADIUS", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_PORT {
            get {
                return ResourceManager.GetString("SDE_SLP_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_SCOPE_1 {
            get {
                return ResourceManager.GetString("SDE_SLP_SCOPE_1", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_SCOPE_2 {
            get {
                return ResourceManager.GetString("SDE_SLP_SCOPE_2", resourceCulture);
            }
        }
        
        internal static string SDE_SLP_SCOPE_3 {
            get {
                return ResourceManager.GetString("SDE_SLP_SCOPE_3", resourceCulture);
            }
        }
        
        internal static string SDE_SMALL {
            get {
                return ResourceManager.GetString("SDE_SMALL", resourceCulture);
            }
        }
        
        internal static string SDE_SMALL_ICON_URL {
            get {
                return ResourceManager.GetString("SDE_SMALL_ICON_URL", resourceCulture);
            }
        }
        
        internal static string SDE_SMALL_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_SMALL_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SMB {
            get {
                return ResourceManager.GetString("SDE_SMB", resourceCulture);
            }
        }
        
        internal static string SDE_SMB_ALTERNATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_SMB_ALTERNATE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SMB_PRIMARY_SERVER {
            get {
                return ResourceManager.GetString("SDE_SMB_PRIMARY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SMB_WINDOWS_2000 {
            get {
                return ResourceManager.GetString("SDE_SMB_WINDOWS_2000", resourceCulture);
            }
        }
        
        internal static string SDE_SMB_WINDOWS_NT {
            get {
                return ResourceManager.GetString("SDE_SMB_WINDOWS_NT", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP {
            get {
                return ResourceManager.GetString("SDE_SMTP", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_FROM_EMAIL {
            get {
                return ResourceManager.GetString("SDE_SMTP_FROM_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_PORT {
            get {
                return ResourceManager.GetString("SDE_SMTP_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_PORT_ENTERED {
            get {
                return ResourceManager.GetString("SDE_SMTP_PORT_ENTERED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SECURITY {
            get {
                return ResourceManager.GetString("SDE_SMTP_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SECURITY_NEEDED {
            get {
                return ResourceManager.GetString("SDE_SMTP_SECURITY_NEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SECURITYONLY_NEEDED {
            get {
                return ResourceManager.GetString("SDE_SMTP_SECURITYONLY_NEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_ALREADY {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_BLOCKED {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_BLOCKED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_NAME {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_NOT {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_PING {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_PING", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_PING1 {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_PING1", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_SETTINGS1 {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_SETTINGS1", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_SETTINGS2 {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_SETTINGS2", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SERVER_TEST {
            get {
                return ResourceManager.GetString("SDE_SMTP_SERVER_TEST", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SMTP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SETTINGS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_SMTP_SETTINGS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SETTINGS_CONFIGURED1 {
            get {
                return ResourceManager.GetString("SDE_SMTP_SETTINGS_CONFIGURED1", resourceCulture);
            }
        }
        
        internal static string SDE_SMTP_SETTINGS_MUST {
            get {
                return ResourceManager.GetString("SDE_SMTP_SETTINGS_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_SNA_CHARACTER_STRING {
            get {
                return ResourceManager.GetString("SDE_SNA_CHARACTER_STRING", resourceCulture);
            }
        }
        
        internal static string SDE_SNAP {
            get {
                return ResourceManager.GetString("SDE_SNAP", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP {
            get {
                return ResourceManager.GetString("SDE_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_ACCESS {
            get {
                return ResourceManager.GetString("SDE_SNMP_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_COMMUNITY_NAMES {
            get {
                return ResourceManager.GetString("SDE_SNMP_COMMUNITY_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_COMMUNITY_NAMES1 {
            get {
                return ResourceManager.GetString("SDE_SNMP_COMMUNITY_NAMES1", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_COMMUNITY_STRING1 {
            get {
                return ResourceManager.GetString("SDE_SNMP_COMMUNITY_STRING1", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_ERROR {
            get {
                return ResourceManager.GetString("SDE_SNMP_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_ERROR_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SNMP_ERROR_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_ERROR_PRODNAME {
            get {
                return ResourceManager.GetString("SDE_SNMP_ERROR_PRODNAME", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_GET_COMMUNITY1 {
            get {
                return ResourceManager.GetString("SDE_SNMP_GET_COMMUNITY1", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_LOCK_NOT {
            get {
                return ResourceManager.GetString("SDE_SNMP_LOCK_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_SETTINGS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_SNMP_SETTINGS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_SETTINGS_USED {
            get {
                return ResourceManager.GetString("SDE_SNMP_SETTINGS_USED", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_SETTINGS_WRITTEN {
            get {
                return ResourceManager.GetString("SDE_SNMP_SETTINGS_WRITTEN", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_SYSTEM_LOCATION {
            get {
                return ResourceManager.GetString("SDE_SNMP_SYSTEM_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_TRAP_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SNMP_TRAP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V1V2 {
            get {
                return ResourceManager.GetString("SDE_SNMP_V1V2", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V1V2_DEPENDENCY {
            get {
                return ResourceManager.GetString("SDE_SNMP_V1V2_DEPENDENCY", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V2 {
            get {
                return ResourceManager.GetString("SDE_SNMP_V2", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V3 {
            get {
                return ResourceManager.GetString("SDE_SNMP_V3", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V3_IP {
            get {
                return ResourceManager.GetString("SDE_SNMP_V3_IP", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V3_PASSWORDSBASED {
            get {
                return ResourceManager.GetString("SDE_SNMP_V3_PASSWORDSBASED", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V3_SECURITY {
            get {
                return ResourceManager.GetString("SDE_SNMP_V3_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_SNMP_V3_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SNMP_V3_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SNMPV3RELATED_ERROR_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_SNMPV3RELATED_ERROR_OCCURRED", resourceCulture);
            }
        }
        
        internal static string SDE_SOCKET_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("SDE_SOCKET_CONNECTION_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTEN_1 {
            get {
                return ResourceManager.GetString("SDE_SOFTEN_1", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTEN_2 {
            get {
                return ResourceManager.GetString("SDE_SOFTEN_2", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTEN_3 {
            get {
                return ResourceManager.GetString("SDE_SOFTEN_3", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTSURFER_SOFT_URL {
            get {
                return ResourceManager.GetString("SDE_SOFTSURFER_SOFT_URL", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTWARE_LINKS {
            get {
                return ResourceManager.GetString("SDE_SOFTWARE_LINKS", resourceCulture);
            }
        }
        
        internal static string SDE_SOFTWARE_VERSION {
            get {
                return ResourceManager.GetString("SDE_SOFTWARE_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_SOLID_INK {
            get {
                return ResourceManager.GetString("SDE_SOLID_INK", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_DEVICES_DO {
            get {
                return ResourceManager.GetString("SDE_SOME_DEVICES_DO", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_DEVICES_REQUIRE {
            get {
                return ResourceManager.GetString("SDE_SOME_DEVICES_REQUIRE", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_DEVICES_REQUIRE1 {
            get {
                return ResourceManager.GetString("SDE_SOME_DEVICES_REQUIRE1", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_DEVICES_REQUIRE2 {
            get {
                return ResourceManager.GetString("SDE_SOME_DEVICES_REQUIRE2", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_DEVICES_SLOW {
            get {
                return ResourceManager.GetString("SDE_SOME_DEVICES_SLOW", resourceCulture);
            }
        }
    }
}
