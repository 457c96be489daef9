namespace Config_Utility {
    internal partial class language {

        internal static string SDE_RECEIVED_REQUEST_EXPORT {
            get {
                return ResourceManager.GetString("SDE_RECEIVED_REQUEST_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_RECEIVED_REQUEST_TURN {
            get {
                return ResourceManager.GetString("SDE_RECEIVED_REQUEST_TURN", resourceCulture);
            }
        }
        
        internal static string SDE_RECIEVED {
            get {
                return ResourceManager.GetString("SDE_RECIEVED", resourceCulture);
            }
        }
        
        internal static string SDE_RECIPIENT_ALREADY_LIST {
            get {
                return ResourceManager.GetString("SDE_RECIPIENT_ALREADY_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_RECIPIENT_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_RECIPIENT_EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_RECOMMEND_ALTERNATIVE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_RECOMMEND_ALTERNATIVE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_RECOMMEND_ALTERNATIVE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_RECOMMEND_ALTERNATIVE_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_RECOMMENDED_METHOD_IMPROVES {
            get {
                return ResourceManager.GetString("SDE_RECOMMENDED_METHOD_IMPROVES", resourceCulture);
            }
        }
        
        internal static string SDE_RECOMMENDED_WHEN_XAM {
            get {
                return ResourceManager.GetString("SDE_RECOMMENDED_WHEN_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_RECOMMENDS_LARGE_JOBS {
            get {
                return ResourceManager.GetString("SDE_RECOMMENDS_LARGE_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_RECORDS_ADDED {
            get {
                return ResourceManager.GetString("SDE_RECORDS_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_RECORDS_DELETED {
            get {
                return ResourceManager.GetString("SDE_RECORDS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_RECORDS_ERRORS {
            get {
                return ResourceManager.GetString("SDE_RECORDS_ERRORS", resourceCulture);
            }
        }
        
        internal static string SDE_RECORDS_PROCESSED {
            get {
                return ResourceManager.GetString("SDE_RECORDS_PROCESSED", resourceCulture);
            }
        }
        
        internal static string SDE_RECORDS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_RECORDS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_RECYCLED {
            get {
                return ResourceManager.GetString("SDE_RECYCLED", resourceCulture);
            }
        }
        
        internal static string SDE_RED {
            get {
                return ResourceManager.GetString("SDE_RED", resourceCulture);
            }
        }
        
        internal static string SDE_REDIRECTED {
            get {
                return ResourceManager.GetString("SDE_REDIRECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REDISCOVER_KNOWN_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_REDISCOVER_KNOWN_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_REDISCOVER_KNOWN_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_REDISCOVER_KNOWN_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_REDISCOVERY {
            get {
                return ResourceManager.GetString("SDE_REDISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_REDUCES_TIME_TAKEN {
            get {
                return ResourceManager.GetString("SDE_REDUCES_TIME_TAKEN", resourceCulture);
            }
        }
        
        internal static string SDE_REFER_PCTMORE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_REFER_PCTMORE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_REFERENCE_NAME_PCTREQUIRED {
            get {
                return ResourceManager.GetString("SDE_REFERENCE_NAME_PCTREQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_REFERENCE_URL_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_REFERENCE_URL_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_REFERS_INSTALL_PRINT {
            get {
                return ResourceManager.GetString("SDE_REFERS_INSTALL_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_REFERS_INSTALL_PRINT1 {
            get {
                return ResourceManager.GetString("SDE_REFERS_INSTALL_PRINT1", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH {
            get {
                return ResourceManager.GetString("SDE_REFRESH", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_ALL {
            get {
                return ResourceManager.GetString("SDE_REFRESH_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_CACHE {
            get {
                return ResourceManager.GetString("SDE_REFRESH_CACHE", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_DATA {
            get {
                return ResourceManager.GetString("SDE_REFRESH_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_PAGE_OBTAIN {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PAGE_OBTAIN", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_PRINTER_EXTENDED {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PRINTER_EXTENDED", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_PRINTER_EXTENDED1 {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PRINTER_EXTENDED1", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PRINTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_PRINTER_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PRINTER_STATUS1", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_QUEUES {
            get {
                return ResourceManager.GetString("SDE_REFRESH_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_SELECTED {
            get {
                return ResourceManager.GetString("SDE_REFRESH_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_START_TIME {
            get {
                return ResourceManager.GetString("SDE_REFRESH_START_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_STATUS {
            get {
                return ResourceManager.GetString("SDE_REFRESH_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_REFRESH_STATUS_WILL {
            get {
                return ResourceManager.GetString("SDE_REFRESH_STATUS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_REFUSED {
            get {
                return ResourceManager.GetString("SDE_REFUSED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISRATION_FMTSTR_TRANSFERRED {
            get {
                return ResourceManager.GetString("SDE_REGISRATION_FMTSTR_TRANSFERRED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISRATION_FMTSTR_TRANSFERRED1 {
            get {
                return ResourceManager.GetString("SDE_REGISRATION_FMTSTR_TRANSFERRED1", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER {
            get {
                return ResourceManager.GetString("SDE_REGISTER", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_REGISTER_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_SERVER {
            get {
                return ResourceManager.GetString("SDE_REGISTER_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_SOFTWARE {
            get {
                return ResourceManager.GetString("SDE_REGISTER_SOFTWARE", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_TRAPS {
            get {
                return ResourceManager.GetString("SDE_REGISTER_TRAPS", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_TRAPS_ALL {
            get {
                return ResourceManager.GetString("SDE_REGISTER_TRAPS_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTER_TRAPS_SELECTED {
            get {
                return ResourceManager.GetString("SDE_REGISTER_TRAPS_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_BILLING_SERVICE {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_BILLING_SERVICE", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_BILLING_SERVICE1 {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_BILLING_SERVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_BUT_NOT {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_BUT_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_CWWXDM_SERVER {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_CWWXDM_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_PRINTERS_BE {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_PRINTERS_BE", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERED_PRINTERS_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_REGISTERED_PRINTERS_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERING_PRINTERS_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_REGISTERING_PRINTERS_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTERING_TRAPS_SPECIFIC {
            get {
                return ResourceManager.GetString("SDE_REGISTERING_TRAPS_SPECIFIC", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_APPLICATION_NOT {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_APPLICATION_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_APPLICATION_PENDING {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_APPLICATION_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_APPLICATION_PENDING1 {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_APPLICATION_PENDING1", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_APPLICATION_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_APPLICATION_SUCCEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_CHECK_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_CHECK_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_FMTSTR_TAKEN {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_FMTSTR_TAKEN", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_NOT_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_NOT_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_REJECTED {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_REJECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_REJECTED_ALREADY {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_REJECTED_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_REJECTED_INVALID {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_REJECTED_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_REJECTED_REGISTRY {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_REJECTED_REGISTRY", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_RESULTS {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_SERVER_URL {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_SERVER_URL", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_SERVICES_MANAGER {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_SERVICES_MANAGER", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_TRANSFERRED {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_TRANSFERRED", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_XAM {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_OBREFEN_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_OBREFEN_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_OBREFEN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_OBREFEN_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_OBREFEN_SERVICES1 {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_OBREFEN_SERVICES1", resourceCulture);
            }
        }
        
        internal static string SDE_REGISTRATION_XHD {
            get {
                return ResourceManager.GetString("SDE_REGISTRATION_XHD", resourceCulture);
            }
        }
        
        internal static string SDE_REGULARLY {
            get {
                return ResourceManager.GetString("SDE_REGULARLY", resourceCulture);
            }
        }
        
        internal static string SDE_REJECT {
            get {
                return ResourceManager.GetString("SDE_REJECT", resourceCulture);
            }
        }
        
        internal static string SDE_REJECT_ALL {
            get {
                return ResourceManager.GetString("SDE_REJECT_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_REJECT_ANY {
            get {
                return ResourceManager.GetString("SDE_REJECT_ANY", resourceCulture);
            }
        }
        
        internal static string SDE_REJECT_JOB {
            get {
                return ResourceManager.GetString("SDE_REJECT_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_REJECTED {
            get {
                return ResourceManager.GetString("SDE_REJECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REJECTED_COMMUNICATION_ERROR {
            get {
                return ResourceManager.GetString("SDE_REJECTED_COMMUNICATION_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_REJECTED_INVALID_REPLY {
            get {
                return ResourceManager.GetString("SDE_REJECTED_INVALID_REPLY", resourceCulture);
            }
        }
        
        internal static string SDE_REJECTION_CONFIRMATION_DIALOGUE {
            get {
                return ResourceManager.GetString("SDE_REJECTION_CONFIRMATION_DIALOGUE", resourceCulture);
            }
        }
        
        internal static string SDE_RELATED_SERVICES {
            get {
                return ResourceManager.GetString("SDE_RELATED_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_RELEASE_JOB {
            get {
                return ResourceManager.GetString("SDE_RELEASE_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_RELEASE_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_RELEASE_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_REMAINING {
            get {
                return ResourceManager.GetString("SDE_REMAINING", resourceCulture);
            }
        }
        
        internal static string SDE_REMAINING_QUOTA_UNDER {
            get {
                return ResourceManager.GetString("SDE_REMAINING_QUOTA_UNDER", resourceCulture);
            }
        }
        
        internal static string SDE_REMINDER_CONFIGURATION_REQUIRES {
            get {
                return ResourceManager.GetString("SDE_REMINDER_CONFIGURATION_REQUIRES", resourceCulture);
            }
        }
        
        internal static string SDE_REMINDER_CONFIGURATION_REQUIRES1 {
            get {
                return ResourceManager.GetString("SDE_REMINDER_CONFIGURATION_REQUIRES1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE {
            get {
                return ResourceManager.GetString("SDE_REMOTE", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_ALERTS {
            get {
                return ResourceManager.GetString("SDE_REMOTE_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMAND {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMAND", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMANDS_FROM {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMANDS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMANDS_FROM2 {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMANDS_FROM2", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMANDS_FROM4 {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMANDS_FROM4", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMANDS_FROM5 {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMANDS_FROM5", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_REMOTE_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_CONSOLE_PANEL {
            get {
                return ResourceManager.GetString("SDE_REMOTE_CONSOLE_PANEL", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_CONTROL_PANEL {
            get {
                return ResourceManager.GetString("SDE_REMOTE_CONTROL_PANEL", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_GRAPHICS_INSTRUCTION {
            get {
                return ResourceManager.GetString("SDE_REMOTE_GRAPHICS_INSTRUCTION", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_INSTALLATION_JTA {
            get {
                return ResourceManager.GetString("SDE_REMOTE_INSTALLATION_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_REMOTE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_REMOTE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTE_WEB_REQUEST {
            get {
                return ResourceManager.GetString("SDE_REMOTE_WEB_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_REMOTELY_NETWORK {
            get {
                return ResourceManager.GetString("SDE_REMOTELY_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE {
            get {
                return ResourceManager.GetString("SDE_REMOVE", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_AGENTS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_AGENTS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_ALL_APEOS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_ALL_APEOS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_ALL_EIP {
            get {
                return ResourceManager.GetString("SDE_REMOVE_ALL_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_APEOS_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_REMOVE_CHARGEBACK_CODE", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_REMOVE_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_CUSTOMER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_REMOVE_DOCUMENT_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_DOMAIN_GROUPS {
            get {
                return ResourceManager.GetString("SDE_REMOVE_DOMAIN_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_EIP_APPLICATIONS1 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_EIP_APPLICATIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_FROM_GROUP {
            get {
                return ResourceManager.GetString("SDE_REMOVE_FROM_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_FROM_GROUP2 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_FROM_GROUP2", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_FROM_SOURCE {
            get {
                return ResourceManager.GetString("SDE_REMOVE_FROM_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_JTA {
            get {
                return ResourceManager.GetString("SDE_REMOVE_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_JTA_NOW {
            get {
                return ResourceManager.GetString("SDE_REMOVE_JTA_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_PREVIOUSLY_DISCOVERED {
            get {
                return ResourceManager.GetString("SDE_REMOVE_PREVIOUSLY_DISCOVERED", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_PREVIOUSLY_DISCOVERED1 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_PREVIOUSLY_DISCOVERED1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_PRINTERS_FROM {
            get {
                return ResourceManager.GetString("SDE_REMOVE_PRINTERS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_PRINTERS_FROM1 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_PRINTERS_FROM1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_REMOVE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_SELECTED_CHARGEBACK1 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_SELECTED_CHARGEBACK1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVE_SELECTED_ITEMS1 {
            get {
                return ResourceManager.GetString("SDE_REMOVE_SELECTED_ITEMS1", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVES_ANY_REMNANTS {
            get {
                return ResourceManager.GetString("SDE_REMOVES_ANY_REMNANTS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVES_SELECTED_ITEMS {
            get {
                return ResourceManager.GetString("SDE_REMOVES_SELECTED_ITEMS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVES_SELECTED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_REMOVES_SELECTED_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVING_JTA {
            get {
                return ResourceManager.GetString("SDE_REMOVING_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVING_JTA_WHEN {
            get {
                return ResourceManager.GetString("SDE_REMOVING_JTA_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_REMOVING_PRINTERS_FROM {
            get {
                return ResourceManager.GetString("SDE_REMOVING_PRINTERS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_RENDERING_INTERFACE {
            get {
                return ResourceManager.GetString("SDE_RENDERING_INTERFACE", resourceCulture);
            }
        }
        
        internal static string SDE_REORDER_GROUP {
            get {
                return ResourceManager.GetString("SDE_REORDER_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_REORDER_PEER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_REORDER_PEER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_REPLACE_STANDARD_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_REPLACE_STANDARD_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_REPLACEABLE_UNIT {
            get {
                return ResourceManager.GetString("SDE_REPLACEABLE_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_REPLACEABLE_UNIT_SERIAL {
            get {
                return ResourceManager.GetString("SDE_REPLACEABLE_UNIT_SERIAL", resourceCulture);
            }
        }
        
        internal static string SDE_REPLENISH_NOW {
            get {
                return ResourceManager.GetString("SDE_REPLENISH_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT {
            get {
                return ResourceManager.GetString("SDE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_REPORT_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_REPORT_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_REPORT_ALL_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_ALL_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_REPORT_ALL_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_APPLICATION_STATUS {
            get {
                return ResourceManager.GetString("SDE_REPORT_APPLICATION_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_APPLICATION_STATUS2 {
            get {
                return ResourceManager.GetString("SDE_REPORT_APPLICATION_STATUS2", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_APPLICATION_STATUS3 {
            get {
                return ResourceManager.GetString("SDE_REPORT_APPLICATION_STATUS3", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_APPLICATION_STATUS4 {
            get {
                return ResourceManager.GetString("SDE_REPORT_APPLICATION_STATUS4", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_AUDITING_COMMON {
            get {
                return ResourceManager.GetString("SDE_REPORT_AUDITING_COMMON", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_AUDITING_PRINTER {
            get {
                return ResourceManager.GetString("SDE_REPORT_AUDITING_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_AUDITING_XDM {
            get {
                return ResourceManager.GetString("SDE_REPORT_AUDITING_XDM", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_BY_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_REPORT_BY_COMPUTER", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_BY_COMPUTER1 {
            get {
                return ResourceManager.GetString("SDE_REPORT_BY_COMPUTER1", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_CHANGE_HISTORY {
            get {
                return ResourceManager.GetString("SDE_REPORT_CHANGE_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_COLORS {
            get {
                return ResourceManager.GetString("SDE_REPORT_COLORS", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_COMPUTERS_ROW {
            get {
                return ResourceManager.GetString("SDE_REPORT_COMPUTERS_ROW", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_CONFIGURATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_REPORT_CONFIGURATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_COUNT_DEVICES {
            get {
                return ResourceManager.GetString("SDE_REPORT_COUNT_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_DAILY_AT {
            get {
                return ResourceManager.GetString("SDE_REPORT_DAILY_AT", resourceCulture);
            }
        }
        
        internal static string SDE_REPORT_DATE {
            get {
                return ResourceManager.GetString("SDE_REPORT_DATE", resourceCulture);
            }
        }
    }
}
