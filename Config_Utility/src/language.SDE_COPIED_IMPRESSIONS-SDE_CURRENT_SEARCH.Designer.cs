namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_COPIED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_COPIED_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_IMPRESSIONS_MUST {
            get {
                return ResourceManager.GetString("SDE_COPIED_IMPRESSIONS_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_IMPRESSIONS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_COPIED_IMPRESSIONS_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_IMPRESSIONS_UNIT {
            get {
                return ResourceManager.GetString("SDE_COPIED_IMPRESSIONS_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_LARGE_SHEETS {
            get {
                return ResourceManager.GetString("SDE_COPIED_LARGE_SHEETS", resourceCulture);
            }
        }
        
        internal static string SDE_COPIES {
            get {
                return ResourceManager.GetString("SDE_COPIES", resourceCulture);
            }
        }
        
        internal static string SDE_COPIES_PRINTED {
            get {
                return ResourceManager.GetString("SDE_COPIES_PRINTED", resourceCulture);
            }
        }
        
        internal static string SDE_COPIES_PRINTED_OVERFLOW {
            get {
                return ResourceManager.GetString("SDE_COPIES_PRINTED_OVERFLOW", resourceCulture);
            }
        }
        
        internal static string SDE_COPIES1 {
            get {
                return ResourceManager.GetString("SDE_COPIES1", resourceCulture);
            }
        }
        
        internal static string SDE_COPY {
            get {
                return ResourceManager.GetString("SDE_COPY", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_2 {
            get {
                return ResourceManager.GetString("SDE_COPY_2", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_ADMINISTRATION_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_COPY_ADMINISTRATION_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_COPY_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_CORPORATE_SECURITY {
            get {
                return ResourceManager.GetString("SDE_COPY_CORPORATE_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_COUNT {
            get {
                return ResourceManager.GetString("SDE_COPY_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_COUNT_MUST {
            get {
                return ResourceManager.GetString("SDE_COPY_COUNT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_COUNT_MUST1 {
            get {
                return ResourceManager.GetString("SDE_COPY_COUNT_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_COUNT_UNIT {
            get {
                return ResourceManager.GetString("SDE_COPY_COUNT_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_CUSTOMER_GROUP {
            get {
                return ResourceManager.GetString("SDE_COPY_CUSTOMER_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_COPY_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_COPY_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_DISCOVERY_EXCLUSIONS {
            get {
                return ResourceManager.GetString("SDE_COPY_DISCOVERY_EXCLUSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_COPY_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_EXCLUDE_EXPORT {
            get {
                return ResourceManager.GetString("SDE_COPY_EXCLUDE_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_FILES_FROM {
            get {
                return ResourceManager.GetString("SDE_COPY_FILES_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_GROUP_OPERATION {
            get {
                return ResourceManager.GetString("SDE_COPY_GROUP_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_GROUPS_FROM {
            get {
                return ResourceManager.GetString("SDE_COPY_GROUPS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_GROUPS_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_COPY_GROUPS_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_JOB_AUTO {
            get {
                return ResourceManager.GetString("SDE_COPY_JOB_AUTO", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_JOB_SCAN {
            get {
                return ResourceManager.GetString("SDE_COPY_JOB_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_JOBS {
            get {
                return ResourceManager.GetString("SDE_COPY_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_MANUFACTURERS_FILES {
            get {
                return ResourceManager.GetString("SDE_COPY_MANUFACTURERS_FILES", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_MANUFACTURERS_FILES1 {
            get {
                return ResourceManager.GetString("SDE_COPY_MANUFACTURERS_FILES1", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_COPY_PRINT_CONTROL", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_COPY_PRINT_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_REPORT {
            get {
                return ResourceManager.GetString("SDE_COPY_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_RETRIES_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_COPY_RETRIES_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_SELECTED_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_COPY_SELECTED_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_SELECTED_ITEM {
            get {
                return ResourceManager.GetString("SDE_COPY_SELECTED_ITEM", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_SET {
            get {
                return ResourceManager.GetString("SDE_COPY_SET", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_SMTP_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_COPY_SMTP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_SNMP_COMMUNITY {
            get {
                return ResourceManager.GetString("SDE_COPY_SNMP_COMMUNITY", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_TO_GROUPS {
            get {
                return ResourceManager.GetString("SDE_COPY_TO_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_TO_SENDER {
            get {
                return ResourceManager.GetString("SDE_COPY_TO_SENDER", resourceCulture);
            }
        }
        
        internal static string SDE_COPY_VALIDATE_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_COPY_VALIDATE_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_COPYINGADDING_AUTOMATIC_METER {
            get {
                return ResourceManager.GetString("SDE_COPYINGADDING_AUTOMATIC_METER", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT_20042009_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT_20042009_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT_FMTSTR_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT_FMTSTR_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT_OBREFEN_CORPORATION {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT_OBREFEN_CORPORATION", resourceCulture);
            }
        }
        
        internal static string SDE_COPYRIGHT_OBREFEN_CORPORATION1 {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT_OBREFEN_CORPORATION1", resourceCulture);
            }
        }
        
        internal static string SDE_CORPORATE_SECURITY_SETTING {
            get {
                return ResourceManager.GetString("SDE_CORPORATE_SECURITY_SETTING", resourceCulture);
            }
        }
        
        internal static string SDE_CORPORATION_SECURITY_MODE {
            get {
                return ResourceManager.GetString("SDE_CORPORATION_SECURITY_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_CORRECT_FORMAT_SPECIFY {
            get {
                return ResourceManager.GetString("SDE_CORRECT_FORMAT_SPECIFY", resourceCulture);
            }
        }
        
        internal static string SDE_COST_CENTER {
            get {
                return ResourceManager.GetString("SDE_COST_CENTER", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_ADD {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_ADD", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMMUNICATE {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMMUNICATE", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMMUNICATE1 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMMUNICATE1", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMMUNICATE2 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMMUNICATE2", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMMUNICATE4 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMMUNICATE4", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMMUNICATE5 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMMUNICATE5", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMPLETE", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMPLETE1 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMPLETE1", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_COMPRESS {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_COMPRESS", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_CONFIRM {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_CONFIRM", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_CONFIRM1 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_CONFIRM1", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_CONNECT {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_CONNECT", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_ENCRYPT {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_ENCRYPT", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_ENUMERATE {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_ENUMERATE", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_EXPORT {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_FIND6 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_FIND6", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_INITIALIZE {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_OPEN {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_OPEN", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_OPEN1 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_OPEN1", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_RESTART {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_RESTART", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_SEND {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_SEND", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_SEND1 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_SEND1", resourceCulture);
            }
        }
        
        internal static string SDE_COULD_NOT_SET {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_SET", resourceCulture);
            }
        }
        
        internal static string SDE_COUNT {
            get {
                return ResourceManager.GetString("SDE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_COUNTER_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_COUNTER_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_COUNTRY {
            get {
                return ResourceManager.GetString("SDE_COUNTRY", resourceCulture);
            }
        }
        
        internal static string SDE_COUNTRY_CODE_MUST {
            get {
                return ResourceManager.GetString("SDE_COUNTRY_CODE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_COUNTRY_SELECTION {
            get {
                return ResourceManager.GetString("SDE_COUNTRY_SELECTION", resourceCulture);
            }
        }
        
        internal static string SDE_COVER_OPEN {
            get {
                return ResourceManager.GetString("SDE_COVER_OPEN", resourceCulture);
            }
        }
        
        internal static string SDE_CPU {
            get {
                return ResourceManager.GetString("SDE_CPU", resourceCulture);
            }
        }
        
        internal static string SDE_CPU_LOAD {
            get {
                return ResourceManager.GetString("SDE_CPU_LOAD", resourceCulture);
            }
        }
        
        internal static string SDE_CPU_PROCESSORS {
            get {
                return ResourceManager.GetString("SDE_CPU_PROCESSORS", resourceCulture);
            }
        }
        
        internal static string SDE_CPU_SPEED {
            get {
                return ResourceManager.GetString("SDE_CPU_SPEED", resourceCulture);
            }
        }
        
        internal static string SDE_CPU_TYPE {
            get {
                return ResourceManager.GetString("SDE_CPU_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE {
            get {
                return ResourceManager.GetString("SDE_CREATE", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_CONFIGURE_PCTMETHOD {
            get {
                return ResourceManager.GetString("SDE_CREATE_CONFIGURE_PCTMETHOD", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_DEFAULT_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CREATE_DEFAULT_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_DEFAULT_RUN {
            get {
                return ResourceManager.GetString("SDE_CREATE_DEFAULT_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_JTA_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CREATE_JTA_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_LOCAL_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CREATE_LOCAL_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_LOCAL_RUN {
            get {
                return ResourceManager.GetString("SDE_CREATE_LOCAL_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_MANAGE_GROUPS {
            get {
                return ResourceManager.GetString("SDE_CREATE_MANAGE_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_MANAGE_USERS {
            get {
                return ResourceManager.GetString("SDE_CREATE_MANAGE_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_MANAGE_USERS1 {
            get {
                return ResourceManager.GetString("SDE_CREATE_MANAGE_USERS1", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_MOBILE_PRINT {
            get {
                return ResourceManager.GetString("SDE_CREATE_MOBILE_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_CUSTOMER1 {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_CUSTOMER1", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_DATABASE1 {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_DATABASE1", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_GROUP {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_GROUP1 {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_GROUP1", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_PRINT {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_PRINT1 {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_PRINT1", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_REPORT {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_NEW_SELFSIGNED {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_SELFSIGNED", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_PROFILE {
            get {
                return ResourceManager.GetString("SDE_CREATE_PROFILE", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_REDIRECT {
            get {
                return ResourceManager.GetString("SDE_CREATE_REDIRECT", resourceCulture);
            }
        }
        
        internal static string SDE_CREATE_SEND_REPORTS {
            get {
                return ResourceManager.GetString("SDE_CREATE_SEND_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_CREATING_SELFSIGNED_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_CREATING_SELFSIGNED_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_CREDENTIALS", resourceCulture);
            }
        }
        
        internal static string SDE_CREDENTIALS_SHOULD_HAVE {
            get {
                return ResourceManager.GetString("SDE_CREDENTIALS_SHOULD_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_CREO_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_CREO_JOB_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_CREO_JTA {
            get {
                return ResourceManager.GetString("SDE_CREO_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_CRITERIA {
            get {
                return ResourceManager.GetString("SDE_CRITERIA", resourceCulture);
            }
        }
        
        internal static string SDE_CRITICAL_ERROR_HANDLING {
            get {
                return ResourceManager.GetString("SDE_CRITICAL_ERROR_HANDLING", resourceCulture);
            }
        }
        
        internal static string SDE_CRITICAL_FAULT_IMPACTING {
            get {
                return ResourceManager.GetString("SDE_CRITICAL_FAULT_IMPACTING", resourceCulture);
            }
        }
        
        internal static string SDE_CRITICAL_SERVICES {
            get {
                return ResourceManager.GetString("SDE_CRITICAL_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_CSV {
            get {
                return ResourceManager.GetString("SDE_CSV", resourceCulture);
            }
        }
        
        internal static string SDE_CSV_FILE_FORMAT2 {
            get {
                return ResourceManager.GetString("SDE_CSV_FILE_FORMAT2", resourceCulture);
            }
        }
        
        internal static string SDE_CSV_FILE_FORMAT3 {
            get {
                return ResourceManager.GetString("SDE_CSV_FILE_FORMAT3", resourceCulture);
            }
        }
        
        internal static string SDE_CSV_FILE_MUST {
            get {
                return ResourceManager.GetString("SDE_CSV_FILE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_CSX_FILE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_CSX_FILE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENCY_SYMBOL {
            get {
                return ResourceManager.GetString("SDE_CURRENCY_SYMBOL", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT {
            get {
                return ResourceManager.GetString("SDE_CURRENT", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_ACTION {
            get {
                return ResourceManager.GetString("SDE_CURRENT_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_ADMIN_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CURRENT_ADMIN_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_ADMIN_PASSWORD1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_ADMIN_PASSWORD1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_ANALYSIS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_ANALYSIS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_ASSEMBLY {
            get {
                return ResourceManager.GetString("SDE_CURRENT_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_BILLING_UNITS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_BILLING_UNITS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_COLOR_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_COLOR_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_COLOR_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_COLOR_IMPRESSIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_COLOR_IMPRESSIONS2 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_COLOR_IMPRESSIONS2", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_CONFIGURATION_DOES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_CONFIGURATION_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_COPYRIGHT_YEAR {
            get {
                return ResourceManager.GetString("SDE_CURRENT_COPYRIGHT_YEAR", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_CURRENT_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_EXPORT_START {
            get {
                return ResourceManager.GetString("SDE_CURRENT_EXPORT_START", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_FILES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_FILES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_FILTER {
            get {
                return ResourceManager.GetString("SDE_CURRENT_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_IP_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_IP_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_IPX_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_IPX_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_IPX_SERVERS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_IPX_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_LEVEL {
            get {
                return ResourceManager.GetString("SDE_CURRENT_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_LICENSE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_LICENSE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_MATCHES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_MATCHES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_MATCHES_HAVE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_MATCHES_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_NAMES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_NUMBER_DEVICES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_NUMBER_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_OPERATION {
            get {
                return ResourceManager.GetString("SDE_CURRENT_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PCTCOMPLETE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PCTCOMPLETE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PERIOD {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PRICE_LIMIT {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PRICE_LIMIT", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PRICE_REMAINING {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PRICE_REMAINING", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PRICE_USED {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PRICE_USED", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_PROGRESS1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_PROGRESS1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_QUOTA {
            get {
                return ResourceManager.GetString("SDE_CURRENT_QUOTA", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_QUOTA_PERIOD {
            get {
                return ResourceManager.GetString("SDE_CURRENT_QUOTA_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_READING {
            get {
                return ResourceManager.GetString("SDE_CURRENT_READING", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_RUN {
            get {
                return ResourceManager.GetString("SDE_CURRENT_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_SEARCH {
            get {
                return ResourceManager.GetString("SDE_CURRENT_SEARCH", resourceCulture);
            }
        }
    }
}
