namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_MANAGE_SETTINGS_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_MANAGE_SETTINGS_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_UPDATES {
            get {
                return ResourceManager.GetString("SDE_MANAGE_UPDATES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_WINDOWS_QUEUE {
            get {
                return ResourceManager.GetString("SDE_MANAGE_WINDOWS_QUEUE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGE_OBREFEN_MOBILE {
            get {
                return ResourceManager.GetString("SDE_MANAGE_OBREFEN_MOBILE", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED {
            get {
                return ResourceManager.GetString("SDE_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_MANAGED_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_BY {
            get {
                return ResourceManager.GetString("SDE_MANAGED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_DEVICE_DATA {
            get {
                return ResourceManager.GetString("SDE_MANAGED_DEVICE_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_DEVICE_EXPORT {
            get {
                return ResourceManager.GetString("SDE_MANAGED_DEVICE_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_DEVICE_STATUS {
            get {
                return ResourceManager.GetString("SDE_MANAGED_DEVICE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_DEVICE_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_DEVICE_STATUS1", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_MANAGED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVER {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVER2 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVER2", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVER4 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVER4", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVERS {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVERS1 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVERS1", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_PRINT_SERVERS2 {
            get {
                return ResourceManager.GetString("SDE_MANAGED_PRINT_SERVERS2", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGED_SERVER_REMOVED {
            get {
                return ResourceManager.GetString("SDE_MANAGED_SERVER_REMOVED", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGEDUNMANAGED_DEVICE_FAILED {
            get {
                return ResourceManager.GetString("SDE_MANAGEDUNMANAGED_DEVICE_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_MANAGEDUNMANAGED_DEVICE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_MANAGEDUNMANAGED_DEVICE_SUCCESSFUL", resourceCulture);
            }
        }
        
        internal static string SDE_MANAUS {
            get {
                return ResourceManager.GetString("SDE_MANAUS", resourceCulture);
            }
        }
        
        internal static string SDE_MANDATE_HTTPS_HP {
            get {
                return ResourceManager.GetString("SDE_MANDATE_HTTPS_HP", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL {
            get {
                return ResourceManager.GetString("SDE_MANUAL", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_MANUAL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_ADDRESS_ENABLE {
            get {
                return ResourceManager.GetString("SDE_MANUAL_ADDRESS_ENABLE", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_ENTRY {
            get {
                return ResourceManager.GetString("SDE_MANUAL_ENTRY", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_ENTRY1 {
            get {
                return ResourceManager.GetString("SDE_MANUAL_ENTRY1", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_FEED_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_MANUAL_FEED_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_PRINTER_ADDITION {
            get {
                return ResourceManager.GetString("SDE_MANUAL_PRINTER_ADDITION", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_PROXY {
            get {
                return ResourceManager.GetString("SDE_MANUAL_PROXY", resourceCulture);
            }
        }
        
        internal static string SDE_MANUAL_REFRESH {
            get {
                return ResourceManager.GetString("SDE_MANUAL_REFRESH", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY {
            get {
                return ResourceManager.GetString("SDE_MANUALLY", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY_CLEAR_DATABASE {
            get {
                return ResourceManager.GetString("SDE_MANUALLY_CLEAR_DATABASE", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY_CLEAR_HISTORICAL {
            get {
                return ResourceManager.GetString("SDE_MANUALLY_CLEAR_HISTORICAL", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY_CLEARING_HISTORICAL {
            get {
                return ResourceManager.GetString("SDE_MANUALLY_CLEARING_HISTORICAL", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY_CLEARING_HISTORICAL1 {
            get {
                return ResourceManager.GetString("SDE_MANUALLY_CLEARING_HISTORICAL1", resourceCulture);
            }
        }
        
        internal static string SDE_MANUALLY_SPECIFIED_IP {
            get {
                return ResourceManager.GetString("SDE_MANUALLY_SPECIFIED_IP", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER_APPLICABILITY {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER_APPLICABILITY", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER_DEVICE_COUNT {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER_DEVICE_COUNT", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER_DEVICE_COUNT1 {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER_DEVICE_COUNT1", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER_DEVICE_COUNT2 {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER_DEVICE_COUNT2", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER_NAME {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURER1 {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURER1", resourceCulture);
            }
        }
        
        internal static string SDE_MANUFACTURERS {
            get {
                return ResourceManager.GetString("SDE_MANUFACTURERS", resourceCulture);
            }
        }
        
        internal static string SDE_MAP {
            get {
                return ResourceManager.GetString("SDE_MAP", resourceCulture);
            }
        }
        
        internal static string SDE_MAP_ACTIVE_DRECTORY {
            get {
                return ResourceManager.GetString("SDE_MAP_ACTIVE_DRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_MAPPINGS_RETRIEVED {
            get {
                return ResourceManager.GetString("SDE_MAPPINGS_RETRIEVED", resourceCulture);
            }
        }
        
        internal static string SDE_MAPS {
            get {
                return ResourceManager.GetString("SDE_MAPS", resourceCulture);
            }
        }
        
        internal static string SDE_MARCH {
            get {
                return ResourceManager.GetString("SDE_MARCH", resourceCulture);
            }
        }
        
        internal static string SDE_MARKER_INDEX {
            get {
                return ResourceManager.GetString("SDE_MARKER_INDEX", resourceCulture);
            }
        }
        
        internal static string SDE_MARKER_SUPPLY_MISSING {
            get {
                return ResourceManager.GetString("SDE_MARKER_SUPPLY_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_MARKING_TECHNOLOGY {
            get {
                return ResourceManager.GetString("SDE_MARKING_TECHNOLOGY", resourceCulture);
            }
        }
        
        internal static string SDE_MASK_ENTRIES_1 {
            get {
                return ResourceManager.GetString("SDE_MASK_ENTRIES_1", resourceCulture);
            }
        }
        
        internal static string SDE_MASK_ENTRIES_2 {
            get {
                return ResourceManager.GetString("SDE_MASK_ENTRIES_2", resourceCulture);
            }
        }
        
        internal static string SDE_MASSINTANT_UNSUCCESSFUL_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_MASSINTANT_UNSUCCESSFUL_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_MATCH_AGAINST_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_MATCH_AGAINST_DOCUMENT", resourceCulture);
            }
        }
        
        internal static string SDE_MATCH_ANY_LINES {
            get {
                return ResourceManager.GetString("SDE_MATCH_ANY_LINES", resourceCulture);
            }
        }
        
        internal static string SDE_MATCHES_ALL_EMAIL {
            get {
                return ResourceManager.GetString("SDE_MATCHES_ALL_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_MATCHES_ALL_EMAIL1 {
            get {
                return ResourceManager.GetString("SDE_MATCHES_ALL_EMAIL1", resourceCulture);
            }
        }
        
        internal static string SDE_MATCHES_JOHNSMITHCOMPANYCOM_JANESMITHCOMPANYCO {
            get {
                return ResourceManager.GetString("SDE_MATCHES_JOHNSMITHCOMPANYCOM_JANESMITHCOMPANYCO", resourceCulture);
            }
        }
        
        internal static string SDE_MAX {
            get {
                return ResourceManager.GetString("SDE_MAX", resourceCulture);
            }
        }
        
        internal static string SDE_MAX_CAPACITY {
            get {
                return ResourceManager.GetString("SDE_MAX_CAPACITY", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_30_BYPASS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_30_BYPASS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_ATTACHEMENT_SIZE {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_ATTACHEMENT_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_ATTACHMENT_SIZE {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_ATTACHMENT_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_ATTACHMENT_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_ATTACHMENT_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_ATTACHMENT_SIZE2 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_ATTACHMENT_SIZE2", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_ATTACHMENT_SIZE3 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_ATTACHMENT_SIZE3", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_CONNECTIONS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_CONNECTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_CONNECTIONS_PER {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_CONNECTIONS_PER", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FILE_SIZE10 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FILE_SIZE10", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FILE_SIZE2 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FILE_SIZE2", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FILE_SIZE8 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FILE_SIZE8", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FMTSTR_VALUES {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FMTSTR_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FRAGMENT_SIZE {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FRAGMENT_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_FRAGMENT_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_FRAGMENT_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_MESSAGE_SIZE {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_MESSAGE_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_MESSAGE_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_MESSAGE_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_CHANGES {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_CHANGES", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_CHANGES1 {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_CHANGES1", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_CONNECTIONS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_CONNECTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_DRIVERS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_DRIVERS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_EMAIL {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_EXPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_EXPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_ITEMS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_ITEMS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_MANAGED {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_MANAGED", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_METHODS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_METHODS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_SEARCH {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_SUB {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_SUB", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_TASKS {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_TASKS", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_NUMBER_TEMPLATES {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_NUMBER_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string SDE_MAXIMUM_PASSWORD_LENGTH {
            get {
                return ResourceManager.GetString("SDE_MAXIMUM_PASSWORD_LENGTH", resourceCulture);
            }
        }
        
        internal static string SDE_MAY {
            get {
                return ResourceManager.GetString("SDE_MAY", resourceCulture);
            }
        }
        
        internal static string SDE_MAY_ADDRESS_ONE {
            get {
                return ResourceManager.GetString("SDE_MAY_ADDRESS_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_MAY_NOT_BE {
            get {
                return ResourceManager.GetString("SDE_MAY_NOT_BE", resourceCulture);
            }
        }
        
        internal static string SDE_MB {
            get {
                return ResourceManager.GetString("SDE_MB", resourceCulture);
            }
        }
        
        internal static string SDE_MBSEC {
            get {
                return ResourceManager.GetString("SDE_MBSEC", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE {
            get {
                return ResourceManager.GetString("SDE_MCAFEE", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE_EMBEDDED_DEVICE {
            get {
                return ResourceManager.GetString("SDE_MCAFEE_EMBEDDED_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE_EMBEDDED_SECURITY {
            get {
                return ResourceManager.GetString("SDE_MCAFEE_EMBEDDED_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE_ENHANCED_SECURITY {
            get {
                return ResourceManager.GetString("SDE_MCAFEE_ENHANCED_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE_ENHANCED_SECURITY1 {
            get {
                return ResourceManager.GetString("SDE_MCAFEE_ENHANCED_SECURITY1", resourceCulture);
            }
        }
        
        internal static string SDE_MCAFEE_MAY_NOT {
            get {
                return ResourceManager.GetString("SDE_MCAFEE_MAY_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_MDNS_ENABLED {
            get {
                return ResourceManager.GetString("SDE_MDNS_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_MDNSBONJOUR {
            get {
                return ResourceManager.GetString("SDE_MDNSBONJOUR", resourceCulture);
            }
        }
        
        internal static string SDE_MEDIA {
            get {
                return ResourceManager.GetString("SDE_MEDIA", resourceCulture);
            }
        }
        
        internal static string SDE_MEDIA_ADMINISTRATION {
            get {
                return ResourceManager.GetString("SDE_MEDIA_ADMINISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_MEDIA_SIZE {
            get {
                return ResourceManager.GetString("SDE_MEDIA_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_MEDIUM {
            get {
                return ResourceManager.GetString("SDE_MEDIUM", resourceCulture);
            }
        }
        
        internal static string SDE_MEDIUM_RC4128BIT_3DES168BIT {
            get {
                return ResourceManager.GetString("SDE_MEDIUM_RC4128BIT_3DES168BIT", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_FILTER {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_FILTER_INCLUDES {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_FILTER_INCLUDES", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_FILTER_INDEPENDENT {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_FILTER_INDEPENDENT", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_INCLUDES_PARENTS {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_INCLUDES_PARENTS", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_INDEPENDENT_PARENT {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_INDEPENDENT_PARENT", resourceCulture);
            }
        }
        
        internal static string SDE_MEMBERSHIP_INHERITANCE {
            get {
                return ResourceManager.GetString("SDE_MEMBERSHIP_INHERITANCE", resourceCulture);
            }
        }
        
        internal static string SDE_MEMORY {
            get {
                return ResourceManager.GetString("SDE_MEMORY", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_BODY {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_BODY", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_DEFAULTS_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_DEFAULTS_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_ENCODING {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_ENCODING", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_SENT_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_SENT_SUCCESSFULLY", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_SUCCESSFULLY_SENT {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_SUCCESSFULLY_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_MESSAGE_TYPE {
            get {
                return ResourceManager.GetString("SDE_MESSAGE_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_MESSENGER_COMMUNICATION_FAILURE {
            get {
                return ResourceManager.GetString("SDE_MESSENGER_COMMUNICATION_FAILURE", resourceCulture);
            }
        }
        
        internal static string SDE_MESSENGER_COMMUNICATION_FAILURE1 {
            get {
                return ResourceManager.GetString("SDE_MESSENGER_COMMUNICATION_FAILURE1", resourceCulture);
            }
        }
        
        internal static string SDE_METER_BLACK_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_METER_BLACK_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_METER_COLOR_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_METER_COLOR_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_METER_EXPORT {
            get {
                return ResourceManager.GetString("SDE_METER_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_METER_SENT_DATE {
            get {
                return ResourceManager.GetString("SDE_METER_SENT_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_METER_TOTAL_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_METER_TOTAL_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_METERING_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_ASSEMBLY_DLL {
            get {
                return ResourceManager.GetString("SDE_METERING_ASSEMBLY_DLL", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_GROUP_MEMBER {
            get {
                return ResourceManager.GetString("SDE_METERING_GROUP_MEMBER", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_METERING_MUST_BE", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_NOTIFICATION_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_METERING_NOTIFICATION_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_METERING_REGISTRATION_STATUS {
            get {
                return ResourceManager.GetString("SDE_METERING_REGISTRATION_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_METERS {
            get {
                return ResourceManager.GetString("SDE_METERS", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_DUE_DATE {
            get {
                return ResourceManager.GetString("SDE_METERS_DUE_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_LAST_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_METERS_LAST_ATTEMPT", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_LAST_READ {
            get {
                return ResourceManager.GetString("SDE_METERS_LAST_READ", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_LAST_SENT {
            get {
                return ResourceManager.GetString("SDE_METERS_LAST_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_LAST_SENT1 {
            get {
                return ResourceManager.GetString("SDE_METERS_LAST_SENT1", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_REQUESTED_DATE {
            get {
                return ResourceManager.GetString("SDE_METERS_REQUESTED_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_SUCCESSFULLY_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_METERS_SUCCESSFULLY_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_SUCCESSFULLY_EXPORTED1 {
            get {
                return ResourceManager.GetString("SDE_METERS_SUCCESSFULLY_EXPORTED1", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_UNSUCCESSFULLY_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_METERS_UNSUCCESSFULLY_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_METERS_UNSUCCESSFULLY_EXPORTED1 {
            get {
                return ResourceManager.GetString("SDE_METERS_UNSUCCESSFULLY_EXPORTED1", resourceCulture);
            }
        }
        
        internal static string SDE_METHOD_SCANNING_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_METHOD_SCANNING_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_METHOD_SCANNING_SERVERS {
            get {
                return ResourceManager.GetString("SDE_METHOD_SCANNING_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_METHOD_SCANNING_SUBNETS {
            get {
                return ResourceManager.GetString("SDE_METHOD_SCANNING_SUBNETS", resourceCulture);
            }
        }
        
        internal static string SDE_METHOD_USED_RELEASING {
            get {
                return ResourceManager.GetString("SDE_METHOD_USED_RELEASING", resourceCulture);
            }
        }
        
        internal static string SDE_METHOD1 {
            get {
                return ResourceManager.GetString("SDE_METHOD1", resourceCulture);
            }
        }
        
        internal static string SDE_METRIC {
            get {
                return ResourceManager.GetString("SDE_METRIC", resourceCulture);
            }
        }
        
        internal static string SDE_MEXICO {
            get {
                return ResourceManager.GetString("SDE_MEXICO", resourceCulture);
            }
        }
        
        internal static string SDE_MICROMETERS {
            get {
                return ResourceManager.GetString("SDE_MICROMETERS", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_DLL_API {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_DLL_API", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_EXCEL_WORKSHEET {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_EXCEL_WORKSHEET", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_NETWORKING {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_NETWORKING_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_CONNECTION", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_NETWORKING_CONNECTION1 {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_CONNECTION1", resourceCulture);
            }
        }
        
        internal static string SDE_MICROSOFT_NETWORKING_CONNECTION2 {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_NETWORKING_CONNECTION2", resourceCulture);
            }
        }
    }
}
