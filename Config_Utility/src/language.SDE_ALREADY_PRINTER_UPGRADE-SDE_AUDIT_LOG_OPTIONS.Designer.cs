namespace Config_Utility {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class language {

        internal static string SDE_ALREADY_PRINTER_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_ALREADY_PRINTER_UPGRADE", resourceCulture);
            }
        }

        internal static string SDE_ALREADY_REGISTERED_DIRECTLY {
            get {
                return ResourceManager.GetString("SDE_ALREADY_REGISTERED_DIRECTLY", resourceCulture);
            }
        }

        internal static string SDE_ALREADY_TASK_NAMED1 {
            get {
                return ResourceManager.GetString("SDE_ALREADY_TASK_NAMED1", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_DNS_SERVER {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_DNS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_DNS_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_DNS_SERVER1", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_1 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_1", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_2 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_2", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_3 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_3", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_4 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_4", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_5 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_5", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_6 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_6", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_7 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_7", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_8 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_8", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_DNS {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_DNS", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_PORT {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_PORT", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATE_SERVER_SMB {
            get {
                return ResourceManager.GetString("SDE_ALTERNATE_SERVER_SMB", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATIVELY_SELECT_FILE {
            get {
                return ResourceManager.GetString("SDE_ALTERNATIVELY_SELECT_FILE", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATIVELY_SELECT_FILE1 {
            get {
                return ResourceManager.GetString("SDE_ALTERNATIVELY_SELECT_FILE1", resourceCulture);
            }
        }

        internal static string SDE_ALTERNATIVES {
            get {
                return ResourceManager.GetString("SDE_ALTERNATIVES", resourceCulture);
            }
        }

        internal static string SDE_ALWAYS {
            get {
                return ResourceManager.GetString("SDE_ALWAYS", resourceCulture);
            }
        }

        internal static string SDE_ALWAYS_PERFORM {
            get {
                return ResourceManager.GetString("SDE_ALWAYS_PERFORM", resourceCulture);
            }
        }

        internal static string SDE_ALWAYS_RECOMMEND {
            get {
                return ResourceManager.GetString("SDE_ALWAYS_RECOMMEND", resourceCulture);
            }
        }

        internal static string SDE_AM {
            get {
                return ResourceManager.GetString("SDE_AM", resourceCulture);
            }
        }

        internal static string SDE_AMMAN {
            get {
                return ResourceManager.GetString("SDE_AMMAN", resourceCulture);
            }
        }

        internal static string SDE_AMOUNT_TIME_PRODNAME {
            get {
                return ResourceManager.GetString("SDE_AMOUNT_TIME_PRODNAME", resourceCulture);
            }
        }

        internal static string SDE_AMOUNT_TIME_PRODNAME1 {
            get {
                return ResourceManager.GetString("SDE_AMOUNT_TIME_PRODNAME1", resourceCulture);
            }
        }

        internal static string SDE_AMOUNT_TIME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_AMOUNT_TIME_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_AMR_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_AMR_CAPABLE", resourceCulture);
            }
        }

        internal static string SDE_AMSTERDAM_BERLIN_BERN {
            get {
                return ResourceManager.GetString("SDE_AMSTERDAM_BERLIN_BERN", resourceCulture);
            }
        }

        internal static string SDE_AN_EXTERNAL_SERVER {
            get {
                return ResourceManager.GetString("SDE_AN_EXTERNAL_SERVER", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_CAPABLE", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_COUNT {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_COUNT", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_COUNT1", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_COUNT2 {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_COUNT2", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_ICON {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_ICON", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_MODEM {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_MODEM", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_PHONE {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_PHONE", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_PHONE1 {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_PHONE1", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_PHONE2 {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_PHONE2", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_RECEIVED", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_SENT {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_SENT", resourceCulture);
            }
        }

        internal static string SDE_ANALOG_FAX_STATUS {
            get {
                return ResourceManager.GetString("SDE_ANALOG_FAX_STATUS", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_ADJUSTMENTS {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_ADJUSTMENTS", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_FULL_SCREEN {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_FULL_SCREEN", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_MUST_BE", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_PROFILES {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_PROFILES", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_RESULTS {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_RESULTS", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_STATUS {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_STATUS", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_STOPPED {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_STOPPED", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_TYPE {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_TYPE", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_TYPE1", resourceCulture);
            }
        }

        internal static string SDE_ANALYSIS_VIEW_DETACHED {
            get {
                return ResourceManager.GetString("SDE_ANALYSIS_VIEW_DETACHED", resourceCulture);
            }
        }

        internal static string SDE_AND {
            get {
                return ResourceManager.GetString("SDE_AND", resourceCulture);
            }
        }

        internal static string SDE_AND_NOT {
            get {
                return ResourceManager.GetString("SDE_AND_NOT", resourceCulture);
            }
        }

        internal static string SDE_AND_OPERATOR_TAKES {
            get {
                return ResourceManager.GetString("SDE_AND_OPERATOR_TAKES", resourceCulture);
            }
        }

        internal static string SDE_ANONYMOUS {
            get {
                return ResourceManager.GetString("SDE_ANONYMOUS", resourceCulture);
            }
        }

        internal static string SDE_ANONYMOUS_ACCESS_SERVICE {
            get {
                return ResourceManager.GetString("SDE_ANONYMOUS_ACCESS_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_APEOS_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_APEOS_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_DISCOVERY_NAME {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_DISCOVERY_NAME", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_DOCUMENT_TYPE", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_DOCUMNET_TYPE {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_DOCUMNET_TYPE", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_PORT_PORT {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_PORT_PORT", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_PRINT_CONTROL", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_QUEUE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_QUEUE_QUEUE", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_QUEUE_SHARE {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_QUEUE_SHARE", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_SERVER {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_SERVER", resourceCulture);
            }
        }

        internal static string SDE_ANY {
            get {
                return ResourceManager.GetString("SDE_ANY", resourceCulture);
            }
        }

        internal static string SDE_ANY_NEW {
            get {
                return ResourceManager.GetString("SDE_ANY_NEW", resourceCulture);
            }
        }

        internal static string SDE_ANY_OTHER_NAMED {
            get {
                return ResourceManager.GetString("SDE_ANY_OTHER_NAMED", resourceCulture);
            }
        }

        internal static string SDE_ANY_PREVIOUS_POOL {
            get {
                return ResourceManager.GetString("SDE_ANY_PREVIOUS_POOL", resourceCulture);
            }
        }

        internal static string SDE_ANY6 {
            get {
                return ResourceManager.GetString("SDE_ANY6", resourceCulture);
            }
        }

        internal static string SDE_ANYWHERE {
            get {
                return ResourceManager.GetString("SDE_ANYWHERE", resourceCulture);
            }
        }

        internal static string SDE_APEOS {
            get {
                return ResourceManager.GetString("SDE_APEOS", resourceCulture);
            }
        }

        internal static string SDE_APEOS_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_APEOS_ACTIONS", resourceCulture);
            }
        }

        internal static string SDE_APEOS_APPLICATION_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_APEOS_APPLICATION_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_APEOS_APPLICATION_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_APEOS_APPLICATION_PROPERTIES", resourceCulture);
            }
        }

        internal static string SDE_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_APEOS_APPLICATIONS", resourceCulture);
            }
        }

        internal static string SDE_APEOS_APPLICATIONS_MAXIMUM {
            get {
                return ResourceManager.GetString("SDE_APEOS_APPLICATIONS_MAXIMUM", resourceCulture);
            }
        }

        internal static string SDE_APEOS_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_APEOS_DOES_NOT", resourceCulture);
            }
        }

        internal static string SDE_APEOS_FEATURE_NOT {
            get {
                return ResourceManager.GetString("SDE_APEOS_FEATURE_NOT", resourceCulture);
            }
        }

        internal static string SDE_APEOS_NOT_ENABLED {
            get {
                return ResourceManager.GetString("SDE_APEOS_NOT_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_APP_SOCKET {
            get {
                return ResourceManager.GetString("SDE_APP_SOCKET", resourceCulture);
            }
        }

        internal static string SDE_APPEND {
            get {
                return ResourceManager.GetString("SDE_APPEND", resourceCulture);
            }
        }

        internal static string SDE_APPEND_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_APPEND_USER_NAME", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK {
            get {
                return ResourceManager.GetString("SDE_APPLETALK", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_DATA_STREAM {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_DATA_STREAM", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_ENABLED {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_PRINTER_ACCESS {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_PRINTER_ACCESS", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_PRINTER_NAME {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_PRINTER_NAME", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_PRINTER_TYPE {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_PRINTER_TYPE", resourceCulture);
            }
        }

        internal static string SDE_APPLETALK_ZONE {
            get {
                return ResourceManager.GetString("SDE_APPLETALK_ZONE", resourceCulture);
            }
        }

        internal static string SDE_APPLICABILITY {
            get {
                return ResourceManager.GetString("SDE_APPLICABILITY", resourceCulture);
            }
        }

        internal static string SDE_APPLICABLE_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_APPLICABLE_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_CONFIGURATION_AUDIT {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_CONFIGURATION_AUDIT", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_ERROR_PLEASE {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_ERROR_PLEASE", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_NOT_FOUND {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_NOT_FOUND", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_STATUS {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_STATUS", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_URL {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_URL", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_URL_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_URL_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_VERSION_NUMBER {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_VERSION_NUMBER", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_VERSION_PCT {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_VERSION_PCT", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_WIDE_NETWORK {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_WIDE_NETWORK", resourceCulture);
            }
        }

        internal static string SDE_APPLIES_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_APPLIES_ALL_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_APPLY {
            get {
                return ResourceManager.GetString("SDE_APPLY", resourceCulture);
            }
        }

        internal static string SDE_APPLY_ALL_PAGES {
            get {
                return ResourceManager.GetString("SDE_APPLY_ALL_PAGES", resourceCulture);
            }
        }

        internal static string SDE_APPLY_CHECK_COMPLIANCE {
            get {
                return ResourceManager.GetString("SDE_APPLY_CHECK_COMPLIANCE", resourceCulture);
            }
        }

        internal static string SDE_APPLY_CONFIGURATION_CHECK {
            get {
                return ResourceManager.GetString("SDE_APPLY_CONFIGURATION_CHECK", resourceCulture);
            }
        }

        internal static string SDE_APPLY_CONFIGURATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_APPLY_CONFIGURATION_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_APPLY_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_APPLY_CONFIGURATION_SET", resourceCulture);
            }
        }

        internal static string SDE_APPLY_CONFIGURATION_SET1 {
            get {
                return ResourceManager.GetString("SDE_APPLY_CONFIGURATION_SET1", resourceCulture);
            }
        }

        internal static string SDE_APPLYCHECK_LATER {
            get {
                return ResourceManager.GetString("SDE_APPLYCHECK_LATER", resourceCulture);
            }
        }

        internal static string SDE_APPLYCHECK_NOW {
            get {
                return ResourceManager.GetString("SDE_APPLYCHECK_NOW", resourceCulture);
            }
        }

        internal static string SDE_APPLYCOMMIT_NEW_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_APPLYCOMMIT_NEW_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_APPROVALREJECTION {
            get {
                return ResourceManager.GetString("SDE_APPROVALREJECTION", resourceCulture);
            }
        }

        internal static string SDE_APPROXIMATELY {
            get {
                return ResourceManager.GetString("SDE_APPROXIMATELY", resourceCulture);
            }
        }

        internal static string SDE_APRIL {
            get {
                return ResourceManager.GetString("SDE_APRIL", resourceCulture);
            }
        }

        internal static string SDE_ARABIC {
            get {
                return ResourceManager.GetString("SDE_ARABIC", resourceCulture);
            }
        }

        internal static string SDE_ARE_SURE_WANT {
            get {
                return ResourceManager.GetString("SDE_ARE_SURE_WANT", resourceCulture);
            }
        }

        internal static string SDE_ARE_SURE_WISH {
            get {
                return ResourceManager.GetString("SDE_ARE_SURE_WISH", resourceCulture);
            }
        }

        internal static string SDE_ARE_SURE_WISH1 {
            get {
                return ResourceManager.GetString("SDE_ARE_SURE_WISH1", resourceCulture);
            }
        }

        internal static string SDE_ARE_YOU_SURE {
            get {
                return ResourceManager.GetString("SDE_ARE_YOU_SURE", resourceCulture);
            }
        }

        internal static string SDE_AREA {
            get {
                return ResourceManager.GetString("SDE_AREA", resourceCulture);
            }
        }

        internal static string SDE_AREA_2 {
            get {
                return ResourceManager.GetString("SDE_AREA_2", resourceCulture);
            }
        }

        internal static string SDE_ARGENTINA {
            get {
                return ResourceManager.GetString("SDE_ARGENTINA", resourceCulture);
            }
        }

        internal static string SDE_ARIZONA {
            get {
                return ResourceManager.GetString("SDE_ARIZONA", resourceCulture);
            }
        }

        internal static string SDE_ARP_CACHE_ROUTERS {
            get {
                return ResourceManager.GetString("SDE_ARP_CACHE_ROUTERS", resourceCulture);
            }
        }

        internal static string SDE_AS_CAN_BE {
            get {
                return ResourceManager.GetString("SDE_AS_CAN_BE", resourceCulture);
            }
        }

        internal static string SDE_AS_HAVE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_AS_HAVE_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_AS_WELL_NETWORKED {
            get {
                return ResourceManager.GetString("SDE_AS_WELL_NETWORKED", resourceCulture);
            }
        }

        internal static string SDE_ASK_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_ASK_CHARGEBACK_CODE", resourceCulture);
            }
        }

        internal static string SDE_ASSET {
            get {
                return ResourceManager.GetString("SDE_ASSET", resourceCulture);
            }
        }

        internal static string SDE_ASSET_DOES_NOT2 {
            get {
                return ResourceManager.GetString("SDE_ASSET_DOES_NOT2", resourceCulture);
            }
        }

        internal static string SDE_ASSET_MANAGER {
            get {
                return ResourceManager.GetString("SDE_ASSET_MANAGER", resourceCulture);
            }
        }

        internal static string SDE_ASSET_MANAGER_FIELDS {
            get {
                return ResourceManager.GetString("SDE_ASSET_MANAGER_FIELDS", resourceCulture);
            }
        }

        internal static string SDE_ASSET_MODEL {
            get {
                return ResourceManager.GetString("SDE_ASSET_MODEL", resourceCulture);
            }
        }

        internal static string SDE_ASSET_NUMBER {
            get {
                return ResourceManager.GetString("SDE_ASSET_NUMBER", resourceCulture);
            }
        }

        internal static string SDE_ASSET_OPERABILITY {
            get {
                return ResourceManager.GetString("SDE_ASSET_OPERABILITY", resourceCulture);
            }
        }

        internal static string SDE_ASSET_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_ASSET_PROPERTIES", resourceCulture);
            }
        }

        internal static string SDE_ASSET_REPORTS {
            get {
                return ResourceManager.GetString("SDE_ASSET_REPORTS", resourceCulture);
            }
        }

        internal static string SDE_ASSET_STATUS {
            get {
                return ResourceManager.GetString("SDE_ASSET_STATUS", resourceCulture);
            }
        }

        internal static string SDE_ASSET_STATUS_0 {
            get {
                return ResourceManager.GetString("SDE_ASSET_STATUS_0", resourceCulture);
            }
        }

        internal static string SDE_ASSET_TAG {
            get {
                return ResourceManager.GetString("SDE_ASSET_TAG", resourceCulture);
            }
        }

        internal static string SDE_ASSET_OBREFEN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_ASSET_OBREFEN_SERVICES", resourceCulture);
            }
        }

        internal static string SDE_ASSETS_UNSPECIFIED_TARGET {
            get {
                return ResourceManager.GetString("SDE_ASSETS_UNSPECIFIED_TARGET", resourceCulture);
            }
        }

        internal static string SDE_ASSOCIATIONID_BLANK {
            get {
                return ResourceManager.GetString("SDE_ASSOCIATIONID_BLANK", resourceCulture);
            }
        }

        internal static string SDE_ASTANA_DHAKA {
            get {
                return ResourceManager.GetString("SDE_ASTANA_DHAKA", resourceCulture);
            }
        }

        internal static string SDE_ASYNC_PERIPHIRAL_STATUS {
            get {
                return ResourceManager.GetString("SDE_ASYNC_PERIPHIRAL_STATUS", resourceCulture);
            }
        }

        internal static string SDE_AT {
            get {
                return ResourceManager.GetString("SDE_AT", resourceCulture);
            }
        }

        internal static string SDE_AT_LEAST {
            get {
                return ResourceManager.GetString("SDE_AT_LEAST", resourceCulture);
            }
        }

        internal static string SDE_ATHENS_BUCHAREST_ISTANBUL {
            get {
                return ResourceManager.GetString("SDE_ATHENS_BUCHAREST_ISTANBUL", resourceCulture);
            }
        }

        internal static string SDE_ATHENS_ISTANBUL_MINSK {
            get {
                return ResourceManager.GetString("SDE_ATHENS_ISTANBUL_MINSK", resourceCulture);
            }
        }

        internal static string SDE_ATLANTIC_TIME_CANADA {
            get {
                return ResourceManager.GetString("SDE_ATLANTIC_TIME_CANADA", resourceCulture);
            }
        }

        internal static string SDE_ATTACH_EMAIL {
            get {
                return ResourceManager.GetString("SDE_ATTACH_EMAIL", resourceCulture);
            }
        }

        internal static string SDE_ATTACH_EMAIL_UNLESS {
            get {
                return ResourceManager.GetString("SDE_ATTACH_EMAIL_UNLESS", resourceCulture);
            }
        }

        internal static string SDE_ATTACH_REPORT_NOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_ATTACH_REPORT_NOTIFICATION", resourceCulture);
            }
        }

        internal static string SDE_ATTACHEMENT_FILE_TYPE {
            get {
                return ResourceManager.GetString("SDE_ATTACHEMENT_FILE_TYPE", resourceCulture);
            }
        }

        internal static string SDE_ATTACHEMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_ATTACHEMENT_TYPE", resourceCulture);
            }
        }

        internal static string SDE_ATTACHMENT {
            get {
                return ResourceManager.GetString("SDE_ATTACHMENT", resourceCulture);
            }
        }

        internal static string SDE_ATTACHMENT_FILE {
            get {
                return ResourceManager.GetString("SDE_ATTACHMENT_FILE", resourceCulture);
            }
        }

        internal static string SDE_ATTACHMENT_NAME {
            get {
                return ResourceManager.GetString("SDE_ATTACHMENT_NAME", resourceCulture);
            }
        }

        internal static string SDE_ATTACHMENTS {
            get {
                return ResourceManager.GetString("SDE_ATTACHMENTS", resourceCulture);
            }
        }

        internal static string SDE_ATTACHMENTS_OPTIONS_REPORTS {
            get {
                return ResourceManager.GetString("SDE_ATTACHMENTS_OPTIONS_REPORTS", resourceCulture);
            }
        }

        internal static string SDE_ATTEMPTING_CHANGE_SERVER {
            get {
                return ResourceManager.GetString("SDE_ATTEMPTING_CHANGE_SERVER", resourceCulture);
            }
        }

        internal static string SDE_AUCKLAND_WELLINGTON {
            get {
                return ResourceManager.GetString("SDE_AUCKLAND_WELLINGTON", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_CHECK {
            get {
                return ResourceManager.GetString("SDE_AUDIT_CHECK", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_CHECK_APPLY {
            get {
                return ResourceManager.GetString("SDE_AUDIT_CHECK_APPLY", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_CHECK_AUDIT {
            get {
                return ResourceManager.GetString("SDE_AUDIT_CHECK_AUDIT", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_CHECK_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_AUDIT_CHECK_OPTIONS", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_CHECK_REPORT {
            get {
                return ResourceManager.GetString("SDE_AUDIT_CHECK_REPORT", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_LOG {
            get {
                return ResourceManager.GetString("SDE_AUDIT_LOG", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_LOG_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_AUDIT_LOG_EXPORTED", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_LOG_FOLDER {
            get {
                return ResourceManager.GetString("SDE_AUDIT_LOG_FOLDER", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_LOG_NOT {
            get {
                return ResourceManager.GetString("SDE_AUDIT_LOG_NOT", resourceCulture);
            }
        }

        internal static string SDE_AUDIT_LOG_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_AUDIT_LOG_OPTIONS", resourceCulture);
            }
        }
    }
}
