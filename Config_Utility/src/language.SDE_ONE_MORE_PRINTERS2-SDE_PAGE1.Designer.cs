namespace Config_Utility {
    internal partial class language {

        internal static string SDE_ONE_MORE_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_PRINTERS2", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_PRINTERS3 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_PRINTERS3", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_SELECTED3 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_SELECTED3", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_SELECTED4 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_SELECTED4", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_PAGE_PER {
            get {
                return ResourceManager.GetString("SDE_ONE_PAGE_PER", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_PRINTERS_EXPERIENCING {
            get {
                return ResourceManager.GetString("SDE_ONE_PRINTERS_EXPERIENCING", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_RETRY_RECOMMENDED {
            get {
                return ResourceManager.GetString("SDE_ONE_RETRY_RECOMMENDED", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_SIDED {
            get {
                return ResourceManager.GetString("SDE_ONE_SIDED", resourceCulture);
            }
        }
        
        internal static string SDE_ONESIDED {
            get {
                return ResourceManager.GetString("SDE_ONESIDED", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_1_REPORT {
            get {
                return ResourceManager.GetString("SDE_ONLY_1_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_ADD_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_ADD_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_BASIC_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_ONLY_BASIC_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_CSV_FILES1 {
            get {
                return ResourceManager.GetString("SDE_ONLY_CSV_FILES1", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_CUSTOM_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_ONLY_CUSTOM_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_DOMAINS_WORKGROUPS {
            get {
                return ResourceManager.GetString("SDE_ONLY_DOMAINS_WORKGROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_DYNAMIC_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_ONLY_DYNAMIC_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_ENABLED_VIA {
            get {
                return ResourceManager.GetString("SDE_ONLY_ENABLED_VIA", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_IMMEDIATE_REPORTING {
            get {
                return ResourceManager.GetString("SDE_ONLY_IMMEDIATE_REPORTING", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_INCLUDE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_INCLUDE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_INCLUDE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_ONLY_INCLUDE_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_INCLUDE_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_ONLY_INCLUDE_PRINTERS2", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_ONLY_JOB_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_ONLY_JOB_TRACKING", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_LOCATION_STORED {
            get {
                return ResourceManager.GetString("SDE_ONLY_LOCATION_STORED", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_MOST_RECENT {
            get {
                return ResourceManager.GetString("SDE_ONLY_MOST_RECENT", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_NEEDED_SOME {
            get {
                return ResourceManager.GetString("SDE_ONLY_NEEDED_SOME", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_NETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_NETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_NETWORKED_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_NETWORKED_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_NETWORKED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_NETWORKED_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_ONE_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_ONLY_ONE_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_ONE_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_ONLY_ONE_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_ONE_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_ONLY_ONE_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_PEER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_ONLY_PEER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_PFX_ALLOWED {
            get {
                return ResourceManager.GetString("SDE_ONLY_PFX_ALLOWED", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_PNG_PNG {
            get {
                return ResourceManager.GetString("SDE_ONLY_PNG_PNG", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_PRINTERS_NETWORK {
            get {
                return ResourceManager.GetString("SDE_ONLY_PRINTERS_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_QUERY_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_ONLY_QUERY_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_RUNS_WINDOWS {
            get {
                return ResourceManager.GetString("SDE_ONLY_RUNS_WINDOWS", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_SCAN_SELF {
            get {
                return ResourceManager.GetString("SDE_ONLY_SCAN_SELF", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_SEND_SELF {
            get {
                return ResourceManager.GetString("SDE_ONLY_SEND_SELF", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_SHARED_QUEUES {
            get {
                return ResourceManager.GetString("SDE_ONLY_SHARED_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_SNMP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_ONLY_SNMP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_STANDARD_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_ONLY_STANDARD_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_TASKS_WERE {
            get {
                return ResourceManager.GetString("SDE_ONLY_TASKS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_ONLY_OBREFEN_NETWORK {
            get {
                return ResourceManager.GetString("SDE_ONLY_OBREFEN_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN {
            get {
                return ResourceManager.GetString("SDE_OPEN", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_ACCESS_UNLOCK {
            get {
                return ResourceManager.GetString("SDE_OPEN_ACCESS_UNLOCK", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_OPEN_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_APPLICATION_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_OPEN_APPLICATION_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_INCIDENTS1 {
            get {
                return ResourceManager.GetString("SDE_OPEN_INCIDENTS1", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_NEW {
            get {
                return ResourceManager.GetString("SDE_OPEN_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_NEW_WINDOW {
            get {
                return ResourceManager.GetString("SDE_OPEN_NEW_WINDOW", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_NEW1 {
            get {
                return ResourceManager.GetString("SDE_OPEN_NEW1", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_PORTS {
            get {
                return ResourceManager.GetString("SDE_OPEN_PORTS", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_TCP_PORTS {
            get {
                return ResourceManager.GetString("SDE_OPEN_TCP_PORTS", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_UDP_PORTS {
            get {
                return ResourceManager.GetString("SDE_OPEN_UDP_PORTS", resourceCulture);
            }
        }
        
        internal static string SDE_OPEN_XHD_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_OPEN_XHD_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_OPERABILITY {
            get {
                return ResourceManager.GetString("SDE_OPERABILITY", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATING_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_OPERATING_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION {
            get {
                return ResourceManager.GetString("SDE_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_OPERATION_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_OPERATION_CANNOT_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_CANNOT_BE2 {
            get {
                return ResourceManager.GetString("SDE_OPERATION_CANNOT_BE2", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_CANNOT_BE3 {
            get {
                return ResourceManager.GetString("SDE_OPERATION_CANNOT_BE3", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_EXECUTED_BACKGROUND {
            get {
                return ResourceManager.GetString("SDE_OPERATION_EXECUTED_BACKGROUND", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_HOURS_STATUS {
            get {
                return ResourceManager.GetString("SDE_OPERATION_HOURS_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_LOG {
            get {
                return ResourceManager.GetString("SDE_OPERATION_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATION_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_OPERATION_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_OPERATOR {
            get {
                return ResourceManager.GetString("SDE_OPERATOR", resourceCulture);
            }
        }
        
        internal static string SDE_OPTION_APPLIES_SCHEDULED1 {
            get {
                return ResourceManager.GetString("SDE_OPTION_APPLIES_SCHEDULED1", resourceCulture);
            }
        }
        
        internal static string SDE_OPTION_SHOULD_BE {
            get {
                return ResourceManager.GetString("SDE_OPTION_SHOULD_BE", resourceCulture);
            }
        }
        
        internal static string SDE_OPTIONAL_CONVERSION_OFFERED {
            get {
                return ResourceManager.GetString("SDE_OPTIONAL_CONVERSION_OFFERED", resourceCulture);
            }
        }
        
        internal static string SDE_OPTIONAL_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_OPTIONAL_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_OPTIONAL_PROXY_SECURITY {
            get {
                return ResourceManager.GetString("SDE_OPTIONAL_PROXY_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_OPTIONAL1 {
            get {
                return ResourceManager.GetString("SDE_OPTIONAL1", resourceCulture);
            }
        }
        
        internal static string SDE_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_OR {
            get {
                return ResourceManager.GetString("SDE_OR", resourceCulture);
            }
        }
        
        internal static string SDE_OR_DISCOVER_TARGET {
            get {
                return ResourceManager.GetString("SDE_OR_DISCOVER_TARGET", resourceCulture);
            }
        }
        
        internal static string SDE_OR_FIND_POTENTIAL {
            get {
                return ResourceManager.GetString("SDE_OR_FIND_POTENTIAL", resourceCulture);
            }
        }
        
        internal static string SDE_OR_NOT {
            get {
                return ResourceManager.GetString("SDE_OR_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_ORANGE {
            get {
                return ResourceManager.GetString("SDE_ORANGE", resourceCulture);
            }
        }
        
        internal static string SDE_ORDER {
            get {
                return ResourceManager.GetString("SDE_ORDER", resourceCulture);
            }
        }
        
        internal static string SDE_ORDER_CONFIGURATION_TASKS {
            get {
                return ResourceManager.GetString("SDE_ORDER_CONFIGURATION_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_ORDER_SUPPLIES {
            get {
                return ResourceManager.GetString("SDE_ORDER_SUPPLIES", resourceCulture);
            }
        }
        
        internal static string SDE_ORDER_THE_ITEMS {
            get {
                return ResourceManager.GetString("SDE_ORDER_THE_ITEMS", resourceCulture);
            }
        }
        
        internal static string SDE_ORGANIZATION {
            get {
                return ResourceManager.GetString("SDE_ORGANIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_ORGANIZATION_NAME {
            get {
                return ResourceManager.GetString("SDE_ORGANIZATION_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_ORGANIZATION_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_ORGANIZATION_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_ORGANIZATION_UNIT {
            get {
                return ResourceManager.GetString("SDE_ORGANIZATION_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_ORGANIZATION_UNIT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_ORGANIZATION_UNIT_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_ORIENTATION {
            get {
                return ResourceManager.GetString("SDE_ORIENTATION", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_FIRMWARE {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_FIRMWARE", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_ORIENTATION {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_ORIENTATION", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_ORIENTATION1 {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_ORIENTATION1", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_SIZE {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_TYPE {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINAL_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_ORIGINAL_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_ORIGINATING_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_ORIGINATING_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_OS {
            get {
                return ResourceManager.GetString("SDE_OS", resourceCulture);
            }
        }
        
        internal static string SDE_OS_BUILD_NUMBER {
            get {
                return ResourceManager.GetString("SDE_OS_BUILD_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_OS_COMMENT {
            get {
                return ResourceManager.GetString("SDE_OS_COMMENT", resourceCulture);
            }
        }
        
        internal static string SDE_OS_DOESNT_SUPPORT {
            get {
                return ResourceManager.GetString("SDE_OS_DOESNT_SUPPORT", resourceCulture);
            }
        }
        
        internal static string SDE_OS_MANUFACTURER {
            get {
                return ResourceManager.GetString("SDE_OS_MANUFACTURER", resourceCulture);
            }
        }
        
        internal static string SDE_OS_OWNER_NAME {
            get {
                return ResourceManager.GetString("SDE_OS_OWNER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_OS_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SDE_OS_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_OS_SERVICE_PACK {
            get {
                return ResourceManager.GetString("SDE_OS_SERVICE_PACK", resourceCulture);
            }
        }
        
        internal static string SDE_OS_TIME_ZONE {
            get {
                return ResourceManager.GetString("SDE_OS_TIME_ZONE", resourceCulture);
            }
        }
        
        internal static string SDE_OS_TYPE {
            get {
                return ResourceManager.GetString("SDE_OS_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_OS_VERSION {
            get {
                return ResourceManager.GetString("SDE_OS_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_OSAKA_SAPPORO_TOKYO {
            get {
                return ResourceManager.GetString("SDE_OSAKA_SAPPORO_TOKYO", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER {
            get {
                return ResourceManager.GetString("SDE_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER_CONSUMABLES {
            get {
                return ResourceManager.GetString("SDE_OTHER_CONSUMABLES", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER_HARDWARE_INTERFACES {
            get {
                return ResourceManager.GetString("SDE_OTHER_HARDWARE_INTERFACES", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_OTHER_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER_NETWORK {
            get {
                return ResourceManager.GetString("SDE_OTHER_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER_SERVER {
            get {
                return ResourceManager.GetString("SDE_OTHER_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER1 {
            get {
                return ResourceManager.GetString("SDE_OTHER1", resourceCulture);
            }
        }
        
        internal static string SDE_OTHER2 {
            get {
                return ResourceManager.GetString("SDE_OTHER2", resourceCulture);
            }
        }
        
        internal static string SDE_OUT_OF_MEMORY {
            get {
                return ResourceManager.GetString("SDE_OUT_OF_MEMORY", resourceCulture);
            }
        }
        
        internal static string SDE_OUT_OF_PAPER {
            get {
                return ResourceManager.GetString("SDE_OUT_OF_PAPER", resourceCulture);
            }
        }
        
        internal static string SDE_OUT_OF_SCOPE {
            get {
                return ResourceManager.GetString("SDE_OUT_OF_SCOPE", resourceCulture);
            }
        }
        
        internal static string SDE_OUTGOING_MAIL {
            get {
                return ResourceManager.GetString("SDE_OUTGOING_MAIL", resourceCulture);
            }
        }
        
        internal static string SDE_OUTGOING_MAIL_SERVER {
            get {
                return ResourceManager.GetString("SDE_OUTGOING_MAIL_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_OUTGOING_MAIL_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_OUTGOING_MAIL_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_OUTGOING_MAIL_SERVER6 {
            get {
                return ResourceManager.GetString("SDE_OUTGOING_MAIL_SERVER6", resourceCulture);
            }
        }
        
        internal static string SDE_OUTGOING_MAIL_SERVER7 {
            get {
                return ResourceManager.GetString("SDE_OUTGOING_MAIL_SERVER7", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_BIN {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_BIN", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_BIN_FULL {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_BIN_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_BIN_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_BIN_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_BIN_NEAR {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_BIN_NEAR", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_BINS {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_BINS", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_COLOR {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_COLOR", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_COLOR1 {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_COLOR1", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_FILE_NAME1 {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_FILE_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_FILE_TYPE {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_FILE_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_FORMAT {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_HOPPER_FULL {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_HOPPER_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_PATH {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_OUTPUT_TRAY_MISSING {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_TRAY_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_OVER {
            get {
                return ResourceManager.GetString("SDE_OVER", resourceCulture);
            }
        }
        
        internal static string SDE_OVERALL_STATUS {
            get {
                return ResourceManager.GetString("SDE_OVERALL_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_OVERDUE_PREVENTATIVE_MAINT {
            get {
                return ResourceManager.GetString("SDE_OVERDUE_PREVENTATIVE_MAINT", resourceCulture);
            }
        }
        
        internal static string SDE_OVERFLOW_OCCURED {
            get {
                return ResourceManager.GetString("SDE_OVERFLOW_OCCURED", resourceCulture);
            }
        }
        
        internal static string SDE_OVERFLOW_RULES {
            get {
                return ResourceManager.GetString("SDE_OVERFLOW_RULES", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDDEN {
            get {
                return ResourceManager.GetString("SDE_OVERRIDDEN", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDE {
            get {
                return ResourceManager.GetString("SDE_OVERRIDE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDE_MEDIA_SIZE {
            get {
                return ResourceManager.GetString("SDE_OVERRIDE_MEDIA_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDE_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("SDE_OVERRIDE_MEDIA_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDE_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_OVERRIDE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERRIDE_SIZE_TYPE {
            get {
                return ResourceManager.GetString("SDE_OVERRIDE_SIZE_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_OVERWRITE_POLICY {
            get {
                return ResourceManager.GetString("SDE_OVERWRITE_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_OWNED {
            get {
                return ResourceManager.GetString("SDE_OWNED", resourceCulture);
            }
        }
        
        internal static string SDE_OWNER {
            get {
                return ResourceManager.GetString("SDE_OWNER", resourceCulture);
            }
        }
        
        internal static string SDE_OWNER_NAME {
            get {
                return ResourceManager.GetString("SDE_OWNER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_OWNER_USER {
            get {
                return ResourceManager.GetString("SDE_OWNER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_PACIFIC_TIME_US {
            get {
                return ResourceManager.GetString("SDE_PACIFIC_TIME_US", resourceCulture);
            }
        }
        
        internal static string SDE_PACIFIC_TIME_US1 {
            get {
                return ResourceManager.GetString("SDE_PACIFIC_TIME_US1", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_BOUNDARY_MAIL {
            get {
                return ResourceManager.GetString("SDE_PAGE_BOUNDARY_MAIL", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COMPLEXITY_ERROR {
            get {
                return ResourceManager.GetString("SDE_PAGE_COMPLEXITY_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_FILE {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_MUST {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_MUST1 {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_OVERFLOW {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_OVERFLOW", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_REPRESENTS {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_REPRESENTS", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_SINCE {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_SINCE", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_SINCE3 {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_SINCE3", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_TOTAL {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_TOTAL", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT_UNIT {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_PAGE_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_ENABLES_CERTAIN {
            get {
                return ResourceManager.GetString("SDE_PAGE_ENABLES_CERTAIN", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_PRINTER_ADVANCED {
            get {
                return ResourceManager.GetString("SDE_PAGE_PRINTER_ADVANCED", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_PUNT {
            get {
                return ResourceManager.GetString("SDE_PAGE_PUNT", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_REFRESH_IN {
            get {
                return ResourceManager.GetString("SDE_PAGE_REFRESH_IN", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE_WILL_AUTOMATICALLY {
            get {
                return ResourceManager.GetString("SDE_PAGE_WILL_AUTOMATICALLY", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_PAGE1", resourceCulture);
            }
        }
    }
}
