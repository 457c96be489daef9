namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_EDGE_ERASE_VALUE {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_VALUES {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_EDGE_ERASE_VALUES1 {
            get {
                return ResourceManager.GetString("SDE_EDGE_ERASE_VALUES1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT {
            get {
                return ResourceManager.GetString("SDE_EDIT", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_EDIT_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_EDIT_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_ASSET_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_EDIT_ASSET_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_ASSET_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_ASSET_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_EDIT_CHARGEBACK_CODE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_CONFIGURATIO_TASK {
            get {
                return ResourceManager.GetString("SDE_EDIT_CONFIGURATIO_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_EDIT_CONFIGURATION_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_EDIT_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_EDIT_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_DISTRIBUTION_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_EDIT_DISTRIBUTION_DESTINATION", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_DOCUMENT_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_EDIT_DOCUMENT_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_DRIVER_QUEUE {
            get {
                return ResourceManager.GetString("SDE_EDIT_DRIVER_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_EXPRESSION {
            get {
                return ResourceManager.GetString("SDE_EDIT_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_FROM_FIELD {
            get {
                return ResourceManager.GetString("SDE_EDIT_FROM_FIELD", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_FROM_FIELD1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_FROM_FIELD1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_INCIDENT {
            get {
                return ResourceManager.GetString("SDE_EDIT_INCIDENT", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_EDIT_JOB_ACCOUNTING", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_JOB_ACCOUNTING1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_JOB_ACCOUNTING1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PRINTER_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_EDIT_PRINTER_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PRINTER_DEFAULT1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_PRINTER_DEFAULT1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PRINTER_DEFAULT2 {
            get {
                return ResourceManager.GetString("SDE_EDIT_PRINTER_DEFAULT2", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PRINTER_EMAIL {
            get {
                return ResourceManager.GetString("SDE_EDIT_PRINTER_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PRINTER_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_PRINTER_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROFILE1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROFILE1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROPERTIES_QUEUE {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROPERTIES_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROTOCOL_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROTOCOL_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROTOCOL_CONFIGURATION1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROTOCOL_CONFIGURATION1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_PROTOCOL_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_PROTOCOL_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_QUEUE_EMAIL {
            get {
                return ResourceManager.GetString("SDE_EDIT_QUEUE_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SCAN_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_SCAN_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SCAN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_EDIT_SCAN_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SCAN_SERVICES1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_SCAN_SERVICES1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SCAN_SERVICES2 {
            get {
                return ResourceManager.GetString("SDE_EDIT_SCAN_SERVICES2", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SCAN_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_EDIT_SCAN_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SECURITY_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_EDIT_SECURITY_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SECURITY_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EDIT_SECURITY_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SELECTED_APEOS {
            get {
                return ResourceManager.GetString("SDE_EDIT_SELECTED_APEOS", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SELECTED_EIP {
            get {
                return ResourceManager.GetString("SDE_EDIT_SELECTED_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_SELECTED_ITEM1 {
            get {
                return ResourceManager.GetString("SDE_EDIT_SELECTED_ITEM1", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_EDIT_TEMPLATE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_TRAPS {
            get {
                return ResourceManager.GetString("SDE_EDIT_TRAPS", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_TRAPS_PRINTER {
            get {
                return ResourceManager.GetString("SDE_EDIT_TRAPS_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_EDIT_UPGRADE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT_USER {
            get {
                return ResourceManager.GetString("SDE_EDIT_USER", resourceCulture);
            }
        }
        
        internal static string SDE_EDIT3 {
            get {
                return ResourceManager.GetString("SDE_EDIT3", resourceCulture);
            }
        }
        
        internal static string SDE_EFFECTIVE_POLICY_DETERMINED {
            get {
                return ResourceManager.GetString("SDE_EFFECTIVE_POLICY_DETERMINED", resourceCulture);
            }
        }
        
        internal static string SDE_EFFECTIVE_POLICY_MOST {
            get {
                return ResourceManager.GetString("SDE_EFFECTIVE_POLICY_MOST", resourceCulture);
            }
        }
        
        internal static string SDE_EFFECTIVE_QUEUE_PUBLISHING {
            get {
                return ResourceManager.GetString("SDE_EFFECTIVE_QUEUE_PUBLISHING", resourceCulture);
            }
        }
        
        internal static string SDE_EFI {
            get {
                return ResourceManager.GetString("SDE_EFI", resourceCulture);
            }
        }
        
        internal static string SDE_EFI_DEVICE_BASED {
            get {
                return ResourceManager.GetString("SDE_EFI_DEVICE_BASED", resourceCulture);
            }
        }
        
        internal static string SDE_EFI_DEVICE_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_EFI_DEVICE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_EG_CNLDAP {
            get {
                return ResourceManager.GetString("SDE_EG_CNLDAP", resourceCulture);
            }
        }
        
        internal static string SDE_EG_DCACMEDCCOM {
            get {
                return ResourceManager.GetString("SDE_EG_DCACMEDCCOM", resourceCulture);
            }
        }
        
        internal static string SDE_EG_DEVICE_WITHOUT {
            get {
                return ResourceManager.GetString("SDE_EG_DEVICE_WITHOUT", resourceCulture);
            }
        }
        
        internal static string SDE_EG_SERVERPATH {
            get {
                return ResourceManager.GetString("SDE_EG_SERVERPATH", resourceCulture);
            }
        }
        
        internal static string SDE_EG_SMACCOUNTNAMELDAP {
            get {
                return ResourceManager.GetString("SDE_EG_SMACCOUNTNAMELDAP", resourceCulture);
            }
        }
        
        internal static string SDE_EG1 {
            get {
                return ResourceManager.GetString("SDE_EG1", resourceCulture);
            }
        }
        
        internal static string SDE_EGYPT {
            get {
                return ResourceManager.GetString("SDE_EGYPT", resourceCulture);
            }
        }
        
        internal static string SDE_EIP {
            get {
                return ResourceManager.GetString("SDE_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_EIP_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATION_EASY {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATION_EASY", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATION_PCT {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATION_PCT", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATION_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATION_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATION_SUBMIT {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATION_SUBMIT", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATION_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATION_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_EIP_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_BROWSER_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_EIP_BROWSER_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_EIP_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_EIP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_PRINTER {
            get {
                return ResourceManager.GetString("SDE_EIP_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_EIP_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_VERSION {
            get {
                return ResourceManager.GetString("SDE_EIP_VERSION", resourceCulture);
            }
        }
        
        internal static string SDE_EIP_WEB_SERVICES {
            get {
                return ResourceManager.GetString("SDE_EIP_WEB_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_EITHER_CHANGE_SERVERS {
            get {
                return ResourceManager.GetString("SDE_EITHER_CHANGE_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_EITHER_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("SDE_EITHER_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_EKATERINBURG {
            get {
                return ResourceManager.GetString("SDE_EKATERINBURG", resourceCulture);
            }
        }
        
        internal static string SDE_ELECTROEROSION {
            get {
                return ResourceManager.GetString("SDE_ELECTROEROSION", resourceCulture);
            }
        }
        
        internal static string SDE_ELECTROPHOTOGRAPHIC_LASER {
            get {
                return ResourceManager.GetString("SDE_ELECTROPHOTOGRAPHIC_LASER", resourceCulture);
            }
        }
        
        internal static string SDE_ELECTROPHOTOGRAPHIC_LED {
            get {
                return ResourceManager.GetString("SDE_ELECTROPHOTOGRAPHIC_LED", resourceCulture);
            }
        }
        
        internal static string SDE_ELECTROPHOTOGRAPHIC_OTHER {
            get {
                return ResourceManager.GetString("SDE_ELECTROPHOTOGRAPHIC_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_ELECTROSTATIC {
            get {
                return ResourceManager.GetString("SDE_ELECTROSTATIC", resourceCulture);
            }
        }
        
        internal static string SDE_ELEMENT_CHANGED {
            get {
                return ResourceManager.GetString("SDE_ELEMENT_CHANGED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL {
            get {
                return ResourceManager.GetString("SDE_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS_BOOK {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS_BOOK", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS_ENABLED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS_ENTERED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS_ENTERED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESS6 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS6", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ADDRESSES_MUST {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESSES_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERT_FORMAT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERT_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS_ENABLED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS_GENERATED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS_REPORT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS_STATUS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_ALERTS1 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ALERTS1", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_CANNOT_BE2 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_CANNOT_BE2", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_EXPORT_TOO {
            get {
                return ResourceManager.GetString("SDE_EMAIL_EXPORT_TOO", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_EXTERNAL_SERVER {
            get {
                return ResourceManager.GetString("SDE_EMAIL_EXTERNAL_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_EXTERNAL_SERVERS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_EXTERNAL_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_FILTERING {
            get {
                return ResourceManager.GetString("SDE_EMAIL_FILTERING", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_IMAGES_SENT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_IMAGES_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_IMAGES_SENT1 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_IMAGES_SENT1", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_INCIDENT_DETAILS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_INCIDENT_DETAILS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_INFORMATION_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_INFORMATION_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_LOG {
            get {
                return ResourceManager.GetString("SDE_EMAIL_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_MESSAGE_BODY {
            get {
                return ResourceManager.GetString("SDE_EMAIL_MESSAGE_BODY", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_MESSAGE_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_MESSAGE_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_NOTE_NOT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_NOTE_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_NOTIFICATION {
            get {
                return ResourceManager.GetString("SDE_EMAIL_NOTIFICATION", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_NOTIFICATION_WITHOUT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_NOTIFICATION_WITHOUT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_NOTIFICATION1 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_NOTIFICATION1", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_PRINTER_INSTALLATION {
            get {
                return ResourceManager.GetString("SDE_EMAIL_PRINTER_INSTALLATION", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_RECIPIENTS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_RECIPIENTS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_RECIPIENTS2 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_RECIPIENTS2", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_REPLY_ENABLED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_REPLY_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SENDER_ACCESS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SENDER_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SENT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SENT2 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SENT2", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SENT3 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SENT3", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SERVERS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_SUBJECT_NOT {
            get {
                return ResourceManager.GetString("SDE_EMAIL_SUBJECT_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_TEST_CONDUCTED {
            get {
                return ResourceManager.GetString("SDE_EMAIL_TEST_CONDUCTED", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL_TEST_CONDUCTED1 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_TEST_CONDUCTED1", resourceCulture);
            }
        }
        
        internal static string SDE_EMAIL1 {
            get {
                return ResourceManager.GetString("SDE_EMAIL1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBED_FONTS {
            get {
                return ResourceManager.GetString("SDE_EMBED_FONTS", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_CAPABLE {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_CAPABLE", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMAGES {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMAGES1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMAGES1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMAGES2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMAGES2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMPRESSIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMPRESSIONS2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMPRESSIONS2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_IMPRESSIONS3 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_IMPRESSIONS3", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_LARGE {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_LARGE", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_LARGE1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_LARGE1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_LARGE2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_LARGE2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_LARGE3 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_LARGE3", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_MODEM {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_MODEM", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_MUST {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_MUST1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_PHONE {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_PHONE", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_PHONE1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_PHONE1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_RECEIVED", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_RECEIVED1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_RECEIVED1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_RECEIVED2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_RECEIVED2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_RECIEVED {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_RECIEVED", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_SENT {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_SENT1 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_SENT1", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_SENT2 {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_SENT2", resourceCulture);
            }
        }
        
        internal static string SDE_EMBEDDED_FAX_STATUS {
            get {
                return ResourceManager.GetString("SDE_EMBEDDED_FAX_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_EMPTY {
            get {
                return ResourceManager.GetString("SDE_EMPTY", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE {
            get {
                return ResourceManager.GetString("SDE_ENABLE", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE_ALL_EIP {
            get {
                return ResourceManager.GetString("SDE_ENABLE_ALL_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE_ALTERNATE_ACCESS {
            get {
                return ResourceManager.GetString("SDE_ENABLE_ALTERNATE_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE_AUTO_JOB {
            get {
                return ResourceManager.GetString("SDE_ENABLE_AUTO_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE_AUTO_SELECTION {
            get {
                return ResourceManager.GetString("SDE_ENABLE_AUTO_SELECTION", resourceCulture);
            }
        }
        
        internal static string SDE_ENABLE_AUTOMATIC_METER {
            get {
                return ResourceManager.GetString("SDE_ENABLE_AUTOMATIC_METER", resourceCulture);
            }
        }
    }
}
