namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_CANNOT_COMMUNICATE_XAM {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_COMMUNICATE_XHD {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_XHD", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_COMPUTE_VALUE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMPUTE_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONFIGURE_AUTOMATED {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONFIGURE_AUTOMATED", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONFIGURE_FILTER {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONFIGURE_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONFIGURE_GROUP {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONFIGURE_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONFIGURE_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONFIGURE_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONFIGURE_PROPERTIES1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONFIGURE_PROPERTIES1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONNECT_BECAUSE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONNECT_BECAUSE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONNECT_POP3 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONNECT_POP3", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CONTAIN_FOLLOWING {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CONTAIN_FOLLOWING", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_COPY_DRIVER {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COPY_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_COPY_MORE1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COPY_MORE1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CREATE_LOCATION {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CREATE_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_CREATE_NECESSARY {
            get {
                return ResourceManager.GetString("SDE_CANNOT_CREATE_NECESSARY", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_DECODE_ATTACHEMENT {
            get {
                return ResourceManager.GetString("SDE_CANNOT_DECODE_ATTACHEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_DECRYPT_ATTACHEMENT {
            get {
                return ResourceManager.GetString("SDE_CANNOT_DECRYPT_ATTACHEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_DELETE_MORE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_DELETE_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_DELETE_PCTDISCOVERY {
            get {
                return ResourceManager.GetString("SDE_CANNOT_DELETE_PCTDISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_DELETE_RUNNING {
            get {
                return ResourceManager.GetString("SDE_CANNOT_DELETE_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_EDIT_MORE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_EDIT_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_FIND_JOB {
            get {
                return ResourceManager.GetString("SDE_CANNOT_FIND_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_HAVE_BOTH {
            get {
                return ResourceManager.GetString("SDE_CANNOT_HAVE_BOTH", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_HAVE_DUPLICATE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_HAVE_DUPLICATE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_HAVE_DUPLICATE1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_HAVE_DUPLICATE1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_HAVE_DUPLICATE2 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_HAVE_DUPLICATE2", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_HAVE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CANNOT_HAVE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_LOOK_UP {
            get {
                return ResourceManager.GetString("SDE_CANNOT_LOOK_UP", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_LOOK_UP1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_LOOK_UP1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_LOOK_UP2 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_LOOK_UP2", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_OPEN_INF {
            get {
                return ResourceManager.GetString("SDE_CANNOT_OPEN_INF", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_OPEN_INF1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_OPEN_INF1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_PERFORM_ACTION {
            get {
                return ResourceManager.GetString("SDE_CANNOT_PERFORM_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_READ_CLONING {
            get {
                return ResourceManager.GetString("SDE_CANNOT_READ_CLONING", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_SELECT_SAME {
            get {
                return ResourceManager.GetString("SDE_CANNOT_SELECT_SAME", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_SEND_FILE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_SEND_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_SET_SNMP {
            get {
                return ResourceManager.GetString("SDE_CANNOT_SET_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_STOP_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_CANNOT_STOP_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_TROUBLESHOOT_MORE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_TROUBLESHOOT_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_TROUBLESHOOT_MORE1 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_TROUBLESHOOT_MORE1", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_UNCOMPRESS_ATTACHEMENT {
            get {
                return ResourceManager.GetString("SDE_CANNOT_UNCOMPRESS_ATTACHEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_UPGRADE_MORE {
            get {
                return ResourceManager.GetString("SDE_CANNOT_UPGRADE_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_CANNOT_VIEW_RESULTSPROGRESS {
            get {
                return ResourceManager.GetString("SDE_CANNOT_VIEW_RESULTSPROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_CANON_PRINT_SYSTEMS {
            get {
                return ResourceManager.GetString("SDE_CANON_PRINT_SYSTEMS", resourceCulture);
            }
        }
        
        internal static string SDE_CANT_CONNECT_NETWORK {
            get {
                return ResourceManager.GetString("SDE_CANT_CONNECT_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_CANT_CONNECT_PROXY {
            get {
                return ResourceManager.GetString("SDE_CANT_CONNECT_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_CANT_RESOLVE_PROXY {
            get {
                return ResourceManager.GetString("SDE_CANT_RESOLVE_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_CAPABILITIES {
            get {
                return ResourceManager.GetString("SDE_CAPABILITIES", resourceCulture);
            }
        }
        
        internal static string SDE_CAPABILITIES_2 {
            get {
                return ResourceManager.GetString("SDE_CAPABILITIES_2", resourceCulture);
            }
        }
        
        internal static string SDE_CAPABILITIES_ONLY_USED {
            get {
                return ResourceManager.GetString("SDE_CAPABILITIES_ONLY_USED", resourceCulture);
            }
        }
        
        internal static string SDE_CAPE_VERDE_IS {
            get {
                return ResourceManager.GetString("SDE_CAPE_VERDE_IS", resourceCulture);
            }
        }
        
        internal static string SDE_CARACAS {
            get {
                return ResourceManager.GetString("SDE_CARACAS", resourceCulture);
            }
        }
        
        internal static string SDE_CARACAS_LA_PAZ {
            get {
                return ResourceManager.GetString("SDE_CARACAS_LA_PAZ", resourceCulture);
            }
        }
        
        internal static string SDE_CARDSTOCK {
            get {
                return ResourceManager.GetString("SDE_CARDSTOCK", resourceCulture);
            }
        }
        
        internal static string SDE_CARDSTOCK_163 {
            get {
                return ResourceManager.GetString("SDE_CARDSTOCK_163", resourceCulture);
            }
        }
        
        internal static string SDE_CARDSTOCK_RELOADED {
            get {
                return ResourceManager.GetString("SDE_CARDSTOCK_RELOADED", resourceCulture);
            }
        }
        
        internal static string SDE_CASABLANCA_MONROVIA {
            get {
                return ResourceManager.GetString("SDE_CASABLANCA_MONROVIA", resourceCulture);
            }
        }
        
        internal static string SDE_CASABLANCA_MONROVIA_REYKJAVIK {
            get {
                return ResourceManager.GetString("SDE_CASABLANCA_MONROVIA_REYKJAVIK", resourceCulture);
            }
        }
        
        internal static string SDE_CATALAN {
            get {
                return ResourceManager.GetString("SDE_CATALAN", resourceCulture);
            }
        }
        
        internal static string SDE_CATEGORY {
            get {
                return ResourceManager.GetString("SDE_CATEGORY", resourceCulture);
            }
        }
        
        internal static string SDE_CATEGORY_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_CATEGORY_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_CAUTION_AMOUNT_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_CAUTION_AMOUNT_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_CAUTION_AMOUNT_INFORMATION1 {
            get {
                return ResourceManager.GetString("SDE_CAUTION_AMOUNT_INFORMATION1", resourceCulture);
            }
        }
        
        internal static string SDE_CC {
            get {
                return ResourceManager.GetString("SDE_CC", resourceCulture);
            }
        }
        
        internal static string SDE_CCITT_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_CCITT_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_CELL_PHONE {
            get {
                return ResourceManager.GetString("SDE_CELL_PHONE", resourceCulture);
            }
        }
        
        internal static string SDE_CENTRAL_AMERICA {
            get {
                return ResourceManager.GetString("SDE_CENTRAL_AMERICA", resourceCulture);
            }
        }
        
        internal static string SDE_CENTRAL_TIME_US {
            get {
                return ResourceManager.GetString("SDE_CENTRAL_TIME_US", resourceCulture);
            }
        }
        
        internal static string SDE_CENTREWARE_WEB {
            get {
                return ResourceManager.GetString("SDE_CENTREWARE_WEB", resourceCulture);
            }
        }
        
        internal static string SDE_CENTREWARE_WEB_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_CENTREWARE_WEB_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_AUTHORITY {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_AUTHORITY", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_EXPIRED", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_MANAGEMENT_CHARGEABLE {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_MANAGEMENT_CHARGEABLE", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_NAME {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CERTIFICATE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CERTIFICATE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CHALLENGE_USER_DIRECT {
            get {
                return ResourceManager.GetString("SDE_CHALLENGE_USER_DIRECT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE {
            get {
                return ResourceManager.GetString("SDE_CHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CHANGE_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_ALERTS {
            get {
                return ResourceManager.GetString("SDE_CHANGE_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DATABASE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DATABASE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DATABASE_USER {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DATABASE_USER", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DATABASE_USER1 {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DATABASE_USER1", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DEFAULT_RUN {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DEFAULT_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DEVICE_MANAGED {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DEVICE_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_DISPLAYED_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_CHANGE_DISPLAYED_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_HISTORY {
            get {
                return ResourceManager.GetString("SDE_CHANGE_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_HISTORY_2 {
            get {
                return ResourceManager.GetString("SDE_CHANGE_HISTORY_2", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_HISTORY_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CHANGE_HISTORY_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_HISTORY_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_CHANGE_HISTORY_PRINTER1", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_HISTORY_REPORT {
            get {
                return ResourceManager.GetString("SDE_CHANGE_HISTORY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_IIS_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_CHANGE_IIS_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_CHANGE_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_LOCAL_RUN {
            get {
                return ResourceManager.GetString("SDE_CHANGE_LOCAL_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CHANGE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_PORT_USAGE {
            get {
                return ResourceManager.GetString("SDE_CHANGE_PORT_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_RUN_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CHANGE_RUN_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_RUN_ACCOUNT1 {
            get {
                return ResourceManager.GetString("SDE_CHANGE_RUN_ACCOUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CHANGE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_CHANGE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_SNMP_ACCESS {
            get {
                return ResourceManager.GetString("SDE_CHANGE_SNMP_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_SNMP_ACCESS1 {
            get {
                return ResourceManager.GetString("SDE_CHANGE_SNMP_ACCESS1", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_STATUS_READ {
            get {
                return ResourceManager.GetString("SDE_CHANGE_STATUS_READ", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGE_TYPE {
            get {
                return ResourceManager.GetString("SDE_CHANGE_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGED {
            get {
                return ResourceManager.GetString("SDE_CHANGED", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGED_VALUES_WILL {
            get {
                return ResourceManager.GetString("SDE_CHANGED_VALUES_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGES_FILE_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_CHANGES_FILE_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGES_NEED_BE {
            get {
                return ResourceManager.GetString("SDE_CHANGES_NEED_BE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGES_RELATED_SECURITY {
            get {
                return ResourceManager.GetString("SDE_CHANGES_RELATED_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGES_SETTING_REQUIRES {
            get {
                return ResourceManager.GetString("SDE_CHANGES_SETTING_REQUIRES", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_ADMIN_USER {
            get {
                return ResourceManager.GetString("SDE_CHANGING_ADMIN_USER", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_MANUFACTURER_DISCARDS {
            get {
                return ResourceManager.GetString("SDE_CHANGING_MANUFACTURER_DISCARDS", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CHANGING_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_PORTS_NOT {
            get {
                return ResourceManager.GetString("SDE_CHANGING_PORTS_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_RUN_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CHANGING_RUN_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_SERVER_TYPE {
            get {
                return ResourceManager.GetString("SDE_CHANGING_SERVER_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_SERVER_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_CHANGING_SERVER_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_CHANGING_VIRTUAL_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_CHANGING_VIRTUAL_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_CHARACTER_LIMIT {
            get {
                return ResourceManager.GetString("SDE_CHARACTER_LIMIT", resourceCulture);
            }
        }
        
        internal static string SDE_CHARACTER_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("SDE_CHARACTER_NOT_ALLOWED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARACTERISTICS {
            get {
                return ResourceManager.GetString("SDE_CHARACTERISTICS", resourceCulture);
            }
        }
        
        internal static string SDE_CHARACTERS {
            get {
                return ResourceManager.GetString("SDE_CHARACTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_ACTIONS_SELECT {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_ACTIONS_SELECT", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_ASSIGNMENT2 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_ASSIGNMENT2", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_FORMAT {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_MUST1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME2 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME2", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME3 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME3", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME4 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME4", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NAME5 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NAME5", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NOT2 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NOT2", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_NOT3 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_NOT3", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_PIN {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_PIN", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODE_UPDATED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODE_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_ADDED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_ASSIGNED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_ASSIGNED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_ASSOCIATED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_ASSOCIATED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_CREATED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_CREATED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_DELETED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_MODIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_MUST {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_PINS {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_PINS", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_PINS1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_PINS1", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_CODES_UPDATED {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_CODES_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_MODE {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_NAME {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_NAME_ALREADY {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_NAME_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_NAME_PIN {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_NAME_PIN", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_NAMES {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN_ALREADY {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN_CANNOT1 {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN_CANNOT1", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN_FORMAT {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_CHARGEBACK_PIN_NOT {
            get {
                return ResourceManager.GetString("SDE_CHARGEBACK_PIN_NOT", resourceCulture);
            }
        }
    }
}
