namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_CONFIGURE_INSTALL_MOBILE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_INSTALL_MOBILE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_INTERNET_PROXY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_INTERNET_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_IP_ARP {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_IP_ARP", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_IP_BROADCAST {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_IP_BROADCAST", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_IP_EASY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_IP_EASY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_IP_EXCLUDE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_IP_EXCLUDE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_IP_SWEEP {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_IP_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_JTA {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_JTA_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_JTA_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_MANAGED_PRINT {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_MANAGED_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_MANUFACTURER_SPECIFIC {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_MANUFACTURER_SPECIFIC", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_PREFERENCES_JOB {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_PREFERENCES_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_PREFERENCES_JOB1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_PREFERENCES_JOB1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_PRINT_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_QUEUE_PROFILE {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_QUEUE_PROFILE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_REDISCOVER_KNOWN {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_REDISCOVER_KNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_REPORT {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_SITE_NAME {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_SITE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_SNMP_COMMUNITY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_SNMP_COMMUNITY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_USERS_BILLING {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_USERS_BILLING", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_USERS_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_USERS_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_OBREFEN_EASY {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_OBREFEN_EASY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_OBREFEN_EASY1 {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_OBREFEN_EASY1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_OBREFEN_PRINT {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_OBREFEN_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURE_OBREFEN_SUPPORT {
            get {
                return ResourceManager.GetString("SDE_CONFIGURE_OBREFEN_SUPPORT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM {
            get {
                return ResourceManager.GetString("SDE_CONFIRM", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_ACCEPTED {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_ACCEPTED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_ALL {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_ANY {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_ANY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CANCELLED {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CANCELLED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_APPLICATION1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_APPLICATION1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_HISTORICAL {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_HISTORICAL", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_PRINT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_QUEUED {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_QUEUED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_TRANSACTION {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_TRANSACTION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_CLEAR_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CLEAR_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_COMMUNICATION_ERROR {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_COMMUNICATION_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_ACTIVE {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_ACTIVE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_ALERT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_ALL14 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_ALL14", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_CHARGEBACK", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_CONFIGURATION1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_CONFIGURATION1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_CONFIGURATION2 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_CONFIGURATION2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_DISCOVERIES {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_DISCOVERIES", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_DISTRIBUTION {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_DISTRIBUTION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_FILTER {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_FMTSTR13 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_FMTSTR13", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_FMTSTR15 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_FMTSTR15", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_FMTSTR30 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_FMTSTR30", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_GROUP {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_QUEUE1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_QUEUE1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_QUEUES {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_QUEUES1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_QUEUES1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_QUEUES2 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_QUEUES2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_REPORTS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_UPGRADE1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_UPGRADE1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_USERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DELETE_VISUALIZATION {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DELETE_VISUALIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DISABLE_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DISABLE_AUTOMATIC", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_DISABLE_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_DISABLE_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_EMAIL_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_EMAIL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_ENABLE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_ENABLE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_ENABLE_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_ENABLE_FMTSTR1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_EXIT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_EXIT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_INSTALL_JTA {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_INSTALL_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_LOG_ASK {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_LOG_ASK", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_NEW_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_PASSWORD_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PASSWORD_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_PCT_PCT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PCT_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_PERMANENTLY_DELETE {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PERMANENTLY_DELETE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_PERMANENTLY_DELETE1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PERMANENTLY_DELETE1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REGISTER_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REGISTER_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REMOVE_CHARGEBACK1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REMOVE_CHARGEBACK1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REMOVE_FMTSTR12 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REMOVE_FMTSTR12", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REMOVE_FMTSTR30 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REMOVE_FMTSTR30", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REMOVE_JTA {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REMOVE_JTA", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REMOVE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REMOVE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REPLENISH_QUOTA {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REPLENISH_QUOTA", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_REQUEST_CANCELLATION1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_REQUEST_CANCELLATION1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESET_ALL2 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESET_ALL2", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESET_ALL3 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESET_ALL3", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESET_PCT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESET_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESET_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESET_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESTART_STOPPED {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESTART_STOPPED", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_RESTART_TASKS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_RESTART_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_START_IDLE {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_START_IDLE", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_START_MANAGING {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_START_MANAGING", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_STOP_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_STOP_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_STOP_MANAGING {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_STOP_MANAGING", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_STOP_RUNNING {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_STOP_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_STOP_RUNNING1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_STOP_RUNNING1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_STOP_TASKS {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_STOP_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRM_TIMED_OUT {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_TIMED_OUT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRMATION_EMAIL_WILL {
            get {
                return ResourceManager.GetString("SDE_CONFIRMATION_EMAIL_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRMATION_RESPONSE_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_CONFIRMATION_RESPONSE_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRMATION_RESPONSE_TIMEOUT1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRMATION_RESPONSE_TIMEOUT1", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRMATION_SERVICE_REQUEST {
            get {
                return ResourceManager.GetString("SDE_CONFIRMATION_SERVICE_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_CONFIRMATION_SHEET {
            get {
                return ResourceManager.GetString("SDE_CONFIRMATION_SHEET", resourceCulture);
            }
        }
        
        internal static string SDE_CONFLICT_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_CONFLICT_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_CONGRATULATIONS_HAVE_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_CONGRATULATIONS_HAVE_COMPLETED", resourceCulture);
            }
        }
        
        internal static string SDE_CONGRATULATIONS_HAVE_COMPLETED1 {
            get {
                return ResourceManager.GetString("SDE_CONGRATULATIONS_HAVE_COMPLETED1", resourceCulture);
            }
        }
        
        internal static string SDE_CONGRATULATIONS_HAVE_CORRECTLY {
            get {
                return ResourceManager.GetString("SDE_CONGRATULATIONS_HAVE_CORRECTLY", resourceCulture);
            }
        }
        
        internal static string SDE_CONGRATULATIONS_HAVE_SUCCESSFULLY1 {
            get {
                return ResourceManager.GetString("SDE_CONGRATULATIONS_HAVE_SUCCESSFULLY1", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECT {
            get {
                return ResourceManager.GetString("SDE_CONNECT", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECT_DIFFERENT_SERVER {
            get {
                return ResourceManager.GetString("SDE_CONNECT_DIFFERENT_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTING_OBREFEN_COMMUNICATIONS {
            get {
                return ResourceManager.GetString("SDE_CONNECTING_OBREFEN_COMMUNICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTION_FAILED {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTION_FMTSTR_PROXY {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_FMTSTR_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTION_MODE {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_MODE", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTION_REFUSED_BY {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_REFUSED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_CONNECTION_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_COUNTRY {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_COUNTRY", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_LANGUAGE", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_LANGUAGE_COUNTRY {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_LANGUAGE_COUNTRY", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_LOCKED {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_LOCKED", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_PRINTER_MIB {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_PRINTER_MIB", resourceCulture);
            }
        }
        
        internal static string SDE_CONSOLE_UNLOCKED {
            get {
                return ResourceManager.GetString("SDE_CONSOLE_UNLOCKED", resourceCulture);
            }
        }
        
        internal static string SDE_CONSUMABLE_INFO {
            get {
                return ResourceManager.GetString("SDE_CONSUMABLE_INFO", resourceCulture);
            }
        }
        
        internal static string SDE_CONSUMABLE_INFORMATION_NOT {
            get {
                return ResourceManager.GetString("SDE_CONSUMABLE_INFORMATION_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_CONSUMABLES {
            get {
                return ResourceManager.GetString("SDE_CONSUMABLES", resourceCulture);
            }
        }
        
        internal static string SDE_CONSUMABLES_0_UNSPECIFIED {
            get {
                return ResourceManager.GetString("SDE_CONSUMABLES_0_UNSPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_CONSUMABLES_NOT_TRACKED {
            get {
                return ResourceManager.GetString("SDE_CONSUMABLES_NOT_TRACKED", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT {
            get {
                return ResourceManager.GetString("SDE_CONTACT", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_EMAIL {
            get {
                return ResourceManager.GetString("SDE_CONTACT_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_CONTACT_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_INFORMATION_LICENSE {
            get {
                return ResourceManager.GetString("SDE_CONTACT_INFORMATION_LICENSE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_NAME {
            get {
                return ResourceManager.GetString("SDE_CONTACT_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_PHONE {
            get {
                return ResourceManager.GetString("SDE_CONTACT_PHONE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_TITLE {
            get {
                return ResourceManager.GetString("SDE_CONTACT_TITLE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTACT_US {
            get {
                return ResourceManager.GetString("SDE_CONTACT_US", resourceCulture);
            }
        }
        
        internal static string SDE_CONTAINS {
            get {
                return ResourceManager.GetString("SDE_CONTAINS", resourceCulture);
            }
        }
        
        internal static string SDE_CONTENT {
            get {
                return ResourceManager.GetString("SDE_CONTENT", resourceCulture);
            }
        }
        
        internal static string SDE_CONTENT_SIZE_BYTES {
            get {
                return ResourceManager.GetString("SDE_CONTENT_SIZE_BYTES", resourceCulture);
            }
        }
        
        internal static string SDE_CONTENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_CONTENT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTENTS {
            get {
                return ResourceManager.GetString("SDE_CONTENTS", resourceCulture);
            }
        }
        
        internal static string SDE_CONTEXT_NAME {
            get {
                return ResourceManager.GetString("SDE_CONTEXT_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_CONTINUE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTINUE_BUTTON {
            get {
                return ResourceManager.GetString("SDE_CONTINUE_BUTTON", resourceCulture);
            }
        }
        
        internal static string SDE_CONTINUE_PENDING {
            get {
                return ResourceManager.GetString("SDE_CONTINUE_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_CONTRACT_PRIORITY_TYPE {
            get {
                return ResourceManager.GetString("SDE_CONTRACT_PRIORITY_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTRAST {
            get {
                return ResourceManager.GetString("SDE_CONTRAST", resourceCulture);
            }
        }
        
        internal static string SDE_CONTRIBUTION_EACH_VALUE {
            get {
                return ResourceManager.GetString("SDE_CONTRIBUTION_EACH_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_CONTROL_ACTION {
            get {
                return ResourceManager.GetString("SDE_CONTROL_ACTION", resourceCulture);
            }
        }
        
        internal static string SDE_CONVERSION_TECHNOLOGY {
            get {
                return ResourceManager.GetString("SDE_CONVERSION_TECHNOLOGY", resourceCulture);
            }
        }
        
        internal static string SDE_CONVERT_CONFIRM_NOTIFY {
            get {
                return ResourceManager.GetString("SDE_CONVERT_CONFIRM_NOTIFY", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED {
            get {
                return ResourceManager.GetString("SDE_COPIED", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_2_SIDED {
            get {
                return ResourceManager.GetString("SDE_COPIED_2_SIDED", resourceCulture);
            }
        }
        
        internal static string SDE_COPIED_2_SIDED2 {
            get {
                return ResourceManager.GetString("SDE_COPIED_2_SIDED2", resourceCulture);
            }
        }
    }
}
