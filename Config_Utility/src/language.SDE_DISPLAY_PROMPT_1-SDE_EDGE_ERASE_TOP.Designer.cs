namespace Config_Utility {
    
    
    internal partial class language {
        
        internal static string SDE_DISPLAY_PROMPT_1 {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_PROMPT_1", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_PROMPT_2 {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_PROMPT_2", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_REPORT {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_SERVERS_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_SERVERS_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_SUMMARY_ALL {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_SUMMARY_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_TOOL_TRAY {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_TOOL_TRAY", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_UNMANAGED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_UNMANAGED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAY_VALUES {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAYS_TREND_OVER {
            get {
                return ResourceManager.GetString("SDE_DISPLAYS_TREND_OVER", resourceCulture);
            }
        }
        
        internal static string SDE_DISPLAYS_VERSION_STATUS {
            get {
                return ResourceManager.GetString("SDE_DISPLAYS_VERSION_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_DISTINGUISHED {
            get {
                return ResourceManager.GetString("SDE_DISTINGUISHED", resourceCulture);
            }
        }
        
        internal static string SDE_DISTRIBUTION {
            get {
                return ResourceManager.GetString("SDE_DISTRIBUTION", resourceCulture);
            }
        }
        
        internal static string SDE_DISTRIBUTION_TEMPLATES {
            get {
                return ResourceManager.GetString("SDE_DISTRIBUTION_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string SDE_DL {
            get {
                return ResourceManager.GetString("SDE_DL", resourceCulture);
            }
        }
        
        internal static string SDE_DLCLLC_PORT {
            get {
                return ResourceManager.GetString("SDE_DLCLLC_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_DNS {
            get {
                return ResourceManager.GetString("SDE_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("SDE_DNS_DOMAIN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAME_ALREADY {
            get {
                return ResourceManager.GetString("SDE_DNS_NAME_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAME_IP {
            get {
                return ResourceManager.GetString("SDE_DNS_NAME_IP", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAME_IP3 {
            get {
                return ResourceManager.GetString("SDE_DNS_NAME_IP3", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAME_NOT {
            get {
                return ResourceManager.GetString("SDE_DNS_NAME_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAMES {
            get {
                return ResourceManager.GetString("SDE_DNS_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_NAMES_COULD {
            get {
                return ResourceManager.GetString("SDE_DNS_NAMES_COULD", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_RESOLUTION {
            get {
                return ResourceManager.GetString("SDE_DNS_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string SDE_DNS_SNMP {
            get {
                return ResourceManager.GetString("SDE_DNS_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_DNS1 {
            get {
                return ResourceManager.GetString("SDE_DNS1", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_ALLOW {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_ALLOW", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_ALLOW1 {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_ALLOW1", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_CREATE1 {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_CREATE1", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_FIND {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_FIND", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_INSTALL {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_INSTALL", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_REGISTER {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_REGISTER", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_REMOVE {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_REMOVE", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_SUPPRESS {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_SUPPRESS", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_SUPPRESS1 {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_SUPPRESS1", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_SYNCHRONIZE {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_SYNCHRONIZE", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_TRACK {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_TRACK", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOT_USE1 {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_USE1", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOTHING_ICMP {
            get {
                return ResourceManager.GetString("SDE_DO_NOTHING_ICMP", resourceCulture);
            }
        }
        
        internal static string SDE_DO_NOTHING_SNMP {
            get {
                return ResourceManager.GetString("SDE_DO_NOTHING_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_DO_WANT_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_DO_WANT_CONTINUE", resourceCulture);
            }
        }
        
        internal static string SDE_DO_WANT_STOP1 {
            get {
                return ResourceManager.GetString("SDE_DO_WANT_STOP1", resourceCulture);
            }
        }
        
        internal static string SDE_DOCKING_STATION {
            get {
                return ResourceManager.GetString("SDE_DOCKING_STATION", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_CONVERSION_TYPE {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_CONVERSION_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_FORMAT {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_LIST {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_MANAGEMENT_FIELD {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_MANAGEMENT_FIELD", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_MANAGEMENT_FIELDS {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_MANAGEMENT_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_NAME {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_OPTION_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_OPTION_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_OWNER {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_OWNER", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_PATH {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_PATH_CANNOT {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_PATH_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_PRICE_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_PRICE_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_TYPE_FMTSTR3 {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_TYPE_FMTSTR3", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUMENTS {
            get {
                return ResourceManager.GetString("SDE_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string SDE_DOCUSP_DEVICE_BASED {
            get {
                return ResourceManager.GetString("SDE_DOCUSP_DEVICE_BASED", resourceCulture);
            }
        }
        
        internal static string SDE_DOES_NOT_CONTAIN {
            get {
                return ResourceManager.GetString("SDE_DOES_NOT_CONTAIN", resourceCulture);
            }
        }
        
        internal static string SDE_DOES_NOT_EXIST {
            get {
                return ResourceManager.GetString("SDE_DOES_NOT_EXIST", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_CONTROLLERS {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_CONTROLLERS", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_CONTROLLERS_QUERIED {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_CONTROLLERS_QUERIED", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_FILTER {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_FILTER_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_FILTER_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_LIST {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAIN_WORKGROUP {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_WORKGROUP", resourceCulture);
            }
        }
        
        internal static string SDE_DOMAINS {
            get {
                return ResourceManager.GetString("SDE_DOMAINS", resourceCulture);
            }
        }
        
        internal static string SDE_DOMINO {
            get {
                return ResourceManager.GetString("SDE_DOMINO", resourceCulture);
            }
        }
        
        internal static string SDE_DONT_HAVE_ACCESS {
            get {
                return ResourceManager.GetString("SDE_DONT_HAVE_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_DOOR_OPEN {
            get {
                return ResourceManager.GetString("SDE_DOOR_OPEN", resourceCulture);
            }
        }
        
        internal static string SDE_DOT_MATRIX_24 {
            get {
                return ResourceManager.GetString("SDE_DOT_MATRIX_24", resourceCulture);
            }
        }
        
        internal static string SDE_DOT_MATRIX_9 {
            get {
                return ResourceManager.GetString("SDE_DOT_MATRIX_9", resourceCulture);
            }
        }
        
        internal static string SDE_DOT_MATRIX_OTHER {
            get {
                return ResourceManager.GetString("SDE_DOT_MATRIX_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_DOT_MATRIX_PRINTER {
            get {
                return ResourceManager.GetString("SDE_DOT_MATRIX_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_DOT_ROW {
            get {
                return ResourceManager.GetString("SDE_DOT_ROW", resourceCulture);
            }
        }
        
        internal static string SDE_DOUBLE_COUNTING_WARNING {
            get {
                return ResourceManager.GetString("SDE_DOUBLE_COUNTING_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_DOWN {
            get {
                return ResourceManager.GetString("SDE_DOWN", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_32BIT {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_32BIT", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_64BIT {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_64BIT", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_APPLICATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_APPLICATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_APPLICATION_SETTINGS1 {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_APPLICATION_SETTINGS1", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_APPLICATION_SETTINGS2 {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_APPLICATION_SETTINGS2", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_CREO_JTA {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_CREO_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_FILE {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_JTA {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_NOW {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_PRINT_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_PRINTER_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_PRINTER_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_SOFTWARE_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_SOFTWARE_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_SOFTWARE_INSTALLATION1 {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_SOFTWARE_INSTALLATION1", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_SOFTWARE_INSTALLATION2 {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_SOFTWARE_INSTALLATION2", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_SOFTWARE_INSTALLATION3 {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_SOFTWARE_INSTALLATION3", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_STATUS {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_UPGRADE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOAD_URL_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_URL_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOADED_JTA {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADED_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_DOWNLOADED_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADED_PRINT_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_DPI {
            get {
                return ResourceManager.GetString("SDE_DPI", resourceCulture);
            }
        }
        
        internal static string SDE_DQUOT {
            get {
                return ResourceManager.GetString("SDE_DQUOT", resourceCulture);
            }
        }
        
        internal static string SDE_DRAFT {
            get {
                return ResourceManager.GetString("SDE_DRAFT", resourceCulture);
            }
        }
        
        internal static string SDE_DRAFT_PRINT_SAMPLE {
            get {
                return ResourceManager.GetString("SDE_DRAFT_PRINT_SAMPLE", resourceCulture);
            }
        }
        
        internal static string SDE_DRAG_COLUMN_HEADER {
            get {
                return ResourceManager.GetString("SDE_DRAG_COLUMN_HEADER", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER {
            get {
                return ResourceManager.GetString("SDE_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_DRIVER_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_ACTIONS_SELECT {
            get {
                return ResourceManager.GetString("SDE_DRIVER_ACTIONS_SELECT", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_DOWNLOAD_NEVER {
            get {
                return ResourceManager.GetString("SDE_DRIVER_DOWNLOAD_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_DOWNLOAD_URL {
            get {
                return ResourceManager.GetString("SDE_DRIVER_DOWNLOAD_URL", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_HAVE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_DRIVER_HAVE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_HAVE_SELECTED1 {
            get {
                return ResourceManager.GetString("SDE_DRIVER_HAVE_SELECTED1", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_HAVE_SELECTED2 {
            get {
                return ResourceManager.GetString("SDE_DRIVER_HAVE_SELECTED2", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_INFO {
            get {
                return ResourceManager.GetString("SDE_DRIVER_INFO", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_INSTALLATION_SERVER {
            get {
                return ResourceManager.GetString("SDE_DRIVER_INSTALLATION_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_LINKS {
            get {
                return ResourceManager.GetString("SDE_DRIVER_LINKS", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_NAME {
            get {
                return ResourceManager.GetString("SDE_DRIVER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_SIGNING_POLICY {
            get {
                return ResourceManager.GetString("SDE_DRIVER_SIGNING_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVER_STAGING_AREA {
            get {
                return ResourceManager.GetString("SDE_DRIVER_STAGING_AREA", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVERS {
            get {
                return ResourceManager.GetString("SDE_DRIVERS", resourceCulture);
            }
        }
        
        internal static string SDE_DRIVERS_PRINTER_DRIVER {
            get {
                return ResourceManager.GetString("SDE_DRIVERS_PRINTER_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_DRUM_CARTRIDGES {
            get {
                return ResourceManager.GetString("SDE_DRUM_CARTRIDGES", resourceCulture);
            }
        }
        
        internal static string SDE_DRUM_INVALID {
            get {
                return ResourceManager.GetString("SDE_DRUM_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_DRUM_MISSING {
            get {
                return ResourceManager.GetString("SDE_DRUM_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_DRUM_REORDER {
            get {
                return ResourceManager.GetString("SDE_DRUM_REORDER", resourceCulture);
            }
        }
        
        internal static string SDE_DRUM_REPLACE {
            get {
                return ResourceManager.GetString("SDE_DRUM_REPLACE", resourceCulture);
            }
        }
        
        internal static string SDE_DUE_POTENTIAL_POWER {
            get {
                return ResourceManager.GetString("SDE_DUE_POTENTIAL_POWER", resourceCulture);
            }
        }
        
        internal static string SDE_DUMP_THEN_HALT {
            get {
                return ResourceManager.GetString("SDE_DUMP_THEN_HALT", resourceCulture);
            }
        }
        
        internal static string SDE_DUMP_THEN_REBOOT {
            get {
                return ResourceManager.GetString("SDE_DUMP_THEN_REBOOT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX {
            get {
                return ResourceManager.GetString("SDE_DUPLEX", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_BINDING {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_BINDING", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_BLANK_PAGES {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_BLANK_PAGES", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_CAPABLE1 {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_CAPABLE1", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_COPY_COUNT {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_COPY_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_COPY_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_COPY_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PAGE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PAGE_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PAGE_COUNT2 {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PAGE_COUNT2", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PERCENT {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PERCENT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PERCENTAGE {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PRINT {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PRINT_COUNT {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PRINT_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLEX_PRINT_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_DUPLEX_PRINT_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLICATE_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_DUPLICATE_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLICATE_ENTRY_ALREADY {
            get {
                return ResourceManager.GetString("SDE_DUPLICATE_ENTRY_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLICATE_SUBSCRIPTION_NAME {
            get {
                return ResourceManager.GetString("SDE_DUPLICATE_SUBSCRIPTION_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLICATEINVALID_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SDE_DUPLICATEINVALID_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_DUPLICATES_FOUND {
            get {
                return ResourceManager.GetString("SDE_DUPLICATES_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_DURATION {
            get {
                return ResourceManager.GetString("SDE_DURATION", resourceCulture);
            }
        }
        
        internal static string SDE_DUTCH {
            get {
                return ResourceManager.GetString("SDE_DUTCH", resourceCulture);
            }
        }
        
        internal static string SDE_DYNAMIC_MESSAGE_FOLLOWED {
            get {
                return ResourceManager.GetString("SDE_DYNAMIC_MESSAGE_FOLLOWED", resourceCulture);
            }
        }
        
        internal static string SDE_DYNAMIC_MESSAGE_GENERATED {
            get {
                return ResourceManager.GetString("SDE_DYNAMIC_MESSAGE_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_DYNAMIC_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_DYNAMIC_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_DYNAMIC_SMTP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_DYNAMIC_SMTP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_E_BEAM {
            get {
                return ResourceManager.GetString("SDE_E_BEAM", resourceCulture);
            }
        }
        
        internal static string SDE_EAPMD5 {
            get {
                return ResourceManager.GetString("SDE_EAPMD5", resourceCulture);
            }
        }
        
        internal static string SDE_EAPMSCHAPV2 {
            get {
                return ResourceManager.GetString("SDE_EAPMSCHAPV2", resourceCulture);
            }
        }
        
        internal static string SDE_EARLY_DECPPL3_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_EARLY_DECPPL3_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_EASTERN_TIME_US {
            get {
                return ResourceManager.GetString("SDE_EASTERN_TIME_US", resourceCulture);
            }
        }
        
        internal static string SDE_EASY_SCAN {
            get {
                return ResourceManager.GetString("SDE_EASY_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_EASY_SUBNET {
            get {
                return ResourceManager.GetString("SDE_EASY_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_EASY_SWEEP {
            get {
                return ResourceManager.GetString("SDE_EASY_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_ECONOMODE {
            get {
                return ResourceManager.GetString("SDE_ECONOMODE", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_BOTTOM {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_BOTTOM", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_LEFT {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_LEFT", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_RIGHT {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_RIGHT", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_TOP {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_TOP", resourceCulture);
            }
        }
    }
}
