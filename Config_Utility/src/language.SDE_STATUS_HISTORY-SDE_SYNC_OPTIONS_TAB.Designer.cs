namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_STATUS_HISTORY {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_DOES {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_ONLY {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_PRINTER {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_REPORT {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY_REPORTS {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_HISTORY1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_HISTORY1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ICON {
            get {
                return ResourceManager.GetString("SDE_STATUS_ICON", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_LEVEL {
            get {
                return ResourceManager.GetString("SDE_STATUS_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_METERS_ALERTS {
            get {
                return ResourceManager.GetString("SDE_STATUS_METERS_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_POLLING_AFTER {
            get {
                return ResourceManager.GetString("SDE_STATUS_POLLING_AFTER", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_POLLING_DURATION {
            get {
                return ResourceManager.GetString("SDE_STATUS_POLLING_DURATION", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_POLLING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_STATUS_POLLING_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_PRINTERS_LIST {
            get {
                return ResourceManager.GetString("SDE_STATUS_PRINTERS_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_READ {
            get {
                return ResourceManager.GetString("SDE_STATUS_READ", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_READ_NEVER {
            get {
                return ResourceManager.GetString("SDE_STATUS_READ_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_REPORTS {
            get {
                return ResourceManager.GetString("SDE_STATUS_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_REQUEST_MAY {
            get {
                return ResourceManager.GetString("SDE_STATUS_REQUEST_MAY", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_CURRENTLY1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_CURRENTLY1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_FETCHES {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_FETCHES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_FETCHES1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_FETCHES1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_FETCHES2 {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_FETCHES2", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_FETCHES3 {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_FETCHES3", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_OPERATES {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_OPERATES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_RETRIEVAL1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_RETRIEVAL1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_SETTING {
            get {
                return ResourceManager.GetString("SDE_STATUS_SETTING", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_SORT_ORDER {
            get {
                return ResourceManager.GetString("SDE_STATUS_SORT_ORDER", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_UNKNOWN_PRINTER {
            get {
                return ResourceManager.GetString("SDE_STATUS_UNKNOWN_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_STEP {
            get {
                return ResourceManager.GetString("SDE_STEP", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_1 {
            get {
                return ResourceManager.GetString("SDE_STEP_1", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_1_OF {
            get {
                return ResourceManager.GetString("SDE_STEP_1_OF", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_2_OF {
            get {
                return ResourceManager.GetString("SDE_STEP_2_OF", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_2_OF1 {
            get {
                return ResourceManager.GetString("SDE_STEP_2_OF1", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_2_OF2 {
            get {
                return ResourceManager.GetString("SDE_STEP_2_OF2", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_3_OF {
            get {
                return ResourceManager.GetString("SDE_STEP_3_OF", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_3_OF1 {
            get {
                return ResourceManager.GetString("SDE_STEP_3_OF1", resourceCulture);
            }
        }
        
        internal static string SDE_STEP_4_OF {
            get {
                return ResourceManager.GetString("SDE_STEP_4_OF", resourceCulture);
            }
        }
        
        internal static string SDE_STITCH {
            get {
                return ResourceManager.GetString("SDE_STITCH", resourceCulture);
            }
        }
        
        internal static string SDE_STOP {
            get {
                return ResourceManager.GetString("SDE_STOP", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_STOP_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_AT_HIGH {
            get {
                return ResourceManager.GetString("SDE_STOP_AT_HIGH", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_AT_LOW {
            get {
                return ResourceManager.GetString("SDE_STOP_AT_LOW", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_AT_OUT {
            get {
                return ResourceManager.GetString("SDE_STOP_AT_OUT", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_STOP_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_STOP_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_MANAGING {
            get {
                return ResourceManager.GetString("SDE_STOP_MANAGING", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_PENDING {
            get {
                return ResourceManager.GetString("SDE_STOP_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_READING {
            get {
                return ResourceManager.GetString("SDE_STOP_READING", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_RUNNING {
            get {
                return ResourceManager.GetString("SDE_STOP_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_RUNNING_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_STOP_RUNNING_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SCAN {
            get {
                return ResourceManager.GetString("SDE_STOP_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SEARCH {
            get {
                return ResourceManager.GetString("SDE_STOP_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SEARCHING_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_STOP_SEARCHING_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SELECTED_RUNNING {
            get {
                return ResourceManager.GetString("SDE_STOP_SELECTED_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SELECTED_TASKS {
            get {
                return ResourceManager.GetString("SDE_STOP_SELECTED_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SPOOLER {
            get {
                return ResourceManager.GetString("SDE_STOP_SPOOLER", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_STOP_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_TASK {
            get {
                return ResourceManager.GetString("SDE_STOP_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_STOP_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_STOP_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPED1 {
            get {
                return ResourceManager.GetString("SDE_STOPPED1", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPED2 {
            get {
                return ResourceManager.GetString("SDE_STOPPED2", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPING {
            get {
                return ResourceManager.GetString("SDE_STOPPING", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPING_DISCOVERY_OPERATION {
            get {
                return ResourceManager.GetString("SDE_STOPPING_DISCOVERY_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPING_PCT {
            get {
                return ResourceManager.GetString("SDE_STOPPING_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPING_SCAN_OPERATION {
            get {
                return ResourceManager.GetString("SDE_STOPPING_SCAN_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_STOPPING_SERVICES {
            get {
                return ResourceManager.GetString("SDE_STOPPING_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_STORAGE_CHASSIS {
            get {
                return ResourceManager.GetString("SDE_STORAGE_CHASSIS", resourceCulture);
            }
        }
        
        internal static string SDE_STORAGE_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_STORAGE_CREDENTIALS", resourceCulture);
            }
        }
        
        internal static string SDE_STORE_SERVER_SEND {
            get {
                return ResourceManager.GetString("SDE_STORE_SERVER_SEND", resourceCulture);
            }
        }
        
        internal static string SDE_STORED_SERVER_MOST {
            get {
                return ResourceManager.GetString("SDE_STORED_SERVER_MOST", resourceCulture);
            }
        }
        
        internal static string SDE_STREET_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_STREET_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_STREET_ADDRESS_2 {
            get {
                return ResourceManager.GetString("SDE_STREET_ADDRESS_2", resourceCulture);
            }
        }
        
        internal static string SDE_STREET_ADDRESS_3 {
            get {
                return ResourceManager.GetString("SDE_STREET_ADDRESS_3", resourceCulture);
            }
        }
        
        internal static string SDE_STRING {
            get {
                return ResourceManager.GetString("SDE_STRING", resourceCulture);
            }
        }
        
        internal static string SDE_SUB_DIRECTORY_CALLED {
            get {
                return ResourceManager.GetString("SDE_SUB_DIRECTORY_CALLED", resourceCulture);
            }
        }
        
        internal static string SDE_SUB_DIRECTORY_CALLED1 {
            get {
                return ResourceManager.GetString("SDE_SUB_DIRECTORY_CALLED1", resourceCulture);
            }
        }
        
        internal static string SDE_SUB_NOTEBOOK {
            get {
                return ResourceManager.GetString("SDE_SUB_NOTEBOOK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBAREA {
            get {
                return ResourceManager.GetString("SDE_SUBAREA", resourceCulture);
            }
        }
        
        internal static string SDE_SUBCATEGORY {
            get {
                return ResourceManager.GetString("SDE_SUBCATEGORY", resourceCulture);
            }
        }
        
        internal static string SDE_SUBCATEGORY_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_SUBCATEGORY_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SUBCATEGORY1 {
            get {
                return ResourceManager.GetString("SDE_SUBCATEGORY1", resourceCulture);
            }
        }
        
        internal static string SDE_SUBCHASSIS {
            get {
                return ResourceManager.GetString("SDE_SUBCHASSIS", resourceCulture);
            }
        }
        
        internal static string SDE_SUBDIRECTORY {
            get {
                return ResourceManager.GetString("SDE_SUBDIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_SUBGROUP_OF {
            get {
                return ResourceManager.GetString("SDE_SUBGROUP_OF", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT {
            get {
                return ResourceManager.GetString("SDE_SUBJECT", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT_TEXT {
            get {
                return ResourceManager.GetString("SDE_SUBJECT_TEXT", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT_TYPE {
            get {
                return ResourceManager.GetString("SDE_SUBJECT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT1 {
            get {
                return ResourceManager.GetString("SDE_SUBJECT1", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT31 {
            get {
                return ResourceManager.GetString("SDE_SUBJECT31", resourceCulture);
            }
        }
        
        internal static string SDE_SUBJECT4 {
            get {
                return ResourceManager.GetString("SDE_SUBJECT4", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMISSION_TIME {
            get {
                return ResourceManager.GetString("SDE_SUBMISSION_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT {
            get {
                return ResourceManager.GetString("SDE_SUBMIT", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_INCIDENT2 {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_INCIDENT2", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_NEW {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_REQUEST {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_REQUEST_CANCEL {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_REQUEST_CANCEL", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_REQUESTS {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_REQUESTS", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMIT_SERVICE_REQUESTS {
            get {
                return ResourceManager.GetString("SDE_SUBMIT_SERVICE_REQUESTS", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED_ANY_TIME {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED_ANY_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED_BY {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED_BY_ANY {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED_BY_ANY", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED_BY_NETWORK {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED_BY_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBMITTED_DURING_A {
            get {
                return ResourceManager.GetString("SDE_SUBMITTED_DURING_A", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET {
            get {
                return ResourceManager.GetString("SDE_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SUBNET_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_ADDRESS_BLANK {
            get {
                return ResourceManager.GetString("SDE_SUBNET_ADDRESS_BLANK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_ADDRESS_MASK {
            get {
                return ResourceManager.GetString("SDE_SUBNET_ADDRESS_MASK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_MASK {
            get {
                return ResourceManager.GetString("SDE_SUBNET_MASK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_MASK_BLANK {
            get {
                return ResourceManager.GetString("SDE_SUBNET_MASK_BLANK", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_MASK_PREFIX {
            get {
                return ResourceManager.GetString("SDE_SUBNET_MASK_PREFIX", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_OVERLAPS_VALUES {
            get {
                return ResourceManager.GetString("SDE_SUBNET_OVERLAPS_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNET_VIOLATION {
            get {
                return ResourceManager.GetString("SDE_SUBNET_VIOLATION", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNETRANGEIP_ADDRESS_FROM {
            get {
                return ResourceManager.GetString("SDE_SUBNETRANGEIP_ADDRESS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNETRANGEIP_ADDRESS_FROM1 {
            get {
                return ResourceManager.GetString("SDE_SUBNETRANGEIP_ADDRESS_FROM1", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNETS {
            get {
                return ResourceManager.GetString("SDE_SUBNETS", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNETS_FOUND {
            get {
                return ResourceManager.GetString("SDE_SUBNETS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_SUBNETS_FOUND_LAST {
            get {
                return ResourceManager.GetString("SDE_SUBNETS_FOUND_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_SUBSUBAREA {
            get {
                return ResourceManager.GetString("SDE_SUBSUBAREA", resourceCulture);
            }
        }
        
        internal static string SDE_SUBSUBCATEGORY {
            get {
                return ResourceManager.GetString("SDE_SUBSUBCATEGORY", resourceCulture);
            }
        }
        
        internal static string SDE_SUBSUBCATEGORY_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_SUBSUBCATEGORY_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SUBTOPIC_LABEL_FORMAT {
            get {
                return ResourceManager.GetString("SDE_SUBTOPIC_LABEL_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_SUCCEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCEEDED_ERRORS {
            get {
                return ResourceManager.GetString("SDE_SUCCEEDED_ERRORS", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESFULLY_DEREGISTERED_DEVICE {
            get {
                return ResourceManager.GetString("SDE_SUCCESFULLY_DEREGISTERED_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESS {
            get {
                return ResourceManager.GetString("SDE_SUCCESS", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESSFULLY_CONNECTED_POP3 {
            get {
                return ResourceManager.GetString("SDE_SUCCESSFULLY_CONNECTED_POP3", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESSFULLY_REPORTED_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_SUCCESSFULLY_REPORTED_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESSFULLY_SENT_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_SUCCESSFULLY_SENT_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_SUCCESSFULLY_SENT_STATUS {
            get {
                return ResourceManager.GetString("SDE_SUCCESSFULLY_SENT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_SUITE_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_SUITE_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_SUITE_CONFIGURATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SUITE_CONFIGURATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SUITE_CONFIGURATION_XAM {
            get {
                return ResourceManager.GetString("SDE_SUITE_CONFIGURATION_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_SUMMARY_CONDITION_DEVICE {
            get {
                return ResourceManager.GetString("SDE_SUMMARY_CONDITION_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_SUMMARY_CONDITION_DEVICE1 {
            get {
                return ResourceManager.GetString("SDE_SUMMARY_CONDITION_DEVICE1", resourceCulture);
            }
        }
        
        internal static string SDE_SUMMARY_CONDITION_DEVICE2 {
            get {
                return ResourceManager.GetString("SDE_SUMMARY_CONDITION_DEVICE2", resourceCulture);
            }
        }
        
        internal static string SDE_SUMMARY_REPORT_JOB {
            get {
                return ResourceManager.GetString("SDE_SUMMARY_REPORT_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_SUNDAY {
            get {
                return ResourceManager.GetString("SDE_SUNDAY", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_DATA_EXPORT {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_DATA_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_DATA_LAST {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_DATA_LAST", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_LAST_READ {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_LAST_READ", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_PRINTER_ALERTS {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_PRINTER_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_REPLACEMENT {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_REPLACEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_REPLENISHMENT {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_REPLENISHMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLIES_STATUS {
            get {
                return ResourceManager.GetString("SDE_SUPPLIES_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLY_CLASS {
            get {
                return ResourceManager.GetString("SDE_SUPPLY_CLASS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLY_LEVELS {
            get {
                return ResourceManager.GetString("SDE_SUPPLY_LEVELS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLY_LEVELS_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_SUPPLY_LEVELS_CONTAINS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLY_STATUS_REPORT {
            get {
                return ResourceManager.GetString("SDE_SUPPLY_STATUS_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPLY_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_SUPPLY_USER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPORT_ASSISTANT {
            get {
                return ResourceManager.GetString("SDE_SUPPORT_ASSISTANT", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPORT_LICENSING {
            get {
                return ResourceManager.GetString("SDE_SUPPORT_LICENSING", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPORTED_MODELS {
            get {
                return ResourceManager.GetString("SDE_SUPPORTED_MODELS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_ALL_BLANK {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_ALL_BLANK", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_BLANK_PAGES {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_BLANK_PAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_JOB_LOG {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_JOB_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_LAST_PAGE {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_LAST_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_TONER_ONLY {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_TONER_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESS_WARNINGS {
            get {
                return ResourceManager.GetString("SDE_SUPPRESS_WARNINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SUPPRESSED {
            get {
                return ResourceManager.GetString("SDE_SUPPRESSED", resourceCulture);
            }
        }
        
        internal static string SDE_SURNAME_GIVEN_NAME {
            get {
                return ResourceManager.GetString("SDE_SURNAME_GIVEN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SUSPENDED {
            get {
                return ResourceManager.GetString("SDE_SUSPENDED", resourceCulture);
            }
        }
        
        internal static string SDE_SVG_PLUGIN_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_SVG_PLUGIN_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_SWEDEN {
            get {
                return ResourceManager.GetString("SDE_SWEDEN", resourceCulture);
            }
        }
        
        internal static string SDE_SWEDISH {
            get {
                return ResourceManager.GetString("SDE_SWEDISH", resourceCulture);
            }
        }
        
        internal static string SDE_SWEEP {
            get {
                return ResourceManager.GetString("SDE_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_SWEEP_ADDRESS_SHOULD {
            get {
                return ResourceManager.GetString("SDE_SWEEP_ADDRESS_SHOULD", resourceCulture);
            }
        }
        
        internal static string SDE_SWEEP_REFRESH {
            get {
                return ResourceManager.GetString("SDE_SWEEP_REFRESH", resourceCulture);
            }
        }
        
        internal static string SDE_SWITCHES_GIVE_ABILITY {
            get {
                return ResourceManager.GetString("SDE_SWITCHES_GIVE_ABILITY", resourceCulture);
            }
        }
        
        internal static string SDE_SWITZERLAND {
            get {
                return ResourceManager.GetString("SDE_SWITZERLAND", resourceCulture);
            }
        }
        
        internal static string SDE_SYMBOL {
            get {
                return ResourceManager.GetString("SDE_SYMBOL", resourceCulture);
            }
        }
        
        internal static string SDE_SYMBOL_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_SYMBOL_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SYNC_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_SYNC_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SYNC_OPTIONS_TAB {
            get {
                return ResourceManager.GetString("SDE_SYNC_OPTIONS_TAB", resourceCulture);
            }
        }
    }
}
