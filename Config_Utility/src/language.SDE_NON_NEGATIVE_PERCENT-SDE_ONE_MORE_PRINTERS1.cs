namespace Config_Utility {
    internal partial class language {
        
        /// <summary>
        /// Each property here returns the text stored under the key in its string literal. The
        /// literal, not the property name, is what finds the entry, so a rename must change both or
        /// the lookup silently misses. GetString returns null when neither the chosen culture nor
        /// any fallback holds the key, so callers get null rather than an exception for a missing
        /// entry.
        /// </summary>
        internal static string SDE_NON_NEGATIVE_PERCENT {
            get {
                // When resourceCulture is null, ResourceManager uses the thread's current UI
                // culture. It falls back from the specific culture to its parent and then to the
                // neutral resources before giving up.
                return ResourceManager.GetString("SDE_NON_NEGATIVE_PERCENT", resourceCulture);
            }
        }
        
        internal static string SDE_NON_NETWORKED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_NON_NETWORKED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_NON_SECURE {
            get {
                return ResourceManager.GetString("SDE_NON_SECURE", resourceCulture);
            }
        }
        
        internal static string SDE_NONCOMPLIANT {
            get {
                return ResourceManager.GetString("SDE_NONCOMPLIANT", resourceCulture);
            }
        }
        
        internal static string SDE_NONCOMPLIANT_ERROR_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_NONCOMPLIANT_ERROR_RECEIVED", resourceCulture);
            }
        }
        
        internal static string SDE_NONCOMPLIANT_WARNING_RECEIVED {
            get {
                return ResourceManager.GetString("SDE_NONCOMPLIANT_WARNING_RECEIVED", resourceCulture);
            }
        }
        
        internal static string SDE_NONCRITICAL_FAULT_MAY {
            get {
                return ResourceManager.GetString("SDE_NONCRITICAL_FAULT_MAY", resourceCulture);
            }
        }
        
        internal static string SDE_NONE {
            get {
                return ResourceManager.GetString("SDE_NONE", resourceCulture);
            }
        }
        
        internal static string SDE_NONE_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NONE_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NONE_NO_CONVERSION {
            get {
                return ResourceManager.GetString("SDE_NONE_NO_CONVERSION", resourceCulture);
            }
        }
        
        internal static string SDE_NONE_STANDARD_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_NONE_STANDARD_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_NONE_USE_IPV4 {
            get {
                return ResourceManager.GetString("SDE_NONE_USE_IPV4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered keys are separate entries with their own translations. SDE_NONE, SDE_NONE1
        /// and SDE_NONE2 may differ in wording, so one cannot stand in for another.
        /// </summary>
        internal static string SDE_NONE1 {
            get {
                return ResourceManager.GetString("SDE_NONE1", resourceCulture);
            }
        }
        
        internal static string SDE_NONE2 {
            get {
                return ResourceManager.GetString("SDE_NONE2", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTING_DEVICE {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTING_DEVICES {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffix is part of the key string. Numbering that skips or repeats a number
        /// still works, provided each literal matches an entry in the resources exactly.
        /// </summary>
        internal static string SDE_NONNETWORKED_PRINTING_DEVICES1 {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICES1", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTING_DEVICES2 {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICES2", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTING_DEVICES3 {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICES3", resourceCulture);
            }
        }
        
        internal static string SDE_NONNETWORKED_PRINTING_DEVICES4 {
            get {
                return ResourceManager.GetString("SDE_NONNETWORKED_PRINTING_DEVICES4", resourceCulture);
            }
        }
        
        internal static string SDE_NONSCHEDULED_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_NONSCHEDULED_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_NONSECURE_FAST_ERASE {
            get {
                return ResourceManager.GetString("SDE_NONSECURE_FAST_ERASE", resourceCulture);
            }
        }
        
        internal static string SDE_NORMAL {
            get {
                return ResourceManager.GetString("SDE_NORMAL", resourceCulture);
            }
        }
        
        internal static string SDE_NORMAL_PRINT {
            get {
                return ResourceManager.GetString("SDE_NORMAL_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_NORMAL_RECOMMENDED {
            get {
                return ResourceManager.GetString("SDE_NORMAL_RECOMMENDED", resourceCulture);
            }
        }
        
        internal static string SDE_NORMAL_SMALL {
            get {
                return ResourceManager.GetString("SDE_NORMAL_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Country and language names are plain translated strings. Nothing here ties them to a
        /// CultureInfo or a region code.
        /// </summary>
        internal static string SDE_NORWAY {
            get {
                return ResourceManager.GetString("SDE_NORWAY", resourceCulture);
            }
        }
        
        internal static string SDE_NORWEGIAN {
            get {
                return ResourceManager.GetString("SDE_NORWEGIAN", resourceCulture);
            }
        }
        
        internal static string SDE_NOT {
            get {
                return ResourceManager.GetString("SDE_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NOT_ALL_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ALL_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_NOT_ALL_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ALL_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_NOT_ALL_PRINTERS2", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ALL_PRINTERS3 {
            get {
                return ResourceManager.GetString("SDE_NOT_ALL_PRINTERS3", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_APPLICABLE {
            get {
                return ResourceManager.GetString("SDE_NOT_APPLICABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_APPLIED {
            get {
                return ResourceManager.GetString("SDE_NOT_APPLIED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_AVAILABLE1 {
            get {
                return ResourceManager.GetString("SDE_NOT_AVAILABLE1", resourceCulture);
            }
        }
        
        /// <summary>
        /// SDE_NOT_AVAILABLE11 is its own key, distinct from SDE_NOT_AVAILABLE1.
        /// </summary>
        internal static string SDE_NOT_AVAILABLE11 {
            get {
                return ResourceManager.GetString("SDE_NOT_AVAILABLE11", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_BEING_ONE {
            get {
                return ResourceManager.GetString("SDE_NOT_BEING_ONE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_BEING_ONE1 {
            get {
                return ResourceManager.GetString("SDE_NOT_BEING_ONE1", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_COMPATIBLE_TARGET {
            get {
                return ResourceManager.GetString("SDE_NOT_COMPATIBLE_TARGET", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_COMPLIANT_TARGET {
            get {
                return ResourceManager.GetString("SDE_NOT_COMPLIANT_TARGET", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_NOT_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NOT_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_ENOUGH_MEMORY {
            get {
                return ResourceManager.GetString("SDE_NOT_ENOUGH_MEMORY", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_EQUAL {
            get {
                return ResourceManager.GetString("SDE_NOT_EQUAL", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_FOUND {
            get {
                return ResourceManager.GetString("SDE_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_FROM_VALID {
            get {
                return ResourceManager.GetString("SDE_NOT_FROM_VALID", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_FULL {
            get {
                return ResourceManager.GetString("SDE_NOT_FULL", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_FULL1 {
            get {
                return ResourceManager.GetString("SDE_NOT_FULL1", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_IMPORTED_DUE {
            get {
                return ResourceManager.GetString("SDE_NOT_IMPORTED_DUE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_NOT_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_NETWORK_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NOT_NETWORK_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_PRINTER_DEVICE {
            get {
                return ResourceManager.GetString("SDE_NOT_PRINTER_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_PRINTER_TARGET {
            get {
                return ResourceManager.GetString("SDE_NOT_PRINTER_TARGET", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_READY {
            get {
                return ResourceManager.GetString("SDE_NOT_READY", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_NOT_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_NOT_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_RUNNING {
            get {
                return ResourceManager.GetString("SDE_NOT_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_NOT_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SET {
            get {
                return ResourceManager.GetString("SDE_NOT_SET", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_NOT_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED_AUDIT {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED_AUDIT", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED_BY {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED_BY", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED_BY1 {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED_BY1", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED_BY2 {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED_BY2", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED_BY3 {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED_BY3", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED1 {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED1", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_SUPPORTED2 {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED2", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_TESTED {
            get {
                return ResourceManager.GetString("SDE_NOT_TESTED", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_VALID_FILE {
            get {
                return ResourceManager.GetString("SDE_NOT_VALID_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_WRITABLE {
            get {
                return ResourceManager.GetString("SDE_NOT_WRITABLE", resourceCulture);
            }
        }
        
        internal static string SDE_NOT_OBREFEN_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NOT_OBREFEN_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE {
            get {
                return ResourceManager.GetString("SDE_NOTE", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE_CREATE_NEW {
            get {
                return ResourceManager.GetString("SDE_NOTE_CREATE_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE_LICENSE_FILE {
            get {
                return ResourceManager.GetString("SDE_NOTE_LICENSE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE_VIEW_DEVICE {
            get {
                return ResourceManager.GetString("SDE_NOTE_VIEW_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE_WHEN_SAVE {
            get {
                return ResourceManager.GetString("SDE_NOTE_WHEN_SAVE", resourceCulture);
            }
        }
        
        internal static string SDE_NOTE1 {
            get {
                return ResourceManager.GetString("SDE_NOTE1", resourceCulture);
            }
        }
        
        internal static string SDE_NOTEBOOK {
            get {
                return ResourceManager.GetString("SDE_NOTEBOOK", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFICATION_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_NOTIFICATION_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFICATION_FORMAT {
            get {
                return ResourceManager.GetString("SDE_NOTIFICATION_FORMAT", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFICATION_POPUP_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_NOTIFICATION_POPUP_OCCURRED", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFICATION_RECIPIENT {
            get {
                return ResourceManager.GetString("SDE_NOTIFICATION_RECIPIENT", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFY {
            get {
                return ResourceManager.GetString("SDE_NOTIFY", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFY_ALL {
            get {
                return ResourceManager.GetString("SDE_NOTIFY_ALL", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFY_ANY {
            get {
                return ResourceManager.GetString("SDE_NOTIFY_ANY", resourceCulture);
            }
        }
        
        internal static string SDE_NOTIFY_USER_AUTHORIZATION {
            get {
                return ResourceManager.GetString("SDE_NOTIFY_USER_AUTHORIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_NOVELL_DIRECTORY_SERVICES {
            get {
                return ResourceManager.GetString("SDE_NOVELL_DIRECTORY_SERVICES", resourceCulture);
            }
        }
        
        /// <summary>
        /// Month names are read from these resources rather than from CultureInfo date formats.
        /// They follow the translated resource set, not the culture's calendar settings.
        /// </summary>
        internal static string SDE_NOVEMBER {
            get {
                return ResourceManager.GetString("SDE_NOVEMBER", resourceCulture);
            }
        }
        
        internal static string SDE_NOW {
            get {
                return ResourceManager.GetString("SDE_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_NOW_RETRIEVING_DATA {
            get {
                return ResourceManager.GetString("SDE_NOW_RETRIEVING_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_NPAP {
            get {
                return ResourceManager.GetString("SDE_NPAP", resourceCulture);
            }
        }
        
        internal static string SDE_NTLM {
            get {
                return ResourceManager.GetString("SDE_NTLM", resourceCulture);
            }
        }
        
        internal static string SDE_NTP_ALTERNATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_NTP_ALTERNATE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_NTP_ALTERNATE_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_NTP_ALTERNATE_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_NTP_PRIMARY_SERVER {
            get {
                return ResourceManager.GetString("SDE_NTP_PRIMARY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_NTP_PRIMARY_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_NTP_PRIMARY_SERVER1", resourceCulture);
            }
        }
        
        internal static string SDE_NTP_SERVER_NETWORK {
            get {
                return ResourceManager.GetString("SDE_NTP_SERVER_NETWORK", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup happens on every get and nothing is cached in this class. A change to the
        /// current UI culture takes effect on the next read when resourceCulture is null.
        /// </summary>
        internal static string SDE_NTP_TIME_ZONE {
            get {
                return ResourceManager.GetString("SDE_NTP_TIME_ZONE", resourceCulture);
            }
        }
        
        internal static string SDE_NUKUALOFA {
            get {
                return ResourceManager.GetString("SDE_NUKUALOFA", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER {
            get {
                return ResourceManager.GetString("SDE_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_ACTIVE_DIRECTORIES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_ACTIVE_DIRECTORIES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_AGENTS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_AGENTS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_AUTHENTICATION_SERVERS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_AUTHENTICATION_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_COMMUNITY_NAMES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_COMMUNITY_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_FRAGMENTS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_FRAGMENTS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_IMAGES_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NUMBER_IMAGES_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_LDAP_SERVERS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_LDAP_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_MANAGED_DOMAINS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_MANAGED_DOMAINS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_MANAGED_PRINT {
            get {
                return ResourceManager.GetString("SDE_NUMBER_MANAGED_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_OF_RULES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_OF_RULES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_PRINTERS_ANALYZED {
            get {
                return ResourceManager.GetString("SDE_NUMBER_PRINTERS_ANALYZED", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_PROCESSORS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_PROCESSORS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_REPOSITORIES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_REPOSITORIES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_RETRIES {
            get {
                return ResourceManager.GetString("SDE_NUMBER_RETRIES", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_SERVERS {
            get {
                return ResourceManager.GetString("SDE_NUMBER_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_TIMES_SELECTED {
            get {
                return ResourceManager.GetString("SDE_NUMBER_TIMES_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NUMBER_USERS_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_NUMBER_USERS_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_NUP {
            get {
                return ResourceManager.GetString("SDE_NUP", resourceCulture);
            }
        }
        
        internal static string SDE_OBJECT_SELECTED_NO {
            get {
                return ResourceManager.GetString("SDE_OBJECT_SELECTED_NO", resourceCulture);
            }
        }
        
        internal static string SDE_OBJECT_TAMPERED_WITH {
            get {
                return ResourceManager.GetString("SDE_OBJECT_TAMPERED_WITH", resourceCulture);
            }
        }
        
        internal static string SDE_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_OCCURRED", resourceCulture);
            }
        }
        
        internal static string SDE_OCR {
            get {
                return ResourceManager.GetString("SDE_OCR", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like SDE_NOVEMBER, this month name depends on the resource files holding a translation
        /// for the display language. Otherwise the neutral text is shown.
        /// </summary>
        internal static string SDE_OCTOBER {
            get {
                return ResourceManager.GetString("SDE_OCTOBER", resourceCulture);
            }
        }
        
        internal static string SDE_OF {
            get {
                return ResourceManager.GetString("SDE_OF", resourceCulture);
            }
        }
        
        internal static string SDE_OFF {
            get {
                return ResourceManager.GetString("SDE_OFF", resourceCulture);
            }
        }
        
        internal static string SDE_OFF_AA {
            get {
                return ResourceManager.GetString("SDE_OFF_AA", resourceCulture);
            }
        }
        
        internal static string SDE_OFF_BOX_VALIDATION {
            get {
                return ResourceManager.GetString("SDE_OFF_BOX_VALIDATION", resourceCulture);
            }
        }
        
        internal static string SDE_OFF_BOX_VALIDATION1 {
            get {
                return ResourceManager.GetString("SDE_OFF_BOX_VALIDATION1", resourceCulture);
            }
        }
        
        internal static string SDE_OFF_BOX_VALIDATION2 {
            get {
                return ResourceManager.GetString("SDE_OFF_BOX_VALIDATION2", resourceCulture);
            }
        }
        
        internal static string SDE_OFFICE {
            get {
                return ResourceManager.GetString("SDE_OFFICE", resourceCulture);
            }
        }
        
        internal static string SDE_OFFLINE {
            get {
                return ResourceManager.GetString("SDE_OFFLINE", resourceCulture);
            }
        }
        
        internal static string SDE_OFFLINE_INTERVENTION_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_OFFLINE_INTERVENTION_REQUIRED", resourceCulture);
            }
        }
        
        internal static string SDE_OFFLINE_ONLY {
            get {
                return ResourceManager.GetString("SDE_OFFLINE_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_OFFLINE_SERVICE_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_OFFLINE_SERVICE_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_OFTEN {
            get {
                return ResourceManager.GetString("SDE_OFTEN", resourceCulture);
            }
        }
        
        internal static string SDE_OK {
            get {
                return ResourceManager.GetString("SDE_OK", resourceCulture);
            }
        }
        
        internal static string SDE_OLD_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_OLD_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_OLD_PASSWORD_CANNOT {
            get {
                return ResourceManager.GetString("SDE_OLD_PASSWORD_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_OLD_VALUE {
            get {
                return ResourceManager.GetString("SDE_OLD_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_OLDER_THAN {
            get {
                return ResourceManager.GetString("SDE_OLDER_THAN", resourceCulture);
            }
        }
        
        internal static string SDE_OMFOLIOSP_SEF {
            get {
                return ResourceManager.GetString("SDE_OMFOLIOSP_SEF", resourceCulture);
            }
        }
        
        internal static string SDE_ON {
            get {
                return ResourceManager.GetString("SDE_ON", resourceCulture);
            }
        }
        
        internal static string SDE_ON_BOX_VALIDATION {
            get {
                return ResourceManager.GetString("SDE_ON_BOX_VALIDATION", resourceCulture);
            }
        }
        
        internal static string SDE_ON_CREATE_MOBILE {
            get {
                return ResourceManager.GetString("SDE_ON_CREATE_MOBILE", resourceCulture);
            }
        }
        
        internal static string SDE_ON_DEMAND_DISK {
            get {
                return ResourceManager.GetString("SDE_ON_DEMAND_DISK", resourceCulture);
            }
        }
        
        internal static string SDE_ON_DEMAND_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_ON_DEMAND_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_ON_DEVICE {
            get {
                return ResourceManager.GetString("SDE_ON_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_ON_FOLLOWING_DEVICE {
            get {
                return ResourceManager.GetString("SDE_ON_FOLLOWING_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_ON_HOLD {
            get {
                return ResourceManager.GetString("SDE_ON_HOLD", resourceCulture);
            }
        }
        
        internal static string SDE_ON_OR_AFTER {
            get {
                return ResourceManager.GetString("SDE_ON_OR_AFTER", resourceCulture);
            }
        }
        
        internal static string SDE_ON_PCTPAGE_EMAIL {
            get {
                return ResourceManager.GetString("SDE_ON_PCTPAGE_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_ON_PCTPAGE_POP3 {
            get {
                return ResourceManager.GetString("SDE_ON_PCTPAGE_POP3", resourceCulture);
            }
        }
        
        internal static string SDE_ON_PCTPAGE_SMTP {
            get {
                return ResourceManager.GetString("SDE_ON_PCTPAGE_SMTP", resourceCulture);
            }
        }
        
        internal static string SDE_ON_SCAN_TAB {
            get {
                return ResourceManager.GetString("SDE_ON_SCAN_TAB", resourceCulture);
            }
        }
        
        internal static string SDE_ON_THE {
            get {
                return ResourceManager.GetString("SDE_ON_THE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal must match the resource entry character for character, including its
        /// spelling, for the lookup to succeed.
        /// </summary>
        internal static string SDE_ON_UNKOWN_EMAIL {
            get {
                return ResourceManager.GetString("SDE_ON_UNKOWN_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_ON_WINDOWS_VISTA {
            get {
                return ResourceManager.GetString("SDE_ON_WINDOWS_VISTA", resourceCulture);
            }
        }
        
        internal static string SDE_ONC_REMOTE_PROC {
            get {
                return ResourceManager.GetString("SDE_ONC_REMOTE_PROC", resourceCulture);
            }
        }
        
        internal static string SDE_ONCE {
            get {
                return ResourceManager.GetString("SDE_ONCE", resourceCulture);
            }
        }
        
        internal static string SDE_ONCE_ACTION_STARTED {
            get {
                return ResourceManager.GetString("SDE_ONCE_ACTION_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_ONCE_AUTOMATIC_METERING {
            get {
                return ResourceManager.GetString("SDE_ONCE_AUTOMATIC_METERING", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_FOLLOWING_MUST {
            get {
                return ResourceManager.GetString("SDE_ONE_FOLLOWING_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_GROUP_CAN {
            get {
                return ResourceManager.GetString("SDE_ONE_GROUP_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MOMENT_PLEASE {
            get {
                return ResourceManager.GetString("SDE_ONE_MOMENT_PLEASE", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_ARGUMENTS {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_ARGUMENTS", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_ATTRIBUTES {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_ATTRIBUTES", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_BYPASS {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_BYPASS", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_CUSTOM {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_CUSTOM", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_DEVICES {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_DEVICES1 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_DEVICES1", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_IMAGES {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_ONE_MORE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_ONE_MORE_PRINTERS1", resourceCulture);
            }
        }
    }
}
