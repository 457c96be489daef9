namespace Config_Utility {
    internal partial class language {
        internal static string SDE_BASIC_CUSTOMER_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_BASIC_CUSTOMER_CHARGEBACK", resourceCulture);
            }
        }
        internal static string SDE_BASIC_DETAILED_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_BASIC_DETAILED_PROPERTIES", resourceCulture);
            }
        }
        internal static string SDE_BASIC_FETCHES {
            get {
                return ResourceManager.GetString("SDE_BASIC_FETCHES", resourceCulture);
            }
        }
        internal static string SDE_BASIC_PLUS {
            get {
                return ResourceManager.GetString("SDE_BASIC_PLUS", resourceCulture);
            }
        }
        internal static string SDE_BASIC_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_BASIC_PROPERTIES", resourceCulture);
            }
        }
        internal static string SDE_BASIC_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_BASIC_SETTINGS", resourceCulture);
            }
        }
        internal static string SDE_BASIC_STATUS {
            get {
                return ResourceManager.GetString("SDE_BASIC_STATUS", resourceCulture);
            }
        }
        internal static string SDE_BASIC_STATUS_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_BASIC_STATUS_ATTEMPT", resourceCulture);
            }
        }
        internal static string SDE_BASIC_STATUS_DATE {
            get {
                return ResourceManager.GetString("SDE_BASIC_STATUS_DATE", resourceCulture);
            }
        }
        internal static string SDE_BASIC_USAGE_COUNTERS {
            get {
                return ResourceManager.GetString("SDE_BASIC_USAGE_COUNTERS", resourceCulture);
            }
        }
        internal static string SDE_BATCH_INSTALLATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_BATCH_INSTALLATION_PROGRESS", resourceCulture);
            }
        }
        internal static string SDE_BATCH_REMOVAL_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_BATCH_REMOVAL_PROGRESS", resourceCulture);
            }
        }
        internal static string SDE_BCC {
            get {
                return ResourceManager.GetString("SDE_BCC", resourceCulture);
            }
        }
        internal static string SDE_BEFORE {
            get {
                return ResourceManager.GetString("SDE_BEFORE", resourceCulture);
            }
        }
        internal static string SDE_BEFORE_OR_ON {
            get {
                return ResourceManager.GetString("SDE_BEFORE_OR_ON", resourceCulture);
            }
        }
        internal static string SDE_BEFORE_RUNNING_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_BEFORE_RUNNING_DISCOVERY", resourceCulture);
            }
        }
        internal static string SDE_BEGINNING_QUOTA_PERIOD {
            get {
                return ResourceManager.GetString("SDE_BEGINNING_QUOTA_PERIOD", resourceCulture);
            }
        }
        internal static string SDE_BEGINS_WITH {
            get {
                return ResourceManager.GetString("SDE_BEGINS_WITH", resourceCulture);
            }
        }
        internal static string SDE_BEHAVIOR {
            get {
                return ResourceManager.GetString("SDE_BEHAVIOR", resourceCulture);
            }
        }
        internal static string SDE_BEIJING_CHONGQING_HONG {
            get {
                return ResourceManager.GetString("SDE_BEIJING_CHONGQING_HONG", resourceCulture);
            }
        }
        internal static string SDE_BEING_ONE_A {
            get {
                return ResourceManager.GetString("SDE_BEING_ONE_A", resourceCulture);
            }
        }
        internal static string SDE_BEING_ONE_A1 {
            get {
                return ResourceManager.GetString("SDE_BEING_ONE_A1", resourceCulture);
            }
        }
        internal static string SDE_BEING_REDIRECTED_PCTLOCATIONPCT {
            get {
                return ResourceManager.GetString("SDE_BEING_REDIRECTED_PCTLOCATIONPCT", resourceCulture);
            }
        }
        internal static string SDE_BEING_TESTED {
            get {
                return ResourceManager.GetString("SDE_BEING_TESTED", resourceCulture);
            }
        }
        internal static string SDE_BEIRUT {
            get {
                return ResourceManager.GetString("SDE_BEIRUT", resourceCulture);
            }
        }
        internal static string SDE_BELGIUM {
            get {
                return ResourceManager.GetString("SDE_BELGIUM", resourceCulture);
            }
        }
        internal static string SDE_BELGRADE_BRATISLAVA_BUDAPEST {
            get {
                return ResourceManager.GetString("SDE_BELGRADE_BRATISLAVA_BUDAPEST", resourceCulture);
            }
        }
        internal static string SDE_BETWEEN {
            get {
                return ResourceManager.GetString("SDE_BETWEEN", resourceCulture);
            }
        }
        internal static string SDE_BIDIRECTIONAL_ENABLED {
            get {
                return ResourceManager.GetString("SDE_BIDIRECTIONAL_ENABLED", resourceCulture);
            }
        }
        internal static string SDE_BIDIRECTIONAL_TCP_PORT {
            get {
                return ResourceManager.GetString("SDE_BIDIRECTIONAL_TCP_PORT", resourceCulture);
            }
        }
        internal static string SDE_BIG5 {
            get {
                return ResourceManager.GetString("SDE_BIG5", resourceCulture);
            }
        }
        internal static string SDE_BILLING_METER_INFO {
            get {
                return ResourceManager.GetString("SDE_BILLING_METER_INFO", resourceCulture);
            }
        }
        internal static string SDE_BILLING_SERVICE_TURNED {
            get {
                return ResourceManager.GetString("SDE_BILLING_SERVICE_TURNED", resourceCulture);
            }
        }
        internal static string SDE_BILLING_SERVICE_TURNED1 {
            get {
                return ResourceManager.GetString("SDE_BILLING_SERVICE_TURNED1", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_DESCRIPTION", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_NAME {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_NAME", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_NAME1 {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_NAME1", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_NAME2 {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_NAME2", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_NAME3 {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_NAME3", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNIT_NAME4 {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNIT_NAME4", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNITS {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNITS", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNITS_CREATED {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNITS_CREATED", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNITS_DELETED {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNITS_DELETED", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNITS_DEVICE {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNITS_DEVICE", resourceCulture);
            }
        }
        internal static string SDE_BILLING_UNITS_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_BILLING_UNITS_MODIFIED", resourceCulture);
            }
        }
        internal static string SDE_BIN {
            get {
                return ResourceManager.GetString("SDE_BIN", resourceCulture);
            }
        }
        internal static string SDE_BIND {
            get {
                return ResourceManager.GetString("SDE_BIND", resourceCulture);
            }
        }
        internal static string SDE_BINDARY_CONNECTION_MODE {
            get {
                return ResourceManager.GetString("SDE_BINDARY_CONNECTION_MODE", resourceCulture);
            }
        }
        internal static string SDE_BINDERY {
            get {
                return ResourceManager.GetString("SDE_BINDERY", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_ENABLED {
            get {
                return ResourceManager.GetString("SDE_BINDERY_ENABLED", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_FILE_SERVER {
            get {
                return ResourceManager.GetString("SDE_BINDERY_FILE_SERVER", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_FILE_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_BINDERY_FILE_SERVER1", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_FILE_SERVER2 {
            get {
                return ResourceManager.GetString("SDE_BINDERY_FILE_SERVER2", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_FILE_SERVER3 {
            get {
                return ResourceManager.GetString("SDE_BINDERY_FILE_SERVER3", resourceCulture);
            }
        }
        internal static string SDE_BINDERY_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_BINDERY_SETTINGS", resourceCulture);
            }
        }
        internal static string SDE_BIOS {
            get {
                return ResourceManager.GetString("SDE_BIOS", resourceCulture);
            }
        }
        internal static string SDE_BLACK {
            get {
                return ResourceManager.GetString("SDE_BLACK", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COLOR_LEVEL {
            get {
                return ResourceManager.GetString("SDE_BLACK_COLOR_LEVEL", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_2 {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_2", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_21 {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_21", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_IMPRESSIONS", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_IMPRESSIONS1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_LARGE {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_LARGE", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPIED_LARGE1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPIED_LARGE1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPY {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPY", resourceCulture);
            }
        }
        internal static string SDE_BLACK_COPY_COUNT {
            get {
                return ResourceManager.GetString("SDE_BLACK_COPY_COUNT", resourceCulture);
            }
        }
        internal static string SDE_BLACK_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_BLACK_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        internal static string SDE_BLACK_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_BLACK_IMPRESSIONS", resourceCulture);
            }
        }
        internal static string SDE_BLACK_IMPRESSIONS_MUST {
            get {
                return ResourceManager.GetString("SDE_BLACK_IMPRESSIONS_MUST", resourceCulture);
            }
        }
        internal static string SDE_BLACK_IMPRESSIONS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_IMPRESSIONS_MUST1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_IMPRESSIONS_UNIT {
            get {
                return ResourceManager.GetString("SDE_BLACK_IMPRESSIONS_UNIT", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_COPIED {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_COPIED", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_IMPRESSIONS", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_IMPRESSIONS1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_IMPRESSIONS2 {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_IMPRESSIONS2", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_IMPRESSIONS3 {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_IMPRESSIONS3", resourceCulture);
            }
        }
        internal static string SDE_BLACK_LARGE_PRINTED {
            get {
                return ResourceManager.GetString("SDE_BLACK_LARGE_PRINTED", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINT {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINT", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINT_COUNT {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINT_COUNT", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED_21 {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED_21", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED_IMPRESSIONS", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED_IMPRESSIONS1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED_LARGE {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED_LARGE", resourceCulture);
            }
        }
        internal static string SDE_BLACK_PRINTED_LARGE1 {
            get {
                return ResourceManager.GetString("SDE_BLACK_PRINTED_LARGE1", resourceCulture);
            }
        }
        internal static string SDE_BLACK_RATED_PPM {
            get {
                return ResourceManager.GetString("SDE_BLACK_RATED_PPM", resourceCulture);
            }
        }
        internal static string SDE_BLACK_TONER {
            get {
                return ResourceManager.GetString("SDE_BLACK_TONER", resourceCulture);
            }
        }
        internal static string SDE_BLACK_WHITE {
            get {
                return ResourceManager.GetString("SDE_BLACK_WHITE", resourceCulture);
            }
        }
        internal static string SDE_BLACK_WHITE_RATED {
            get {
                return ResourceManager.GetString("SDE_BLACK_WHITE_RATED", resourceCulture);
            }
        }
        internal static string SDE_BLANK {
            get {
                return ResourceManager.GetString("SDE_BLANK", resourceCulture);
            }
        }
        internal static string SDE_BLANK_COMMUNITY_STRINGS {
            get {
                return ResourceManager.GetString("SDE_BLANK_COMMUNITY_STRINGS", resourceCulture);
            }
        }
        internal static string SDE_BLANK_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_BLANK_DISCOVERY", resourceCulture);
            }
        }
        internal static string SDE_BLANK_NAME {
            get {
                return ResourceManager.GetString("SDE_BLANK_NAME", resourceCulture);
            }
        }
        internal static string SDE_BLANK_PROFILE1 {
            get {
                return ResourceManager.GetString("SDE_BLANK_PROFILE1", resourceCulture);
            }
        }
        internal static string SDE_BLOCK_ACCESS_DEVICE {
            get {
                return ResourceManager.GetString("SDE_BLOCK_ACCESS_DEVICE", resourceCulture);
            }
        }
        internal static string SDE_BLOCK_DOMAINS {
            get {
                return ResourceManager.GetString("SDE_BLOCK_DOMAINS", resourceCulture);
            }
        }
        internal static string SDE_BLOCK_LOCAL_CONTROL {
            get {
                return ResourceManager.GetString("SDE_BLOCK_LOCAL_CONTROL", resourceCulture);
            }
        }
        internal static string SDE_BLOCKED_DEVICE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_BLOCKED_DEVICE_QUEUE", resourceCulture);
            }
        }
        internal static string SDE_BLUE {
            get {
                return ResourceManager.GetString("SDE_BLUE", resourceCulture);
            }
        }
        internal static string SDE_BODY {
            get {
                return ResourceManager.GetString("SDE_BODY", resourceCulture);
            }
        }
        internal static string SDE_BODY_TEXT {
            get {
                return ResourceManager.GetString("SDE_BODY_TEXT", resourceCulture);
            }
        }
        internal static string SDE_BODY_TYPE {
            get {
                return ResourceManager.GetString("SDE_BODY_TYPE", resourceCulture);
            }
        }
        internal static string SDE_BOGOTA_LIMA_QUITO {
            get {
                return ResourceManager.GetString("SDE_BOGOTA_LIMA_QUITO", resourceCulture);
            }
        }
        internal static string SDE_BOGOTA_LIMA_QUITO1 {
            get {
                return ResourceManager.GetString("SDE_BOGOTA_LIMA_QUITO1", resourceCulture);
            }
        }
        internal static string SDE_BOND {
            get {
                return ResourceManager.GetString("SDE_BOND", resourceCulture);
            }
        }
        internal static string SDE_BONJOUR_SERVICE_NAME {
            get {
                return ResourceManager.GetString("SDE_BONJOUR_SERVICE_NAME", resourceCulture);
            }
        }
        internal static string SDE_BOOTP {
            get {
                return ResourceManager.GetString("SDE_BOOTP", resourceCulture);
            }
        }
        internal static string SDE_BORDER_ERASE {
            get {
                return ResourceManager.GetString("SDE_BORDER_ERASE", resourceCulture);
            }
        }
        internal static string SDE_BOTH {
            get {
                return ResourceManager.GetString("SDE_BOTH", resourceCulture);
            }
        }
        internal static string SDE_BOTH_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("SDE_BOTH_DEVICE_STATUS", resourceCulture);
            }
        }
        internal static string SDE_BOTTOM_TABLE {
            get {
                return ResourceManager.GetString("SDE_BOTTOM_TABLE", resourceCulture);
            }
        }
        internal static string SDE_BRASILIA {
            get {
                return ResourceManager.GetString("SDE_BRASILIA", resourceCulture);
            }
        }
        internal static string SDE_BRAZIL {
            get {
                return ResourceManager.GetString("SDE_BRAZIL", resourceCulture);
            }
        }
        internal static string SDE_BRISBANE {
            get {
                return ResourceManager.GetString("SDE_BRISBANE", resourceCulture);
            }
        }
        internal static string SDE_BROADCAST_BEHAVIOR_SUBNETS {
            get {
                return ResourceManager.GetString("SDE_BROADCAST_BEHAVIOR_SUBNETS", resourceCulture);
            }
        }
        internal static string SDE_BROADCASTS_DONE_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_BROADCASTS_DONE_SPECIFIED", resourceCulture);
            }
        }
        internal static string SDE_BROWSE {
            get {
                return ResourceManager.GetString("SDE_BROWSE", resourceCulture);
            }
        }
        internal static string SDE_BROWSE1 {
            get {
                return ResourceManager.GetString("SDE_BROWSE1", resourceCulture);
            }
        }
        internal static string SDE_BROWSER_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_BROWSER_TYPE1", resourceCulture);
            }
        }
        internal static string SDE_BRUSSELS_COPENHAGEN_MADRID {
            get {
                return ResourceManager.GetString("SDE_BRUSSELS_COPENHAGEN_MADRID", resourceCulture);
            }
        }
        internal static string SDE_BUCHAREST {
            get {
                return ResourceManager.GetString("SDE_BUCHAREST", resourceCulture);
            }
        }
        internal static string SDE_BUENOS_AIRES_GEORGETOWN {
            get {
                return ResourceManager.GetString("SDE_BUENOS_AIRES_GEORGETOWN", resourceCulture);
            }
        }
        internal static string SDE_BUFF {
            get {
                return ResourceManager.GetString("SDE_BUFF", resourceCulture);
            }
        }
        internal static string SDE_BUILD {
            get {
                return ResourceManager.GetString("SDE_BUILD", resourceCulture);
            }
        }
        internal static string SDE_BUILD_NUMBER {
            get {
                return ResourceManager.GetString("SDE_BUILD_NUMBER", resourceCulture);
            }
        }
        internal static string SDE_BUILDING {
            get {
                return ResourceManager.GetString("SDE_BUILDING", resourceCulture);
            }
        }
        internal static string SDE_BUILDING_SUPERVISOR {
            get {
                return ResourceManager.GetString("SDE_BUILDING_SUPERVISOR", resourceCulture);
            }
        }
        internal static string SDE_BUILTIN_GROUPS_CANNOT {
            get {
                return ResourceManager.GetString("SDE_BUILTIN_GROUPS_CANNOT", resourceCulture);
            }
        }
        internal static string SDE_BULGARIA {
            get {
                return ResourceManager.GetString("SDE_BULGARIA", resourceCulture);
            }
        }
        internal static string SDE_BUS_EXPANSION_CHASSIS {
            get {
                return ResourceManager.GetString("SDE_BUS_EXPANSION_CHASSIS", resourceCulture);
            }
        }
        internal static string SDE_BUSINESS_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_BUSINESS_ADDRESS", resourceCulture);
            }
        }
        internal static string SDE_BUSINESS_PHONE {
            get {
                return ResourceManager.GetString("SDE_BUSINESS_PHONE", resourceCulture);
            }
        }
        internal static string SDE_BUSY {
            get {
                return ResourceManager.GetString("SDE_BUSY", resourceCulture);
            }
        }
        internal static string SDE_BW_PAGES2 {
            get {
                return ResourceManager.GetString("SDE_BW_PAGES2", resourceCulture);
            }
        }
        internal static string SDE_BY_DEFAULT_APPLCATION {
            get {
                return ResourceManager.GetString("SDE_BY_DEFAULT_APPLCATION", resourceCulture);
            }
        }
        internal static string SDE_BY_DEFAULT_HTTPS {
            get {
                return ResourceManager.GetString("SDE_BY_DEFAULT_HTTPS", resourceCulture);
            }
        }
        internal static string SDE_BYPASS_PROXY_RULES {
            get {
                return ResourceManager.GetString("SDE_BYPASS_PROXY_RULES", resourceCulture);
            }
        }
        internal static string SDE_BYPASS_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_BYPASS_PROXY_SERVER", resourceCulture);
            }
        }
        internal static string SDE_BYPASS_PROXY_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_BYPASS_PROXY_SERVER1", resourceCulture);
            }
        }
        internal static string SDE_BYPASS_RULES {
            get {
                return ResourceManager.GetString("SDE_BYPASS_RULES", resourceCulture);
            }
        }
        internal static string SDE_C4_ENVELOPE_229 {
            get {
                return ResourceManager.GetString("SDE_C4_ENVELOPE_229", resourceCulture);
            }
        }
        internal static string SDE_C5 {
            get {
                return ResourceManager.GetString("SDE_C5", resourceCulture);
            }
        }
        internal static string SDE_C5_ENVELOPE_162 {
            get {
                return ResourceManager.GetString("SDE_C5_ENVELOPE_162", resourceCulture);
            }
        }
        internal static string SDE_C5_ENVELOPE_1621 {
            get {
                return ResourceManager.GetString("SDE_C5_ENVELOPE_1621", resourceCulture);
            }
        }
        internal static string SDE_CAC_PIV {
            get {
                return ResourceManager.GetString("SDE_CAC_PIV", resourceCulture);
            }
        }
        internal static string SDE_CACHE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_CACHE_ENABLED", resourceCulture);
            }
        }
        internal static string SDE_CACHE_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_CACHE_INTERVAL", resourceCulture);
            }
        }
        internal static string SDE_CACHE_MODE {
            get {
                return ResourceManager.GetString("SDE_CACHE_MODE", resourceCulture);
            }
        }
        internal static string SDE_CAIRO {
            get {
                return ResourceManager.GetString("SDE_CAIRO", resourceCulture);
            }
        }
        internal static string SDE_CALL_CENTER {
            get {
                return ResourceManager.GetString("SDE_CALL_CENTER", resourceCulture);
            }
        }
        internal static string SDE_CALL_SERVICE {
            get {
                return ResourceManager.GetString("SDE_CALL_SERVICE", resourceCulture);
            }
        }
        internal static string SDE_CAMPUS {
            get {
                return ResourceManager.GetString("SDE_CAMPUS", resourceCulture);
            }
        }
        internal static string SDE_CAN_BE_CAUSED {
            get {
                return ResourceManager.GetString("SDE_CAN_BE_CAUSED", resourceCulture);
            }
        }
        internal static string SDE_CAN_NAVIGATE_AWAY {
            get {
                return ResourceManager.GetString("SDE_CAN_NAVIGATE_AWAY", resourceCulture);
            }
        }
        internal static string SDE_CAN_USE_MOUSE1 {
            get {
                return ResourceManager.GetString("SDE_CAN_USE_MOUSE1", resourceCulture);
            }
        }
        internal static string SDE_CANADA {
            get {
                return ResourceManager.GetString("SDE_CANADA", resourceCulture);
            }
        }
        internal static string SDE_CANBERRA_MELBOURNE_SYDNEY {
            get {
                return ResourceManager.GetString("SDE_CANBERRA_MELBOURNE_SYDNEY", resourceCulture);
            }
        }
        internal static string SDE_CANCEL {
            get {
                return ResourceManager.GetString("SDE_CANCEL", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_ALL_DOCUMENTS {
            get {
                return ResourceManager.GetString("SDE_CANCEL_ALL_DOCUMENTS", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_ALL_DOCUMENTS1 {
            get {
                return ResourceManager.GetString("SDE_CANCEL_ALL_DOCUMENTS1", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_CANCEL_DOCUMENT", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_DOCUMENT_WILL {
            get {
                return ResourceManager.GetString("SDE_CANCEL_DOCUMENT_WILL", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_CANCEL_INCIDENT", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_JOB {
            get {
                return ResourceManager.GetString("SDE_CANCEL_JOB", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_JOB_BUTTON {
            get {
                return ResourceManager.GetString("SDE_CANCEL_JOB_BUTTON", resourceCulture);
            }
        }
        internal static string SDE_CANCEL_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_CANCEL_UPGRADE", resourceCulture);
            }
        }
        internal static string SDE_CANCELLATION_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_CANCELLATION_REQUESTED", resourceCulture);
            }
        }
        internal static string SDE_CANCELLED {
            get {
                return ResourceManager.GetString("SDE_CANCELLED", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_ACCESS_DRIVER {
            get {
                return ResourceManager.GetString("SDE_CANNOT_ACCESS_DRIVER", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_ACCESS_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_CANNOT_ACCESS_SYSTEM", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_ADD_NEW {
            get {
                return ResourceManager.GetString("SDE_CANNOT_ADD_NEW", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_ADD_NONXEROX {
            get {
                return ResourceManager.GetString("SDE_CANNOT_ADD_NONXEROX", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_CLONE_MORE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CLONE_MORE", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_PRINTER", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_PRINTER1", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_SERVER", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_SERVER1", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_SERVER2 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_SERVER2", resourceCulture);
            }
        }
        internal static string SDE_CANNOT_COMMUNICATE_SOURCE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_SOURCE", resourceCulture);
            }
        }
    }
}
