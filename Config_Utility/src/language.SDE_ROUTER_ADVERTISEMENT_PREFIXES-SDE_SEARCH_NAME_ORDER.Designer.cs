namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_ROUTER_ADVERTISEMENT_PREFIXES {
            get {
                return ResourceManager.GetString("SDE_ROUTER_ADVERTISEMENT_PREFIXES", resourceCulture);
            }
        }
        
        internal static string SDE_ROUTER_GET_COMMUNITY {
            get {
                return ResourceManager.GetString("SDE_ROUTER_GET_COMMUNITY", resourceCulture);
            }
        }
        
        internal static string SDE_ROUTER_SNMP_GET {
            get {
                return ResourceManager.GetString("SDE_ROUTER_SNMP_GET", resourceCulture);
            }
        }
        
        internal static string SDE_ROUTER_SNMP_GET1 {
            get {
                return ResourceManager.GetString("SDE_ROUTER_SNMP_GET1", resourceCulture);
            }
        }
        
        internal static string SDE_ROUTERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_ROUTERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_RRGGBB_HEX_EG {
            get {
                return ResourceManager.GetString("SDE_RRGGBB_HEX_EG", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_1 {
            get {
                return ResourceManager.GetString("SDE_RULE_1", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_2 {
            get {
                return ResourceManager.GetString("SDE_RULE_2", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_3 {
            get {
                return ResourceManager.GetString("SDE_RULE_3", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_4 {
            get {
                return ResourceManager.GetString("SDE_RULE_4", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_5 {
            get {
                return ResourceManager.GetString("SDE_RULE_5", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_NAME {
            get {
                return ResourceManager.GetString("SDE_RULE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_RULE_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_RULE_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_RULES {
            get {
                return ResourceManager.GetString("SDE_RULES", resourceCulture);
            }
        }
        
        internal static string SDE_RULES_ONLY_APPLY {
            get {
                return ResourceManager.GetString("SDE_RULES_ONLY_APPLY", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_ACCOUNT_UPDATE {
            get {
                return ResourceManager.GetString("SDE_RUN_ACCOUNT_UPDATE", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_ACCOUNT_UPDATED {
            get {
                return ResourceManager.GetString("SDE_RUN_ACCOUNT_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_ANALYSIS_NOW {
            get {
                return ResourceManager.GetString("SDE_RUN_ANALYSIS_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_AS_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_RUN_AS_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_RUN_CONFIGURATION_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_RUN_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_DISCOVERY_NOW {
            get {
                return ResourceManager.GetString("SDE_RUN_DISCOVERY_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_NOW_SELECTED {
            get {
                return ResourceManager.GetString("SDE_RUN_NOW_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_RUN_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_USER_DOES {
            get {
                return ResourceManager.GetString("SDE_RUN_USER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_USING_PERIOD {
            get {
                return ResourceManager.GetString("SDE_RUN_USING_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_RUN_WHEN_PRINTER {
            get {
                return ResourceManager.GetString("SDE_RUN_WHEN_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_RUNAS_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_RUNAS_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_RUNNING {
            get {
                return ResourceManager.GetString("SDE_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_RUSSIA {
            get {
                return ResourceManager.GetString("SDE_RUSSIA", resourceCulture);
            }
        }
        
        internal static string SDE_RUSSIAN {
            get {
                return ResourceManager.GetString("SDE_RUSSIAN", resourceCulture);
            }
        }
        
        internal static string SDE_RUSSIAN_FEDERATION {
            get {
                return ResourceManager.GetString("SDE_RUSSIAN_FEDERATION", resourceCulture);
            }
        }
        
        internal static string SDE_SAME_FAX_IMAGES {
            get {
                return ResourceManager.GetString("SDE_SAME_FAX_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SAME_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_SAME_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SAME_IMAGES_SENT {
            get {
                return ResourceManager.GetString("SDE_SAME_IMAGES_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_SAME_MODEL {
            get {
                return ResourceManager.GetString("SDE_SAME_MODEL", resourceCulture);
            }
        }
        
        internal static string SDE_SANTIAGO {
            get {
                return ResourceManager.GetString("SDE_SANTIAGO", resourceCulture);
            }
        }
        
        internal static string SDE_SAP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SAP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SAP_FREQUENCY {
            get {
                return ResourceManager.GetString("SDE_SAP_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string SDE_SARAJEVO_SKOPJE_WARSAW {
            get {
                return ResourceManager.GetString("SDE_SARAJEVO_SKOPJE_WARSAW", resourceCulture);
            }
        }
        
        internal static string SDE_SASKATCHEWAN {
            get {
                return ResourceManager.GetString("SDE_SASKATCHEWAN", resourceCulture);
            }
        }
        
        internal static string SDE_SATURATED_COLORS {
            get {
                return ResourceManager.GetString("SDE_SATURATED_COLORS", resourceCulture);
            }
        }
        
        internal static string SDE_SATURATION_VIVIDPASTEL {
            get {
                return ResourceManager.GetString("SDE_SATURATION_VIVIDPASTEL", resourceCulture);
            }
        }
        
        internal static string SDE_SATURDAY {
            get {
                return ResourceManager.GetString("SDE_SATURDAY", resourceCulture);
            }
        }
        
        internal static string SDE_SAUDI_ARABIA {
            get {
                return ResourceManager.GetString("SDE_SAUDI_ARABIA", resourceCulture);
            }
        }
        
        internal static string SDE_SAVE {
            get {
                return ResourceManager.GetString("SDE_SAVE", resourceCulture);
            }
        }
        
        internal static string SDE_SAVE_ERROR {
            get {
                return ResourceManager.GetString("SDE_SAVE_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_SAVE_JOBS_REPRINT {
            get {
                return ResourceManager.GetString("SDE_SAVE_JOBS_REPRINT", resourceCulture);
            }
        }
        
        internal static string SDE_SAVE_NEW_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_SAVE_NEW_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_SAVING_CHANGES {
            get {
                return ResourceManager.GetString("SDE_SAVING_CHANGES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN {
            get {
                return ResourceManager.GetString("SDE_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_ANOTHER_JOB {
            get {
                return ResourceManager.GetString("SDE_SCAN_ANOTHER_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_SCAN_COMPLETE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_COUNT {
            get {
                return ResourceManager.GetString("SDE_SCAN_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_COUNT_MUST {
            get {
                return ResourceManager.GetString("SDE_SCAN_COUNT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_COUNT_MUST1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_COUNT_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_COUNT_UNIT {
            get {
                return ResourceManager.GetString("SDE_SCAN_COUNT_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_COUNT {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_MESSAGES {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_MESSAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_MESSAGES1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_MESSAGES1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_SCAN {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EMAIL_SCAN1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_EMAIL_SCAN1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_EXTENSION_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SCAN_EXTENSION_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FAX_COUNT {
            get {
                return ResourceManager.GetString("SDE_SCAN_FAX_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FILE_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_SCAN_FILE_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FILE_COUNT {
            get {
                return ResourceManager.GetString("SDE_SCAN_FILE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FILE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_FILE_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FILE_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_SCAN_FILE_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_FILE_WORKFLOW {
            get {
                return ResourceManager.GetString("SDE_SCAN_FILE_WORKFLOW", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_HOME_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_SCAN_HOME_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_HOME_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SCAN_HOME_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_IFAX_COUNT {
            get {
                return ResourceManager.GetString("SDE_SCAN_IFAX_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_INTERNET_FAX {
            get {
                return ResourceManager.GetString("SDE_SCAN_INTERNET_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_INTERNET_FAX1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_INTERNET_FAX1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_INTERNET_FAX2 {
            get {
                return ResourceManager.GetString("SDE_SCAN_INTERNET_FAX2", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_INTERNET_FAX3 {
            get {
                return ResourceManager.GetString("SDE_SCAN_INTERNET_FAX3", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_INTERNET_FAX6 {
            get {
                return ResourceManager.GetString("SDE_SCAN_INTERNET_FAX6", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_LAN_FAX {
            get {
                return ResourceManager.GetString("SDE_SCAN_LAN_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_MAILBOX_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_SCAN_MAILBOX_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_MAILBOX_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SCAN_MAILBOX_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_NOW {
            get {
                return ResourceManager.GetString("SDE_SCAN_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_SCAN_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_PRESETS {
            get {
                return ResourceManager.GetString("SDE_SCAN_PRESETS", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_SCAN_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_REQUEST_FAILED {
            get {
                return ResourceManager.GetString("SDE_SCAN_REQUEST_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_REQUEST_PROCESSED {
            get {
                return ResourceManager.GetString("SDE_SCAN_REQUEST_PROCESSED", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_RESOLUTION {
            get {
                return ResourceManager.GetString("SDE_SCAN_RESOLUTION", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX2 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX2", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX4 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX4", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX5 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX5", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX6 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX6", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVER_FAX7 {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVER_FAX7", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVICE_BE {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVICE_BE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVICES_NOT {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVICES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SERVICES_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_SCAN_SERVICES_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SCAN_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_SCAN_SUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE_DOES {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE_LOCATION {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE_STORED {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE_STORED", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATE_STORED1 {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATE_STORED1", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATES {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TEMPLATES_NOT {
            get {
                return ResourceManager.GetString("SDE_SCAN_TEMPLATES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_EDGE {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_EDGE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_EMAIL {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_FILE {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_HOME {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_HOME", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_LAN {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_LAN", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_MAILBOX {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_MAILBOX", resourceCulture);
            }
        }
        
        internal static string SDE_SCAN_TO_USB {
            get {
                return ResourceManager.GetString("SDE_SCAN_TO_USB", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNED {
            get {
                return ResourceManager.GetString("SDE_SCANNED", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNED_IMAGES_STORED {
            get {
                return ResourceManager.GetString("SDE_SCANNED_IMAGES_STORED", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNED_IMAGES_STORED1 {
            get {
                return ResourceManager.GetString("SDE_SCANNED_IMAGES_STORED1", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNED_STORAGE {
            get {
                return ResourceManager.GetString("SDE_SCANNED_STORAGE", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_SCANNER_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_SCANNER_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_FAILED {
            get {
                return ResourceManager.GetString("SDE_SCANNER_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_FEED_ROLLER {
            get {
                return ResourceManager.GetString("SDE_SCANNER_FEED_ROLLER", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_FEED_ROLLER1 {
            get {
                return ResourceManager.GetString("SDE_SCANNER_FEED_ROLLER1", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_ICON {
            get {
                return ResourceManager.GetString("SDE_SCANNER_ICON", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_SCANNER_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNER_STATUS {
            get {
                return ResourceManager.GetString("SDE_SCANNER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNING {
            get {
                return ResourceManager.GetString("SDE_SCANNING", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNING_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_SCANNING_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_SCANNING_WILL_BEING {
            get {
                return ResourceManager.GetString("SDE_SCANNING_WILL_BEING", resourceCulture);
            }
        }
        
        internal static string SDE_SCANS {
            get {
                return ResourceManager.GetString("SDE_SCANS", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE_BASED_ON {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE_BASED_ON", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE_PERIOD {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULE_UPGRADE_TIMING {
            get {
                return ResourceManager.GetString("SDE_SCHEDULE_UPGRADE_TIMING", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_ACTION {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_CLEANUP_FOLDER {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_CLEANUP_FOLDER", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_DATE {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_DATE_TIME {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_DATE_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_DATETIME {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_DATETIME", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_DAY {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_DAY", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_EXPORT {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_EXPORT_XAM {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_EXPORT_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_INTERVAL", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_MONTH {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_MONTH", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_REMOVAL {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_REMOVAL", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_REMOVAL_PAST {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_REMOVAL_PAST", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_RUN {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_START_DATE1 {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_START_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_TIME {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_SCHEDULED_YEAR {
            get {
                return ResourceManager.GetString("SDE_SCHEDULED_YEAR", resourceCulture);
            }
        }
        
        internal static string SDE_SCOPE {
            get {
                return ResourceManager.GetString("SDE_SCOPE", resourceCulture);
            }
        }
        
        internal static string SDE_SCOPE_1 {
            get {
                return ResourceManager.GetString("SDE_SCOPE_1", resourceCulture);
            }
        }
        
        internal static string SDE_SCOPE_2 {
            get {
                return ResourceManager.GetString("SDE_SCOPE_2", resourceCulture);
            }
        }
        
        internal static string SDE_SCOPE_3 {
            get {
                return ResourceManager.GetString("SDE_SCOPE_3", resourceCulture);
            }
        }
        
        internal static string SDE_SCOPE_ACCOUNTING_LOG {
            get {
                return ResourceManager.GetString("SDE_SCOPE_ACCOUNTING_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_SCRIPT_PATH_FILENAME {
            get {
                return ResourceManager.GetString("SDE_SCRIPT_PATH_FILENAME", resourceCulture);
            }
        }
        
        internal static string SDE_SCRIPT_PATH_FILENAME1 {
            get {
                return ResourceManager.GetString("SDE_SCRIPT_PATH_FILENAME1", resourceCulture);
            }
        }
        
        internal static string SDE_SCSI_PORT {
            get {
                return ResourceManager.GetString("SDE_SCSI_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SDE_TOTAL_LARGE_BLACK_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SDE_TOTAL_LARGE_BLACK_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_SDE_TOTAL_LARGE_COLOR_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SDE_TOTAL_LARGE_COLOR_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_SDE_TOTAL_LARGE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SDE_TOTAL_LARGE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_SEALEDCASE_PC {
            get {
                return ResourceManager.GetString("SDE_SEALEDCASE_PC", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH {
            get {
                return ResourceManager.GetString("SDE_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_ANOTHER_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_SEARCH_ANOTHER_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_DEPTH {
            get {
                return ResourceManager.GetString("SDE_SEARCH_DEPTH", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_DIRECTORY_ROOT {
            get {
                return ResourceManager.GetString("SDE_SEARCH_DIRECTORY_ROOT", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_DIRECTORY_ROOT1 {
            get {
                return ResourceManager.GetString("SDE_SEARCH_DIRECTORY_ROOT1", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_FAILED {
            get {
                return ResourceManager.GetString("SDE_SEARCH_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_KNOWLEDGEBASE_ARTICLES {
            get {
                return ResourceManager.GetString("SDE_SEARCH_KNOWLEDGEBASE_ARTICLES", resourceCulture);
            }
        }
        
        internal static string SDE_SEARCH_NAME_ORDER {
            get {
                return ResourceManager.GetString("SDE_SEARCH_NAME_ORDER", resourceCulture);
            }
        }
    }
}
