namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_IPX_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_IPX_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_ADDRESSES_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_IPX_ADDRESSES_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_ADDRESSES_DISCOVERY1 {
            get {
                return ResourceManager.GetString("SDE_IPX_ADDRESSES_DISCOVERY1", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_ADDRESSES_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IPX_ADDRESSES_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_BASED_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_IPX_BASED_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWARE_SERVER {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWARE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWARE_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWARE_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWARE_SERVERS {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWARE_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_MUST {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_MUST1 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN1 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN1", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN2 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN2", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN3 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN3", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN4 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN4", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN5 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN5", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORK_SCAN6 {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORK_SCAN6", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_NETWORKED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_IPX_NETWORKED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_PRINT_SERVER {
            get {
                return ResourceManager.GetString("SDE_IPX_PRINT_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_PRINTER_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_IPX_PRINTER_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_SERVERS {
            get {
                return ResourceManager.GetString("SDE_IPX_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_SERVERS_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_IPX_SERVERS_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_SERVERS_DISCOVERY1 {
            get {
                return ResourceManager.GetString("SDE_IPX_SERVERS_DISCOVERY1", resourceCulture);
            }
        }
        
        internal static string SDE_IPX_SERVERS_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IPX_SERVERS_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_IRELAND {
            get {
                return ResourceManager.GetString("SDE_IRELAND", resourceCulture);
            }
        }
        
        internal static string SDE_IRKUTSK_ULAAN_BATAAR {
            get {
                return ResourceManager.GetString("SDE_IRKUTSK_ULAAN_BATAAR", resourceCulture);
            }
        }
        
        internal static string SDE_IS_CHARGEBACK_ENTRY {
            get {
                return ResourceManager.GetString("SDE_IS_CHARGEBACK_ENTRY", resourceCulture);
            }
        }
        
        internal static string SDE_IS_DATABASE_LOCATED {
            get {
                return ResourceManager.GetString("SDE_IS_DATABASE_LOCATED", resourceCulture);
            }
        }
        
        internal static string SDE_IS_EMPTY {
            get {
                return ResourceManager.GetString("SDE_IS_EMPTY", resourceCulture);
            }
        }
        
        internal static string SDE_IS_ENABLED_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_IS_ENABLED_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_IS_EXACTLY {
            get {
                return ResourceManager.GetString("SDE_IS_EXACTLY", resourceCulture);
            }
        }
        
        internal static string SDE_IS_LEASED {
            get {
                return ResourceManager.GetString("SDE_IS_LEASED", resourceCulture);
            }
        }
        
        internal static string SDE_IS_NOT_EMPTY {
            get {
                return ResourceManager.GetString("SDE_IS_NOT_EMPTY", resourceCulture);
            }
        }
        
        internal static string SDE_IS_NOT_EXACTLY {
            get {
                return ResourceManager.GetString("SDE_IS_NOT_EXACTLY", resourceCulture);
            }
        }
        
        internal static string SDE_IS_NOT_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_IS_NOT_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_IS_OK_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_IS_OK_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_IS_REPLENISHING {
            get {
                return ResourceManager.GetString("SDE_IS_REPLENISHING", resourceCulture);
            }
        }
        
        internal static string SDE_IS_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_IS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_ISCHARGEBACKENTRYRESTRICTED {
            get {
                return ResourceManager.GetString("SDE_ISCHARGEBACKENTRYRESTRICTED", resourceCulture);
            }
        }
        
        internal static string SDE_ISLAMABAD_KARACHI_TASHKENT {
            get {
                return ResourceManager.GetString("SDE_ISLAMABAD_KARACHI_TASHKENT", resourceCulture);
            }
        }
        
        internal static string SDE_ISO_10180COMPLIANT_STANDARD {
            get {
                return ResourceManager.GetString("SDE_ISO_10180COMPLIANT_STANDARD", resourceCulture);
            }
        }
        
        internal static string SDE_ISO_6429COMPLIANT_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_ISO_6429COMPLIANT_INTERPRETER", resourceCulture);
            }
        }
        
        internal static string SDE_ISO2022JP {
            get {
                return ResourceManager.GetString("SDE_ISO2022JP", resourceCulture);
            }
        }
        
        internal static string SDE_ISO2022KR {
            get {
                return ResourceManager.GetString("SDE_ISO2022KR", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88591 {
            get {
                return ResourceManager.GetString("SDE_ISO88591", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88592 {
            get {
                return ResourceManager.GetString("SDE_ISO88592", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88593 {
            get {
                return ResourceManager.GetString("SDE_ISO88593", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88594 {
            get {
                return ResourceManager.GetString("SDE_ISO88594", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88595 {
            get {
                return ResourceManager.GetString("SDE_ISO88595", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88596 {
            get {
                return ResourceManager.GetString("SDE_ISO88596", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88597 {
            get {
                return ResourceManager.GetString("SDE_ISO88597", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88598 {
            get {
                return ResourceManager.GetString("SDE_ISO88598", resourceCulture);
            }
        }
        
        internal static string SDE_ISO88599 {
            get {
                return ResourceManager.GetString("SDE_ISO88599", resourceCulture);
            }
        }
        
        internal static string SDE_ISSUE_COMMUNICATING_XSM {
            get {
                return ResourceManager.GetString("SDE_ISSUE_COMMUNICATING_XSM", resourceCulture);
            }
        }
        
        internal static string SDE_ISSUED_BY {
            get {
                return ResourceManager.GetString("SDE_ISSUED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_ISSUED_TO {
            get {
                return ResourceManager.GetString("SDE_ISSUED_TO", resourceCulture);
            }
        }
        
        internal static string SDE_IT_RECOMMENDED_BACKUP1 {
            get {
                return ResourceManager.GetString("SDE_IT_RECOMMENDED_BACKUP1", resourceCulture);
            }
        }
        
        internal static string SDE_IT_RECOMMENDED_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_IT_RECOMMENDED_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_ITALIAN {
            get {
                return ResourceManager.GetString("SDE_ITALIAN", resourceCulture);
            }
        }
        
        internal static string SDE_ITALIAN_ITALY_IT {
            get {
                return ResourceManager.GetString("SDE_ITALIAN_ITALY_IT", resourceCulture);
            }
        }
        
        internal static string SDE_ITALIAN_SWITZERLAND_ITCH {
            get {
                return ResourceManager.GetString("SDE_ITALIAN_SWITZERLAND_ITCH", resourceCulture);
            }
        }
        
        internal static string SDE_ITALY {
            get {
                return ResourceManager.GetString("SDE_ITALY", resourceCulture);
            }
        }
        
        internal static string SDE_ITEM_BE_SELECTED {
            get {
                return ResourceManager.GetString("SDE_ITEM_BE_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_ITEM_BEING_COPIED {
            get {
                return ResourceManager.GetString("SDE_ITEM_BEING_COPIED", resourceCulture);
            }
        }
        
        internal static string SDE_ITEM_FMTSTR_OF {
            get {
                return ResourceManager.GetString("SDE_ITEM_FMTSTR_OF", resourceCulture);
            }
        }
        
        internal static string SDE_ITEMS {
            get {
                return ResourceManager.GetString("SDE_ITEMS", resourceCulture);
            }
        }
        
        internal static string SDE_ITEMS_ONLY_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_ITEMS_ONLY_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_ITEMS_ONLY_SUPPORTED1 {
            get {
                return ResourceManager.GetString("SDE_ITEMS_ONLY_SUPPORTED1", resourceCulture);
            }
        }
        
        internal static string SDE_IVORY {
            get {
                return ResourceManager.GetString("SDE_IVORY", resourceCulture);
            }
        }
        
        internal static string SDE_JAM_RECOVERY {
            get {
                return ResourceManager.GetString("SDE_JAM_RECOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_JANITORIAL {
            get {
                return ResourceManager.GetString("SDE_JANITORIAL", resourceCulture);
            }
        }
        
        internal static string SDE_JANUARY {
            get {
                return ResourceManager.GetString("SDE_JANUARY", resourceCulture);
            }
        }
        
        internal static string SDE_JAPAN {
            get {
                return ResourceManager.GetString("SDE_JAPAN", resourceCulture);
            }
        }
        
        internal static string SDE_JAPANESE {
            get {
                return ResourceManager.GetString("SDE_JAPANESE", resourceCulture);
            }
        }
        
        internal static string SDE_JAPANESE_JA {
            get {
                return ResourceManager.GetString("SDE_JAPANESE_JA", resourceCulture);
            }
        }
        
        internal static string SDE_JAPANESE_ROMAJI {
            get {
                return ResourceManager.GetString("SDE_JAPANESE_ROMAJI", resourceCulture);
            }
        }
        
        internal static string SDE_JERUSALEM {
            get {
                return ResourceManager.GetString("SDE_JERUSALEM", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B4 {
            get {
                return ResourceManager.GetString("SDE_JIS_B4", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B4_257 {
            get {
                return ResourceManager.GetString("SDE_JIS_B4_257", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B5 {
            get {
                return ResourceManager.GetString("SDE_JIS_B5", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B5_182 {
            get {
                return ResourceManager.GetString("SDE_JIS_B5_182", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B5_1821 {
            get {
                return ResourceManager.GetString("SDE_JIS_B5_1821", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B6_128 {
            get {
                return ResourceManager.GetString("SDE_JIS_B6_128", resourceCulture);
            }
        }
        
        internal static string SDE_JIS_B6_1281 {
            get {
                return ResourceManager.GetString("SDE_JIS_B6_1281", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_AGENT {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_CONFIGURATIONS {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_CONFIGURATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_DATA {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_DATA1 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_DATA1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_DATA2 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_DATA2", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_DATA3 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_DATA3", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_LOG {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_LOG1 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_LOG1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_PREFERENCE {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_PREFERENCE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_QUEUE {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_QUEUE1 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_QUEUE1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING_REPORT {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUNTING1 {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUNTING1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACCOUTING_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_JOB_ACCOUTING_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ACTIVATED_WAKES {
            get {
                return ResourceManager.GetString("SDE_JOB_ACTIVATED_WAKES", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_BASED_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_JOB_BASED_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_COMPLETION_TIME {
            get {
                return ResourceManager.GetString("SDE_JOB_COMPLETION_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_CONFIRMATION_REPLY {
            get {
                return ResourceManager.GetString("SDE_JOB_CONFIRMATION_REPLY", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_CONFIRMATION_SHEET {
            get {
                return ResourceManager.GetString("SDE_JOB_CONFIRMATION_SHEET", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_CONFIRMATION_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_JOB_CONFIRMATION_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_CONTROLS {
            get {
                return ResourceManager.GetString("SDE_JOB_CONTROLS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_COVER_SHEET {
            get {
                return ResourceManager.GetString("SDE_JOB_COVER_SHEET", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_DATA_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_JOB_DATA_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_DESTINATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_JOB_DESTINATION_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_DESTINATION_TYPE {
            get {
                return ResourceManager.GetString("SDE_JOB_DESTINATION_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_DEVICE_COMPLETION {
            get {
                return ResourceManager.GetString("SDE_JOB_DEVICE_COMPLETION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_ERROR_SHEET {
            get {
                return ResourceManager.GetString("SDE_JOB_ERROR_SHEET", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_HOLD_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_JOB_HOLD_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_LIMIT_WEB {
            get {
                return ResourceManager.GetString("SDE_JOB_LIMIT_WEB", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_LIMITS {
            get {
                return ResourceManager.GetString("SDE_JOB_LIMITS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_LOG {
            get {
                return ResourceManager.GetString("SDE_JOB_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_MONITORING_ALERT {
            get {
                return ResourceManager.GetString("SDE_JOB_MONITORING_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_OWNER_USER {
            get {
                return ResourceManager.GetString("SDE_JOB_OWNER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_PRICE {
            get {
                return ResourceManager.GetString("SDE_JOB_PRICE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_RETENTION {
            get {
                return ResourceManager.GetString("SDE_JOB_RETENTION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_SCHEDULED_WAKES {
            get {
                return ResourceManager.GetString("SDE_JOB_SCHEDULED_WAKES", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_SPLITTING_BOUNDARY {
            get {
                return ResourceManager.GetString("SDE_JOB_SPLITTING_BOUNDARY", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_STATUS {
            get {
                return ResourceManager.GetString("SDE_JOB_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_STATUS_PATHWAY {
            get {
                return ResourceManager.GetString("SDE_JOB_STATUS_PATHWAY", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_STORAGE_LIMIT {
            get {
                return ResourceManager.GetString("SDE_JOB_STORAGE_LIMIT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_SUBMISSION_TIME {
            get {
                return ResourceManager.GetString("SDE_JOB_SUBMISSION_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_AGENT {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_AGENT1 {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_AGENT1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_ALERTS {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_CAN {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_DATA {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_DATA2 {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_DATA2", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_PREFERENCE {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_PREFERENCE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_QUEUE {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_REPORT {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_REPORT2 {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_REPORT2", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_REPORTING {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_REPORTING", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_REPORTS {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TRACKING_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_JOB_TRACKING_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TYPE {
            get {
                return ResourceManager.GetString("SDE_JOB_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_TYPES {
            get {
                return ResourceManager.GetString("SDE_JOB_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_JOB_VALIDATION_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_JOB_VALIDATION_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_JOBS {
            get {
                return ResourceManager.GetString("SDE_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_JOBS_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_JOBS_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_JOBS_FLAGGED {
            get {
                return ResourceManager.GetString("SDE_JOBS_FLAGGED", resourceCulture);
            }
        }
        
        internal static string SDE_JOBS_RETRIEVED {
            get {
                return ResourceManager.GetString("SDE_JOBS_RETRIEVED", resourceCulture);
            }
        }
        
        internal static string SDE_JOBSUSER {
            get {
                return ResourceManager.GetString("SDE_JOBSUSER", resourceCulture);
            }
        }
        
        internal static string SDE_JOINT_PHOTOGRAPHIC_EXPERTS {
            get {
                return ResourceManager.GetString("SDE_JOINT_PHOTOGRAPHIC_EXPERTS", resourceCulture);
            }
        }
        
        internal static string SDE_JORDAN {
            get {
                return ResourceManager.GetString("SDE_JORDAN", resourceCulture);
            }
        }
        
        internal static string SDE_JPEG {
            get {
                return ResourceManager.GetString("SDE_JPEG", resourceCulture);
            }
        }
        
        internal static string SDE_JPEG_JPG {
            get {
                return ResourceManager.GetString("SDE_JPEG_JPG", resourceCulture);
            }
        }
        
        internal static string SDE_JPG {
            get {
                return ResourceManager.GetString("SDE_JPG", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_ALREADY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_JTA_ALREADY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_INSTALLATION_PCTFAILED {
            get {
                return ResourceManager.GetString("SDE_JTA_INSTALLATION_PCTFAILED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_JTA_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_NO_LONGER {
            get {
                return ResourceManager.GetString("SDE_JTA_NO_LONGER", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_JTA_NOT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_REPORTING_SERVER {
            get {
                return ResourceManager.GetString("SDE_JTA_REPORTING_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_STATUS {
            get {
                return ResourceManager.GetString("SDE_JTA_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_STATUS_DATE {
            get {
                return ResourceManager.GetString("SDE_JTA_STATUS_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_SUCCESSFULLY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_JTA_SUCCESSFULLY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_SUCCESSFULLY_REMOVED {
            get {
                return ResourceManager.GetString("SDE_JTA_SUCCESSFULLY_REMOVED", resourceCulture);
            }
        }
        
        internal static string SDE_JTA_VERSION {
            get {
                return ResourceManager.GetString("SDE_JTA_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_JULY {
            get {
                return ResourceManager.GetString("SDE_JULY", resourceCulture);
            }
        }
        
        internal static string SDE_JUNE {
            get {
                return ResourceManager.GetString("SDE_JUNE", resourceCulture);
            }
        }
        
        internal static string SDE_JUNG_SOFT_URL {
            get {
                return ResourceManager.GetString("SDE_JUNG_SOFT_URL", resourceCulture);
            }
        }
        
        internal static string SDE_JUNG_UNIVERSAL_NETWORKGRAPH {
            get {
                return ResourceManager.GetString("SDE_JUNG_UNIVERSAL_NETWORKGRAPH", resourceCulture);
            }
        }
    }
}
