namespace Config_Utility {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class language {

        internal static string SDE_TWO_MORE_CUSTOM {
            get {
                return ResourceManager.GetString("SDE_TWO_MORE_CUSTOM", resourceCulture);
            }
        }
        
        internal static string SDE_TWO_SIDED_HEAD {
            get {
                return ResourceManager.GetString("SDE_TWO_SIDED_HEAD", resourceCulture);
            }
        }
        
        internal static string SDE_TWO_SIDED_HEAD1 {
            get {
                return ResourceManager.GetString("SDE_TWO_SIDED_HEAD1", resourceCulture);
            }
        }
        
        internal static string SDE_TWOSIDED {
            get {
                return ResourceManager.GetString("SDE_TWOSIDED", resourceCulture);
            }
        }
        
        internal static string SDE_TWOSIDED_ROTATE_SIDE {
            get {
                return ResourceManager.GetString("SDE_TWOSIDED_ROTATE_SIDE", resourceCulture);
            }
        }
        
        internal static string SDE_TXT {
            get {
                return ResourceManager.GetString("SDE_TXT", resourceCulture);
            }
        }
        
        internal static string SDE_TYPE {
            get {
                return ResourceManager.GetString("SDE_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_TYPE_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_TYPE_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_TYPE_NAME {
            get {
                return ResourceManager.GetString("SDE_TYPE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_TYPE_PATH_WHERE {
            get {
                return ResourceManager.GetString("SDE_TYPE_PATH_WHERE", resourceCulture);
            }
        }
        
        internal static string SDE_TYPE_SETTER {
            get {
                return ResourceManager.GetString("SDE_TYPE_SETTER", resourceCulture);
            }
        }
        
        internal static string SDE_UAE {
            get {
                return ResourceManager.GetString("SDE_UAE", resourceCulture);
            }
        }
        
        internal static string SDE_UDP {
            get {
                return ResourceManager.GetString("SDE_UDP", resourceCulture);
            }
        }
        
        internal static string SDE_UKRAINE {
            get {
                return ResourceManager.GetString("SDE_UKRAINE", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_ACCESS_FILE {
            get {
                return ResourceManager.GetString("SDE_UNABLE_ACCESS_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CANCEL_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CANCEL_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CHANGE_SNMP {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CHANGE_SNMP", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CONNECT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CONNECT_NETWORK {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CONNECT_PCTPING {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT_PCTPING", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CONNECT_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_CONNECT_OBREFEN1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT_OBREFEN1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DETERMINE_DRIVER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DETERMINE_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DETERMINE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DETERMINE_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DETERMINE_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DETERMINE_PRINTER1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DETERMINE_SERVER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DETERMINE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DISABLE_PCT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DISABLE_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DISCOVER_PRINTER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DISCOVER_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_DOWNLOAD_PRINTER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_DOWNLOAD_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_EDIT_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_EDIT_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_EMAIL_REPORT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_EMAIL_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_ENUMERATE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_UNABLE_ENUMERATE_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_GET_ASSET {
            get {
                return ResourceManager.GetString("SDE_UNABLE_GET_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_GET_SERVICES {
            get {
                return ResourceManager.GetString("SDE_UNABLE_GET_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_INSTALL_JTA {
            get {
                return ResourceManager.GetString("SDE_UNABLE_INSTALL_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_MODIFY_PCT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_MODIFY_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_MODIFY_PCT1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_MODIFY_PCT1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_PERFORM_SELECTED {
            get {
                return ResourceManager.GetString("SDE_UNABLE_PERFORM_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_PERFORM_SELECTED1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_PERFORM_SELECTED1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_PROCEED {
            get {
                return ResourceManager.GetString("SDE_UNABLE_PROCEED", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_REMOVE_JTA {
            get {
                return ResourceManager.GetString("SDE_UNABLE_REMOVE_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RESOLVE_DNS {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RESOLVE_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RESOLVE_DNS1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RESOLVE_DNS1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RESTORE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RESTORE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RETRIEVE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RETRIEVE_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RETRIEVE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RETRIEVE_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RETRIEVE_QUEUE1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RETRIEVE_QUEUE1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RETRIEVE_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RETRIEVE_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_RETRIEVE_SCHEDULE1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_RETRIEVE_SCHEDULE1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SCHEDULE_REPORT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SCHEDULE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_EMAIL {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_EMAIL1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_EMAIL1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_EMAIL5 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_EMAIL5", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_EMAIL9 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_EMAIL9", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SEND_STATUS {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SUBMIT_ACTIVITY {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SUBMIT_ACTIVITY", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_SUBMIT_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SUBMIT_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_BILLING {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_BILLING", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_BILLING1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_BILLING1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF2 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF2", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF3 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF3", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF4 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF4", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_OFF5 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_OFF5", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_PCT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_PCT1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_PCT1", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_PCT2 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_PCT2", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_PCT3 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_PCT3", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_TURN_PCT4 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_TURN_PCT4", resourceCulture);
            }
        }
        
        internal static string SDE_UNABLE_UPGRADE_MANAGED {
            get {
                return ResourceManager.GetString("SDE_UNABLE_UPGRADE_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_UNACCOUNTED_PAGE_VOLUME {
            get {
                return ResourceManager.GetString("SDE_UNACCOUNTED_PAGE_VOLUME", resourceCulture);
            }
        }
        
        internal static string SDE_UNAVAILABLE_ANY_USE {
            get {
                return ResourceManager.GetString("SDE_UNAVAILABLE_ANY_USE", resourceCulture);
            }
        }
        
        internal static string SDE_UNC_PATH {
            get {
                return ResourceManager.GetString("SDE_UNC_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_UNCONFIGURED {
            get {
                return ResourceManager.GetString("SDE_UNCONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_UNCONFIGURED_PRINTERS_DO {
            get {
                return ResourceManager.GetString("SDE_UNCONFIGURED_PRINTERS_DO", resourceCulture);
            }
        }
        
        internal static string SDE_UNDEFINED_PDL_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_UNDEFINED_PDL_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_UNDO_FAILED {
            get {
                return ResourceManager.GetString("SDE_UNDO_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_UNICODE {
            get {
                return ResourceManager.GetString("SDE_UNICODE", resourceCulture);
            }
        }
        
        internal static string SDE_UNIDENTIFIED_JOB_POLICIES {
            get {
                return ResourceManager.GetString("SDE_UNIDENTIFIED_JOB_POLICIES", resourceCulture);
            }
        }
        
        internal static string SDE_UNIDENTIFIED_PDL_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_UNIDENTIFIED_PDL_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_UNIDENTIFIED_TRAPS {
            get {
                return ResourceManager.GetString("SDE_UNIDENTIFIED_TRAPS", resourceCulture);
            }
        }
        
        internal static string SDE_UNINSTALL {
            get {
                return ResourceManager.GetString("SDE_UNINSTALL", resourceCulture);
            }
        }
        
        internal static string SDE_UNINSTALL1 {
            get {
                return ResourceManager.GetString("SDE_UNINSTALL1", resourceCulture);
            }
        }
        
        internal static string SDE_UNIQUE {
            get {
                return ResourceManager.GetString("SDE_UNIQUE", resourceCulture);
            }
        }
        
        internal static string SDE_UNITED_BARCODE_INDUSTRIES {
            get {
                return ResourceManager.GetString("SDE_UNITED_BARCODE_INDUSTRIES", resourceCulture);
            }
        }
        
        internal static string SDE_UNITED_BARCODE_INDUSTRIES1 {
            get {
                return ResourceManager.GetString("SDE_UNITED_BARCODE_INDUSTRIES1", resourceCulture);
            }
        }

        internal static string SDE_UNITED_KINGDOM {
            get {
                return ResourceManager.GetString("SDE_UNITED_KINGDOM", resourceCulture);
            }
        }
        
        internal static string SDE_UNITED_STATES {
            get {
                return ResourceManager.GetString("SDE_UNITED_STATES", resourceCulture);
            }
        }
        
        internal static string SDE_UNITS {
            get {
                return ResourceManager.GetString("SDE_UNITS", resourceCulture);
            }
        }
        
        internal static string SDE_UNITS1 {
            get {
                return ResourceManager.GetString("SDE_UNITS1", resourceCulture);
            }
        }
        
        internal static string SDE_UNIVERSAL_NETWORK_PRINTING {
            get {
                return ResourceManager.GetString("SDE_UNIVERSAL_NETWORK_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_UNIVERSAL_SERIAL_BUS {
            get {
                return ResourceManager.GetString("SDE_UNIVERSAL_SERIAL_BUS", resourceCulture);
            }
        }
        
        internal static string SDE_UNIX {
            get {
                return ResourceManager.GetString("SDE_UNIX", resourceCulture);
            }
        }
        
        internal static string SDE_UNIX_VMS {
            get {
                return ResourceManager.GetString("SDE_UNIX_VMS", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_DATA_ELEMENT {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_DATA_ELEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR_ADDING {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_ADDING", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR_ONE {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR_WHILE {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_WHILE", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_ERROR_WHILE1 {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_WHILE1", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_PLATFORM {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_PLATFORM", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN_PRINTER_DRIVER {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_PRINTER_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_UNKNOWN1 {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN1", resourceCulture);
            }
        }
        
        internal static string SDE_UNLIMITED {
            get {
                return ResourceManager.GetString("SDE_UNLIMITED", resourceCulture);
            }
        }
        
        internal static string SDE_UNLIMITED_ROLLOVER {
            get {
                return ResourceManager.GetString("SDE_UNLIMITED_ROLLOVER", resourceCulture);
            }
        }
        
        internal static string SDE_UNLOCKED {
            get {
                return ResourceManager.GetString("SDE_UNLOCKED", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DEVICE_DATA {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DEVICE_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DEVICE_EXPORT {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DEVICE_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DEVICE_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DEVICE_STATUS1", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DIRECTLY_CONNECTED {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DIRECTLY_CONNECTED", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DIRECTLY_CONNECTED1 {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DIRECTLY_CONNECTED1", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_DIRECTLY_CONNECTED2 {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_DIRECTLY_CONNECTED2", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_NETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_NETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_NETWORK_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_NETWORK_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_UNMANAGED_NETWORK_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_UNMANAGED_NETWORK_PRINTERS2", resourceCulture);
            }
        }
        
        internal static string SDE_UNREGISTERING_PRINTERS_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_UNREGISTERING_PRINTERS_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_UNRESOLVABLE_NAME_INVALID {
            get {
                return ResourceManager.GetString("SDE_UNRESOLVABLE_NAME_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_UNSPECIFIED {
            get {
                return ResourceManager.GetString("SDE_UNSPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_UNSPECIFIED_ERROR {
            get {
                return ResourceManager.GetString("SDE_UNSPECIFIED_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_UNSPECIFIED_WARNING {
            get {
                return ResourceManager.GetString("SDE_UNSPECIFIED_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_UNSPECIFIED_XSM_ERROR {
            get {
                return ResourceManager.GetString("SDE_UNSPECIFIED_XSM_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_UNSUCCESSFUL_USAGE_LOG {
            get {
                return ResourceManager.GetString("SDE_UNSUCCESSFUL_USAGE_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_UNSUPPORTED {
            get {
                return ResourceManager.GetString("SDE_UNSUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_UNSUPPORTED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_UNSUPPORTED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_UNTIL_DRIVERS_ACCEPTED {
            get {
                return ResourceManager.GetString("SDE_UNTIL_DRIVERS_ACCEPTED", resourceCulture);
            }
        }
        
        internal static string SDE_UNTIL_PRINTERS_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_UNTIL_PRINTERS_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_UNTRAINED {
            get {
                return ResourceManager.GetString("SDE_UNTRAINED", resourceCulture);
            }
        }
        
        internal static string SDE_UNUSED_ACCOUNT_IDS {
            get {
                return ResourceManager.GetString("SDE_UNUSED_ACCOUNT_IDS", resourceCulture);
            }
        }
        
        internal static string SDE_UNUSED_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_UNUSED_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_UP {
            get {
                return ResourceManager.GetString("SDE_UP", resourceCulture);
            }
        }
        
        internal static string SDE_UP_AND_RUNNING {
            get {
                return ResourceManager.GetString("SDE_UP_AND_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE {
            get {
                return ResourceManager.GetString("SDE_UPDATE", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_EXISTING_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_UPDATE_EXISTING_CHARGEBACK", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_EXISTING_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_UPDATE_EXISTING_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_PENDING {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_PENDING_LAST {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PENDING_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_PENDNG {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PENDNG", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_PREFERENCE {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PREFERENCE", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_RECORDS {
            get {
                return ResourceManager.GetString("SDE_UPDATE_RECORDS", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_RUN_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_UPDATE_RUN_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_UPDATE_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATE_TOOL_LATEST {
            get {
                return ResourceManager.GetString("SDE_UPDATE_TOOL_LATEST", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATED {
            get {
                return ResourceManager.GetString("SDE_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_UPDATES {
            get {
                return ResourceManager.GetString("SDE_UPDATES", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_CANCELLED {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_CANCELLED", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_COMPLETE", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_DEVICE_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_DEVICE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_DEVICE_SUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FAILED {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FILE_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FILE_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FILES {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FILES", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FIRMWARE_MULTIPLE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FIRMWARE_MULTIPLE", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_FROM_XSM {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FROM_XSM", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_LATER {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_LATER", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_NOW {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS_FMTSTR2 {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS_FMTSTR2", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS_FMTSTR3 {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS_FMTSTR3", resourceCulture);
            }
        }
        
        internal static string SDE_UPGRADE_PRINTERS_FMTSTR4 {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_PRINTERS_FMTSTR4", resourceCulture);
            }
        }
    }
}
