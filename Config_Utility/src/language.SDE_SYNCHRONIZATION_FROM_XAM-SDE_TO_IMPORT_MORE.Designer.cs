namespace Config_Utility {
    internal partial class language {

        internal static string SDE_SYNCHRONIZATION_FROM_XAM {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZATION_FROM_XAM", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZATION_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZATION_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZATION_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZATION_SCHEDULE", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZATION_STATUS {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZATION_STATUS", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_FROM_PRINTER {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_FROM_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_FROM_XAM {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_FROM_XAM", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_NOW {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_NOW", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_PRINTER_TIME {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_PRINTER_TIME", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_SEND_METER {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_SEND_METER", resourceCulture);
            }
        }

        internal static string SDE_SYNCHRONIZE_OBREFEN_ASSET {
            get {
                return ResourceManager.GetString("SDE_SYNCHRONIZE_OBREFEN_ASSET", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_SYSTEM", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_ALREADY_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_ALREADY_CONFIGURED", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_ALREADY_CONFIGURED1 {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_ALREADY_CONFIGURED1", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_CONTACT {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_CONTACT", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_DEFAULT", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_DEFAULT_DEFINED {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_DEFAULT_DEFINED", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_DEFAULT_RETRIES {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_DEFAULT_RETRIES", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_DEFAULT_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_DEFAULT_TIMEOUT", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_DOCUMENT_TYPES {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_DOCUMENT_TYPES", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_NAME {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_NAME", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_NOTIFICATION_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_NOTIFICATION_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_NOTIFICATION_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_NOTIFICATION_FMTSTR1", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_OBJECT_MANAGER {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_OBJECT_MANAGER", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_OPERATIONAL {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_OPERATIONAL", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_SHEETS {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_SHEETS", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_STATUS {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_STATUS", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_TIMEOUT", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_USE_NOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_USE_NOTIFICATION", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_VOLUME {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_VOLUME", resourceCulture);
            }
        }

        internal static string SDE_TAB_ENABLEMENT_MODE {
            get {
                return ResourceManager.GetString("SDE_TAB_ENABLEMENT_MODE", resourceCulture);
            }
        }

        internal static string SDE_TAB_NOT_ALLOWED {
            get {
                return ResourceManager.GetString("SDE_TAB_NOT_ALLOWED", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_COMPUTERS", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_CONFIGURATION", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_CONFIGURATION1 {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_CONFIGURATION1", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_MODIFIED", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_NETWORK {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_NETWORK", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_PCH {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_PCH", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_TABLE_PREFERENCES_USAGE {
            get {
                return ResourceManager.GetString("SDE_TABLE_PREFERENCES_USAGE", resourceCulture);
            }
        }

        internal static string SDE_TABLE_SCROLLBARS {
            get {
                return ResourceManager.GetString("SDE_TABLE_SCROLLBARS", resourceCulture);
            }
        }

        internal static string SDE_TABULAR {
            get {
                return ResourceManager.GetString("SDE_TABULAR", resourceCulture);
            }
        }

        internal static string SDE_TAGGED_IMAGE_FILE {
            get {
                return ResourceManager.GetString("SDE_TAGGED_IMAGE_FILE", resourceCulture);
            }
        }

        internal static string SDE_TAIPEI {
            get {
                return ResourceManager.GetString("SDE_TAIPEI", resourceCulture);
            }
        }

        internal static string SDE_TAIWAN {
            get {
                return ResourceManager.GetString("SDE_TAIWAN", resourceCulture);
            }
        }

        internal static string SDE_TAKES_SITE_WHERE {
            get {
                return ResourceManager.GetString("SDE_TAKES_SITE_WHERE", resourceCulture);
            }
        }

        internal static string SDE_TAMPERING_TYPE {
            get {
                return ResourceManager.GetString("SDE_TAMPERING_TYPE", resourceCulture);
            }
        }

        internal static string SDE_TARGET_COMPUTER_REJECTED {
            get {
                return ResourceManager.GetString("SDE_TARGET_COMPUTER_REJECTED", resourceCulture);
            }
        }

        internal static string SDE_TARGET_COMPUTER_RPC {
            get {
                return ResourceManager.GetString("SDE_TARGET_COMPUTER_RPC", resourceCulture);
            }
        }

        internal static string SDE_TARGET_DATABASE_NOT {
            get {
                return ResourceManager.GetString("SDE_TARGET_DATABASE_NOT", resourceCulture);
            }
        }

        internal static string SDE_TARGET_DEVICE_MAY {
            get {
                return ResourceManager.GetString("SDE_TARGET_DEVICE_MAY", resourceCulture);
            }
        }

        internal static string SDE_TARGET_VOLUME {
            get {
                return ResourceManager.GetString("SDE_TARGET_VOLUME", resourceCulture);
            }
        }

        internal static string SDE_TARGET_VOLUME_MUST {
            get {
                return ResourceManager.GetString("SDE_TARGET_VOLUME_MUST", resourceCulture);
            }
        }

        internal static string SDE_TARGET_VOLUME_MUST1 {
            get {
                return ResourceManager.GetString("SDE_TARGET_VOLUME_MUST1", resourceCulture);
            }
        }

        internal static string SDE_TARGET_VOLUME_PER {
            get {
                return ResourceManager.GetString("SDE_TARGET_VOLUME_PER", resourceCulture);
            }
        }

        internal static string SDE_TASK_NAME {
            get {
                return ResourceManager.GetString("SDE_TASK_NAME", resourceCulture);
            }
        }

        internal static string SDE_TASK_NAME_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_TASK_NAME_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_TASK_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_TASK_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_TASK_SAME_NAME {
            get {
                return ResourceManager.GetString("SDE_TASK_SAME_NAME", resourceCulture);
            }
        }

        internal static string SDE_TASK_STATUS {
            get {
                return ResourceManager.GetString("SDE_TASK_STATUS", resourceCulture);
            }
        }

        internal static string SDE_TASKS {
            get {
                return ResourceManager.GetString("SDE_TASKS", resourceCulture);
            }
        }

        internal static string SDE_TBILISI {
            get {
                return ResourceManager.GetString("SDE_TBILISI", resourceCulture);
            }
        }

        internal static string SDE_TCP {
            get {
                return ResourceManager.GetString("SDE_TCP", resourceCulture);
            }
        }

        internal static string SDE_TCP_PORT_170 {
            get {
                return ResourceManager.GetString("SDE_TCP_PORT_170", resourceCulture);
            }
        }

        internal static string SDE_TCP_TRANSPORT {
            get {
                return ResourceManager.GetString("SDE_TCP_TRANSPORT", resourceCulture);
            }
        }

        internal static string SDE_TCPIP {
            get {
                return ResourceManager.GetString("SDE_TCPIP", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_TCPIP_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_HOST_NAME {
            get {
                return ResourceManager.GetString("SDE_TCPIP_HOST_NAME", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_TCPIP_IP_ADDRESS", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_IP_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_TCPIP_IP_DEFAULT", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_SOURCE {
            get {
                return ResourceManager.GetString("SDE_TCPIP_SOURCE", resourceCulture);
            }
        }

        internal static string SDE_TCPIP_SUBNET_MASK {
            get {
                return ResourceManager.GetString("SDE_TCPIP_SUBNET_MASK", resourceCulture);
            }
        }

        internal static string SDE_TECHNICAL_INFORMATION_FOR {
            get {
                return ResourceManager.GetString("SDE_TECHNICAL_INFORMATION_FOR", resourceCulture);
            }
        }

        internal static string SDE_TECHNICAL_SUPPORT {
            get {
                return ResourceManager.GetString("SDE_TECHNICAL_SUPPORT", resourceCulture);
            }
        }

        internal static string SDE_TECHNICIAN_DISPATCH_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_TECHNICIAN_DISPATCH_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_TECHNICIAN_DISPATCH_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_TECHNICIAN_DISPATCH_REQUIRED1", resourceCulture);
            }
        }

        internal static string SDE_TECHNICIAN_LOGIN {
            get {
                return ResourceManager.GetString("SDE_TECHNICIAN_LOGIN", resourceCulture);
            }
        }

        internal static string SDE_TEHRAN {
            get {
                return ResourceManager.GetString("SDE_TEHRAN", resourceCulture);
            }
        }

        internal static string SDE_TEKTRONIX_CORP_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_TEKTRONIX_CORP_INTERPRETER", resourceCulture);
            }
        }

        internal static string SDE_TELEPHONE {
            get {
                return ResourceManager.GetString("SDE_TELEPHONE", resourceCulture);
            }
        }

        internal static string SDE_TELEPHONE_LINE_RULES {
            get {
                return ResourceManager.GetString("SDE_TELEPHONE_LINE_RULES", resourceCulture);
            }
        }

        internal static string SDE_TELNET {
            get {
                return ResourceManager.GetString("SDE_TELNET", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_BEHAVIOR {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_BEHAVIOR", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_COMMENT {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_COMMENT", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_DISTRIBUTION_REPOSITORIES {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_DISTRIBUTION_REPOSITORIES", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_IDENTITY {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_IDENTITY", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_NAME {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_NAME", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_NAME_CANNOT", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_NAME_CANNOT1 {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_NAME_CANNOT1", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_OWNER {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_OWNER", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_POOL {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_POOL", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_POOL_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_POOL_OPTIONAL", resourceCulture);
            }
        }

        internal static string SDE_TEMPLATE_SELECTION {
            get {
                return ResourceManager.GetString("SDE_TEMPLATE_SELECTION", resourceCulture);
            }
        }

        internal static string SDE_TEN_THOUSANTHS_INCHES {
            get {
                return ResourceManager.GetString("SDE_TEN_THOUSANTHS_INCHES", resourceCulture);
            }
        }

        internal static string SDE_TENTHS_MILLILITERS {
            get {
                return ResourceManager.GetString("SDE_TENTHS_MILLILITERS", resourceCulture);
            }
        }

        internal static string SDE_TENTHS_OF_GRAMS {
            get {
                return ResourceManager.GetString("SDE_TENTHS_OF_GRAMS", resourceCulture);
            }
        }

        internal static string SDE_TEST {
            get {
                return ResourceManager.GetString("SDE_TEST", resourceCulture);
            }
        }

        internal static string SDE_TEST_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_TEST_ACTIVE_DIRECTORY", resourceCulture);
            }
        }

        internal static string SDE_TEST_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_TEST_CONNECTION", resourceCulture);
            }
        }

        internal static string SDE_TEST_CONNECTION_ESTABLISHES {
            get {
                return ResourceManager.GetString("SDE_TEST_CONNECTION_ESTABLISHES", resourceCulture);
            }
        }

        internal static string SDE_TEST_CONNECTION_WILL {
            get {
                return ResourceManager.GetString("SDE_TEST_CONNECTION_WILL", resourceCulture);
            }
        }

        internal static string SDE_TEST_EMAIL_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_TEST_EMAIL_DESTINATION", resourceCulture);
            }
        }

        internal static string SDE_TEST_EMAIL1 {
            get {
                return ResourceManager.GetString("SDE_TEST_EMAIL1", resourceCulture);
            }
        }

        internal static string SDE_TEST_EXPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_TEST_EXPRESSIONS", resourceCulture);
            }
        }

        internal static string SDE_TEST_MULTIPLE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_TEST_MULTIPLE_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_TEST_NOW {
            get {
                return ResourceManager.GetString("SDE_TEST_NOW", resourceCulture);
            }
        }

        internal static string SDE_TEST_PATH {
            get {
                return ResourceManager.GetString("SDE_TEST_PATH", resourceCulture);
            }
        }

        internal static string SDE_TEST_PRINT_FAILED {
            get {
                return ResourceManager.GetString("SDE_TEST_PRINT_FAILED", resourceCulture);
            }
        }

        internal static string SDE_TEST_PRINT_NOT {
            get {
                return ResourceManager.GetString("SDE_TEST_PRINT_NOT", resourceCulture);
            }
        }

        internal static string SDE_TEST_PRINT_NOT1 {
            get {
                return ResourceManager.GetString("SDE_TEST_PRINT_NOT1", resourceCulture);
            }
        }

        internal static string SDE_TEST_PRINT_SUBMITTED {
            get {
                return ResourceManager.GetString("SDE_TEST_PRINT_SUBMITTED", resourceCulture);
            }
        }

        internal static string SDE_TEST_PRINT_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_TEST_PRINT_SUCCEEDED", resourceCulture);
            }
        }

        internal static string SDE_TEST_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_TEST_PROXY_SERVER", resourceCulture);
            }
        }

        internal static string SDE_TESTING_NETWARE_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_TESTING_NETWARE_PROTOCOL", resourceCulture);
            }
        }

        internal static string SDE_TEXT {
            get {
                return ResourceManager.GetString("SDE_TEXT", resourceCulture);
            }
        }

        internal static string SDE_TEXT_COLOR1 {
            get {
                return ResourceManager.GetString("SDE_TEXT_COLOR1", resourceCulture);
            }
        }

        internal static string SDE_TEXT_COMPRESSION {
            get {
                return ResourceManager.GetString("SDE_TEXT_COMPRESSION", resourceCulture);
            }
        }

        internal static string SDE_TEXT_COMPRESSION_SETTING {
            get {
                return ResourceManager.GetString("SDE_TEXT_COMPRESSION_SETTING", resourceCulture);
            }
        }

        internal static string SDE_TEXT_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_TEXT_DOCUMENT", resourceCulture);
            }
        }

        internal static string SDE_TFTP {
            get {
                return ResourceManager.GetString("SDE_TFTP", resourceCulture);
            }
        }

        internal static string SDE_THAILAND {
            get {
                return ResourceManager.GetString("SDE_THAILAND", resourceCulture);
            }
        }

        internal static string SDE_THANK_JOB_SUBMISSION1 {
            get {
                return ResourceManager.GetString("SDE_THANK_JOB_SUBMISSION1", resourceCulture);
            }
        }

        internal static string SDE_THANK_SUBMITTING_SERVICE {
            get {
                return ResourceManager.GetString("SDE_THANK_SUBMITTING_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_THANK_YOU {
            get {
                return ResourceManager.GetString("SDE_THANK_YOU", resourceCulture);
            }
        }

        internal static string SDE_THERMAL_DIFFUSION {
            get {
                return ResourceManager.GetString("SDE_THERMAL_DIFFUSION", resourceCulture);
            }
        }

        internal static string SDE_THERMAL_OTHER {
            get {
                return ResourceManager.GetString("SDE_THERMAL_OTHER", resourceCulture);
            }
        }

        internal static string SDE_THERMAL_SENSITIVE {
            get {
                return ResourceManager.GetString("SDE_THERMAL_SENSITIVE", resourceCulture);
            }
        }

        internal static string SDE_THERMAL_TRANSFER {
            get {
                return ResourceManager.GetString("SDE_THERMAL_TRANSFER", resourceCulture);
            }
        }

        internal static string SDE_THIRD {
            get {
                return ResourceManager.GetString("SDE_THIRD", resourceCulture);
            }
        }

        internal static string SDE_THIRD_PARTY_SOFTWARE {
            get {
                return ResourceManager.GetString("SDE_THIRD_PARTY_SOFTWARE", resourceCulture);
            }
        }

        internal static string SDE_THIS_SERVER {
            get {
                return ResourceManager.GetString("SDE_THIS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_THIS_SERVER_DNS {
            get {
                return ResourceManager.GetString("SDE_THIS_SERVER_DNS", resourceCulture);
            }
        }

        internal static string SDE_THOUSANDTHS_OUNCES {
            get {
                return ResourceManager.GetString("SDE_THOUSANDTHS_OUNCES", resourceCulture);
            }
        }

        internal static string SDE_THRESHOLD_TIME {
            get {
                return ResourceManager.GetString("SDE_THRESHOLD_TIME", resourceCulture);
            }
        }

        internal static string SDE_THURSDAY {
            get {
                return ResourceManager.GetString("SDE_THURSDAY", resourceCulture);
            }
        }

        internal static string SDE_TIFF {
            get {
                return ResourceManager.GetString("SDE_TIFF", resourceCulture);
            }
        }

        internal static string SDE_TIFF1 {
            get {
                return ResourceManager.GetString("SDE_TIFF1", resourceCulture);
            }
        }

        internal static string SDE_TIJUANA_BAJA_CALIFORNIA {
            get {
                return ResourceManager.GetString("SDE_TIJUANA_BAJA_CALIFORNIA", resourceCulture);
            }
        }

        internal static string SDE_TIME {
            get {
                return ResourceManager.GetString("SDE_TIME", resourceCulture);
            }
        }

        internal static string SDE_TIME_AGE {
            get {
                return ResourceManager.GetString("SDE_TIME_AGE", resourceCulture);
            }
        }

        internal static string SDE_TIME_SOURCE {
            get {
                return ResourceManager.GetString("SDE_TIME_SOURCE", resourceCulture);
            }
        }

        internal static string SDE_TIME_SPAN {
            get {
                return ResourceManager.GetString("SDE_TIME_SPAN", resourceCulture);
            }
        }

        internal static string SDE_TIME_SPAN_ANALYZE {
            get {
                return ResourceManager.GetString("SDE_TIME_SPAN_ANALYZE", resourceCulture);
            }
        }

        internal static string SDE_TIME_SPAN_CANNOT {
            get {
                return ResourceManager.GetString("SDE_TIME_SPAN_CANNOT", resourceCulture);
            }
        }

        internal static string SDE_TIME_SPAN_NEW {
            get {
                return ResourceManager.GetString("SDE_TIME_SPAN_NEW", resourceCulture);
            }
        }

        internal static string SDE_TIME_SPENT {
            get {
                return ResourceManager.GetString("SDE_TIME_SPENT", resourceCulture);
            }
        }

        internal static string SDE_TIME_TO_LIVE {
            get {
                return ResourceManager.GetString("SDE_TIME_TO_LIVE", resourceCulture);
            }
        }

        internal static string SDE_TIME_ZONE {
            get {
                return ResourceManager.GetString("SDE_TIME_ZONE", resourceCulture);
            }
        }

        internal static string SDE_TIME1 {
            get {
                return ResourceManager.GetString("SDE_TIME1", resourceCulture);
            }
        }

        internal static string SDE_TIMEAGE {
            get {
                return ResourceManager.GetString("SDE_TIMEAGE", resourceCulture);
            }
        }

        internal static string SDE_TIMED_OUT_RETRIEVING {
            get {
                return ResourceManager.GetString("SDE_TIMED_OUT_RETRIEVING", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_BEFORE_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_BEFORE_CONTINUE", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_BETWEEN_5 {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_BETWEEN_5", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_FMTSTR_XDM {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_FMTSTR_XDM", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_OCCURRED_RETRIEVING {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_OCCURRED_RETRIEVING", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_OCCURRED_RETRIEVING1 {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_OCCURRED_RETRIEVING1", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_PER_PRINTER {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_PER_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_PER_SUBNET {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_PER_SUBNET", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT_RETRIES_XDM {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT_RETRIES_XDM", resourceCulture);
            }
        }

        internal static string SDE_TIMEOUT1 {
            get {
                return ResourceManager.GetString("SDE_TIMEOUT1", resourceCulture);
            }
        }

        internal static string SDE_TITLE_BAR_CONTENT {
            get {
                return ResourceManager.GetString("SDE_TITLE_BAR_CONTENT", resourceCulture);
            }
        }

        internal static string SDE_TITLE_BAR_OPTION {
            get {
                return ResourceManager.GetString("SDE_TITLE_BAR_OPTION", resourceCulture);
            }
        }

        internal static string SDE_TLS {
            get {
                return ResourceManager.GetString("SDE_TLS", resourceCulture);
            }
        }

        internal static string SDE_TO {
            get {
                return ResourceManager.GetString("SDE_TO", resourceCulture);
            }
        }

        internal static string SDE_TO_BEGIN_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_TO_BEGIN_INSTALLATION", resourceCulture);
            }
        }

        internal static string SDE_TO_CANCEL_REQUEST1 {
            get {
                return ResourceManager.GetString("SDE_TO_CANCEL_REQUEST1", resourceCulture);
            }
        }

        internal static string SDE_TO_CANCEL_REQUEST2 {
            get {
                return ResourceManager.GetString("SDE_TO_CANCEL_REQUEST2", resourceCulture);
            }
        }

        internal static string SDE_TO_CLEAR_OUT {
            get {
                return ResourceManager.GetString("SDE_TO_CLEAR_OUT", resourceCulture);
            }
        }

        internal static string SDE_TO_ENABLE_DISABLE {
            get {
                return ResourceManager.GetString("SDE_TO_ENABLE_DISABLE", resourceCulture);
            }
        }

        internal static string SDE_TO_ENABLE_FIRWARE {
            get {
                return ResourceManager.GetString("SDE_TO_ENABLE_FIRWARE", resourceCulture);
            }
        }

        internal static string SDE_TO_ENABLE_SERVICES {
            get {
                return ResourceManager.GetString("SDE_TO_ENABLE_SERVICES", resourceCulture);
            }
        }

        internal static string SDE_TO_ENSURE_CORRECT {
            get {
                return ResourceManager.GetString("SDE_TO_ENSURE_CORRECT", resourceCulture);
            }
        }

        internal static string SDE_TO_ENSURE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_TO_ENSURE_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_TO_FIELD_SECURITY {
            get {
                return ResourceManager.GetString("SDE_TO_FIELD_SECURITY", resourceCulture);
            }
        }

        internal static string SDE_TO_FIND_OUT {
            get {
                return ResourceManager.GetString("SDE_TO_FIND_OUT", resourceCulture);
            }
        }

        internal static string SDE_TO_IMPORT_MORE {
            get {
                return ResourceManager.GetString("SDE_TO_IMPORT_MORE", resourceCulture);
            }
        }
    }
}
