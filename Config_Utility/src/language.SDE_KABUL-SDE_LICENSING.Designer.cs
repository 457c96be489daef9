namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_KABUL {
            get {
                return ResourceManager.GetString("SDE_KABUL", resourceCulture);
            }
        }
        
        internal static string SDE_KATHMANDU {
            get {
                return ResourceManager.GetString("SDE_KATHMANDU", resourceCulture);
            }
        }
        
        internal static string SDE_KB {
            get {
                return ResourceManager.GetString("SDE_KB", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS {
            get {
                return ResourceManager.GetString("SDE_KERBEROS", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS_ALTERNATE_1 {
            get {
                return ResourceManager.GetString("SDE_KERBEROS_ALTERNATE_1", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS_ALTERNATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_KERBEROS_ALTERNATE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS_PRIMARY_SERVER {
            get {
                return ResourceManager.GetString("SDE_KERBEROS_PRIMARY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS_UNIX {
            get {
                return ResourceManager.GetString("SDE_KERBEROS_UNIX", resourceCulture);
            }
        }
        
        internal static string SDE_KERBEROS_WINDOWS_2000 {
            get {
                return ResourceManager.GetString("SDE_KERBEROS_WINDOWS_2000", resourceCulture);
            }
        }
        
        internal static string SDE_KEYS {
            get {
                return ResourceManager.GetString("SDE_KEYS", resourceCulture);
            }
        }
        
        internal static string SDE_KNOWN_IP_IPX {
            get {
                return ResourceManager.GetString("SDE_KNOWN_IP_IPX", resourceCulture);
            }
        }
        
        internal static string SDE_KOI8R {
            get {
                return ResourceManager.GetString("SDE_KOI8R", resourceCulture);
            }
        }
        
        internal static string SDE_KOREA {
            get {
                return ResourceManager.GetString("SDE_KOREA", resourceCulture);
            }
        }
        
        internal static string SDE_KOREAN {
            get {
                return ResourceManager.GetString("SDE_KOREAN", resourceCulture);
            }
        }
        
        internal static string SDE_KOREAN_DUBEOLSIK {
            get {
                return ResourceManager.GetString("SDE_KOREAN_DUBEOLSIK", resourceCulture);
            }
        }
        
        internal static string SDE_KOREAN_ENGLISH {
            get {
                return ResourceManager.GetString("SDE_KOREAN_ENGLISH", resourceCulture);
            }
        }
        
        internal static string SDE_KRASNOYARSK {
            get {
                return ResourceManager.GetString("SDE_KRASNOYARSK", resourceCulture);
            }
        }
        
        internal static string SDE_KUALA_LUMPUR_SINGAPORE {
            get {
                return ResourceManager.GetString("SDE_KUALA_LUMPUR_SINGAPORE", resourceCulture);
            }
        }
        
        internal static string SDE_KUWAIT_RIYADH {
            get {
                return ResourceManager.GetString("SDE_KUWAIT_RIYADH", resourceCulture);
            }
        }
        
        internal static string SDE_LA_PAZ {
            get {
                return ResourceManager.GetString("SDE_LA_PAZ", resourceCulture);
            }
        }
        
        internal static string SDE_LABEL_1 {
            get {
                return ResourceManager.GetString("SDE_LABEL_1", resourceCulture);
            }
        }
        
        internal static string SDE_LABEL_2 {
            get {
                return ResourceManager.GetString("SDE_LABEL_2", resourceCulture);
            }
        }
        
        internal static string SDE_LABELS {
            get {
                return ResourceManager.GetString("SDE_LABELS", resourceCulture);
            }
        }
        
        internal static string SDE_LANDSCAPE {
            get {
                return ResourceManager.GetString("SDE_LANDSCAPE", resourceCulture);
            }
        }
        
        internal static string SDE_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LANGUAGE_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_LANGUAGE_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_LANGUAGE_SOME_DATA {
            get {
                return ResourceManager.GetString("SDE_LANGUAGE_SOME_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_LANGUAGES {
            get {
                return ResourceManager.GetString("SDE_LANGUAGES", resourceCulture);
            }
        }
        
        internal static string SDE_LAPTOP {
            get {
                return ResourceManager.GetString("SDE_LAPTOP", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE {
            get {
                return ResourceManager.GetString("SDE_LARGE", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_ANALOG_FAX {
            get {
                return ResourceManager.GetString("SDE_LARGE_ANALOG_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_ANALOG_FAX1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_ANALOG_FAX1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_ATTACHMENTS_CAN {
            get {
                return ResourceManager.GetString("SDE_LARGE_ATTACHMENTS_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_COPY {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_COPY", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_COPY1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_COPY1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_PAGE {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_PAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_PRINT {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_COLOR_PRINT1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_COLOR_PRINT1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_ICON_URL {
            get {
                return ResourceManager.GetString("SDE_LARGE_ICON_URL", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSION_USAGE {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSION_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSION_USAGE1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSION_USAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSION_USAGE2 {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSION_USAGE2", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSIONS_MUST {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSIONS_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSIONS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSIONS_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_IMPRESSIONS_UNIT {
            get {
                return ResourceManager.GetString("SDE_LARGE_IMPRESSIONS_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_COPY {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_COPY", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_COPY1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_COPY1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_PAGE {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_PAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_PRINT {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_MONOCHROME_PRINT1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_MONOCHROME_PRINT1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_LARGE_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_PAGE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_LARGE_PAGE_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_LARGE_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_LARGE_RECEIVED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST {
            get {
                return ResourceManager.GetString("SDE_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_ACTION {
            get {
                return ResourceManager.GetString("SDE_LAST_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_AGENT_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_LAST_AGENT_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_LAST_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_LAST_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_CHECK {
            get {
                return ResourceManager.GetString("SDE_LAST_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_CHECK_DATE {
            get {
                return ResourceManager.GetString("SDE_LAST_CHECK_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_CHECK_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_CHECK_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_COMMAND_CHECK {
            get {
                return ResourceManager.GetString("SDE_LAST_COMMAND_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_COMMAND_EXECUTION {
            get {
                return ResourceManager.GetString("SDE_LAST_COMMAND_EXECUTION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_COMMAND_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_COMMAND_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_LAST_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_COMMUNICATION_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_LAST_COMMUNICATION_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DEPLOYMENT_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_LAST_DEPLOYMENT_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DEPLOYMENT_DATE {
            get {
                return ResourceManager.GetString("SDE_LAST_DEPLOYMENT_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DEPLOYMENT_MODE {
            get {
                return ResourceManager.GetString("SDE_LAST_DEPLOYMENT_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_LAST_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DISCOVERY_END {
            get {
                return ResourceManager.GetString("SDE_LAST_DISCOVERY_END", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DISCOVERY_METHOD {
            get {
                return ResourceManager.GetString("SDE_LAST_DISCOVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DISCOVERY_METHOD1 {
            get {
                return ResourceManager.GetString("SDE_LAST_DISCOVERY_METHOD1", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DISCOVERY_TYPE {
            get {
                return ResourceManager.GetString("SDE_LAST_DISCOVERY_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_LAST_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_DURATION {
            get {
                return ResourceManager.GetString("SDE_LAST_DURATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EDITED {
            get {
                return ResourceManager.GetString("SDE_LAST_EDITED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EDITED_BY {
            get {
                return ResourceManager.GetString("SDE_LAST_EDITED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_END_DATE {
            get {
                return ResourceManager.GetString("SDE_LAST_END_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_ERROR {
            get {
                return ResourceManager.GetString("SDE_LAST_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EXPORT_DATE {
            get {
                return ResourceManager.GetString("SDE_LAST_EXPORT_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EXPORT_END {
            get {
                return ResourceManager.GetString("SDE_LAST_EXPORT_END", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EXPORT_START {
            get {
                return ResourceManager.GetString("SDE_LAST_EXPORT_START", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_EXPORT_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_EXPORT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_HANDSHAKE {
            get {
                return ResourceManager.GetString("SDE_LAST_HANDSHAKE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_IMPORT_END {
            get {
                return ResourceManager.GetString("SDE_LAST_IMPORT_END", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_IMPORT_START {
            get {
                return ResourceManager.GetString("SDE_LAST_IMPORT_START", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_IMPORT_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_IMPORT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_KNOWN_IP {
            get {
                return ResourceManager.GetString("SDE_LAST_KNOWN_IP", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_KNOWN_IPV4 {
            get {
                return ResourceManager.GetString("SDE_LAST_KNOWN_IPV4", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_KNOWN_IPV6 {
            get {
                return ResourceManager.GetString("SDE_LAST_KNOWN_IPV6", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_NAME {
            get {
                return ResourceManager.GetString("SDE_LAST_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_LAST_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_OPERATION {
            get {
                return ResourceManager.GetString("SDE_LAST_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_PRINTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_QUEUE_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_QUEUE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_REFRESHED {
            get {
                return ResourceManager.GetString("SDE_LAST_REFRESHED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_RETRIEVED {
            get {
                return ResourceManager.GetString("SDE_LAST_RETRIEVED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_RUN {
            get {
                return ResourceManager.GetString("SDE_LAST_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SEARCH {
            get {
                return ResourceManager.GetString("SDE_LAST_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SENT {
            get {
                return ResourceManager.GetString("SDE_LAST_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SET {
            get {
                return ResourceManager.GetString("SDE_LAST_SET", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_START_DATE {
            get {
                return ResourceManager.GetString("SDE_LAST_START_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_STATUS {
            get {
                return ResourceManager.GetString("SDE_LAST_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_STATUS_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_LAST_STATUS_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_STATUS_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_LAST_STATUS_RECEIVED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_STATUS_SENT {
            get {
                return ResourceManager.GetString("SDE_LAST_STATUS_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_STATUSREADING {
            get {
                return ResourceManager.GetString("SDE_LAST_STATUSREADING", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SUCCESSFUL_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_LAST_SUCCESSFUL_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SUCCESSFUL_EXPORT {
            get {
                return ResourceManager.GetString("SDE_LAST_SUCCESSFUL_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SUCCESSFUL_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_LAST_SUCCESSFUL_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_LAST_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_UPDATED {
            get {
                return ResourceManager.GetString("SDE_LAST_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_LAST_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_LAST_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_LATEST_RECORDS {
            get {
                return ResourceManager.GetString("SDE_LATEST_RECORDS", resourceCulture);
            }
        }
        
        internal static string SDE_LAYOUT_ADJUSTMENT {
            get {
                return ResourceManager.GetString("SDE_LAYOUT_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string SDE_LBP_IMAGE_PROCESSING {
            get {
                return ResourceManager.GetString("SDE_LBP_IMAGE_PROCESSING", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_ACCESS_GROUPS {
            get {
                return ResourceManager.GetString("SDE_LDAP_ACCESS_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_LDAP_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_DIRECTORY_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_LDAP_DIRECTORY_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_MAPPINGS {
            get {
                return ResourceManager.GetString("SDE_LDAP_MAPPINGS", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_ENABLED {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_FAILS {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_FAILS", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_FAILURE {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_FAILURE", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_NOT {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_SUCCEEDS {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_SUCCEEDS", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SEARCH_SUCCEEDS1 {
            get {
                return ResourceManager.GetString("SDE_LDAP_SEARCH_SUCCEEDS1", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SERVER {
            get {
                return ResourceManager.GetString("SDE_LDAP_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_LDAP_SERVER_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_LDAP_SERVER_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_LEADING_THRESHOLD {
            get {
                return ResourceManager.GetString("SDE_LEADING_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string SDE_LEASE_AGENT {
            get {
                return ResourceManager.GetString("SDE_LEASE_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_LEASE_COST {
            get {
                return ResourceManager.GetString("SDE_LEASE_COST", resourceCulture);
            }
        }
        
        internal static string SDE_LEASE_COVERAGE_DETAILS {
            get {
                return ResourceManager.GetString("SDE_LEASE_COVERAGE_DETAILS", resourceCulture);
            }
        }
        
        internal static string SDE_LEASE_END_DATE {
            get {
                return ResourceManager.GetString("SDE_LEASE_END_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LEASE_START_DATE {
            get {
                return ResourceManager.GetString("SDE_LEASE_START_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_LEASED {
            get {
                return ResourceManager.GetString("SDE_LEASED", resourceCulture);
            }
        }
        
        internal static string SDE_LEAST_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_LEAST_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_LEAST_PRINTERS_WILL {
            get {
                return ResourceManager.GetString("SDE_LEAST_PRINTERS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_LEAST_PRINTERS_WILL1 {
            get {
                return ResourceManager.GetString("SDE_LEAST_PRINTERS_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_LEAVE_NONNETWORKED_PRINTING {
            get {
                return ResourceManager.GetString("SDE_LEAVE_NONNETWORKED_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_LEAVING_PAGE_WILL {
            get {
                return ResourceManager.GetString("SDE_LEAVING_PAGE_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_LEAVING_PAGE_WILL1 {
            get {
                return ResourceManager.GetString("SDE_LEAVING_PAGE_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_LEAVING_PAGE_WILL2 {
            get {
                return ResourceManager.GetString("SDE_LEAVING_PAGE_WILL2", resourceCulture);
            }
        }
        
        internal static string SDE_LEDGER_11_X {
            get {
                return ResourceManager.GetString("SDE_LEDGER_11_X", resourceCulture);
            }
        }
        
        internal static string SDE_LEDGER_SEF {
            get {
                return ResourceManager.GetString("SDE_LEDGER_SEF", resourceCulture);
            }
        }
        
        internal static string SDE_LEGACY_EQUIPMENT {
            get {
                return ResourceManager.GetString("SDE_LEGACY_EQUIPMENT", resourceCulture);
            }
        }
        
        internal static string SDE_LEGACY_MODE {
            get {
                return ResourceManager.GetString("SDE_LEGACY_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_LEGAL {
            get {
                return ResourceManager.GetString("SDE_LEGAL", resourceCulture);
            }
        }
        
        internal static string SDE_LEGAL_85_X {
            get {
                return ResourceManager.GetString("SDE_LEGAL_85_X", resourceCulture);
            }
        }
        
        internal static string SDE_LENGTH_ALL_EXPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_LENGTH_ALL_EXPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_FREQUENT {
            get {
                return ResourceManager.GetString("SDE_LESS_FREQUENT", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_FREQUENTLY {
            get {
                return ResourceManager.GetString("SDE_LESS_FREQUENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_THAN {
            get {
                return ResourceManager.GetString("SDE_LESS_THAN", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_THAN_EQUAL {
            get {
                return ResourceManager.GetString("SDE_LESS_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_THAN_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_LESS_THAN_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_THAN_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_LESS_THAN_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_LESS_THAN2 {
            get {
                return ResourceManager.GetString("SDE_LESS_THAN2", resourceCulture);
            }
        }
        
        internal static string SDE_LETTER {
            get {
                return ResourceManager.GetString("SDE_LETTER", resourceCulture);
            }
        }
        
        internal static string SDE_LETTER_85_X {
            get {
                return ResourceManager.GetString("SDE_LETTER_85_X", resourceCulture);
            }
        }
        
        internal static string SDE_LETTER_85_X2 {
            get {
                return ResourceManager.GetString("SDE_LETTER_85_X2", resourceCulture);
            }
        }
        
        internal static string SDE_LETTERHEAD {
            get {
                return ResourceManager.GetString("SDE_LETTERHEAD", resourceCulture);
            }
        }
        
        internal static string SDE_LEVEL {
            get {
                return ResourceManager.GetString("SDE_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_LEVEL_1_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_LEVEL_1_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_LEVEL_2_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_LEVEL_2_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_LEVEL_3_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_LEVEL_3_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_BRIVOTIX {
            get {
                return ResourceManager.GetString("SDE_BRIVOTIX", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE {
            get {
                return ResourceManager.GetString("SDE_LICENSE", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_LICENSE_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_CONTACT_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_LICENSE_CONTACT_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_LICENSE_EXPIRED", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_IDENTIFIER {
            get {
                return ResourceManager.GetString("SDE_LICENSE_IDENTIFIER", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_KEY {
            get {
                return ResourceManager.GetString("SDE_LICENSE_KEY", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_KEY_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_LICENSE_KEY_EXPIRED", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_KEY_INVALID {
            get {
                return ResourceManager.GetString("SDE_LICENSE_KEY_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_KEY_NOT {
            get {
                return ResourceManager.GetString("SDE_LICENSE_KEY_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_LICENSE_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSE_SETTINGS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_LICENSE_SETTINGS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_LICENSING {
            get {
                return ResourceManager.GetString("SDE_LICENSING", resourceCulture);
            }
        }
    }
}
