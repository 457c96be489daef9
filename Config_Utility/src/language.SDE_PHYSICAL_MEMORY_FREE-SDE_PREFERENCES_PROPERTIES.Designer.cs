namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_PHYSICAL_MEMORY_FREE {
            get {
                return ResourceManager.GetString("SDE_PHYSICAL_MEMORY_FREE", resourceCulture);
            }
        }
        
        internal static string SDE_PHYSICAL_MEMORY_TOTAL {
            get {
                return ResourceManager.GetString("SDE_PHYSICAL_MEMORY_TOTAL", resourceCulture);
            }
        }
        
        internal static string SDE_PHYSICAL_MEMORY_TOTAL1 {
            get {
                return ResourceManager.GetString("SDE_PHYSICAL_MEMORY_TOTAL1", resourceCulture);
            }
        }
        
        internal static string SDE_PIE_CHART {
            get {
                return ResourceManager.GetString("SDE_PIE_CHART", resourceCulture);
            }
        }
        
        internal static string SDE_PIN {
            get {
                return ResourceManager.GetString("SDE_PIN", resourceCulture);
            }
        }
        
        internal static string SDE_PIN_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_PIN_CHARGEBACK_CODE", resourceCulture);
            }
        }
        
        internal static string SDE_PIN_CODE_SEPARATORS {
            get {
                return ResourceManager.GetString("SDE_PIN_CODE_SEPARATORS", resourceCulture);
            }
        }
        
        internal static string SDE_PIN_SEPARATOR_STRING {
            get {
                return ResourceManager.GetString("SDE_PIN_SEPARATOR_STRING", resourceCulture);
            }
        }
        
        internal static string SDE_PIN1 {
            get {
                return ResourceManager.GetString("SDE_PIN1", resourceCulture);
            }
        }
        
        internal static string SDE_PIN11 {
            get {
                return ResourceManager.GetString("SDE_PIN11", resourceCulture);
            }
        }
        
        internal static string SDE_PIN2_PIN3 {
            get {
                return ResourceManager.GetString("SDE_PIN2_PIN3", resourceCulture);
            }
        }
        
        internal static string SDE_PIN2_PIN31 {
            get {
                return ResourceManager.GetString("SDE_PIN2_PIN31", resourceCulture);
            }
        }
        
        internal static string SDE_PING_FAILED {
            get {
                return ResourceManager.GetString("SDE_PING_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_PINK {
            get {
                return ResourceManager.GetString("SDE_PINK", resourceCulture);
            }
        }
        
        internal static string SDE_PIXELS {
            get {
                return ResourceManager.GetString("SDE_PIXELS", resourceCulture);
            }
        }
        
        internal static string SDE_PIZZA_BOX {
            get {
                return ResourceManager.GetString("SDE_PIZZA_BOX", resourceCulture);
            }
        }
        
        internal static string SDE_PJL {
            get {
                return ResourceManager.GetString("SDE_PJL", resourceCulture);
            }
        }
        
        internal static string SDE_PLAIN {
            get {
                return ResourceManager.GetString("SDE_PLAIN", resourceCulture);
            }
        }
        
        internal static string SDE_PLAIN_RELOADED {
            get {
                return ResourceManager.GetString("SDE_PLAIN_RELOADED", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_FMTSTR_USED {
            get {
                return ResourceManager.GetString("SDE_PLAN_FMTSTR_USED", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_FMTSTR_USED1 {
            get {
                return ResourceManager.GetString("SDE_PLAN_FMTSTR_USED1", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_FMTSTR_USED2 {
            get {
                return ResourceManager.GetString("SDE_PLAN_FMTSTR_USED2", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_FMTSTR_USED3 {
            get {
                return ResourceManager.GetString("SDE_PLAN_FMTSTR_USED3", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_NAME {
            get {
                return ResourceManager.GetString("SDE_PLAN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_PLAN_NAME_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_NAME1 {
            get {
                return ResourceManager.GetString("SDE_PLAN_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_PLAN_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_PLAN_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_PLANS {
            get {
                return ResourceManager.GetString("SDE_PLANS", resourceCulture);
            }
        }
        
        internal static string SDE_PLANS_CURRENTLY_USED {
            get {
                return ResourceManager.GetString("SDE_PLANS_CURRENTLY_USED", resourceCulture);
            }
        }
        
        internal static string SDE_PLANS1 {
            get {
                return ResourceManager.GetString("SDE_PLANS1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_BE_PATIENT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_BE_PATIENT", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CHOOSE_MIN1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CHOOSE_MIN1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CONFIGURE_DATE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CONFIGURE_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CONFIGURE_NO {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CONFIGURE_NO", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CONFIGURE_NO1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CONFIGURE_NO1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CONTACT_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CONTACT_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CONTACT_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CONTACT_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_CREATE_NEW {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CREATE_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_DO_NOT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_DO_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENSURE_ASSET {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENSURE_ASSET", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_CERTIFICATE1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_CERTIFICATE1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_PROBLEM {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_PROBLEM", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_ENTER_VALID3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_VALID3", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_LOG_BEFORE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_LOG_BEFORE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_MAKE_MIN1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_MAKE_MIN1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_MAKE_ONLY {
            get {
                return ResourceManager.GetString("SDE_PLEASE_MAKE_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_MAKE_SELECTION {
            get {
                return ResourceManager.GetString("SDE_PLEASE_MAKE_SELECTION", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_MAKE_SURE5 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_MAKE_SURE5", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_PRESS_OK {
            get {
                return ResourceManager.GetString("SDE_PLEASE_PRESS_OK", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_PRESS_OK1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_PRESS_OK1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_REENTER_USER {
            get {
                return ResourceManager.GetString("SDE_PLEASE_REENTER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_REFER_DOCUMENTATION {
            get {
                return ResourceManager.GetString("SDE_PLEASE_REFER_DOCUMENTATION", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_REFINE_FILTER {
            get {
                return ResourceManager.GetString("SDE_PLEASE_REFINE_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_REGISTER_XDM {
            get {
                return ResourceManager.GetString("SDE_PLEASE_REGISTER_XDM", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_REJECT_XDA {
            get {
                return ResourceManager.GetString("SDE_PLEASE_REJECT_XDA", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SEE_MODIFYING {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SEE_MODIFYING", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_FILE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_ONLY1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_ONLY1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_ONLY3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_ONLY3", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_RECIPIENT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_RECIPIENT", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_SERVICE3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_SERVICE3", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_XHD {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_XHD", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_XHD1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_XHD1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_XHD2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_XHD2", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SELECT_XHD3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_XHD3", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SET_EMAIL {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SET_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SPEAK_XSM {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SPEAK_XSM", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SPECIFY_DEVICE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SPECIFY_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_SUPPLY_USERNAME {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SUPPLY_USERNAME", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_TRY_AGAIN {
            get {
                return ResourceManager.GetString("SDE_PLEASE_TRY_AGAIN", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_TRY_AGAIN1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_TRY_AGAIN1", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_TRY_AGAIN2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_TRY_AGAIN2", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_VERIFY_CURRENT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_VERIFY_CURRENT", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_VERIFY_DEVICE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_VERIFY_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_VERIFY_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PLEASE_VERIFY_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT_IF {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT_IF", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT_WHILE17 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT_WHILE17", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT_WHILE2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT_WHILE2", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT_WHILE3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT_WHILE3", resourceCulture);
            }
        }
        
        internal static string SDE_PLEASE_WAIT1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT1", resourceCulture);
            }
        }
        
        internal static string SDE_PM {
            get {
                return ResourceManager.GetString("SDE_PM", resourceCulture);
            }
        }
        
        internal static string SDE_PML {
            get {
                return ResourceManager.GetString("SDE_PML", resourceCulture);
            }
        }
        
        internal static string SDE_PNG {
            get {
                return ResourceManager.GetString("SDE_PNG", resourceCulture);
            }
        }
        
        internal static string SDE_POLAND {
            get {
                return ResourceManager.GetString("SDE_POLAND", resourceCulture);
            }
        }
        
        internal static string SDE_POLICIES {
            get {
                return ResourceManager.GetString("SDE_POLICIES", resourceCulture);
            }
        }
        
        internal static string SDE_POLICY_CACHE {
            get {
                return ResourceManager.GetString("SDE_POLICY_CACHE", resourceCulture);
            }
        }
        
        internal static string SDE_POLISH {
            get {
                return ResourceManager.GetString("SDE_POLISH", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_POLL_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_COMMANDS_EVERY {
            get {
                return ResourceManager.GetString("SDE_POLL_COMMANDS_EVERY", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_DATE {
            get {
                return ResourceManager.GetString("SDE_POLL_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_DURATION_MINUTES {
            get {
                return ResourceManager.GetString("SDE_POLL_DURATION_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_DURATION_OF {
            get {
                return ResourceManager.GetString("SDE_POLL_DURATION_OF", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_EVERY {
            get {
                return ResourceManager.GetString("SDE_POLL_EVERY", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_INTERVAL_MINUTES {
            get {
                return ResourceManager.GetString("SDE_POLL_INTERVAL_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_NOW {
            get {
                return ResourceManager.GetString("SDE_POLL_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_POLL_TIME {
            get {
                return ResourceManager.GetString("SDE_POLL_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_POLLING_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_POLLING_INTERVAL", resourceCulture);
            }
        }
        
        internal static string SDE_POLLING_RATE {
            get {
                return ResourceManager.GetString("SDE_POLLING_RATE", resourceCulture);
            }
        }
        
        internal static string SDE_POP3 {
            get {
                return ResourceManager.GetString("SDE_POP3", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_CHECK {
            get {
                return ResourceManager.GetString("SDE_POP3_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_CHECK_EVERY {
            get {
                return ResourceManager.GetString("SDE_POP3_CHECK_EVERY", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_CHECK_EVERY1 {
            get {
                return ResourceManager.GetString("SDE_POP3_CHECK_EVERY1", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_ENABLED {
            get {
                return ResourceManager.GetString("SDE_POP3_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_PASSWORDS_ENTERED {
            get {
                return ResourceManager.GetString("SDE_POP3_PASSWORDS_ENTERED", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_PORT_MUST {
            get {
                return ResourceManager.GetString("SDE_POP3_PORT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_PORT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_POP3_PORT_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SECURITY_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_POP3_SECURITY_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SERVER {
            get {
                return ResourceManager.GetString("SDE_POP3_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SERVER_PING {
            get {
                return ResourceManager.GetString("SDE_POP3_SERVER_PING", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SERVER_STATUS {
            get {
                return ResourceManager.GetString("SDE_POP3_SERVER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SERVER_TEST {
            get {
                return ResourceManager.GetString("SDE_POP3_SERVER_TEST", resourceCulture);
            }
        }
        
        internal static string SDE_POP3_SERVER_TEST1 {
            get {
                return ResourceManager.GetString("SDE_POP3_SERVER_TEST1", resourceCulture);
            }
        }
        
        internal static string SDE_POPUP_ALERTS {
            get {
                return ResourceManager.GetString("SDE_POPUP_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_POPUP_QUEUE {
            get {
                return ResourceManager.GetString("SDE_POPUP_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_POPUPS_ALERT_BEHAVIOR {
            get {
                return ResourceManager.GetString("SDE_POPUPS_ALERT_BEHAVIOR", resourceCulture);
            }
        }
        
        internal static string SDE_PORT {
            get {
                return ResourceManager.GetString("SDE_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_1 {
            get {
                return ResourceManager.GetString("SDE_PORT_1", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_2 {
            get {
                return ResourceManager.GetString("SDE_PORT_2", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_3 {
            get {
                return ResourceManager.GetString("SDE_PORT_3", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100 {
            get {
                return ResourceManager.GetString("SDE_PORT_9100", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_PORT_9100_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100_ENABLED {
            get {
                return ResourceManager.GetString("SDE_PORT_9100_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100_PORT {
            get {
                return ResourceManager.GetString("SDE_PORT_9100_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100IP_DIRECT {
            get {
                return ResourceManager.GetString("SDE_PORT_9100IP_DIRECT", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100IP_DIRECT1 {
            get {
                return ResourceManager.GetString("SDE_PORT_9100IP_DIRECT1", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100IP_DIRECT2 {
            get {
                return ResourceManager.GetString("SDE_PORT_9100IP_DIRECT2", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_9100IP_DIRECT3 {
            get {
                return ResourceManager.GetString("SDE_PORT_9100IP_DIRECT3", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_PORT_CANNOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_DEFAULT_110 {
            get {
                return ResourceManager.GetString("SDE_PORT_DEFAULT_110", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_DEFAULT_251 {
            get {
                return ResourceManager.GetString("SDE_PORT_DEFAULT_251", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_INFORMATION_NOT {
            get {
                return ResourceManager.GetString("SDE_PORT_INFORMATION_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PORT_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_MONITOR {
            get {
                return ResourceManager.GetString("SDE_PORT_MONITOR", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_MONITOR_NAME {
            get {
                return ResourceManager.GetString("SDE_PORT_MONITOR_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_PORT_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NAME {
            get {
                return ResourceManager.GetString("SDE_PORT_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NETWORK_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PORT_NETWORK_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NOT_FOUND1 {
            get {
                return ResourceManager.GetString("SDE_PORT_NOT_FOUND1", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NOT_POP3 {
            get {
                return ResourceManager.GetString("SDE_PORT_NOT_POP3", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NOT_SMTP {
            get {
                return ResourceManager.GetString("SDE_PORT_NOT_SMTP", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_NUMBER {
            get {
                return ResourceManager.GetString("SDE_PORT_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_PORT_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_PORT_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_PORT_TYPE {
            get {
                return ResourceManager.GetString("SDE_PORT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_PORTABLE {
            get {
                return ResourceManager.GetString("SDE_PORTABLE", resourceCulture);
            }
        }
        
        internal static string SDE_PORTABLE_DOCUMENT_FORMAT {
            get {
                return ResourceManager.GetString("SDE_PORTABLE_DOCUMENT_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_PORTRAIT {
            get {
                return ResourceManager.GetString("SDE_PORTRAIT", resourceCulture);
            }
        }
        
        internal static string SDE_PORTUGAL {
            get {
                return ResourceManager.GetString("SDE_PORTUGAL", resourceCulture);
            }
        }
        
        internal static string SDE_PORTUGUESE {
            get {
                return ResourceManager.GetString("SDE_PORTUGUESE", resourceCulture);
            }
        }
        
        internal static string SDE_PORTUGUESE_BRAZIL_PTBR {
            get {
                return ResourceManager.GetString("SDE_PORTUGUESE_BRAZIL_PTBR", resourceCulture);
            }
        }
        
        internal static string SDE_PORTUGUESE_BRAZILIAN {
            get {
                return ResourceManager.GetString("SDE_PORTUGUESE_BRAZILIAN", resourceCulture);
            }
        }
        
        internal static string SDE_PORTUGUESE_PORTUGAL_PT {
            get {
                return ResourceManager.GetString("SDE_PORTUGUESE_PORTUGAL_PT", resourceCulture);
            }
        }
        
        internal static string SDE_POSITION {
            get {
                return ResourceManager.GetString("SDE_POSITION", resourceCulture);
            }
        }
        
        internal static string SDE_POSITIVE_INTEGER_VALUE {
            get {
                return ResourceManager.GetString("SDE_POSITIVE_INTEGER_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_POSSIBLE_DISPATCH {
            get {
                return ResourceManager.GetString("SDE_POSSIBLE_DISPATCH", resourceCulture);
            }
        }
        
        internal static string SDE_POSSIBLE_SOLUTIONSN1_TRY {
            get {
                return ResourceManager.GetString("SDE_POSSIBLE_SOLUTIONSN1_TRY", resourceCulture);
            }
        }
        
        internal static string SDE_POSTAL_CODE {
            get {
                return ResourceManager.GetString("SDE_POSTAL_CODE", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD_100_X {
            get {
                return ResourceManager.GetString("SDE_POSTCARD_100_X", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD_100_X1 {
            get {
                return ResourceManager.GetString("SDE_POSTCARD_100_X1", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD_148_X {
            get {
                return ResourceManager.GetString("SDE_POSTCARD_148_X", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD_148_X1 {
            get {
                return ResourceManager.GetString("SDE_POSTCARD_148_X1", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD4X6_LEF {
            get {
                return ResourceManager.GetString("SDE_POSTCARD4X6_LEF", resourceCulture);
            }
        }
        
        internal static string SDE_POSTCARD4X6_SEF {
            get {
                return ResourceManager.GetString("SDE_POSTCARD4X6_SEF", resourceCulture);
            }
        }
        
        internal static string SDE_POSTSCRIPT {
            get {
                return ResourceManager.GetString("SDE_POSTSCRIPT", resourceCulture);
            }
        }
        
        internal static string SDE_POSTSCRIPT_LANGUAGE_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_POSTSCRIPT_LANGUAGE_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_POSTSCRIPT_TM_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_POSTSCRIPT_TM_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_POWER_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_SAVE_MODE {
            get {
                return ResourceManager.GetString("SDE_POWER_SAVE_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_SAVER {
            get {
                return ResourceManager.GetString("SDE_POWER_SAVER", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_SAVER_MODE {
            get {
                return ResourceManager.GetString("SDE_POWER_SAVER_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_SAVER_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_POWER_SAVER_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_POWER_USER {
            get {
                return ResourceManager.GetString("SDE_POWER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_PRECUT_TAB {
            get {
                return ResourceManager.GetString("SDE_PRECUT_TAB", resourceCulture);
            }
        }
        
        internal static string SDE_PREFER_IPV4_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_PREFER_IPV4_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_PREFER_IPV6_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_PREFER_IPV6_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_PREFERENCES_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PREFERENCES_PROPERTIES", resourceCulture);
            }
        }
    }
}
