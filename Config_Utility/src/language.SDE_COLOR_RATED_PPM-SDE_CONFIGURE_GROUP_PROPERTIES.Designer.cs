namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_COLOR_RATED_PPM {
            get {
                return ResourceManager.GetString("SDE_COLOR_RATED_PPM", resourceCulture);
            }
        }
        
        internal static string SDE_COLOR_RATED_PPM1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_RATED_PPM1", resourceCulture);
            }
        }
        
        internal static string SDE_COLOR_USAGE {
            get {
                return ResourceManager.GetString("SDE_COLOR_USAGE", resourceCulture);
            }
        }
        
        internal static string SDE_COLOR_USAGE_REPORT {
            get {
                return ResourceManager.GetString("SDE_COLOR_USAGE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_COLOR_USAGE_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_COLOR_USAGE_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_COLORANT_INDEX {
            get {
                return ResourceManager.GetString("SDE_COLORANT_INDEX", resourceCulture);
            }
        }
        
        internal static string SDE_COLORS {
            get {
                return ResourceManager.GetString("SDE_COLORS", resourceCulture);
            }
        }
        
        internal static string SDE_COLUMBIA {
            get {
                return ResourceManager.GetString("SDE_COLUMBIA", resourceCulture);
            }
        }
        
        internal static string SDE_COLUMN {
            get {
                return ResourceManager.GetString("SDE_COLUMN", resourceCulture);
            }
        }
        
        internal static string SDE_COLUMN_CHART {
            get {
                return ResourceManager.GetString("SDE_COLUMN_CHART", resourceCulture);
            }
        }
        
        internal static string SDE_COM_10 {
            get {
                return ResourceManager.GetString("SDE_COM_10", resourceCulture);
            }
        }
        
        internal static string SDE_COMBINED_CHARGEBACK_FIELDS {
            get {
                return ResourceManager.GetString("SDE_COMBINED_CHARGEBACK_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMAND_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_COMMAND_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_COMMAND_INVOKE {
            get {
                return ResourceManager.GetString("SDE_COMMAND_INVOKE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMAND_LOAD_EXECUTE {
            get {
                return ResourceManager.GetString("SDE_COMMAND_LOAD_EXECUTE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMAND_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_COMMAND_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMENT {
            get {
                return ResourceManager.GetString("SDE_COMMENT", resourceCulture);
            }
        }
        
        internal static string SDE_COMMENT_FIELD_LIMITED {
            get {
                return ResourceManager.GetString("SDE_COMMENT_FIELD_LIMITED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMENTS_OPTIONAL_BUT {
            get {
                return ResourceManager.GetString("SDE_COMMENTS_OPTIONAL_BUT", resourceCulture);
            }
        }
        
        internal static string SDE_COMMICATION_ENCRYPTION {
            get {
                return ResourceManager.GetString("SDE_COMMICATION_ENCRYPTION", resourceCulture);
            }
        }
        
        internal static string SDE_COMMIT_FAILED {
            get {
                return ResourceManager.GetString("SDE_COMMIT_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMON_NAME {
            get {
                return ResourceManager.GetString("SDE_COMMON_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMMON_PRINTER_ACCESS {
            get {
                return ResourceManager.GetString("SDE_COMMON_PRINTER_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATING_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATING_COMPUTER", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATING_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATING_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATING_PRINTER {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATING_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATING_OBREFEN_BILLING {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATING_OBREFEN_BILLING", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_CURRENTLY_SUSPENDED {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_CURRENTLY_SUSPENDED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_ENCRYPTION {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_ENCRYPTION", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_ERROR {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_ERROR_DEVICE {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_ERROR_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_ERROR_PRODNAME {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_ERROR_PRODNAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_ERRORS {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_ERRORS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_EXTERNAL {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_EXTERNAL", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE_POLICY {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE_TIMEOUT1 {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE_TIMEOUT1", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE_WHILE {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE_WHILE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAILURE1 {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAILURE1", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_FAULT_DETECTED {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_FAULT_DETECTED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_INTERNAL {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_INTERNAL", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_LOG {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_MANUALLY_DISABLED {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_MANUALLY_DISABLED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_METHOD {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_METHOD", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_METHOD_SERVICES {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_METHOD_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_METHOD_XAM {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_METHOD_XAM", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_PROBLEM {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_PROBLEM", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_PROBLEM_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_PROBLEM_OCCURRED", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_SETTINGS_HAVE {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_SETTINGS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_SUSPENDED_TEMPORARILY {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_SUSPENDED_TEMPORARILY", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_SUSPENDED_TEMPORARILY1 {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_SUSPENDED_TEMPORARILY1", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_OBREFEN_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_OBREFEN_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_OBREFEN_COMMUNICATIONS {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_OBREFEN_COMMUNICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNICATION_XHD {
            get {
                return ResourceManager.GetString("SDE_COMMUNICATION_XHD", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNITY_NAME {
            get {
                return ResourceManager.GetString("SDE_COMMUNITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNITY_NAME_ALREADY {
            get {
                return ResourceManager.GetString("SDE_COMMUNITY_NAME_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_COMMUNITY_NAME_MUST {
            get {
                return ResourceManager.GetString("SDE_COMMUNITY_NAME_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY {
            get {
                return ResourceManager.GetString("SDE_COMPANY", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_ID {
            get {
                return ResourceManager.GetString("SDE_COMPANY_ID", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_ID_INVALID {
            get {
                return ResourceManager.GetString("SDE_COMPANY_ID_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_ID_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_COMPANY_ID_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_ID_SHOULD {
            get {
                return ResourceManager.GetString("SDE_COMPANY_ID_SHOULD", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_ID_SHOULD1 {
            get {
                return ResourceManager.GetString("SDE_COMPANY_ID_SHOULD1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPANY_NAME {
            get {
                return ResourceManager.GetString("SDE_COMPANY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMPARES_CONTRIBUTION_VALUES {
            get {
                return ResourceManager.GetString("SDE_COMPARES_CONTRIBUTION_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_COMPARES_VALUES_ACROSS {
            get {
                return ResourceManager.GetString("SDE_COMPARES_VALUES_ACROSS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPARES_VALUES_ACROSS1 {
            get {
                return ResourceManager.GetString("SDE_COMPARES_VALUES_ACROSS1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETED_ERRORS1 {
            get {
                return ResourceManager.GetString("SDE_COMPLETED_ERRORS1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("SDE_COMPLETED_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETED_SUCCESSFULLY1 {
            get {
                return ResourceManager.GetString("SDE_COMPLETED_SUCCESSFULLY1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETED_WARNINGS {
            get {
                return ResourceManager.GetString("SDE_COMPLETED_WARNINGS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETION_PERCENTAGE {
            get {
                return ResourceManager.GetString("SDE_COMPLETION_PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLETION_STATUS {
            get {
                return ResourceManager.GetString("SDE_COMPLETION_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLIANCE_CHECK_NOT {
            get {
                return ResourceManager.GetString("SDE_COMPLIANCE_CHECK_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_COMPLIANCE_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_COMPLIANCE_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_COMPUTER", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ADDRESSES_QUERY {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ADDRESSES_QUERY", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ASSET {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ASSET_REPORT {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ASSET_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ASSET_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ASSET_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_ASSET_REPORTS {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_ASSET_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_DELETED_FROM {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_DELETED_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_DOMAIN_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_DOMAIN_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_GRAPHICS_METAFILE {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_GRAPHICS_METAFILE", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_HISTORY_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_HISTORY_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_NAME {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_NO_QUEUES {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_NO_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_PING_FAILED {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_PING_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_PING_FAILED1 {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_PING_FAILED1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_PROPERTIES_RETRIEVE {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_PROPERTIES_RETRIEVE", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_REMOVED_FROM {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_REMOVED_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTER_STATUS_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_COMPUTER_STATUS_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_ADD_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_ADD_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_CHANGED_IP {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_CHANGED_IP", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_DATABASE_PCTIF {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_DATABASE_PCTIF", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_DELETED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_DELETED1 {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_DELETED1", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_DISCOVERED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_DISCOVERED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_FAILED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_PASSED {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_PASSED", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_PRINT_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_COMPUTERS_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_COMPUTERS_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONDITION {
            get {
                return ResourceManager.GetString("SDE_CONDITION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_ACTION_RESET {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_ACTION_RESET", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_CHANGE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_CHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_LAST_RUN {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_LAST_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_APPLIED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_APPLIED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_NAME {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE2 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE3 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE3", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE4 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE4", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE5 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE5", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE6 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE6", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_TYPE7 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_TYPE7", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SET_WRITES {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SET_WRITES", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_ASSOCIATED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_ASSOCIATED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_CREATED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_CREATED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_DELETED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_USED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_USED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_USED1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_USED1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_USED2 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_USED2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_SETS_USED3 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_SETS_USED3", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK_CAN {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK_NAME {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK_RESULTS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASK_WILL {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASK_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASKS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_TASKS_DELETED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_TASKS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_UTILITY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_UTILITY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURATION_WIZARD1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURATION_WIZARD1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_ACCOUNTS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_ACCOUNTS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_AUTOMATIC_METER {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_AUTOMATIC_METER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_AUTOMATIC_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_AUTOMATIC_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_BILLING_UNITS {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_BILLING_UNITS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_CONTINUOUS_COLLECTION {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_CONTINUOUS_COLLECTION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_DEFAULTS_USED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_DEFAULTS_USED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_DEFAULTS_USED1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_DEFAULTS_USED1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_DEFAULTS_USED2 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_DEFAULTS_USED2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_FILTER {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_GROUP_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_GROUP_PROPERTIES", resourceCulture);
            }
        }
    }
}
