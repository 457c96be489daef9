namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_PAGE2 {
            get {
                return ResourceManager.GetString("SDE_PAGE2", resourceCulture);
            }
        }
        
        internal static string SDE_PAGE3 {
            get {
                return ResourceManager.GetString("SDE_PAGE3", resourceCulture);
            }
        }
        
        internal static string SDE_PAGER_NUMBER {
            get {
                return ResourceManager.GetString("SDE_PAGER_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_PAGES {
            get {
                return ResourceManager.GetString("SDE_PAGES", resourceCulture);
            }
        }
        
        internal static string SDE_PAGES_COPIED {
            get {
                return ResourceManager.GetString("SDE_PAGES_COPIED", resourceCulture);
            }
        }
        
        internal static string SDE_PAGES_PER_SHEET {
            get {
                return ResourceManager.GetString("SDE_PAGES_PER_SHEET", resourceCulture);
            }
        }
        
        internal static string SDE_PAGES_PRINTED {
            get {
                return ResourceManager.GetString("SDE_PAGES_PRINTED", resourceCulture);
            }
        }
        
        internal static string SDE_PAGES_PRINTED_BY {
            get {
                return ResourceManager.GetString("SDE_PAGES_PRINTED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_PAGESUSER {
            get {
                return ResourceManager.GetString("SDE_PAGESUSER", resourceCulture);
            }
        }
        
        internal static string SDE_PAGING_TOOLBAR {
            get {
                return ResourceManager.GetString("SDE_PAGING_TOOLBAR", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_COLOR1 {
            get {
                return ResourceManager.GetString("SDE_PAPER_COLOR1", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_JAM {
            get {
                return ResourceManager.GetString("SDE_PAPER_JAM", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_JAMMED {
            get {
                return ResourceManager.GetString("SDE_PAPER_JAMMED", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_PAPER_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_OUT {
            get {
                return ResourceManager.GetString("SDE_PAPER_OUT", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_PROBLEM {
            get {
                return ResourceManager.GetString("SDE_PAPER_PROBLEM", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_SIZE_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_PAPER_SIZE_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_PAPER_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_SUBSTITUTION {
            get {
                return ResourceManager.GetString("SDE_PAPER_SUBSTITUTION", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_TRAY_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_PAPER_TRAY_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_TRAYS {
            get {
                return ResourceManager.GetString("SDE_PAPER_TRAYS", resourceCulture);
            }
        }
        
        internal static string SDE_PAPER_TYPE {
            get {
                return ResourceManager.GetString("SDE_PAPER_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_PARALLEL_PORT {
            get {
                return ResourceManager.GetString("SDE_PARALLEL_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_PARAMETER_VALUES_NOT {
            get {
                return ResourceManager.GetString("SDE_PARAMETER_VALUES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PARAMETERS {
            get {
                return ResourceManager.GetString("SDE_PARAMETERS", resourceCulture);
            }
        }
        
        internal static string SDE_PARENT_GROUP {
            get {
                return ResourceManager.GetString("SDE_PARENT_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_PARENTHESIS_MISMATCH_EXPRESSION {
            get {
                return ResourceManager.GetString("SDE_PARENTHESIS_MISMATCH_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string SDE_PARTIALLY_OPERABLE {
            get {
                return ResourceManager.GetString("SDE_PARTIALLY_OPERABLE", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_EVERYTHING {
            get {
                return ResourceManager.GetString("SDE_PASS_EVERYTHING", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_FATAL_HIGHER {
            get {
                return ResourceManager.GetString("SDE_PASS_FATAL_HIGHER", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_HIGHER_THAN {
            get {
                return ResourceManager.GetString("SDE_PASS_HIGHER_THAN", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_INFO_HIGHER {
            get {
                return ResourceManager.GetString("SDE_PASS_INFO_HIGHER", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_NONFATAL_HIGHER {
            get {
                return ResourceManager.GetString("SDE_PASS_NONFATAL_HIGHER", resourceCulture);
            }
        }
        
        internal static string SDE_PASS_WARNING_HIGHER {
            get {
                return ResourceManager.GetString("SDE_PASS_WARNING_HIGHER", resourceCulture);
            }
        }
        
        internal static string SDE_PASSCODE {
            get {
                return ResourceManager.GetString("SDE_PASSCODE", resourceCulture);
            }
        }
        
        internal static string SDE_PASSED {
            get {
                return ResourceManager.GetString("SDE_PASSED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSED_DEVICES_ALL {
            get {
                return ResourceManager.GetString("SDE_PASSED_DEVICES_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_CANNOT_BE3 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CANNOT_BE3", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_CHANGE_WILL {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CHANGE_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_CHANGED_SUCCESSFULLY1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CHANGED_SUCCESSFULLY1", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_DEVICE_EITHER {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_DEVICE_EITHER", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_DEVICE_IS {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_DEVICE_IS", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_DOESNT_MATCH {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_DOESNT_MATCH", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_LENGTH_MUST {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_LENGTH_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_MAY_BE {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_MAY_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_MUST_CONTAIN {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_MUST_CONTAIN", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_MUST_CONTAIN1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_MUST_CONTAIN1", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_IMPORTED1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_IMPORTED1", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_IMPORTED2 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_IMPORTED2", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_IMPORTED3 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_IMPORTED3", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_IMPORTED4 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_IMPORTED4", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_NOT_VALID {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_NOT_VALID", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_PRODNAME_RUN {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_PRODNAME_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_PROVIDED_SAME {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_PROVIDED_SAME", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_PROVIDED_SAME1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_PROVIDED_SAME1", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_PROVIDED_SAME2 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_PROVIDED_SAME2", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_PROVIDED_SAME3 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_PROVIDED_SAME3", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_REQUIRED_FIELD {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_REQUIRED_FIELD", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_RESET_ENABLED {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_RESET_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_RESET_POLICY {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_RESET_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_UPDATE_FAILED {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_UPDATE_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD_UPDATED {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORD7 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD7", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORDS {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORDS_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORDS_ENTERED_DO {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS_ENTERED_DO", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORDS_MUST_MATCH {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS_MUST_MATCH", resourceCulture);
            }
        }
        
        internal static string SDE_PASSWORDS_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_PASTEL_1 {
            get {
                return ResourceManager.GetString("SDE_PASTEL_1", resourceCulture);
            }
        }
        
        internal static string SDE_PASTEL_2 {
            get {
                return ResourceManager.GetString("SDE_PASTEL_2", resourceCulture);
            }
        }
        
        internal static string SDE_PASTEL_3 {
            get {
                return ResourceManager.GetString("SDE_PASTEL_3", resourceCulture);
            }
        }
        
        internal static string SDE_PASTEL_COLORS {
            get {
                return ResourceManager.GetString("SDE_PASTEL_COLORS", resourceCulture);
            }
        }
        
        internal static string SDE_PATH {
            get {
                return ResourceManager.GetString("SDE_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_PATH_CANNOT_BE2 {
            get {
                return ResourceManager.GetString("SDE_PATH_CANNOT_BE2", resourceCulture);
            }
        }
        
        internal static string SDE_PATH_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_PATH_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PAUSE_PENDING {
            get {
                return ResourceManager.GetString("SDE_PAUSE_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_PAUSE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_PAUSE_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_PAUSED {
            get {
                return ResourceManager.GetString("SDE_PAUSED", resourceCulture);
            }
        }
        
        internal static string SDE_PC_PRINT {
            get {
                return ResourceManager.GetString("SDE_PC_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_PCH_ALERT_HISTORY {
            get {
                return ResourceManager.GetString("SDE_PCH_ALERT_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_PCH_FOR_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PCH_FOR_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_PCH_POPULATED_EITHER {
            get {
                return ResourceManager.GetString("SDE_PCH_POPULATED_EITHER", resourceCulture);
            }
        }
        
        internal static string SDE_PCH_REPORT {
            get {
                return ResourceManager.GetString("SDE_PCH_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_PCH_REPORTS {
            get {
                return ResourceManager.GetString("SDE_PCH_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_PCL {
            get {
                return ResourceManager.GetString("SDE_PCL", resourceCulture);
            }
        }
        
        internal static string SDE_PCL_BLANK_PAGE {
            get {
                return ResourceManager.GetString("SDE_PCL_BLANK_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_PCT {
            get {
                return ResourceManager.GetString("SDE_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_ALREADY_CURRENT {
            get {
                return ResourceManager.GetString("SDE_PCT_ALREADY_CURRENT", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_COULD_NOT {
            get {
                return ResourceManager.GetString("SDE_PCT_COULD_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DATA_EXPORT {
            get {
                return ResourceManager.GetString("SDE_PCT_DATA_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DATA_TRANSMISSION {
            get {
                return ResourceManager.GetString("SDE_PCT_DATA_TRANSMISSION", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DEVICE_POLLING {
            get {
                return ResourceManager.GetString("SDE_PCT_DEVICE_POLLING", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DISABLED_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_PCT_DISABLED_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DISABLED_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_PCT_DISABLED_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_DISABLED_FMTSTR2 {
            get {
                return ResourceManager.GetString("SDE_PCT_DISABLED_FMTSTR2", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_ENABLED_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_PCT_ENABLED_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_ENABLED_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_PCT_ENABLED_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_ENABLED_FMTSTR2 {
            get {
                return ResourceManager.GetString("SDE_PCT_ENABLED_FMTSTR2", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_JOBS_HAVING {
            get {
                return ResourceManager.GetString("SDE_PCT_JOBS_HAVING", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_LOCATION {
            get {
                return ResourceManager.GetString("SDE_PCT_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_MAC_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PCT_MAC_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_MANUFACTURER {
            get {
                return ResourceManager.GetString("SDE_PCT_MANUFACTURER", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_NOTIFICATIONS_HIGHLY {
            get {
                return ResourceManager.GetString("SDE_PCT_NOTIFICATIONS_HIGHLY", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_PCT_CUSTPROP {
            get {
                return ResourceManager.GetString("SDE_PCT_PCT_CUSTPROP", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_PCTCHARACTER {
            get {
                return ResourceManager.GetString("SDE_PCT_PCTCHARACTER", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_PCT_PRINTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_QUEUE_NAME {
            get {
                return ResourceManager.GetString("SDE_PCT_QUEUE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_QUEUE_SERVER {
            get {
                return ResourceManager.GetString("SDE_PCT_QUEUE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_QUEUE_STATUS {
            get {
                return ResourceManager.GetString("SDE_PCT_QUEUE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SENT_DATE {
            get {
                return ResourceManager.GetString("SDE_PCT_SENT_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SENT_DATE1 {
            get {
                return ResourceManager.GetString("SDE_PCT_SENT_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SDE_PCT_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SERVICE_DID {
            get {
                return ResourceManager.GetString("SDE_PCT_SERVICE_DID", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SEVERITY_ERROR {
            get {
                return ResourceManager.GetString("SDE_PCT_SEVERITY_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SITE_NAME {
            get {
                return ResourceManager.GetString("SDE_PCT_SITE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_STOPPED {
            get {
                return ResourceManager.GetString("SDE_PCT_STOPPED", resourceCulture);
            }
        }
        
        internal static string SDE_PCT_SYSTEM_NAME {
            get {
                return ResourceManager.GetString("SDE_PCT_SYSTEM_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PCT3 {
            get {
                return ResourceManager.GetString("SDE_PCT3", resourceCulture);
            }
        }
        
        internal static string SDE_PCT4 {
            get {
                return ResourceManager.GetString("SDE_PCT4", resourceCulture);
            }
        }
        
        internal static string SDE_PCT5 {
            get {
                return ResourceManager.GetString("SDE_PCT5", resourceCulture);
            }
        }
        
        internal static string SDE_PCTCAN_ONLY_CONTAIN {
            get {
                return ResourceManager.GetString("SDE_PCTCAN_ONLY_CONTAIN", resourceCulture);
            }
        }
        
        internal static string SDE_PCTCANNOT_BE_MORE {
            get {
                return ResourceManager.GetString("SDE_PCTCANNOT_BE_MORE", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMULTIPLIED_BY_PCTMUST {
            get {
                return ResourceManager.GetString("SDE_PCTMULTIPLIED_BY_PCTMUST", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_FULLY {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_FULLY", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_INTEGER {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_INTEGER", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_INTEGER1 {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_INTEGER1", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_IP {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_IP", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_LEAST {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_LEAST", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_VALID {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_VALID", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BE_VALID1 {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BE_VALID1", resourceCulture);
            }
        }
        
        internal static string SDE_PCTMUST_BEING_LETTER {
            get {
                return ResourceManager.GetString("SDE_PCTMUST_BEING_LETTER", resourceCulture);
            }
        }
        
        internal static string SDE_PCTNOT_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_PCTNOT_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_PCTPCTDO_NOT_MATCH {
            get {
                return ResourceManager.GetString("SDE_PCTPCTDO_NOT_MATCH", resourceCulture);
            }
        }
        
        internal static string SDE_PCTREQUIRED_FIELD {
            get {
                return ResourceManager.GetString("SDE_PCTREQUIRED_FIELD", resourceCulture);
            }
        }
        
        internal static string SDE_PCTSERVER_NAME_MAY {
            get {
                return ResourceManager.GetString("SDE_PCTSERVER_NAME_MAY", resourceCulture);
            }
        }
        
        internal static string SDE_PCTSET_EXPORT_ALL {
            get {
                return ResourceManager.GetString("SDE_PCTSET_EXPORT_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_PDF {
            get {
                return ResourceManager.GetString("SDE_PDF", resourceCulture);
            }
        }
        
        internal static string SDE_PDF_DOCUMENT_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PDF_DOCUMENT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_PDF_SEARCH {
            get {
                return ResourceManager.GetString("SDE_PDF_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_PDF1 {
            get {
                return ResourceManager.GetString("SDE_PDF1", resourceCulture);
            }
        }
        
        internal static string SDE_PDFA {
            get {
                return ResourceManager.GetString("SDE_PDFA", resourceCulture);
            }
        }
        
        internal static string SDE_PDL_SWITCHING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_PDL_SWITCHING_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_PDS_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_PDS_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_PEAPV0EAPMSCHAPV2 {
            get {
                return ResourceManager.GetString("SDE_PEAPV0EAPMSCHAPV2", resourceCulture);
            }
        }
        
        internal static string SDE_PEN {
            get {
                return ResourceManager.GetString("SDE_PEN", resourceCulture);
            }
        }
        
        internal static string SDE_PENDING {
            get {
                return ResourceManager.GetString("SDE_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_PENDING_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_PENDING_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_PENDING_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_PENDING_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_PER_PAGE {
            get {
                return ResourceManager.GetString("SDE_PER_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_PERCENT {
            get {
                return ResourceManager.GetString("SDE_PERCENT", resourceCulture);
            }
        }
        
        internal static string SDE_PERCENT_REMAINING {
            get {
                return ResourceManager.GetString("SDE_PERCENT_REMAINING", resourceCulture);
            }
        }
        
        internal static string SDE_PERFORATE {
            get {
                return ResourceManager.GetString("SDE_PERFORATE", resourceCulture);
            }
        }
        
        internal static string SDE_PERFORM_ONLY_WHEN {
            get {
                return ResourceManager.GetString("SDE_PERFORM_ONLY_WHEN", resourceCulture);
            }
        }
        
        internal static string SDE_PERFORM_ONLY_WHEN1 {
            get {
                return ResourceManager.GetString("SDE_PERFORM_ONLY_WHEN1", resourceCulture);
            }
        }
        
        internal static string SDE_PERFORM_ONLY_WHEN2 {
            get {
                return ResourceManager.GetString("SDE_PERFORM_ONLY_WHEN2", resourceCulture);
            }
        }
        
        internal static string SDE_PERFORM_PCT_JOBS {
            get {
                return ResourceManager.GetString("SDE_PERFORM_PCT_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_PERIOD {
            get {
                return ResourceManager.GetString("SDE_PERIOD", resourceCulture);
            }
        }
        
        internal static string SDE_PERIOD_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_PERIOD_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PERIPHERAL_CHASSIS {
            get {
                return ResourceManager.GetString("SDE_PERIPHERAL_CHASSIS", resourceCulture);
            }
        }
        
        internal static string SDE_PERIPHERAL_JOB_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_PERIPHERAL_JOB_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_PERSISTENT_COMMAND_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_PERSISTENT_COMMAND_CONNECTION", resourceCulture);
            }
        }
        
        internal static string SDE_PERSONAL_PRINTER_DATA {
            get {
                return ResourceManager.GetString("SDE_PERSONAL_PRINTER_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_PERSONALIZATION {
            get {
                return ResourceManager.GetString("SDE_PERSONALIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_PERTH {
            get {
                return ResourceManager.GetString("SDE_PERTH", resourceCulture);
            }
        }
        
        internal static string SDE_PERU {
            get {
                return ResourceManager.GetString("SDE_PERU", resourceCulture);
            }
        }
        
        internal static string SDE_PHASERSMART {
            get {
                return ResourceManager.GetString("SDE_PHASERSMART", resourceCulture);
            }
        }
        
        internal static string SDE_PHONE {
            get {
                return ResourceManager.GetString("SDE_PHONE", resourceCulture);
            }
        }
        
        internal static string SDE_PHONE_NUMBER {
            get {
                return ResourceManager.GetString("SDE_PHONE_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTO {
            get {
                return ResourceManager.GetString("SDE_PHOTO", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTO_TEXT {
            get {
                return ResourceManager.GetString("SDE_PHOTO_TEXT", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTOCOPIED {
            get {
                return ResourceManager.GetString("SDE_PHOTOCOPIED", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTOGRAPH {
            get {
                return ResourceManager.GetString("SDE_PHOTOGRAPH", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTOGRAPHIC_IMAGE_SETTER {
            get {
                return ResourceManager.GetString("SDE_PHOTOGRAPHIC_IMAGE_SETTER", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTOGRAPHIC_MICROFICHE {
            get {
                return ResourceManager.GetString("SDE_PHOTOGRAPHIC_MICROFICHE", resourceCulture);
            }
        }
        
        internal static string SDE_PHOTOGRAPHIC_OTHER {
            get {
                return ResourceManager.GetString("SDE_PHOTOGRAPHIC_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_PHYSICAL_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_PHYSICAL_CONNECTION", resourceCulture);
            }
        }
    }
}
