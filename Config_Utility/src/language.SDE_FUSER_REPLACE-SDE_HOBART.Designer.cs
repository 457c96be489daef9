namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_FUSER_REPLACE {
            get {
                return ResourceManager.GetString("SDE_FUSER_REPLACE", resourceCulture);
            }
        }

        internal static string SDE_FUSER_UNDERTEMP {
            get {
                return ResourceManager.GetString("SDE_FUSER_UNDERTEMP", resourceCulture);
            }
        }
        
        internal static string SDE_GB2312 {
            get {
                return ResourceManager.GetString("SDE_GB2312", resourceCulture);
            }
        }
        
        internal static string SDE_GDO {
            get {
                return ResourceManager.GetString("SDE_GDO", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL {
            get {
                return ResourceManager.GetString("SDE_GENERAL", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_ERROR {
            get {
                return ResourceManager.GetString("SDE_GENERAL_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_ERROR_OCCURED {
            get {
                return ResourceManager.GetString("SDE_GENERAL_ERROR_OCCURED", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_ERROR1 {
            get {
                return ResourceManager.GetString("SDE_GENERAL_ERROR1", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_FAILURES {
            get {
                return ResourceManager.GetString("SDE_GENERAL_FAILURES", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_PRINT_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_GENERAL_PRINT_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_GENERAL_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_GENERAL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_SNMP_ERROR {
            get {
                return ResourceManager.GetString("SDE_GENERAL_SNMP_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_GENERAL_STATUS {
            get {
                return ResourceManager.GetString("SDE_GENERAL_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_GENERATE_QR_CODES {
            get {
                return ResourceManager.GetString("SDE_GENERATE_QR_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_GENERATING_LAYOUT {
            get {
                return ResourceManager.GetString("SDE_GENERATING_LAYOUT", resourceCulture);
            }
        }
        
        internal static string SDE_GENERIC_ALERT {
            get {
                return ResourceManager.GetString("SDE_GENERIC_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_GENERIC_USER_ID {
            get {
                return ResourceManager.GetString("SDE_GENERIC_USER_ID", resourceCulture);
            }
        }
        
        internal static string SDE_GERMAN {
            get {
                return ResourceManager.GetString("SDE_GERMAN", resourceCulture);
            }
        }
        
        internal static string SDE_GERMAN_AUSTRIA_DEAT {
            get {
                return ResourceManager.GetString("SDE_GERMAN_AUSTRIA_DEAT", resourceCulture);
            }
        }
        
        internal static string SDE_GERMAN_GERMANY_DE {
            get {
                return ResourceManager.GetString("SDE_GERMAN_GERMANY_DE", resourceCulture);
            }
        }
        
        internal static string SDE_GERMAN_LIECHTENSTEIN_DELU {
            get {
                return ResourceManager.GetString("SDE_GERMAN_LIECHTENSTEIN_DELU", resourceCulture);
            }
        }
        
        internal static string SDE_GERMAN_SWITZERLAND_DECH {
            get {
                return ResourceManager.GetString("SDE_GERMAN_SWITZERLAND_DECH", resourceCulture);
            }
        }
        
        internal static string SDE_GERMANY {
            get {
                return ResourceManager.GetString("SDE_GERMANY", resourceCulture);
            }
        }
        
        internal static string SDE_GET_COMMUNITY_NAME {
            get {
                return ResourceManager.GetString("SDE_GET_COMMUNITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_GET_COMMUNITY_NAME1 {
            get {
                return ResourceManager.GetString("SDE_GET_COMMUNITY_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_GET_COMMUNITY_NAMES {
            get {
                return ResourceManager.GetString("SDE_GET_COMMUNITY_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_GET_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("SDE_GET_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_GET_FEATURE_IDENTIFIER {
            get {
                return ResourceManager.GetString("SDE_GET_FEATURE_IDENTIFIER", resourceCulture);
            }
        }
        
        internal static string SDE_GETTING_STARTED {
            get {
                return ResourceManager.GetString("SDE_GETTING_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_GETTING_STARTED_PAGES {
            get {
                return ResourceManager.GetString("SDE_GETTING_STARTED_PAGES", resourceCulture);
            }
        }
        
        internal static string SDE_GIF {
            get {
                return ResourceManager.GetString("SDE_GIF", resourceCulture);
            }
        }
        
        internal static string SDE_GLOSSY {
            get {
                return ResourceManager.GetString("SDE_GLOSSY", resourceCulture);
            }
        }
        
        internal static string SDE_GLOSSY_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_GLOSSY_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_GLOSSY_CARDSTOCK_RELOADED {
            get {
                return ResourceManager.GetString("SDE_GLOSSY_CARDSTOCK_RELOADED", resourceCulture);
            }
        }
        
        internal static string SDE_GMT {
            get {
                return ResourceManager.GetString("SDE_GMT", resourceCulture);
            }
        }
        
        internal static string SDE_GMT_OFFSET {
            get {
                return ResourceManager.GetString("SDE_GMT_OFFSET", resourceCulture);
            }
        }
        
        internal static string SDE_GMT_OFFSET_IN {
            get {
                return ResourceManager.GetString("SDE_GMT_OFFSET_IN", resourceCulture);
            }
        }
        
        internal static string SDE_GMT_TIME_IN {
            get {
                return ResourceManager.GetString("SDE_GMT_TIME_IN", resourceCulture);
            }
        }
        
        internal static string SDE_GO {
            get {
                return ResourceManager.GetString("SDE_GO", resourceCulture);
            }
        }
        
        internal static string SDE_GO_BUTTON {
            get {
                return ResourceManager.GetString("SDE_GO_BUTTON", resourceCulture);
            }
        }
        
        internal static string SDE_GO_EDIT_SECURITY {
            get {
                return ResourceManager.GetString("SDE_GO_EDIT_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_GO_GREEN_SKIN {
            get {
                return ResourceManager.GetString("SDE_GO_GREEN_SKIN", resourceCulture);
            }
        }
        
        internal static string SDE_GO_PCT_PAGE {
            get {
                return ResourceManager.GetString("SDE_GO_PCT_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_GO_PRINTERS_TAB {
            get {
                return ResourceManager.GetString("SDE_GO_PRINTERS_TAB", resourceCulture);
            }
        }
        
        internal static string SDE_GO_TO_HOME {
            get {
                return ResourceManager.GetString("SDE_GO_TO_HOME", resourceCulture);
            }
        }
        
        internal static string SDE_GO1 {
            get {
                return ResourceManager.GetString("SDE_GO1", resourceCulture);
            }
        }
        
        internal static string SDE_GOLDENROD {
            get {
                return ResourceManager.GetString("SDE_GOLDENROD", resourceCulture);
            }
        }
        
        internal static string SDE_GRANT_ACCESS_DEVICES {
            get {
                return ResourceManager.GetString("SDE_GRANT_ACCESS_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_FUNCTIONAL_USAGE {
            get {
                return ResourceManager.GetString("SDE_GRAPH_FUNCTIONAL_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_GRAPH_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_USAGE_2 {
            get {
                return ResourceManager.GetString("SDE_GRAPH_USAGE_2", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_USAGE_COLOR {
            get {
                return ResourceManager.GetString("SDE_GRAPH_USAGE_COLOR", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_USAGE_COLOR1 {
            get {
                return ResourceManager.GetString("SDE_GRAPH_USAGE_COLOR1", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_USAGE_LARGE {
            get {
                return ResourceManager.GetString("SDE_GRAPH_USAGE_LARGE", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPH_USAGE_SENT {
            get {
                return ResourceManager.GetString("SDE_GRAPH_USAGE_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPHIC {
            get {
                return ResourceManager.GetString("SDE_GRAPHIC", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPHIC_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_GRAPHIC_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPHICAL {
            get {
                return ResourceManager.GetString("SDE_GRAPHICAL", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPHICS {
            get {
                return ResourceManager.GetString("SDE_GRAPHICS", resourceCulture);
            }
        }
        
        internal static string SDE_GRAPHICS_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_GRAPHICS_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_GRAYSCALE {
            get {
                return ResourceManager.GetString("SDE_GRAYSCALE", resourceCulture);
            }
        }
        
        internal static string SDE_GREATER_THAN {
            get {
                return ResourceManager.GetString("SDE_GREATER_THAN", resourceCulture);
            }
        }
        
        internal static string SDE_GREATER_THAN_EQUAL {
            get {
                return ResourceManager.GetString("SDE_GREATER_THAN_EQUAL", resourceCulture);
            }
        }
        
        internal static string SDE_GREATER_THAN_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_GREATER_THAN_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_GREATER_THAN_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_GREATER_THAN_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_GREATER_THAN1 {
            get {
                return ResourceManager.GetString("SDE_GREATER_THAN1", resourceCulture);
            }
        }
        
        internal static string SDE_GREECE {
            get {
                return ResourceManager.GetString("SDE_GREECE", resourceCulture);
            }
        }
        
        internal static string SDE_GREEK {
            get {
                return ResourceManager.GetString("SDE_GREEK", resourceCulture);
            }
        }
        
        internal static string SDE_GREEN {
            get {
                return ResourceManager.GetString("SDE_GREEN", resourceCulture);
            }
        }
        
        internal static string SDE_GREENLAND {
            get {
                return ResourceManager.GetString("SDE_GREENLAND", resourceCulture);
            }
        }
        
        internal static string SDE_GREENWICH_MEAN_TIME {
            get {
                return ResourceManager.GetString("SDE_GREENWICH_MEAN_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP {
            get {
                return ResourceManager.GetString("SDE_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_GROUP_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_BY {
            get {
                return ResourceManager.GetString("SDE_GROUP_BY", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_GROUP_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_CONFIGURATION_UPDATED {
            get {
                return ResourceManager.GetString("SDE_GROUP_CONFIGURATION_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_CONTAINING_CLONABLE {
            get {
                return ResourceManager.GetString("SDE_GROUP_CONTAINING_CLONABLE", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_DISCOVERY_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_GROUP_DISCOVERY_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_EMAIL_ALERT {
            get {
                return ResourceManager.GetString("SDE_GROUP_EMAIL_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_FROM_WHICH1 {
            get {
                return ResourceManager.GetString("SDE_GROUP_FROM_WHICH1", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_HISTORY_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_GROUP_HISTORY_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE1 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE1", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE2 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE2", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE3 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE3", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE4 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE4", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE5 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE5", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_IDENTIFIES_THOSE6 {
            get {
                return ResourceManager.GetString("SDE_GROUP_IDENTIFIES_THOSE6", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_LEVEL_PERMISSIONS {
            get {
                return ResourceManager.GetString("SDE_GROUP_LEVEL_PERMISSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_MEMBERSHIP {
            get {
                return ResourceManager.GetString("SDE_GROUP_MEMBERSHIP", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_NAME_ALREADY3 {
            get {
                return ResourceManager.GetString("SDE_GROUP_NAME_ALREADY3", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_NAME_DOES1 {
            get {
                return ResourceManager.GetString("SDE_GROUP_NAME_DOES1", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_GROUP_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_PARENT_SET {
            get {
                return ResourceManager.GetString("SDE_GROUP_PARENT_SET", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_REORDERED {
            get {
                return ResourceManager.GetString("SDE_GROUP_REORDERED", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_STATUS_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_GROUP_STATUS_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_SUBGROUPS_WILL {
            get {
                return ResourceManager.GetString("SDE_GROUP_SUBGROUPS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_GROUP_TYPE {
            get {
                return ResourceManager.GetString("SDE_GROUP_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_GROUPS {
            get {
                return ResourceManager.GetString("SDE_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_GROUPS_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_GROUPS_NAME_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_GUADALAJARA_MEXICO_CITY {
            get {
                return ResourceManager.GetString("SDE_GUADALAJARA_MEXICO_CITY", resourceCulture);
            }
        }
        
        internal static string SDE_GUADALAJARA_MEXICO_CITY1 {
            get {
                return ResourceManager.GetString("SDE_GUADALAJARA_MEXICO_CITY1", resourceCulture);
            }
        }
        
        internal static string SDE_GUADALAJARA_MEXICO_CITY2 {
            get {
                return ResourceManager.GetString("SDE_GUADALAJARA_MEXICO_CITY2", resourceCulture);
            }
        }
        
        internal static string SDE_GUAM_PORT_MORESBY {
            get {
                return ResourceManager.GetString("SDE_GUAM_PORT_MORESBY", resourceCulture);
            }
        }
        
        internal static string SDE_GUEST_CAN_EDIT {
            get {
                return ResourceManager.GetString("SDE_GUEST_CAN_EDIT", resourceCulture);
            }
        }
        
        internal static string SDE_HALF_FULL {
            get {
                return ResourceManager.GetString("SDE_HALF_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_HALF_TONE {
            get {
                return ResourceManager.GetString("SDE_HALF_TONE", resourceCulture);
            }
        }
        
        internal static string SDE_HAND_HELD {
            get {
                return ResourceManager.GetString("SDE_HAND_HELD", resourceCulture);
            }
        }
        
        internal static string SDE_HANDSHAKE_PERIOD {
            get {
                return ResourceManager.GetString("SDE_HANDSHAKE_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_HARARE_PRETORIA {
            get {
                return ResourceManager.GetString("SDE_HARARE_PRETORIA", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_FREE {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_FREE", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_MISSING {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_PRESENT {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_PRESENT", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_SIZE {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DISK_TOTAL {
            get {
                return ResourceManager.GetString("SDE_HARD_DISK_TOTAL", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DRIVE_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_HARD_DRIVE_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_HARD_DRIVE_SIZE {
            get {
                return ResourceManager.GetString("SDE_HARD_DRIVE_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_HARDWARE_INTERFACE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_HARDWARE_INTERFACE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_HARDWARE_STATISTICS {
            get {
                return ResourceManager.GetString("SDE_HARDWARE_STATISTICS", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_CHOSEN_NOT {
            get {
                return ResourceManager.GetString("SDE_HAVE_CHOSEN_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_COMPLETED_SETTING {
            get {
                return ResourceManager.GetString("SDE_HAVE_COMPLETED_SETTING", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_DISK {
            get {
                return ResourceManager.GetString("SDE_HAVE_DISK", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_DISK_USED {
            get {
                return ResourceManager.GetString("SDE_HAVE_DISK_USED", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_ENTERED_INVALID5 {
            get {
                return ResourceManager.GetString("SDE_HAVE_ENTERED_INVALID5", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_FINISHED_SETTING {
            get {
                return ResourceManager.GetString("SDE_HAVE_FINISHED_SETTING", resourceCulture);
            }
        }
        
        internal static string SDE_HAVE_LATEST_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_HAVE_LATEST_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_HAWAII {
            get {
                return ResourceManager.GetString("SDE_HAWAII", resourceCulture);
            }
        }
        
        internal static string SDE_HD_FREE {
            get {
                return ResourceManager.GetString("SDE_HD_FREE", resourceCulture);
            }
        }
        
        internal static string SDE_HD_SPOOLER_FREE {
            get {
                return ResourceManager.GetString("SDE_HD_SPOOLER_FREE", resourceCulture);
            }
        }
        
        internal static string SDE_HD_TOTAL {
            get {
                return ResourceManager.GetString("SDE_HD_TOTAL", resourceCulture);
            }
        }
        
        internal static string SDE_HEAVYWEIGHT_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_HEAVYWEIGHT_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_HEAVYWEIGHT_CARDSTOCK_RELOADED {
            get {
                return ResourceManager.GetString("SDE_HEAVYWEIGHT_CARDSTOCK_RELOADED", resourceCulture);
            }
        }
        
        internal static string SDE_HEAVYWEIGHT_GLOSSY_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_HEAVYWEIGHT_GLOSSY_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_HEAVYWEIGHT_GLOSSY_CARDSTOCK1 {
            get {
                return ResourceManager.GetString("SDE_HEAVYWEIGHT_GLOSSY_CARDSTOCK1", resourceCulture);
            }
        }
        
        internal static string SDE_HEAVYWEIGHT_LABELS {
            get {
                return ResourceManager.GetString("SDE_HEAVYWEIGHT_LABELS", resourceCulture);
            }
        }
        
        internal static string SDE_HEBREW {
            get {
                return ResourceManager.GetString("SDE_HEBREW", resourceCulture);
            }
        }
        
        internal static string SDE_HEIGHT {
            get {
                return ResourceManager.GetString("SDE_HEIGHT", resourceCulture);
            }
        }
        
        internal static string SDE_HEIGHT_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_HEIGHT_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_HEIGHT_MUST_BE1 {
            get {
                return ResourceManager.GetString("SDE_HEIGHT_MUST_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_HEIGHT_MUST_BE2 {
            get {
                return ResourceManager.GetString("SDE_HEIGHT_MUST_BE2", resourceCulture);
            }
        }
        
        internal static string SDE_HELP {
            get {
                return ResourceManager.GetString("SDE_HELP", resourceCulture);
            }
        }
        
        internal static string SDE_HELP_DESK {
            get {
                return ResourceManager.GetString("SDE_HELP_DESK", resourceCulture);
            }
        }
        
        internal static string SDE_HELP_DESK_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_HELP_DESK_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_HELP_DESK_INCIDENTS {
            get {
                return ResourceManager.GetString("SDE_HELP_DESK_INCIDENTS", resourceCulture);
            }
        }
        
        internal static string SDE_HELSINKI_KYIV_RIGA {
            get {
                return ResourceManager.GetString("SDE_HELSINKI_KYIV_RIGA", resourceCulture);
            }
        }
        
        internal static string SDE_HEWLETTPACKARD {
            get {
                return ResourceManager.GetString("SDE_HEWLETTPACKARD", resourceCulture);
            }
        }
        
        internal static string SDE_HEWLETTPACKARD_GRAPHICS_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_HEWLETTPACKARD_GRAPHICS_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_DEFAULTTEMPLATE_THETEMPLATES {
            get {
                return ResourceManager.GetString("SDE_HIDE_DEFAULTTEMPLATE_THETEMPLATES", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_DIALOGUE {
            get {
                return ResourceManager.GetString("SDE_HIDE_DIALOGUE", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_DIALOGUE_FUTURE {
            get {
                return ResourceManager.GetString("SDE_HIDE_DIALOGUE_FUTURE", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_LINK {
            get {
                return ResourceManager.GetString("SDE_HIDE_LINK", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_NETWORK_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_HIDE_NETWORK_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_POPUPS {
            get {
                return ResourceManager.GetString("SDE_HIDE_POPUPS", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_PRICE {
            get {
                return ResourceManager.GetString("SDE_HIDE_PRICE", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_TITLE_BAR {
            get {
                return ResourceManager.GetString("SDE_HIDE_TITLE_BAR", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE_WIZARD_STARTUP {
            get {
                return ResourceManager.GetString("SDE_HIDE_WIZARD_STARTUP", resourceCulture);
            }
        }
        
        internal static string SDE_HIDE1 {
            get {
                return ResourceManager.GetString("SDE_HIDE1", resourceCulture);
            }
        }
        
        internal static string SDE_HIGH_3DES168BIT {
            get {
                return ResourceManager.GetString("SDE_HIGH_3DES168BIT", resourceCulture);
            }
        }
        
        internal static string SDE_HIGH_CAPACITY_OUTPUT {
            get {
                return ResourceManager.GetString("SDE_HIGH_CAPACITY_OUTPUT", resourceCulture);
            }
        }
        
        internal static string SDE_HIGH_RESOLUTION {
            get {
                return ResourceManager.GetString("SDE_HIGH_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string SDE_HIGH_SECURITY_ENABLEMENT {
            get {
                return ResourceManager.GetString("SDE_HIGH_SECURITY_ENABLEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_HIGHER_LARGER {
            get {
                return ResourceManager.GetString("SDE_HIGHER_LARGER", resourceCulture);
            }
        }
        
        internal static string SDE_HIGHEST_LARGEST {
            get {
                return ResourceManager.GetString("SDE_HIGHEST_LARGEST", resourceCulture);
            }
        }
        
        internal static string SDE_HINDI {
            get {
                return ResourceManager.GetString("SDE_HINDI", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA_COLLECTED {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA_COLLECTED", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA_GATHERING {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA_GATHERING", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA_INCLUDES {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA_INCLUDES", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA_INCLUDES1 {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA_INCLUDES1", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORICAL_DATA1 {
            get {
                return ResourceManager.GetString("SDE_HISTORICAL_DATA1", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORY {
            get {
                return ResourceManager.GetString("SDE_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORY_RANGE {
            get {
                return ResourceManager.GetString("SDE_HISTORY_RANGE", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORY_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_HISTORY_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_HISTORY_RETRIEVAL_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_HISTORY_RETRIEVAL_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_HOBART {
            get {
                return ResourceManager.GetString("SDE_HOBART", resourceCulture);
            }
        }
    }
}
