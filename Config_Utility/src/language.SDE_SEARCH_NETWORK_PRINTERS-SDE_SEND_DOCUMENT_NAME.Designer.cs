namespace Config_Utility {
    internal partial class language {

        internal static string SDE_SEARCH_NETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SEARCH_NETWORK_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_NOW {
            get {
                return ResourceManager.GetString("SDE_SEARCH_NOW", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SEARCH_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_SEARCH_SCHEDULE", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SEARCH_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_SEARCH_SUCCEEDED", resourceCulture);
            }
        }

        internal static string SDE_SEARCH_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_SEARCH_TIMEOUT", resourceCulture);
            }
        }

        internal static string SDE_SEARCHABLE {
            get {
                return ResourceManager.GetString("SDE_SEARCHABLE", resourceCulture);
            }
        }

        internal static string SDE_SEARCHABLE_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_SEARCHABLE_OPTIONS", resourceCulture);
            }
        }

        internal static string SDE_SEARCHABLE_PDF_PDFA {
            get {
                return ResourceManager.GetString("SDE_SEARCHABLE_PDF_PDFA", resourceCulture);
            }
        }

        internal static string SDE_SEARCHING_SPECIFIED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_SEARCHING_SPECIFIED_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_SECOND {
            get {
                return ResourceManager.GetString("SDE_SECOND", resourceCulture);
            }
        }

        internal static string SDE_SECOND_BIAS_TRANSFER {
            get {
                return ResourceManager.GetString("SDE_SECOND_BIAS_TRANSFER", resourceCulture);
            }
        }

        internal static string SDE_SECOND_SIDE_ROTATION {
            get {
                return ResourceManager.GetString("SDE_SECOND_SIDE_ROTATION", resourceCulture);
            }
        }

        internal static string SDE_SECONDARY_DNS_SERVER {
            get {
                return ResourceManager.GetString("SDE_SECONDARY_DNS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_SECONDARY_WINS_SERVER {
            get {
                return ResourceManager.GetString("SDE_SECONDARY_WINS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_SECONDS {
            get {
                return ResourceManager.GetString("SDE_SECONDS", resourceCulture);
            }
        }

        internal static string SDE_SECONDS_132767 {
            get {
                return ResourceManager.GetString("SDE_SECONDS_132767", resourceCulture);
            }
        }

        internal static string SDE_SECONDS1 {
            get {
                return ResourceManager.GetString("SDE_SECONDS1", resourceCulture);
            }
        }

        internal static string SDE_SECONDS2 {
            get {
                return ResourceManager.GetString("SDE_SECONDS2", resourceCulture);
            }
        }

        internal static string SDE_SECURE {
            get {
                return ResourceManager.GetString("SDE_SECURE", resourceCulture);
            }
        }

        internal static string SDE_SECURE_COMMUNICATION_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SECURE_COMMUNICATION_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_SECURE_EMAIL_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SECURE_EMAIL_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_SECURE_FAST_ERASE {
            get {
                return ResourceManager.GetString("SDE_SECURE_FAST_ERASE", resourceCulture);
            }
        }

        internal static string SDE_SECURE_FILE_ERASE {
            get {
                return ResourceManager.GetString("SDE_SECURE_FILE_ERASE", resourceCulture);
            }
        }

        internal static string SDE_SECURE_HTTP_SSL {
            get {
                return ResourceManager.GetString("SDE_SECURE_HTTP_SSL", resourceCulture);
            }
        }

        internal static string SDE_SECURE_PRINT {
            get {
                return ResourceManager.GetString("SDE_SECURE_PRINT", resourceCulture);
            }
        }

        internal static string SDE_SECURE_PRINT2 {
            get {
                return ResourceManager.GetString("SDE_SECURE_PRINT2", resourceCulture);
            }
        }

        internal static string SDE_SECURE_SANITIZING_ERASE {
            get {
                return ResourceManager.GetString("SDE_SECURE_SANITIZING_ERASE", resourceCulture);
            }
        }

        internal static string SDE_SECURITY {
            get {
                return ResourceManager.GetString("SDE_SECURITY", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_AUDIT {
            get {
                return ResourceManager.GetString("SDE_SECURITY_AUDIT", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_AUDIT_REPORT {
            get {
                return ResourceManager.GetString("SDE_SECURITY_AUDIT_REPORT", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_CONTROL_ALERT {
            get {
                return ResourceManager.GetString("SDE_SECURITY_CONTROL_ALERT", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_DISTRIBUTION_RESTRICTIONS {
            get {
                return ResourceManager.GetString("SDE_SECURITY_DISTRIBUTION_RESTRICTIONS", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_DISTRIBUTION_RESTRICTIONS1 {
            get {
                return ResourceManager.GetString("SDE_SECURITY_DISTRIBUTION_RESTRICTIONS1", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_EVENT_EMAIL {
            get {
                return ResourceManager.GetString("SDE_SECURITY_EVENT_EMAIL", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_EVENTS {
            get {
                return ResourceManager.GetString("SDE_SECURITY_EVENTS", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_LEVEL {
            get {
                return ResourceManager.GetString("SDE_SECURITY_LEVEL", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_MONITORING {
            get {
                return ResourceManager.GetString("SDE_SECURITY_MONITORING", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_MONITORING_CHARGEABLE {
            get {
                return ResourceManager.GetString("SDE_SECURITY_MONITORING_CHARGEABLE", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_MONITORING_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_SECURITY_MONITORING_MANAGEMENT", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_MONITORING_POLICIES {
            get {
                return ResourceManager.GetString("SDE_SECURITY_MONITORING_POLICIES", resourceCulture);
            }
        }

        internal static string SDE_SECURITY_PROPERTIES_UPDATED {
            get {
                return ResourceManager.GetString("SDE_SECURITY_PROPERTIES_UPDATED", resourceCulture);
            }
        }

        internal static string SDE_SEE_TRANSACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_SEE_TRANSACTION_LOG", resourceCulture);
            }
        }

        internal static string SDE_SEEMS_BE_EXCESSIVE {
            get {
                return ResourceManager.GetString("SDE_SEEMS_BE_EXCESSIVE", resourceCulture);
            }
        }

        internal static string SDE_SELECT {
            get {
                return ResourceManager.GetString("SDE_SELECT", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ALL {
            get {
                return ResourceManager.GetString("SDE_SELECT_ALL", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ALL_ALL1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_ALL_ALL1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ALL_DEVICES {
            get {
                return ResourceManager.GetString("SDE_SELECT_ALL_DEVICES", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ALL_PAGE {
            get {
                return ResourceManager.GetString("SDE_SELECT_ALL_PAGE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ALL_PAGES {
            get {
                return ResourceManager.GetString("SDE_SELECT_ALL_PAGES", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ANALYSIS_PROFILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_ANALYSIS_PROFILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ANOTHER_USER {
            get {
                return ResourceManager.GetString("SDE_SELECT_ANOTHER_USER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ASSET1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_ASSET1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_CATEGORY {
            get {
                return ResourceManager.GetString("SDE_SELECT_CATEGORY", resourceCulture);
            }
        }

        internal static string SDE_SELECT_CLONE_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_CLONE_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_SELECT_COMPUTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SELECT_CUSTOMER_GROUPS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DESTINATION_GROUP {
            get {
                return ResourceManager.GetString("SDE_SELECT_DESTINATION_GROUP", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DESTINATION_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SELECT_DESTINATION_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_SELECT_DOCUMENT_TYPES", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SELECT_DOMAIN_GROUPS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DRIVERS_FIRST {
            get {
                return ResourceManager.GetString("SDE_SELECT_DRIVERS_FIRST", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ENABLED_RADIO {
            get {
                return ResourceManager.GetString("SDE_SELECT_ENABLED_RADIO", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ENTRY_ADD {
            get {
                return ResourceManager.GetString("SDE_SELECT_ENTRY_ADD", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ENTRY_DELETE {
            get {
                return ResourceManager.GetString("SDE_SELECT_ENTRY_DELETE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ENTRY_EDIT {
            get {
                return ResourceManager.GetString("SDE_SELECT_ENTRY_EDIT", resourceCulture);
            }
        }

        internal static string SDE_SELECT_EXISTING_GROUP {
            get {
                return ResourceManager.GetString("SDE_SELECT_EXISTING_GROUP", resourceCulture);
            }
        }

        internal static string SDE_SELECT_EXPORT_IMPORT {
            get {
                return ResourceManager.GetString("SDE_SELECT_EXPORT_IMPORT", resourceCulture);
            }
        }

        internal static string SDE_SELECT_EXPORT_PAGE {
            get {
                return ResourceManager.GetString("SDE_SELECT_EXPORT_PAGE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_EXPORT_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_EXPORT_PAGE1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_FEATURE_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_SELECT_FEATURE_INSTALLATION", resourceCulture);
            }
        }

        internal static string SDE_SELECT_FILE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_SELECT_FILE_UPGRADE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_FOUND_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SELECT_FOUND_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING2 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING2", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING3 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING3", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING4 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING4", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING5 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING5", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP_CONTAINING6 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP_CONTAINING6", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUP1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUP1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_GROUPS_WHICH {
            get {
                return ResourceManager.GetString("SDE_SELECT_GROUPS_WHICH", resourceCulture);
            }
        }

        internal static string SDE_SELECT_IMPORT_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_IMPORT_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_LICENSE_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_LICENSE_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_MAGNIFYING_GLASS {
            get {
                return ResourceManager.GetString("SDE_SELECT_MAGNIFYING_GLASS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_NEW_PARENT {
            get {
                return ResourceManager.GetString("SDE_SELECT_NEW_PARENT", resourceCulture);
            }
        }

        internal static string SDE_SELECT_ONE_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_SELECT_ONE_DISCOVERY", resourceCulture);
            }
        }

        internal static string SDE_SELECT_OPERATING_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_SELECT_OPERATING_SYSTEM", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PCT_BOTTOM {
            get {
                return ResourceManager.GetString("SDE_SELECT_PCT_BOTTOM", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINT_CONTROL", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINT_CONTROL1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINT_CONTROL1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTER_BE {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTER_BE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTER_DRIVER {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTER_DRIVER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTER_TYPE {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTER_TYPE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_ADD {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_ADD", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_ADD2 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_ADD2", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_BE {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_BE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_BE1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_BE1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_BE2 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_BE2", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_BE3 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_BE3", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_BE4 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_BE4", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_DELETE {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_DELETE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_FIRST {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_FIRST", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS_WHICH {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_WHICH", resourceCulture);
            }
        }

        internal static string SDE_SELECT_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_QUEUE {
            get {
                return ResourceManager.GetString("SDE_SELECT_QUEUE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_REFRESH_DATA {
            get {
                return ResourceManager.GetString("SDE_SELECT_REFRESH_DATA", resourceCulture);
            }
        }

        internal static string SDE_SELECT_REPORTS_FIRST {
            get {
                return ResourceManager.GetString("SDE_SELECT_REPORTS_FIRST", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SCAN_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_SELECT_SCAN_PROPERTIES", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SERVER {
            get {
                return ResourceManager.GetString("SDE_SELECT_SERVER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SERVER_WHICH {
            get {
                return ResourceManager.GetString("SDE_SELECT_SERVER_WHICH", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_SERVER1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SOURCE_GROUP {
            get {
                return ResourceManager.GetString("SDE_SELECT_SOURCE_GROUP", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SOURCE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_SELECT_SOURCE_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SUBCATEGORY {
            get {
                return ResourceManager.GetString("SDE_SELECT_SUBCATEGORY", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SUBSUBCATEGORY {
            get {
                return ResourceManager.GetString("SDE_SELECT_SUBSUBCATEGORY", resourceCulture);
            }
        }

        internal static string SDE_SELECT_TRAP_DESTINATIONS {
            get {
                return ResourceManager.GetString("SDE_SELECT_TRAP_DESTINATIONS", resourceCulture);
            }
        }

        internal static string SDE_SELECT_TYPE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_SELECT_TYPE_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_UPGRADE_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_UPGRADE_FILE1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_UPGRADE_FILE1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_USER {
            get {
                return ResourceManager.GetString("SDE_SELECT_USER", resourceCulture);
            }
        }

        internal static string SDE_SELECT_USER1 {
            get {
                return ResourceManager.GetString("SDE_SELECT_USER1", resourceCulture);
            }
        }

        internal static string SDE_SELECT_VALID_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECT_VALID_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECT3 {
            get {
                return ResourceManager.GetString("SDE_SELECT3", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_SELECTED_CHARGEBACK_CODES", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_COMMAND_NOT {
            get {
                return ResourceManager.GetString("SDE_SELECTED_COMMAND_NOT", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_COMPUTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_COMPUTERS_HAVE {
            get {
                return ResourceManager.GetString("SDE_SELECTED_COMPUTERS_HAVE", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_CONTAINERS_IN {
            get {
                return ResourceManager.GetString("SDE_SELECTED_CONTAINERS_IN", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_CSV_FILE {
            get {
                return ResourceManager.GetString("SDE_SELECTED_CSV_FILE", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_CUSTOMERS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DEVICES_STATUS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DEVICES_STATUS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DEVICES_WERE {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DEVICES_WERE", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DISCOVERY_METHODS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DISCOVERY_METHODS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DISCOVERYS_HAVE {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DISCOVERYS_HAVE", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DISCOVERYS_HAVE1 {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DISCOVERYS_HAVE1", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DISCOVERYS_HAVE2 {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DISCOVERYS_HAVE2", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_DRIVER_NOT {
            get {
                return ResourceManager.GetString("SDE_SELECTED_DRIVER_NOT", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_FILE_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_FILE_CONTAINS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_GROUPS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_HOURS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_HOURS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_HOURS_MAY {
            get {
                return ResourceManager.GetString("SDE_SELECTED_HOURS_MAY", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_SELECTED_LANGUAGE", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_MODEL_NOT {
            get {
                return ResourceManager.GetString("SDE_SELECTED_MODEL_NOT", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_MODELS1 {
            get {
                return ResourceManager.GetString("SDE_SELECTED_MODELS1", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_OPERATION_NO {
            get {
                return ResourceManager.GetString("SDE_SELECTED_OPERATION_NO", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_PATTERNS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_PATTERNS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_PRINTER_DOES1 {
            get {
                return ResourceManager.GetString("SDE_SELECTED_PRINTER_DOES1", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_PRINTER_FOLLOWING {
            get {
                return ResourceManager.GetString("SDE_SELECTED_PRINTER_FOLLOWING", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_USER {
            get {
                return ResourceManager.GetString("SDE_SELECTED_USER", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_USER_WILL {
            get {
                return ResourceManager.GetString("SDE_SELECTED_USER_WILL", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_USERS {
            get {
                return ResourceManager.GetString("SDE_SELECTED_USERS", resourceCulture);
            }
        }

        internal static string SDE_SELECTED_VALUE_NOT {
            get {
                return ResourceManager.GetString("SDE_SELECTED_VALUE_NOT", resourceCulture);
            }
        }

        internal static string SDE_SELECTING_DEVICE_BASED {
            get {
                return ResourceManager.GetString("SDE_SELECTING_DEVICE_BASED", resourceCulture);
            }
        }

        internal static string SDE_SELECTING_DEVICE_BASED1 {
            get {
                return ResourceManager.GetString("SDE_SELECTING_DEVICE_BASED1", resourceCulture);
            }
        }

        internal static string SDE_SELECTING_DEVICE_BASED2 {
            get {
                return ResourceManager.GetString("SDE_SELECTING_DEVICE_BASED2", resourceCulture);
            }
        }

        internal static string SDE_SELECTING_REPORT_FORMAT {
            get {
                return ResourceManager.GetString("SDE_SELECTING_REPORT_FORMAT", resourceCulture);
            }
        }

        internal static string SDE_SELECTION_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_SELECTION_NOT_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_SELECTION_NOT_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_SELECTION_NOT_REQUIRED1", resourceCulture);
            }
        }

        internal static string SDE_SELECTION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_SELECTION_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_SELF_ASSIGNED_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SELF_ASSIGNED_ADDRESS", resourceCulture);
            }
        }

        internal static string SDE_SELF_SERVICE_KNOWLEDGEBASE {
            get {
                return ResourceManager.GetString("SDE_SELF_SERVICE_KNOWLEDGEBASE", resourceCulture);
            }
        }

        internal static string SDE_SELF_SIGNED_DIGITAL {
            get {
                return ResourceManager.GetString("SDE_SELF_SIGNED_DIGITAL", resourceCulture);
            }
        }

        internal static string SDE_SEND {
            get {
                return ResourceManager.GetString("SDE_SEND", resourceCulture);
            }
        }

        internal static string SDE_SEND_AUDIT_LOG {
            get {
                return ResourceManager.GetString("SDE_SEND_AUDIT_LOG", resourceCulture);
            }
        }

        internal static string SDE_SEND_CLIENT_MACHINE {
            get {
                return ResourceManager.GetString("SDE_SEND_CLIENT_MACHINE", resourceCulture);
            }
        }

        internal static string SDE_SEND_CONFIRMATION_REPLAY {
            get {
                return ResourceManager.GetString("SDE_SEND_CONFIRMATION_REPLAY", resourceCulture);
            }
        }

        internal static string SDE_SEND_CONFIRMATION_REPLY {
            get {
                return ResourceManager.GetString("SDE_SEND_CONFIRMATION_REPLY", resourceCulture);
            }
        }

        internal static string SDE_SEND_DOCUMENT_NAME {
            get {
                return ResourceManager.GetString("SDE_SEND_DOCUMENT_NAME", resourceCulture);
            }
        }
    }
}
