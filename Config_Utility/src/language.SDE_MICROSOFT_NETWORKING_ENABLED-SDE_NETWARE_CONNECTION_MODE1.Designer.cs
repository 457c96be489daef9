namespace Config_Utility {
    internal partial class language {

        internal static string SDE_MICROSOFT_NETWORKING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_NETWORKING_HOST {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_HOST", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_NETWORKING_PRIMARY {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_PRIMARY", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_NETWORKING_SECONDARY {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_SECONDARY", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_NETWORKING_SHARE {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_SHARE", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_NETWORKING_WORKGROUP {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_WORKGROUP", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_OLE {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_OLE", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_OUTLOOK_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_OUTLOOK_DOCUMENT", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_POWERPOINT_PRESENTATION {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_POWERPOINT_PRESENTATION", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_VISIO_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_VISIO_DOCUMENT", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_VXD_API {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_VXD_API", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_WORD_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_WORD_DOCUMENT", resourceCulture);
            }
        }

        internal static string SDE_MIDATLANTIC {
            get {
                return ResourceManager.GetString("SDE_MIDATLANTIC", resourceCulture);
            }
        }

        internal static string SDE_MIDWAY_ISLAND_SAMOA {
            get {
                return ResourceManager.GetString("SDE_MIDWAY_ISLAND_SAMOA", resourceCulture);
            }
        }

        internal static string SDE_MIGRATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_MIGRATION_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_MIN1_ALERT_FIELD {
            get {
                return ResourceManager.GetString("SDE_MIN1_ALERT_FIELD", resourceCulture);
            }
        }

        internal static string SDE_MIN1_ALERT_FIELD1 {
            get {
                return ResourceManager.GetString("SDE_MIN1_ALERT_FIELD1", resourceCulture);
            }
        }

        internal static string SDE_MIN1_APEOS_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_MIN1_APEOS_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_MIN1_COMPUTER_SELECTED {
            get {
                return ResourceManager.GetString("SDE_MIN1_COMPUTER_SELECTED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_DESTINATION_CHECKED {
            get {
                return ResourceManager.GetString("SDE_MIN1_DESTINATION_CHECKED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_EIP_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_MIN1_EIP_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_MIN1_EXPRESSION_DEFINED {
            get {
                return ResourceManager.GetString("SDE_MIN1_EXPRESSION_DEFINED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_EXPRESSION_DEFINED1 {
            get {
                return ResourceManager.GetString("SDE_MIN1_EXPRESSION_DEFINED1", resourceCulture);
            }
        }

        internal static string SDE_MIN1_FIELD_INCLUDED {
            get {
                return ResourceManager.GetString("SDE_MIN1_FIELD_INCLUDED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_GROUP_INCLUDED {
            get {
                return ResourceManager.GetString("SDE_MIN1_GROUP_INCLUDED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_GROUP_SET {
            get {
                return ResourceManager.GetString("SDE_MIN1_GROUP_SET", resourceCulture);
            }
        }

        internal static string SDE_MIN1_ITEM_INCLUDED {
            get {
                return ResourceManager.GetString("SDE_MIN1_ITEM_INCLUDED", resourceCulture);
            }
        }

        internal static string SDE_MIN1_OPTION {
            get {
                return ResourceManager.GetString("SDE_MIN1_OPTION", resourceCulture);
            }
        }

        internal static string SDE_MIN1_SHEET {
            get {
                return ResourceManager.GetString("SDE_MIN1_SHEET", resourceCulture);
            }
        }

        internal static string SDE_MIN1_VALID_EMAIL {
            get {
                return ResourceManager.GetString("SDE_MIN1_VALID_EMAIL", resourceCulture);
            }
        }

        internal static string SDE_MINI_TOWER {
            get {
                return ResourceManager.GetString("SDE_MINI_TOWER", resourceCulture);
            }
        }

        internal static string SDE_MINIMIZE_MAXIMIZENAVIGATION_PANEL {
            get {
                return ResourceManager.GetString("SDE_MINIMIZE_MAXIMIZENAVIGATION_PANEL", resourceCulture);
            }
        }

        internal static string SDE_MINIMUM_PASSWORD_LENGTH {
            get {
                return ResourceManager.GetString("SDE_MINIMUM_PASSWORD_LENGTH", resourceCulture);
            }
        }

        internal static string SDE_MINSK {
            get {
                return ResourceManager.GetString("SDE_MINSK", resourceCulture);
            }
        }

        internal static string SDE_MINUTE {
            get {
                return ResourceManager.GetString("SDE_MINUTE", resourceCulture);
            }
        }

        internal static string SDE_MINUTES {
            get {
                return ResourceManager.GetString("SDE_MINUTES", resourceCulture);
            }
        }

        internal static string SDE_MINUTES1 {
            get {
                return ResourceManager.GetString("SDE_MINUTES1", resourceCulture);
            }
        }

        internal static string SDE_MINUTES2 {
            get {
                return ResourceManager.GetString("SDE_MINUTES2", resourceCulture);
            }
        }

        internal static string SDE_MINUTES3 {
            get {
                return ResourceManager.GetString("SDE_MINUTES3", resourceCulture);
            }
        }

        internal static string SDE_MINUTES5 {
            get {
                return ResourceManager.GetString("SDE_MINUTES5", resourceCulture);
            }
        }

        internal static string SDE_MIXED {
            get {
                return ResourceManager.GetString("SDE_MIXED", resourceCulture);
            }
        }

        internal static string SDE_MIXED_OBJECT_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_MIXED_OBJECT_DOCUMENT", resourceCulture);
            }
        }

        internal static string SDE_MIXED_SIZE_ORIGINAL {
            get {
                return ResourceManager.GetString("SDE_MIXED_SIZE_ORIGINAL", resourceCulture);
            }
        }

        internal static string SDE_MM {
            get {
                return ResourceManager.GetString("SDE_MM", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MOBILE_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINT_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINT_SERVER1", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING_ADMINISTRATOR", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING_AUTHENTICATED {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING_AUTHENTICATED", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING_CONFIGURATION", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_MOBILE_PRINTING_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_MOBILE_PRINTING_OPTIONS", resourceCulture);
            }
        }

        internal static string SDE_MODE {
            get {
                return ResourceManager.GetString("SDE_MODE", resourceCulture);
            }
        }

        internal static string SDE_MODEL {
            get {
                return ResourceManager.GetString("SDE_MODEL", resourceCulture);
            }
        }

        internal static string SDE_MODEL_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("SDE_MODEL_ALREADY_EXISTS", resourceCulture);
            }
        }

        internal static string SDE_MODEL_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_MODEL_CANNOT_BE1", resourceCulture);
            }
        }

        internal static string SDE_MODEL_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_MODEL_CONTAINS", resourceCulture);
            }
        }

        internal static string SDE_MODEL_NAME {
            get {
                return ResourceManager.GetString("SDE_MODEL_NAME", resourceCulture);
            }
        }

        internal static string SDE_MODELS {
            get {
                return ResourceManager.GetString("SDE_MODELS", resourceCulture);
            }
        }

        internal static string SDE_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_MODIFIED", resourceCulture);
            }
        }

        internal static string SDE_MODIFIED_MEMBERSHIP_FILTER {
            get {
                return ResourceManager.GetString("SDE_MODIFIED_MEMBERSHIP_FILTER", resourceCulture);
            }
        }

        internal static string SDE_MODIFIED_PCT_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_MODIFIED_PCT_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_MODIFIED_PCT_PUBLISH {
            get {
                return ResourceManager.GetString("SDE_MODIFIED_PCT_PUBLISH", resourceCulture);
            }
        }

        internal static string SDE_MODIFIED_PCT_PUBLISH1 {
            get {
                return ResourceManager.GetString("SDE_MODIFIED_PCT_PUBLISH1", resourceCulture);
            }
        }

        internal static string SDE_MODIFY_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_MODIFY_JOB_TRACKING", resourceCulture);
            }
        }

        internal static string SDE_MODIFY_TRAPS {
            get {
                return ResourceManager.GetString("SDE_MODIFY_TRAPS", resourceCulture);
            }
        }

        internal static string SDE_MONARCH {
            get {
                return ResourceManager.GetString("SDE_MONARCH", resourceCulture);
            }
        }

        internal static string SDE_MONDAY {
            get {
                return ResourceManager.GetString("SDE_MONDAY", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_COPY_COUNT {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_COPY_COUNT", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_COPY_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_COPY_COUNT1", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_PAGE_COUNT", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_PAGE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_PAGE_COUNT1", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_PRINT_COUNT {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_PRINT_COUNT", resourceCulture);
            }
        }

        internal static string SDE_MONOCHROME_PRINT_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_MONOCHROME_PRINT_COUNT1", resourceCulture);
            }
        }

        internal static string SDE_MONTEVIDEO {
            get {
                return ResourceManager.GetString("SDE_MONTEVIDEO", resourceCulture);
            }
        }

        internal static string SDE_MONTH {
            get {
                return ResourceManager.GetString("SDE_MONTH", resourceCulture);
            }
        }

        internal static string SDE_MONTHLY {
            get {
                return ResourceManager.GetString("SDE_MONTHLY", resourceCulture);
            }
        }

        internal static string SDE_MONTHLY_AT {
            get {
                return ResourceManager.GetString("SDE_MONTHLY_AT", resourceCulture);
            }
        }

        internal static string SDE_MONTHLY2 {
            get {
                return ResourceManager.GetString("SDE_MONTHLY2", resourceCulture);
            }
        }

        internal static string SDE_MONTHS {
            get {
                return ResourceManager.GetString("SDE_MONTHS", resourceCulture);
            }
        }

        internal static string SDE_MONTHS3 {
            get {
                return ResourceManager.GetString("SDE_MONTHS3", resourceCulture);
            }
        }

        internal static string SDE_MORE {
            get {
                return ResourceManager.GetString("SDE_MORE", resourceCulture);
            }
        }

        internal static string SDE_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_MORE_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_MORE_PRINTERS_WILL {
            get {
                return ResourceManager.GetString("SDE_MORE_PRINTERS_WILL", resourceCulture);
            }
        }

        internal static string SDE_MOROCCO {
            get {
                return ResourceManager.GetString("SDE_MOROCCO", resourceCulture);
            }
        }

        internal static string SDE_MOSCOW_ST_PETERSBURG {
            get {
                return ResourceManager.GetString("SDE_MOSCOW_ST_PETERSBURG", resourceCulture);
            }
        }

        internal static string SDE_MOST_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_MOST_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_MOST_PRINTERS_WILL {
            get {
                return ResourceManager.GetString("SDE_MOST_PRINTERS_WILL", resourceCulture);
            }
        }

        internal static string SDE_MOST_RECENT_RECORD {
            get {
                return ResourceManager.GetString("SDE_MOST_RECENT_RECORD", resourceCulture);
            }
        }

        internal static string SDE_MOUNTAIN_TIME_US {
            get {
                return ResourceManager.GetString("SDE_MOUNTAIN_TIME_US", resourceCulture);
            }
        }

        internal static string SDE_MOVE_ACCOUNT_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_MOVE_ACCOUNT_REGISTRATION", resourceCulture);
            }
        }

        internal static string SDE_MOVE_AREA {
            get {
                return ResourceManager.GetString("SDE_MOVE_AREA", resourceCulture);
            }
        }

        internal static string SDE_MOVE_DOWN {
            get {
                return ResourceManager.GetString("SDE_MOVE_DOWN", resourceCulture);
            }
        }

        internal static string SDE_MOVE_UP {
            get {
                return ResourceManager.GetString("SDE_MOVE_UP", resourceCulture);
            }
        }

        internal static string SDE_MOZILLA_FIREFOX_USERS {
            get {
                return ResourceManager.GetString("SDE_MOZILLA_FIREFOX_USERS", resourceCulture);
            }
        }

        internal static string SDE_MS_ADCSENTERPRISE_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_MS_ADCSENTERPRISE_CERTIFICATE", resourceCulture);
            }
        }

        internal static string SDE_MS_NDESSCEP_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_MS_NDESSCEP_CERTIFICATE", resourceCulture);
            }
        }

        internal static string SDE_MTIFF {
            get {
                return ResourceManager.GetString("SDE_MTIFF", resourceCulture);
            }
        }

        internal static string SDE_MULTI_PAGE_TIFF {
            get {
                return ResourceManager.GetString("SDE_MULTI_PAGE_TIFF", resourceCulture);
            }
        }

        internal static string SDE_MULTICAST_DNS_MDNS {
            get {
                return ResourceManager.GetString("SDE_MULTICAST_DNS_MDNS", resourceCulture);
            }
        }

        internal static string SDE_MULTICAST_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MULTICAST_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_MULTICAST_MTU {
            get {
                return ResourceManager.GetString("SDE_MULTICAST_MTU", resourceCulture);
            }
        }

        internal static string SDE_MULTICAST_RADIUS {
            get {
                return ResourceManager.GetString("SDE_MULTICAST_RADIUS", resourceCulture);
            }
        }

        internal static string SDE_MULTINATIONAL {
            get {
                return ResourceManager.GetString("SDE_MULTINATIONAL", resourceCulture);
            }
        }

        internal static string SDE_MULTIPAGE_TIFF {
            get {
                return ResourceManager.GetString("SDE_MULTIPAGE_TIFF", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_CODE_SEPARATOR {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_CODE_SEPARATOR", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_CONFIGURATION_TASK", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_OBJECTS_MAY {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_OBJECTS_MAY", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_OBJECTS_MAY1 {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_OBJECTS_MAY1", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_OBJECTS_MAY2 {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_OBJECTS_MAY2", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_PAGES_PER {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_PAGES_PER", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_PIN_SEPARATOR {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_PIN_SEPARATOR", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_STRINGS_SEPARATED {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_STRINGS_SEPARATED", resourceCulture);
            }
        }

        internal static string SDE_MULTIPLE_VALUES_CAN {
            get {
                return ResourceManager.GetString("SDE_MULTIPLE_VALUES_CAN", resourceCulture);
            }
        }

        internal static string SDE_MUST_ALLOW_SQL {
            get {
                return ResourceManager.GetString("SDE_MUST_ALLOW_SQL", resourceCulture);
            }
        }

        internal static string SDE_MUST_ALLOW_WINDOWS {
            get {
                return ResourceManager.GetString("SDE_MUST_ALLOW_WINDOWS", resourceCulture);
            }
        }

        internal static string SDE_MUST_BE_LEAST {
            get {
                return ResourceManager.GetString("SDE_MUST_BE_LEAST", resourceCulture);
            }
        }

        internal static string SDE_MUST_CONTAIN_MIN1 {
            get {
                return ResourceManager.GetString("SDE_MUST_CONTAIN_MIN1", resourceCulture);
            }
        }

        internal static string SDE_MUST_CONTAIN_MIN11 {
            get {
                return ResourceManager.GetString("SDE_MUST_CONTAIN_MIN11", resourceCulture);
            }
        }

        internal static string SDE_MUST_CONTAIN_MIN12 {
            get {
                return ResourceManager.GetString("SDE_MUST_CONTAIN_MIN12", resourceCulture);
            }
        }

        internal static string SDE_MUST_CONTAIN_MIN13 {
            get {
                return ResourceManager.GetString("SDE_MUST_CONTAIN_MIN13", resourceCulture);
            }
        }

        internal static string SDE_MUST_INCLUDE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_MUST_INCLUDE_QUEUE", resourceCulture);
            }
        }

        internal static string SDE_MUST_LOGIN {
            get {
                return ResourceManager.GetString("SDE_MUST_LOGIN", resourceCulture);
            }
        }

        internal static string SDE_MUST_PRESS_SAVE {
            get {
                return ResourceManager.GetString("SDE_MUST_PRESS_SAVE", resourceCulture);
            }
        }

        internal static string SDE_MUST_PRESS_SAVE1 {
            get {
                return ResourceManager.GetString("SDE_MUST_PRESS_SAVE1", resourceCulture);
            }
        }

        internal static string SDE_MUST_RESTART_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_MUST_RESTART_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_MUST_SPECIFY_POP3 {
            get {
                return ResourceManager.GetString("SDE_MUST_SPECIFY_POP3", resourceCulture);
            }
        }

        internal static string SDE_MUSTSELECT_MIN1_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_MUSTSELECT_MIN1_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_MY_CRITICAL {
            get {
                return ResourceManager.GetString("SDE_MY_CRITICAL", resourceCulture);
            }
        }

        internal static string SDE_NA {
            get {
                return ResourceManager.GetString("SDE_NA", resourceCulture);
            }
        }

        internal static string SDE_NA_LUI_WUI {
            get {
                return ResourceManager.GetString("SDE_NA_LUI_WUI", resourceCulture);
            }
        }

        internal static string SDE_NA5X7_LEF {
            get {
                return ResourceManager.GetString("SDE_NA5X7_LEF", resourceCulture);
            }
        }

        internal static string SDE_NA9X11_LEF {
            get {
                return ResourceManager.GetString("SDE_NA9X11_LEF", resourceCulture);
            }
        }

        internal static string SDE_NA9X11_SEF {
            get {
                return ResourceManager.GetString("SDE_NA9X11_SEF", resourceCulture);
            }
        }

        internal static string SDE_NAIROBI {
            get {
                return ResourceManager.GetString("SDE_NAIROBI", resourceCulture);
            }
        }

        internal static string SDE_NALEGAL_SEF {
            get {
                return ResourceManager.GetString("SDE_NALEGAL_SEF", resourceCulture);
            }
        }

        internal static string SDE_NALEGAL_SEF1 {
            get {
                return ResourceManager.GetString("SDE_NALEGAL_SEF1", resourceCulture);
            }
        }

        internal static string SDE_NALETTER_LEF {
            get {
                return ResourceManager.GetString("SDE_NALETTER_LEF", resourceCulture);
            }
        }

        internal static string SDE_NALETTER_SEF {
            get {
                return ResourceManager.GetString("SDE_NALETTER_SEF", resourceCulture);
            }
        }

        internal static string SDE_NAME {
            get {
                return ResourceManager.GetString("SDE_NAME", resourceCulture);
            }
        }

        internal static string SDE_NAME_EXCEEDS_MAXIMUM {
            get {
                return ResourceManager.GetString("SDE_NAME_EXCEEDS_MAXIMUM", resourceCulture);
            }
        }

        internal static string SDE_NAME_FIELD_MAY {
            get {
                return ResourceManager.GetString("SDE_NAME_FIELD_MAY", resourceCulture);
            }
        }

        internal static string SDE_NAME_GLOBAL_ACROSS {
            get {
                return ResourceManager.GetString("SDE_NAME_GLOBAL_ACROSS", resourceCulture);
            }
        }

        internal static string SDE_NAME_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_NAME_IP_ADDRESS", resourceCulture);
            }
        }

        internal static string SDE_NAME_ORDER {
            get {
                return ResourceManager.GetString("SDE_NAME_ORDER", resourceCulture);
            }
        }

        internal static string SDE_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_NAME_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_NAME_REQUIRED_FIELD {
            get {
                return ResourceManager.GetString("SDE_NAME_REQUIRED_FIELD", resourceCulture);
            }
        }

        internal static string SDE_NAME_REQUIRED_FIELD1 {
            get {
                return ResourceManager.GetString("SDE_NAME_REQUIRED_FIELD1", resourceCulture);
            }
        }

        internal static string SDE_NAME_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_NAME_REQUIRED1", resourceCulture);
            }
        }

        internal static string SDE_NAME_SEARCH {
            get {
                return ResourceManager.GetString("SDE_NAME_SEARCH", resourceCulture);
            }
        }

        internal static string SDE_NAME1 {
            get {
                return ResourceManager.GetString("SDE_NAME1", resourceCulture);
            }
        }

        internal static string SDE_NAME8 {
            get {
                return ResourceManager.GetString("SDE_NAME8", resourceCulture);
            }
        }

        internal static string SDE_NAMED_PIPE {
            get {
                return ResourceManager.GetString("SDE_NAMED_PIPE", resourceCulture);
            }
        }

        internal static string SDE_NAMED_REPORT_PCTMODIFIED {
            get {
                return ResourceManager.GetString("SDE_NAMED_REPORT_PCTMODIFIED", resourceCulture);
            }
        }

        internal static string SDE_NAMED_REPORTS {
            get {
                return ResourceManager.GetString("SDE_NAMED_REPORTS", resourceCulture);
            }
        }

        internal static string SDE_NAVIGATION_CANCELED {
            get {
                return ResourceManager.GetString("SDE_NAVIGATION_CANCELED", resourceCulture);
            }
        }

        internal static string SDE_NDPS {
            get {
                return ResourceManager.GetString("SDE_NDPS", resourceCulture);
            }
        }

        internal static string SDE_NDS_CONTEXT {
            get {
                return ResourceManager.GetString("SDE_NDS_CONTEXT", resourceCulture);
            }
        }

        internal static string SDE_NDS_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NDS_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_NDS_NETWARE {
            get {
                return ResourceManager.GetString("SDE_NDS_NETWARE", resourceCulture);
            }
        }

        internal static string SDE_NDS_TREE {
            get {
                return ResourceManager.GetString("SDE_NDS_TREE", resourceCulture);
            }
        }

        internal static string SDE_NEC_PAGE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NEC_PAGE_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_NEC_SERIAL_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NEC_SERIAL_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_NEED_CHECK_UPDATES {
            get {
                return ResourceManager.GetString("SDE_NEED_CHECK_UPDATES", resourceCulture);
            }
        }

        internal static string SDE_NEEDED_BY_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_NEEDED_BY_AUTOMATIC", resourceCulture);
            }
        }

        internal static string SDE_NEEDED_BY_AUTOMATIC1 {
            get {
                return ResourceManager.GetString("SDE_NEEDED_BY_AUTOMATIC1", resourceCulture);
            }
        }

        internal static string SDE_NEEDED_WHEN_XAM {
            get {
                return ResourceManager.GetString("SDE_NEEDED_WHEN_XAM", resourceCulture);
            }
        }

        internal static string SDE_NEGOTIATE {
            get {
                return ResourceManager.GetString("SDE_NEGOTIATE", resourceCulture);
            }
        }

        internal static string SDE_NETBIOSNETBEUI {
            get {
                return ResourceManager.GetString("SDE_NETBIOSNETBEUI", resourceCulture);
            }
        }

        internal static string SDE_NETBIOSNETBEUI_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NETBIOSNETBEUI_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_NETHERLANDS {
            get {
                return ResourceManager.GetString("SDE_NETHERLANDS", resourceCulture);
            }
        }

        internal static string SDE_NETSCAPE {
            get {
                return ResourceManager.GetString("SDE_NETSCAPE", resourceCulture);
            }
        }

        internal static string SDE_NETWARE {
            get {
                return ResourceManager.GetString("SDE_NETWARE", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_BINDERY_FILE {
            get {
                return ResourceManager.GetString("SDE_NETWARE_BINDERY_FILE", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_BINDERY_FILE1 {
            get {
                return ResourceManager.GetString("SDE_NETWARE_BINDERY_FILE1", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_BINDERY_FILE2 {
            get {
                return ResourceManager.GetString("SDE_NETWARE_BINDERY_FILE2", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_BINDERY_FILE3 {
            get {
                return ResourceManager.GetString("SDE_NETWARE_BINDERY_FILE3", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_CONNECTION_MODE {
            get {
                return ResourceManager.GetString("SDE_NETWARE_CONNECTION_MODE", resourceCulture);
            }
        }

        internal static string SDE_NETWARE_CONNECTION_MODE1 {
            get {
                return ResourceManager.GetString("SDE_NETWARE_CONNECTION_MODE1", resourceCulture);
            }
        }
    }
}
