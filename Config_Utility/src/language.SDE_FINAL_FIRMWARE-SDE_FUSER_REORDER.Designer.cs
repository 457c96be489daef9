#pragma warning disable 1591

namespace Config_Utility {
    
    
    internal partial class language {

        internal static string SDE_FINAL_FIRMWARE {
            get {
                return ResourceManager.GetString("SDE_FINAL_FIRMWARE", resourceCulture);
            }
        }
        
        internal static string SDE_FIND {
            get {
                return ResourceManager.GetString("SDE_FIND", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_ANOTHER_PRINTER {
            get {
                return ResourceManager.GetString("SDE_FIND_ANOTHER_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_COMPUTERS_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_FIND_COMPUTERS_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_MORE {
            get {
                return ResourceManager.GetString("SDE_FIND_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_FIND_MORE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_PRINTER {
            get {
                return ResourceManager.GetString("SDE_FIND_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_FIND_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_FIND_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_FINDING_COMPUTERS_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_FINDING_COMPUTERS_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_FINDING_SPECIFIED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_FINDING_SPECIFIED_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_FINE {
            get {
                return ResourceManager.GetString("SDE_FINE", resourceCulture);
            }
        }
        
        internal static string SDE_FINISH {
            get {
                return ResourceManager.GetString("SDE_FINISH", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHED {
            get {
                return ResourceManager.GetString("SDE_FINISHED", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHED_IMPORTING_ASSET {
            get {
                return ResourceManager.GetString("SDE_FINISHED_IMPORTING_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHED1 {
            get {
                return ResourceManager.GetString("SDE_FINISHED1", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHER_FAULT {
            get {
                return ResourceManager.GetString("SDE_FINISHER_FAULT", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHER_FULL {
            get {
                return ResourceManager.GetString("SDE_FINISHER_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHER_RELATED_CONSUMABLES {
            get {
                return ResourceManager.GetString("SDE_FINISHER_RELATED_CONSUMABLES", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHING {
            get {
                return ResourceManager.GetString("SDE_FINISHING", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHING_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_FINISHING_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_FINISHING_VALUES_STORED {
            get {
                return ResourceManager.GetString("SDE_FINISHING_VALUES_STORED", resourceCulture);
            }
        }
        
        internal static string SDE_FINLAND {
            get {
                return ResourceManager.GetString("SDE_FINLAND", resourceCulture);
            }
        }
        
        internal static string SDE_FINNISH {
            get {
                return ResourceManager.GetString("SDE_FINNISH", resourceCulture);
            }
        }
        
        internal static string SDE_FIPS_1402 {
            get {
                return ResourceManager.GetString("SDE_FIPS_1402", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_LEVEL {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_LEVEL_DID {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_LEVEL_DID", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_LEVEL_OVERRIDE {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_LEVEL_OVERRIDE", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_UPGRADE_DISABLED {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_UPGRADE_DISABLED", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_UPGRADE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_UPGRADE_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_FIRMWARE_UPGRADE_REPORT {
            get {
                return ResourceManager.GetString("SDE_FIRMWARE_UPGRADE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST {
            get {
                return ResourceManager.GetString("SDE_FIRST", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST_1000_PCTONLY {
            get {
                return ResourceManager.GetString("SDE_FIRST_1000_PCTONLY", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST_DATE_MUST {
            get {
                return ResourceManager.GetString("SDE_FIRST_DATE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST_NAME {
            get {
                return ResourceManager.GetString("SDE_FIRST_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST_NAME_LAST {
            get {
                return ResourceManager.GetString("SDE_FIRST_NAME_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_FIRST_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_FIRST_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_FIXED_DATES {
            get {
                return ResourceManager.GetString("SDE_FIXED_DATES", resourceCulture);
            }
        }
        
        internal static string SDE_FLATE_COMPRESSION {
            get {
                return ResourceManager.GetString("SDE_FLATE_COMPRESSION", resourceCulture);
            }
        }
        
        internal static string SDE_FLEET_ORCHESTRATOR_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_FLEET_ORCHESTRATOR_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_FLEET_SECURITY_REPORT {
            get {
                return ResourceManager.GetString("SDE_FLEET_SECURITY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_FLOOR {
            get {
                return ResourceManager.GetString("SDE_FLOOR", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_CANNOT_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_CANNOT_BE7 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_CANNOT_BE7", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_DAYS1 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_DAYS1", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_FMTSTR_NOT {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_FMTSTR_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_FMTSTR3 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_FMTSTR3", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_HOURS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_HOURS", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_MINUTES {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_MONTHS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_MONTHS", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_OF_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_OF_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_OF_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_OF_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_POPUPS_REMAIN {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_POPUPS_REMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_PRINTERS_HAVING {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_PRINTERS_HAVING", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_REQUIRED_FIELD {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_REQUIRED_FIELD", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_REQUIRED_FIELD2 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_REQUIRED_FIELD2", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_REQUIRED1", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_ROWS_RETURNED {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_ROWS_RETURNED", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_SECONDS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_SECONDS", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_SETTINGS_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_SETTINGS_MODIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_UPDATE_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_UPDATE_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_WEEKS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_WEEKS", resourceCulture);
            }
        }
        
        internal static string SDE_FMTSTR_YEARS {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_YEARS", resourceCulture);
            }
        }
        
        internal static string SDE_FOLD {
            get {
                return ResourceManager.GetString("SDE_FOLD", resourceCulture);
            }
        }
        
        internal static string SDE_FOLIO {
            get {
                return ResourceManager.GetString("SDE_FOLIO", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_APEOS_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_APEOS_APPLICATIONS1 {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_APEOS_APPLICATIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_APPLICATION_STATUSES {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_APPLICATION_STATUSES", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_CONDITIONS_NO {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_CONDITIONS_NO", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_CONFIGURATION_TASKS {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_CONFIGURATION_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_CRITICAL_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_CRITICAL_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_LIST_CHARACTERS2 {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_LIST_CHARACTERS2", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_PRINTERS_FAILED {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_PRINTERS_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_PRINTERS_WERE {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_PRINTERS_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_REPORTS_ALSO {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_REPORTS_ALSO", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_SERVICE_CALLS {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SERVICE_CALLS", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_SERVICE_CALLS1 {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SERVICE_CALLS1", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_SUBNETS_OVERLAPS {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SUBNETS_OVERLAPS", resourceCulture);
            }
        }
        
        internal static string SDE_FOLLOWING_SYSTEM_STATUSES {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SYSTEM_STATUSES", resourceCulture);
            }
        }
        
        internal static string SDE_FOOTPRINT {
            get {
                return ResourceManager.GetString("SDE_FOOTPRINT", resourceCulture);
            }
        }
        
        internal static string SDE_FOR {
            get {
                return ResourceManager.GetString("SDE_FOR", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_ADMIN_DIAGNOSTICS {
            get {
                return ResourceManager.GetString("SDE_FOR_ADMIN_DIAGNOSTICS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_ADMIN_ONLY {
            get {
                return ResourceManager.GetString("SDE_FOR_ADMIN_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_ALL_USERS {
            get {
                return ResourceManager.GetString("SDE_FOR_ALL_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_ARCHIVAL_RECORD {
            get {
                return ResourceManager.GetString("SDE_FOR_ARCHIVAL_RECORD", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_BROADCAST_IP {
            get {
                return ResourceManager.GetString("SDE_FOR_BROADCAST_IP", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_FOR_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_HIGH_QUALITY {
            get {
                return ResourceManager.GetString("SDE_FOR_HIGH_QUALITY", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_HISTORICAL_DATA {
            get {
                return ResourceManager.GetString("SDE_FOR_HISTORICAL_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_FOR_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_IP_FILING {
            get {
                return ResourceManager.GetString("SDE_FOR_IP_FILING", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_IPV4_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_FOR_IPV4_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_JOB_DATA {
            get {
                return ResourceManager.GetString("SDE_FOR_JOB_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_MORE_ADVANCED {
            get {
                return ResourceManager.GetString("SDE_FOR_MORE_ADVANCED", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_MORE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_FOR_MORE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_NONNETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_FOR_NONNETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_NONNETWORK_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_FOR_NONNETWORK_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_OCR {
            get {
                return ResourceManager.GetString("SDE_FOR_OCR", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_PRINTERS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_FOR_PRINTERS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SCANNING_PRINTING {
            get {
                return ResourceManager.GetString("SDE_FOR_SCANNING_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SIMPLE_SCAN {
            get {
                return ResourceManager.GetString("SDE_FOR_SIMPLE_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SINGLE_DNS {
            get {
                return ResourceManager.GetString("SDE_FOR_SINGLE_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SINGLE_IP {
            get {
                return ResourceManager.GetString("SDE_FOR_SINGLE_IP", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SINGLE_IPV4 {
            get {
                return ResourceManager.GetString("SDE_FOR_SINGLE_IPV4", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SINGLE_IPV6 {
            get {
                return ResourceManager.GetString("SDE_FOR_SINGLE_IPV6", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SINGLE_IPV61 {
            get {
                return ResourceManager.GetString("SDE_FOR_SINGLE_IPV61", resourceCulture);
            }
        }
        
        internal static string SDE_FOR_SOME_ROUTERS {
            get {
                return ResourceManager.GetString("SDE_FOR_SOME_ROUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_FOREVER {
            get {
                return ResourceManager.GetString("SDE_FOREVER", resourceCulture);
            }
        }
        
        internal static string SDE_FORMAT {
            get {
                return ResourceManager.GetString("SDE_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_FORMAT_IS_SERVERINSTANCE {
            get {
                return ResourceManager.GetString("SDE_FORMAT_IS_SERVERINSTANCE", resourceCulture);
            }
        }
        
        internal static string SDE_FORMATS_DO_NOT {
            get {
                return ResourceManager.GetString("SDE_FORMATS_DO_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_FORMATTING_ERROR {
            get {
                return ResourceManager.GetString("SDE_FORMATTING_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_FORWARD_EMAIL {
            get {
                return ResourceManager.GetString("SDE_FORWARD_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_FORWARD_FILE_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_FORWARD_FILE_DESTINATION", resourceCulture);
            }
        }
        
        internal static string SDE_FORWARD_REVERSE_DNS {
            get {
                return ResourceManager.GetString("SDE_FORWARD_REVERSE_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_FORWARDING_RECEIVE {
            get {
                return ResourceManager.GetString("SDE_FORWARDING_RECEIVE", resourceCulture);
            }
        }
        
        internal static string SDE_FOUND_FMTSTR_NEW {
            get {
                return ResourceManager.GetString("SDE_FOUND_FMTSTR_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_FOUND_SPECIFIED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_FOUND_SPECIFIED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_FOURTH {
            get {
                return ResourceManager.GetString("SDE_FOURTH", resourceCulture);
            }
        }
        
        internal static string SDE_FRAME_TYPE {
            get {
                return ResourceManager.GetString("SDE_FRAME_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_FRANCE {
            get {
                return ResourceManager.GetString("SDE_FRANCE", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH {
            get {
                return ResourceManager.GetString("SDE_FRENCH", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_BELGIUM_FRBE {
            get {
                return ResourceManager.GetString("SDE_FRENCH_BELGIUM_FRBE", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_CANADA_FRCA {
            get {
                return ResourceManager.GetString("SDE_FRENCH_CANADA_FRCA", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_FRANCE_FR {
            get {
                return ResourceManager.GetString("SDE_FRENCH_FRANCE_FR", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_LUXEMBOURG_FRLU {
            get {
                return ResourceManager.GetString("SDE_FRENCH_LUXEMBOURG_FRLU", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_MONACO_FRMC {
            get {
                return ResourceManager.GetString("SDE_FRENCH_MONACO_FRMC", resourceCulture);
            }
        }
        
        internal static string SDE_FRENCH_SWITZERLAND_FRCH {
            get {
                return ResourceManager.GetString("SDE_FRENCH_SWITZERLAND_FRCH", resourceCulture);
            }
        }
        
        internal static string SDE_FREQUENCY {
            get {
                return ResourceManager.GetString("SDE_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string SDE_FREQUENCY_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_FREQUENCY_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_FREQUENCY_MUST_BE1 {
            get {
                return ResourceManager.GetString("SDE_FREQUENCY_MUST_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_FRIDAY {
            get {
                return ResourceManager.GetString("SDE_FRIDAY", resourceCulture);
            }
        }
        
        internal static string SDE_FRIENDLY_NAME {
            get {
                return ResourceManager.GetString("SDE_FRIENDLY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_FROM {
            get {
                return ResourceManager.GetString("SDE_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_FROM_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_FROM_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_FROM_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_FROM_EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_FROM_FIELD_SECURITY {
            get {
                return ResourceManager.GetString("SDE_FROM_FIELD_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_FROM_NAME {
            get {
                return ResourceManager.GetString("SDE_FROM_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_FROM2 {
            get {
                return ResourceManager.GetString("SDE_FROM2", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_FRONT_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_PANEL {
            get {
                return ResourceManager.GetString("SDE_FRONT_PANEL", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_PANEL_CONSOLE {
            get {
                return ResourceManager.GetString("SDE_FRONT_PANEL_CONSOLE", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_PANEL_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_FRONT_PANEL_DISPLAY", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_PANEL_OVERRIDDEN {
            get {
                return ResourceManager.GetString("SDE_FRONT_PANEL_OVERRIDDEN", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_PANELCONSOLE {
            get {
                return ResourceManager.GetString("SDE_FRONT_PANELCONSOLE", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_REPORT_BODY {
            get {
                return ResourceManager.GetString("SDE_FRONT_REPORT_BODY", resourceCulture);
            }
        }
        
        internal static string SDE_FRONT_STANDARD_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_FRONT_STANDARD_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_FTP {
            get {
                return ResourceManager.GetString("SDE_FTP", resourceCulture);
            }
        }
        
        internal static string SDE_TALVITEC_METER {
            get {
                return ResourceManager.GetString("SDE_TALVITEC_METER", resourceCulture);
            }
        }
        
        internal static string SDE_TALVITEC_METER1 {
            get {
                return ResourceManager.GetString("SDE_TALVITEC_METER1", resourceCulture);
            }
        }
        
        internal static string SDE_TALVITEC_METER2 {
            get {
                return ResourceManager.GetString("SDE_TALVITEC_METER2", resourceCulture);
            }
        }
        
        internal static string SDE_TALVITEC_METER3 {
            get {
                return ResourceManager.GetString("SDE_TALVITEC_METER3", resourceCulture);
            }
        }
        
        internal static string SDE_FUJITSU_PRINTER_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_FUJITSU_PRINTER_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_FULL {
            get {
                return ResourceManager.GetString("SDE_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_FULL_DISK_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_FULL_DISK_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_FULL_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_FULL_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_FULL_SCREEN_VIEW1 {
            get {
                return ResourceManager.GetString("SDE_FULL_SCREEN_VIEW1", resourceCulture);
            }
        }
        
        internal static string SDE_FULL_STATUS {
            get {
                return ResourceManager.GetString("SDE_FULL_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_FULL1 {
            get {
                return ResourceManager.GetString("SDE_FULL1", resourceCulture);
            }
        }
        
        internal static string SDE_FULL2 {
            get {
                return ResourceManager.GetString("SDE_FULL2", resourceCulture);
            }
        }
        
        internal static string SDE_FULLY_ADJUSTABLE {
            get {
                return ResourceManager.GetString("SDE_FULLY_ADJUSTABLE", resourceCulture);
            }
        }
        
        internal static string SDE_FULLY_FORMED {
            get {
                return ResourceManager.GetString("SDE_FULLY_FORMED", resourceCulture);
            }
        }
        
        internal static string SDE_FULLY_OPERABLE {
            get {
                return ResourceManager.GetString("SDE_FULLY_OPERABLE", resourceCulture);
            }
        }
        
        internal static string SDE_FULLY_QUALIFIED_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_FULLY_QUALIFIED_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_SEPARATOR {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_SEPARATOR", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USAGE {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USAGE_REPORT {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USAGE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USAGE_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USAGE_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USED_DETERMINE {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USED_DETERMINE", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USED_DETERMINE1 {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USED_DETERMINE1", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTION_USED_PING {
            get {
                return ResourceManager.GetString("SDE_FUNCTION_USED_PING", resourceCulture);
            }
        }
        
        internal static string SDE_FUNCTIONING_BUT_ONE {
            get {
                return ResourceManager.GetString("SDE_FUNCTIONING_BUT_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_FURTHER {
            get {
                return ResourceManager.GetString("SDE_FURTHER", resourceCulture);
            }
        }
        
        internal static string SDE_FUSER_INVALID {
            get {
                return ResourceManager.GetString("SDE_FUSER_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_FUSER_OVERTEMP {
            get {
                return ResourceManager.GetString("SDE_FUSER_OVERTEMP", resourceCulture);
            }
        }
        
        internal static string SDE_FUSER_REORDER {
            get {
                return ResourceManager.GetString("SDE_FUSER_REORDER", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
