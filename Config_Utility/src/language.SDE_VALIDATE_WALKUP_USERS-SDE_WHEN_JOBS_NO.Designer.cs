namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_VALIDATE_WALKUP_USERS {
            get {
                return ResourceManager.GetString("SDE_VALIDATE_WALKUP_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATES_OTHER_SERVER {
            get {
                return ResourceManager.GetString("SDE_VALIDATES_OTHER_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATES_SERVER {
            get {
                return ResourceManager.GetString("SDE_VALIDATES_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATES_TO {
            get {
                return ResourceManager.GetString("SDE_VALIDATES_TO", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_ERROR_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_ERROR_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_ERROR_FMTSTR3 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_ERROR_FMTSTR3", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_ERROR_FMTSTR4 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_ERROR_FMTSTR4", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_FAILED_PLEASE1 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_FAILED_PLEASE1", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_MODE {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_POLICIES {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_POLICIES", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SCOPE {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SCOPE", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SCOPE_PROPERTY {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SCOPE_PROPERTY", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_1 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_1", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_2 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_2", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_3 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_3", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_4 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_4", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_5 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_5", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVER_6 {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVER_6", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVERS {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATION_SERVERS_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_VALIDATION_SERVERS_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_VALIDATIONSERVER {
            get {
                return ResourceManager.GetString("SDE_VALIDATIONSERVER", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE {
            get {
                return ResourceManager.GetString("SDE_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_BE1 {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_BE20 {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_BE20", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_BE23 {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_BE23", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_BE53 {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_BE53", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_MUST_NOT2 {
            get {
                return ResourceManager.GetString("SDE_VALUE_MUST_NOT2", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_OUT_RANGE {
            get {
                return ResourceManager.GetString("SDE_VALUE_OUT_RANGE", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_TOO_BIG {
            get {
                return ResourceManager.GetString("SDE_VALUE_TOO_BIG", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_VALUE_WILL_BE", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_XDM_LOCKDOWN {
            get {
                return ResourceManager.GetString("SDE_VALUE_XDM_LOCKDOWN", resourceCulture);
            }
        }
        
        internal static string SDE_VALUE_XDM_LOCKDOWN1 {
            get {
                return ResourceManager.GetString("SDE_VALUE_XDM_LOCKDOWN1", resourceCulture);
            }
        }
        
        internal static string SDE_VALUES_DO_NOT {
            get {
                return ResourceManager.GetString("SDE_VALUES_DO_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_VALUES_DO_NOT1 {
            get {
                return ResourceManager.GetString("SDE_VALUES_DO_NOT1", resourceCulture);
            }
        }
        
        internal static string SDE_VALUES_ENTERED_HAVE {
            get {
                return ResourceManager.GetString("SDE_VALUES_ENTERED_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_VALUES_USED_WHEN {
            get {
                return ResourceManager.GetString("SDE_VALUES_USED_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_VALUES_WRITTEN_PRINTER {
            get {
                return ResourceManager.GetString("SDE_VALUES_WRITTEN_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_VARIABLE {
            get {
                return ResourceManager.GetString("SDE_VARIABLE", resourceCulture);
            }
        }
        
        internal static string SDE_VENAFI_CERTIFICATE_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_VENAFI_CERTIFICATE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_VENDOR_NAME {
            get {
                return ResourceManager.GetString("SDE_VENDOR_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_VENDOR_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_VENDOR_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_VERBOFCOPY {
            get {
                return ResourceManager.GetString("SDE_VERBOFCOPY", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_ADMIN_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_ADMIN_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_AUTHENTICATION_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_AUTHENTICATION_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_CURRENT_ADMIN {
            get {
                return ResourceManager.GetString("SDE_VERIFY_CURRENT_ADMIN", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_CURRENT_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_CURRENT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_ENCRYPTION_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_ENCRYPTION_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_NEW_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_VERIFY_NEW_ADMINISTRATOR", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_NEW_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_VERIFY_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_PASSWORD1 {
            get {
                return ResourceManager.GetString("SDE_VERIFY_PASSWORD1", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFY_SERVER_CERTIFICATES {
            get {
                return ResourceManager.GetString("SDE_VERIFY_SERVER_CERTIFICATES", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFYING {
            get {
                return ResourceManager.GetString("SDE_VERIFYING", resourceCulture);
            }
        }
        
        internal static string SDE_VERIFYING_DATABASE_VERSION {
            get {
                return ResourceManager.GetString("SDE_VERIFYING_DATABASE_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_VERSION {
            get {
                return ResourceManager.GetString("SDE_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_VERSION_FMTSTR_BUILD1 {
            get {
                return ResourceManager.GetString("SDE_VERSION_FMTSTR_BUILD1", resourceCulture);
            }
        }
        
        internal static string SDE_VERSION_MISMATCH {
            get {
                return ResourceManager.GetString("SDE_VERSION_MISMATCH", resourceCulture);
            }
        }
        
        internal static string SDE_VERSION1 {
            get {
                return ResourceManager.GetString("SDE_VERSION1", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW {
            get {
                return ResourceManager.GetString("SDE_VIEW", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_DETACHED {
            get {
                return ResourceManager.GetString("SDE_VIEW_DETACHED", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_EDIT_SELECTED1 {
            get {
                return ResourceManager.GetString("SDE_VIEW_EDIT_SELECTED1", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_ERRORS {
            get {
                return ResourceManager.GetString("SDE_VIEW_ERRORS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_VIEW_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_INCIDENT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_VIEW_INCIDENT_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_INCIDENTS {
            get {
                return ResourceManager.GetString("SDE_VIEW_INCIDENTS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_LOGS {
            get {
                return ResourceManager.GetString("SDE_VIEW_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_MANAGED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_VIEW_MANAGED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_METER_READS {
            get {
                return ResourceManager.GetString("SDE_VIEW_METER_READS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_OPEN_INCIDENTS {
            get {
                return ResourceManager.GetString("SDE_VIEW_OPEN_INCIDENTS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_PRINTER_DETAILS {
            get {
                return ResourceManager.GetString("SDE_VIEW_PRINTER_DETAILS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_VIEW_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_PROGRESS_RUNNING {
            get {
                return ResourceManager.GetString("SDE_VIEW_PROGRESS_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_VIEW_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_REQUESTS {
            get {
                return ResourceManager.GetString("SDE_VIEW_REQUESTS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_RESULTS {
            get {
                return ResourceManager.GetString("SDE_VIEW_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_RESULTS_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_VIEW_RESULTS_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_RESULTS_PROGRESS1 {
            get {
                return ResourceManager.GetString("SDE_VIEW_RESULTS_PROGRESS1", resourceCulture);
            }
        }
        
        internal static string SDE_VIEW_RESULTS_PROGRESS2 {
            get {
                return ResourceManager.GetString("SDE_VIEW_RESULTS_PROGRESS2", resourceCulture);
            }
        }
        
        internal static string SDE_VIEWEDIT {
            get {
                return ResourceManager.GetString("SDE_VIEWEDIT", resourceCulture);
            }
        }
        
        internal static string SDE_VIEWENTER_METER_READS {
            get {
                return ResourceManager.GetString("SDE_VIEWENTER_METER_READS", resourceCulture);
            }
        }
        
        internal static string SDE_VIEWING_SERVER_PCT {
            get {
                return ResourceManager.GetString("SDE_VIEWING_SERVER_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_VIRTUAL_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_VIRTUAL_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_VIRTUAL_DIRECTORY_CANNOT {
            get {
                return ResourceManager.GetString("SDE_VIRTUAL_DIRECTORY_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_VIRTUAL_DIRECTORY_COULD {
            get {
                return ResourceManager.GetString("SDE_VIRTUAL_DIRECTORY_COULD", resourceCulture);
            }
        }
        
        internal static string SDE_VIVID_1 {
            get {
                return ResourceManager.GetString("SDE_VIVID_1", resourceCulture);
            }
        }
        
        internal static string SDE_VIVID_2 {
            get {
                return ResourceManager.GetString("SDE_VIVID_2", resourceCulture);
            }
        }
        
        internal static string SDE_VIVID_3 {
            get {
                return ResourceManager.GetString("SDE_VIVID_3", resourceCulture);
            }
        }
        
        internal static string SDE_VLADIVOSTOK {
            get {
                return ResourceManager.GetString("SDE_VLADIVOSTOK", resourceCulture);
            }
        }
        
        internal static string SDE_VOLUME_BREAKDOWN {
            get {
                return ResourceManager.GetString("SDE_VOLUME_BREAKDOWN", resourceCulture);
            }
        }
        
        internal static string SDE_VOLUME_BREAKDOWN_REPORT {
            get {
                return ResourceManager.GetString("SDE_VOLUME_BREAKDOWN_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_VOLUME_BREAKDOWN_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_VOLUME_BREAKDOWN_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_VOLUME_BREAKDOWN_REPORT2 {
            get {
                return ResourceManager.GetString("SDE_VOLUME_BREAKDOWN_REPORT2", resourceCulture);
            }
        }
        
        internal static string SDE_VOLUME_BREAKDOWN_REPORTS {
            get {
                return ResourceManager.GetString("SDE_VOLUME_BREAKDOWN_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_WAIT_FOREVER {
            get {
                return ResourceManager.GetString("SDE_WAIT_FOREVER", resourceCulture);
            }
        }
        
        internal static string SDE_WAITING {
            get {
                return ResourceManager.GetString("SDE_WAITING", resourceCulture);
            }
        }
        
        internal static string SDE_WALK_UP_JOB {
            get {
                return ResourceManager.GetString("SDE_WALK_UP_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_WALKUP_ACCOUNTING_NOT {
            get {
                return ResourceManager.GetString("SDE_WALKUP_ACCOUNTING_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_WALKUP_PATHWAY {
            get {
                return ResourceManager.GetString("SDE_WALKUP_PATHWAY", resourceCulture);
            }
        }
        
        internal static string SDE_WARM_START {
            get {
                return ResourceManager.GetString("SDE_WARM_START", resourceCulture);
            }
        }
        
        internal static string SDE_WARM_UP {
            get {
                return ResourceManager.GetString("SDE_WARM_UP", resourceCulture);
            }
        }
        
        internal static string SDE_WARMING_UP {
            get {
                return ResourceManager.GetString("SDE_WARMING_UP", resourceCulture);
            }
        }
        
        internal static string SDE_WARN_USER_WHEN {
            get {
                return ResourceManager.GetString("SDE_WARN_USER_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING {
            get {
                return ResourceManager.GetString("SDE_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_DISCOVERY_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_WARNING_DISCOVERY_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_DRIVER_FROM {
            get {
                return ResourceManager.GetString("SDE_WARNING_DRIVER_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_IMPORT_WILL {
            get {
                return ResourceManager.GetString("SDE_WARNING_IMPORT_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_IMPORT_WILL1 {
            get {
                return ResourceManager.GetString("SDE_WARNING_IMPORT_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_IMPORT_WILL2 {
            get {
                return ResourceManager.GetString("SDE_WARNING_IMPORT_WILL2", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_LEVEL_4 {
            get {
                return ResourceManager.GetString("SDE_WARNING_LEVEL_4", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_LEVEL_5 {
            get {
                return ResourceManager.GetString("SDE_WARNING_LEVEL_5", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_MISSING_DRIVER {
            get {
                return ResourceManager.GetString("SDE_WARNING_MISSING_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_RESTORE_WILL {
            get {
                return ResourceManager.GetString("SDE_WARNING_RESTORE_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_SCREEN {
            get {
                return ResourceManager.GetString("SDE_WARNING_SCREEN", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_SELECTED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_WARNING_SELECTED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING_WEBDAV_WEB {
            get {
                return ResourceManager.GetString("SDE_WARNING_WEBDAV_WEB", resourceCulture);
            }
        }
        
        internal static string SDE_WARNING1 {
            get {
                return ResourceManager.GetString("SDE_WARNING1", resourceCulture);
            }
        }
        
        internal static string SDE_WARNINGS {
            get {
                return ResourceManager.GetString("SDE_WARNINGS", resourceCulture);
            }
        }
        
        internal static string SDE_WARRANTY_END_DATE {
            get {
                return ResourceManager.GetString("SDE_WARRANTY_END_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_WASTE_BOTTLE_FULL {
            get {
                return ResourceManager.GetString("SDE_WASTE_BOTTLE_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_WASTE_BOTTLE_NEAR {
            get {
                return ResourceManager.GetString("SDE_WASTE_BOTTLE_NEAR", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_WEB_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SERVER_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_WEB_SERVER_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SERVICE_CALL {
            get {
                return ResourceManager.GetString("SDE_WEB_SERVICE_CALL", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SERVICE_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_WEB_SERVICE_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SERVICE_ERROR {
            get {
                return ResourceManager.GetString("SDE_WEB_SERVICE_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SERVICE_ERROR1 {
            get {
                return ResourceManager.GetString("SDE_WEB_SERVICE_ERROR1", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SITE {
            get {
                return ResourceManager.GetString("SDE_WEB_SITE", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SITE_NAME {
            get {
                return ResourceManager.GetString("SDE_WEB_SITE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_SYSTEM_TIMER {
            get {
                return ResourceManager.GetString("SDE_WEB_SYSTEM_TIMER", resourceCulture);
            }
        }
        
        internal static string SDE_WEB_USER_INTERFACE {
            get {
                return ResourceManager.GetString("SDE_WEB_USER_INTERFACE", resourceCulture);
            }
        }
        
        internal static string SDE_WEBLET_INSTALL_POLICY {
            get {
                return ResourceManager.GetString("SDE_WEBLET_INSTALL_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_WEDNESDAY {
            get {
                return ResourceManager.GetString("SDE_WEDNESDAY", resourceCulture);
            }
        }
        
        internal static string SDE_WEEK {
            get {
                return ResourceManager.GetString("SDE_WEEK", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKDAYS {
            get {
                return ResourceManager.GetString("SDE_WEEKDAYS", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKEND {
            get {
                return ResourceManager.GetString("SDE_WEEKEND", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKLY {
            get {
                return ResourceManager.GetString("SDE_WEEKLY", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKLY_AT {
            get {
                return ResourceManager.GetString("SDE_WEEKLY_AT", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKLY1 {
            get {
                return ResourceManager.GetString("SDE_WEEKLY1", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKS {
            get {
                return ResourceManager.GetString("SDE_WEEKS", resourceCulture);
            }
        }
        
        internal static string SDE_WEEKS3 {
            get {
                return ResourceManager.GetString("SDE_WEEKS3", resourceCulture);
            }
        }
        
        internal static string SDE_WEIGHT {
            get {
                return ResourceManager.GetString("SDE_WEIGHT", resourceCulture);
            }
        }
        
        internal static string SDE_WELCOME {
            get {
                return ResourceManager.GetString("SDE_WELCOME", resourceCulture);
            }
        }
        
        internal static string SDE_WELCOME_FMTSTR_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_WELCOME_FMTSTR_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_WELCOME_PRODNAME_APPLICATIONNNIN {
            get {
                return ResourceManager.GetString("SDE_WELCOME_PRODNAME_APPLICATIONNNIN", resourceCulture);
            }
        }
        
        internal static string SDE_WELCOME_PRODNAME_CONSOLE {
            get {
                return ResourceManager.GetString("SDE_WELCOME_PRODNAME_CONSOLE", resourceCulture);
            }
        }
        
        internal static string SDE_WERE_NO_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_WERE_NO_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_WERE_SORRY_WERE {
            get {
                return ResourceManager.GetString("SDE_WERE_SORRY_WERE", resourceCulture);
            }
        }
        
        internal static string SDE_WEST_CENTRAL_AFRICA {
            get {
                return ResourceManager.GetString("SDE_WEST_CENTRAL_AFRICA", resourceCulture);
            }
        }
        
        internal static string SDE_WHAT_REPORT_ON {
            get {
                return ResourceManager.GetString("SDE_WHAT_REPORT_ON", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ADD_ALL {
            get {
                return ResourceManager.GetString("SDE_WHEN_ADD_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_AGENT_CONTACTS {
            get {
                return ResourceManager.GetString("SDE_WHEN_AGENT_CONTACTS", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ALERT_MARKED {
            get {
                return ResourceManager.GetString("SDE_WHEN_ALERT_MARKED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ALERT_SELECTED {
            get {
                return ResourceManager.GetString("SDE_WHEN_ALERT_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ALLOW_BROADCAST {
            get {
                return ResourceManager.GetString("SDE_WHEN_ALLOW_BROADCAST", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_AUTHORIZATION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_WHEN_AUTHORIZATION_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_AUTHORIZATION_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_WHEN_AUTHORIZATION_REQUIRED1", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_AVAILABLE_DNS {
            get {
                return ResourceManager.GetString("SDE_WHEN_AVAILABLE_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_AVAILABLE_LAST {
            get {
                return ResourceManager.GetString("SDE_WHEN_AVAILABLE_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_COMMUNICATION_ENCRYPTION {
            get {
                return ResourceManager.GetString("SDE_WHEN_COMMUNICATION_ENCRYPTION", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_COMPLETE_MORE {
            get {
                return ResourceManager.GetString("SDE_WHEN_COMPLETE_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_CONFIGURING_SNMPV3 {
            get {
                return ResourceManager.GetString("SDE_WHEN_CONFIGURING_SNMPV3", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_COPIES_PRINTED {
            get {
                return ResourceManager.GetString("SDE_WHEN_COPIES_PRINTED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_DATABASE_CLEARED {
            get {
                return ResourceManager.GetString("SDE_WHEN_DATABASE_CLEARED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_DATABASE_CLEARED1 {
            get {
                return ResourceManager.GetString("SDE_WHEN_DATABASE_CLEARED1", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_DEFAULT_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_WHEN_DEFAULT_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_DHCP_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_WHEN_DHCP_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_DYNAMIC_SMTP {
            get {
                return ResourceManager.GetString("SDE_WHEN_DYNAMIC_SMTP", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_EMAIL_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_WHEN_EMAIL_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_EMAIL_COMMUNICATION1 {
            get {
                return ResourceManager.GetString("SDE_WHEN_EMAIL_COMMUNICATION1", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ENABLED_PCTPAGE {
            get {
                return ResourceManager.GetString("SDE_WHEN_ENABLED_PCTPAGE", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ENABLING_QUOTAS {
            get {
                return ResourceManager.GetString("SDE_WHEN_ENABLING_QUOTAS", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_ENFORCING_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_WHEN_ENFORCING_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_FINISHED_ADDINGDELETING {
            get {
                return ResourceManager.GetString("SDE_WHEN_FINISHED_ADDINGDELETING", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_GROUPS_CREATED {
            get {
                return ResourceManager.GetString("SDE_WHEN_GROUPS_CREATED", resourceCulture);
            }
        }
        
        internal static string SDE_WHEN_JOBS_NO {
            get {
                return ResourceManager.GetString("SDE_WHEN_JOBS_NO", resourceCulture);
            }
        }
    }
}
