using System.Text;

namespace Config_Utility {
    internal partial class language {
        
        /// <summary>
        /// Each property looks its key up again on every read. The text always follows the culture
        /// at the moment of the call, and nothing is cached in this class.
        /// </summary>
        internal static string SDE_HOLD {
            get {
                // The key literal must match the resource name exactly, including case and suffix.
                // Renaming the property alone keeps working, but changing only the literal makes
                // GetString return null once no culture or the neutral resources hold that key.
                return ResourceManager.GetString("SDE_HOLD", resourceCulture);
            }
        }
        
        /// <summary>
        /// The SDE_HOLD_* keys are separate entries. Sharing a prefix does not share text, so
        /// editing one translation leaves the others unchanged.
        /// </summary>
        internal static string SDE_HOLD_ALL_JOBS {
            get {
                return ResourceManager.GetString("SDE_HOLD_ALL_JOBS", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_JOBS_PRIVATE {
            get {
                return ResourceManager.GetString("SDE_HOLD_JOBS_PRIVATE", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_JOBS_PUBLIC {
            get {
                return ResourceManager.GetString("SDE_HOLD_JOBS_PUBLIC", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key has no underscore between JOBS and ALL, unlike its neighbours. The literal must
        /// be kept as written, because the resource entry is looked up by this exact spelling.
        /// </summary>
        internal static string SDE_HOLD_JOBSALL_USERS {
            get {
                return ResourceManager.GetString("SDE_HOLD_JOBSALL_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_JOBSONLY_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_HOLD_JOBSONLY_ADMINISTRATOR", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_OFF_PRINT {
            get {
                return ResourceManager.GetString("SDE_HOLD_OFF_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_OFF_TIME {
            get {
                return ResourceManager.GetString("SDE_HOLD_OFF_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_HOLD_RELEASE_WORKFLOW {
            get {
                return ResourceManager.GetString("SDE_HOLD_RELEASE_WORKFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        /// HOLE is a different key from HOLD above. The similar names do not share text.
        /// </summary>
        internal static string SDE_HOLE_PUNCH_WASTE {
            get {
                return ResourceManager.GetString("SDE_HOLE_PUNCH_WASTE", resourceCulture);
            }
        }
        
        internal static string SDE_HOLE_PUNCHED {
            get {
                return ResourceManager.GetString("SDE_HOLE_PUNCHED", resourceCulture);
            }
        }
        
        internal static string SDE_HOME {
            get {
                return ResourceManager.GetString("SDE_HOME", resourceCulture);
            }
        }
        
        internal static string SDE_HONG_KONG {
            get {
                return ResourceManager.GetString("SDE_HONG_KONG", resourceCulture);
            }
        }
        
        internal static string SDE_HOP {
            get {
                return ResourceManager.GetString("SDE_HOP", resourceCulture);
            }
        }
        
        internal static string SDE_HOP_FIREWALL {
            get {
                return ResourceManager.GetString("SDE_HOP_FIREWALL", resourceCulture);
            }
        }
        
        internal static string SDE_HOPS {
            get {
                return ResourceManager.GetString("SDE_HOPS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers receive only the localized text, so any range shown to the user comes from the
        /// resource entry, not from this class. If the check elsewhere changes, each translation of
        /// this key must be changed to match.
        /// </summary>
        internal static string SDE_HOPS_MUST_BE {
            get {
                return ResourceManager.GetString("SDE_HOPS_MUST_BE", resourceCulture);
            }
        }
        
        /// <summary>
        /// A numeric suffix makes a separate key with its own text. SDE_HOPS, SDE_HOPS1 and
        /// SDE_HOPS_MUST_BE are looked up independently, and removing one entry affects only its
        /// own property.
        /// </summary>
        internal static string SDE_HOPS1 {
            get {
                return ResourceManager.GetString("SDE_HOPS1", resourceCulture);
            }
        }
        
        internal static string SDE_HOST {
            get {
                return ResourceManager.GetString("SDE_HOST", resourceCulture);
            }
        }
        
        internal static string SDE_HOST_NAME {
            get {
                return ResourceManager.GetString("SDE_HOST_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_HOST_NAME_COMMENT {
            get {
                return ResourceManager.GetString("SDE_HOST_NAME_COMMENT", resourceCulture);
            }
        }
        
        internal static string SDE_HOUR {
            get {
                return ResourceManager.GetString("SDE_HOUR", resourceCulture);
            }
        }
        
        internal static string SDE_HOURLY {
            get {
                return ResourceManager.GetString("SDE_HOURLY", resourceCulture);
            }
        }
        
        internal static string SDE_HOURLY_TOP_HOUR {
            get {
                return ResourceManager.GetString("SDE_HOURLY_TOP_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        /// SDE_HOURLY, SDE_HOURLY1 and SDE_HOURLY2 are three distinct keys. Callers pick one by
        /// property name, and the lookup never falls back from one to another.
        /// </summary>
        internal static string SDE_HOURLY1 {
            get {
                return ResourceManager.GetString("SDE_HOURLY1", resourceCulture);
            }
        }
        
        internal static string SDE_HOURLY2 {
            get {
                return ResourceManager.GetString("SDE_HOURLY2", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS {
            get {
                return ResourceManager.GetString("SDE_HOURS", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS_AT {
            get {
                return ResourceManager.GetString("SDE_HOURS_AT", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS_OPERATION_SAME {
            get {
                return ResourceManager.GetString("SDE_HOURS_OPERATION_SAME", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS_OPERATION_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_HOURS_OPERATION_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS1 {
            get {
                return ResourceManager.GetString("SDE_HOURS1", resourceCulture);
            }
        }
        
        internal static string SDE_HOURS2 {
            get {
                return ResourceManager.GetString("SDE_HOURS2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix is part of the key name as it stands. It carries no meaning this class uses,
        /// and the lookup treats it as plain text.
        /// </summary>
        internal static string SDE_HOURS5 {
            get {
                return ResourceManager.GetString("SDE_HOURS5", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_FAR_TO {
            get {
                return ResourceManager.GetString("SDE_HOW_FAR_TO", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_LONG_HOLD {
            get {
                return ResourceManager.GetString("SDE_HOW_LONG_HOLD", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_MANY_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_HOW_MANY_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_MANY_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_HOW_MANY_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_OFTEN_FETCH {
            get {
                return ResourceManager.GetString("SDE_HOW_OFTEN_FETCH", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_ORIGINAL_PRODUCED {
            get {
                return ResourceManager.GetString("SDE_HOW_ORIGINAL_PRODUCED", resourceCulture);
            }
        }
        
        internal static string SDE_HOW_USE_WILDCARDS {
            get {
                return ResourceManager.GetString("SDE_HOW_USE_WILDCARDS", resourceCulture);
            }
        }
        
        internal static string SDE_HP_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_HP_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_HP_SPECIFIC {
            get {
                return ResourceManager.GetString("SDE_HP_SPECIFIC", resourceCulture);
            }
        }
        
        internal static string SDE_HTML {
            get {
                return ResourceManager.GetString("SDE_HTML", resourceCulture);
            }
        }
        
        internal static string SDE_HTTP {
            get {
                return ResourceManager.GetString("SDE_HTTP", resourceCulture);
            }
        }
        
        internal static string SDE_HTTP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_HTTP_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        /// The name ends in FMTSTR. Any caller that passes this text to string.Format depends on
        /// each translation keeping the same placeholders, because a brace mismatch in one language
        /// throws FormatException only under that culture.
        /// </summary>
        internal static string SDE_HTTP_ERROR_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_HTTP_ERROR_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_HTTP_PORT {
            get {
                return ResourceManager.GetString("SDE_HTTP_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_HTTP_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_HTTP_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS {
            get {
                return ResourceManager.GetString("SDE_HTTPS", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_ENCRYPTION_STRENGTH {
            get {
                return ResourceManager.GetString("SDE_HTTPS_ENCRYPTION_STRENGTH", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_ENCRYPTION_STRENGTH1 {
            get {
                return ResourceManager.GetString("SDE_HTTPS_ENCRYPTION_STRENGTH1", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_PORT {
            get {
                return ResourceManager.GetString("SDE_HTTPS_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_HTTPS_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_SECURE {
            get {
                return ResourceManager.GetString("SDE_HTTPS_SECURE", resourceCulture);
            }
        }
        
        internal static string SDE_HTTPS_SSL {
            get {
                return ResourceManager.GetString("SDE_HTTPS_SSL", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is one run of letters with no separators. The literal must be kept exactly as
        /// written to match the stored entry.
        /// </summary>
        internal static string SDE_HTTPSWSUPPORTXEROXCOMLICENSE {
            get {
                return ResourceManager.GetString("SDE_HTTPSWSUPPORTXEROXCOMLICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the key above, this literal has no separators, and the lookup needs it character
        /// for character.
        /// </summary>
        internal static string SDE_HTTPWWWXEROXCOMCENTREWAREWEB {
            get {
                return ResourceManager.GetString("SDE_HTTPWWWXEROXCOMCENTREWAREWEB", resourceCulture);
            }
        }
        
        /// <summary>
        /// Units come entirely from the resource entry. This class does no conversion or number
        /// formatting.
        /// </summary>
        internal static string SDE_HUNDREDTHS_FLUID_OUNCES {
            get {
                return ResourceManager.GetString("SDE_HUNDREDTHS_FLUID_OUNCES", resourceCulture);
            }
        }
        
        internal static string SDE_HUNGARIAN {
            get {
                return ResourceManager.GetString("SDE_HUNGARIAN", resourceCulture);
            }
        }
        
        internal static string SDE_HUNGARY {
            get {
                return ResourceManager.GetString("SDE_HUNGARY", resourceCulture);
            }
        }
        
        internal static string SDE_IBM_3270 {
            get {
                return ResourceManager.GetString("SDE_IBM_3270", resourceCulture);
            }
        }
        
        internal static string SDE_IBM_5250 {
            get {
                return ResourceManager.GetString("SDE_IBM_5250", resourceCulture);
            }
        }
        
        internal static string SDE_ICELAND {
            get {
                return ResourceManager.GetString("SDE_ICELAND", resourceCulture);
            }
        }
        
        internal static string SDE_ICMP {
            get {
                return ResourceManager.GetString("SDE_ICMP", resourceCulture);
            }
        }
        
        internal static string SDE_ICMP_DEPENDENCY_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_ICMP_DEPENDENCY_COMPUTER", resourceCulture);
            }
        }
        
        internal static string SDE_ICMP_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_ICMP_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_ICON {
            get {
                return ResourceManager.GetString("SDE_ICON", resourceCulture);
            }
        }
        
        internal static string SDE_ICON_ORIGIN {
            get {
                return ResourceManager.GetString("SDE_ICON_ORIGIN", resourceCulture);
            }
        }
        
        internal static string SDE_ID {
            get {
                return ResourceManager.GetString("SDE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each resource lookup depends on ResourceManager and resourceCulture, which are declared
        /// in the other part of this partial class. When resourceCulture is null, GetString uses
        /// the thread's current UI culture.
        /// </summary>
        internal static string SDE_ID_CARD_COPY {
            get {
                return ResourceManager.GetString("SDE_ID_CARD_COPY", resourceCulture);
            }
        }
        
        internal static string SDE_IDENTIFICATION {
            get {
                return ResourceManager.GetString("SDE_IDENTIFICATION", resourceCulture);
            }
        }
        
        internal static string SDE_IDENTITY {
            get {
                return ResourceManager.GetString("SDE_IDENTITY", resourceCulture);
            }
        }
        
        internal static string SDE_IDENTITY_NAME {
            get {
                return ResourceManager.GetString("SDE_IDENTITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_IDENTITY_PASSWORD_SET {
            get {
                return ResourceManager.GetString("SDE_IDENTITY_PASSWORD_SET", resourceCulture);
            }
        }
        
        internal static string SDE_IDLE {
            get {
                return ResourceManager.GetString("SDE_IDLE", resourceCulture);
            }
        }
        
        internal static string SDE_IEEE_1284_PARALLEL {
            get {
                return ResourceManager.GetString("SDE_IEEE_1284_PARALLEL", resourceCulture);
            }
        }
        
        internal static string SDE_IEEE_1394 {
            get {
                return ResourceManager.GetString("SDE_IEEE_1394", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ALL_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_IF_ALL_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ALL_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_IF_ALL_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ALL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_IF_ALL_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ANOTHER_RECOMMENDED {
            get {
                return ResourceManager.GetString("SDE_IF_ANOTHER_RECOMMENDED", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ANY_ABOVE {
            get {
                return ResourceManager.GetString("SDE_IF_ANY_ABOVE", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ANY_SEND {
            get {
                return ResourceManager.GetString("SDE_IF_ANY_SEND", resourceCulture);
            }
        }
        
        internal static string SDE_IF_CHANGE_BACKUP {
            get {
                return ResourceManager.GetString("SDE_IF_CHANGE_BACKUP", resourceCulture);
            }
        }
        
        internal static string SDE_IF_CHARGEBACK_PRICE {
            get {
                return ResourceManager.GetString("SDE_IF_CHARGEBACK_PRICE", resourceCulture);
            }
        }
        
        internal static string SDE_IF_COMPUTERS_REDISCOVERED {
            get {
                return ResourceManager.GetString("SDE_IF_COMPUTERS_REDISCOVERED", resourceCulture);
            }
        }
        
        internal static string SDE_IF_CUSTOM_NOTE {
            get {
                return ResourceManager.GetString("SDE_IF_CUSTOM_NOTE", resourceCulture);
            }
        }
        
        internal static string SDE_IF_CUSTOM_SUBJECT {
            get {
                return ResourceManager.GetString("SDE_IF_CUSTOM_SUBJECT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_DEVICE_RESET {
            get {
                return ResourceManager.GetString("SDE_IF_DEVICE_RESET", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 1 distinguishes this key from any unsuffixed entry of a similar name. Both
        /// must exist separately in the resources for both properties to return text.
        /// </summary>
        internal static string SDE_IF_DO_NOT1 {
            get {
                return ResourceManager.GetString("SDE_IF_DO_NOT1", resourceCulture);
            }
        }
        
        internal static string SDE_IF_DRIVER_MODEL {
            get {
                return ResourceManager.GetString("SDE_IF_DRIVER_MODEL", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ENABLE_FILTER {
            get {
                return ResourceManager.GetString("SDE_IF_ENABLE_FILTER", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ENABLED_TOUCH {
            get {
                return ResourceManager.GetString("SDE_IF_ENABLED_TOUCH", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ENFORCE_UNIQUENESS {
            get {
                return ResourceManager.GetString("SDE_IF_ENFORCE_UNIQUENESS", resourceCulture);
            }
        }
        
        internal static string SDE_IF_HAVE_NOT {
            get {
                return ResourceManager.GetString("SDE_IF_HAVE_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_ICMP_PING {
            get {
                return ResourceManager.GetString("SDE_IF_ICMP_PING", resourceCulture);
            }
        }
        
        /// <summary>
        /// SDE_IF_ICMP_PING and SDE_IF_ICMP_PING1 are independent entries. Changing the wording of
        /// one does not update the other.
        /// </summary>
        internal static string SDE_IF_ICMP_PING1 {
            get {
                return ResourceManager.GetString("SDE_IF_ICMP_PING1", resourceCulture);
            }
        }
        
        internal static string SDE_IF_METERING_ENABLED {
            get {
                return ResourceManager.GetString("SDE_IF_METERING_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_IF_NEW_VALUES {
            get {
                return ResourceManager.GetString("SDE_IF_NEW_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_IF_NO_PRINT {
            get {
                return ResourceManager.GetString("SDE_IF_NO_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_PCT_REGISTRATION {
            get {
                return ResourceManager.GetString("SDE_IF_PCT_REGISTRATION", resourceCulture);
            }
        }
        
        internal static string SDE_IF_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_IF_PRINT_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_IF_PRINTER_DOES {
            get {
                return ResourceManager.GetString("SDE_IF_PRINTER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_IF_PRINTER_DOES1 {
            get {
                return ResourceManager.GetString("SDE_IF_PRINTER_DOES1", resourceCulture);
            }
        }
        
        internal static string SDE_IF_PRINTER_NOT {
            get {
                return ResourceManager.GetString("SDE_IF_PRINTER_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_QUEUE_NOT {
            get {
                return ResourceManager.GetString("SDE_IF_QUEUE_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_SNMP_V1V2 {
            get {
                return ResourceManager.GetString("SDE_IF_SNMP_V1V2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing 1 is appended to V1V2, giving a distinct key. It is not a version number
        /// parsed anywhere here.
        /// </summary>
        internal static string SDE_IF_SNMP_V1V21 {
            get {
                return ResourceManager.GetString("SDE_IF_SNMP_V1V21", resourceCulture);
            }
        }
        
        internal static string SDE_IF_SPECIFY_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_IF_SPECIFY_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_IF_USER_DOES {
            get {
                return ResourceManager.GetString("SDE_IF_USER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_IF_USER_FILE {
            get {
                return ResourceManager.GetString("SDE_IF_USER_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_IF_USER_LIST {
            get {
                return ResourceManager.GetString("SDE_IF_USER_LIST", resourceCulture);
            }
        }
        
        internal static string SDE_IF_USERS_DO {
            get {
                return ResourceManager.GetString("SDE_IF_USERS_DO", resourceCulture);
            }
        }
        
        internal static string SDE_IF_USERS_DO1 {
            get {
                return ResourceManager.GetString("SDE_IF_USERS_DO1", resourceCulture);
            }
        }
        
        internal static string SDE_IF_VALUES_NOT {
            get {
                return ResourceManager.GetString("SDE_IF_VALUES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_IGNORED_ERROR_WARNING {
            get {
                return ResourceManager.GetString("SDE_IGNORED_ERROR_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_IIS_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IIS_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digit 7 is part of the key name. The lookup treats it as plain text, like every
        /// other character in the literal.
        /// </summary>
        internal static string SDE_IIS7_HIGHER_VERSIONS {
            get {
                return ResourceManager.GetString("SDE_IIS7_HIGHER_VERSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_ENDING_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_ENDING_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IP {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP", resourceCulture);
            }
        }
        
        /// <summary>
        /// SDE_ILLEGAL_IP_CLASS and SDE_ILLEGAL_IP_CLASS1 are separate keys. Validation code that
        /// shows one or the other chooses by property name, not by any logic in this class.
        /// </summary>
        internal static string SDE_ILLEGAL_IP_CLASS {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP_CLASS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IP_CLASS1 {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP_CLASS1", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IP_DNS {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IP_MASK {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP_MASK", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IP_RANGE {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IP_RANGE", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_IPV6_PREFIX {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_IPV6_PREFIX", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_MASK_CLASS {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_MASK_CLASS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_MASK_CLASS1 {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_MASK_CLASS1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three SDE_ILLEGAL_MASK_CLASS keys differ only by suffix, and each needs its own
        /// entry in every culture that overrides it. A missing override falls back to the neutral
        /// resources.
        /// </summary>
        internal static string SDE_ILLEGAL_MASK_CLASS2 {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_MASK_CLASS2", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_STARTING_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_STARTING_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_ILLEGAL_SUBNET_MASK {
            get {
                return ResourceManager.GetString("SDE_ILLEGAL_SUBNET_MASK", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE {
            get {
                return ResourceManager.GetString("SDE_IMAGE", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_ADJUSTMENT {
            get {
                return ResourceManager.GetString("SDE_IMAGE_ADJUSTMENT", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_ATTACHMENT {
            get {
                return ResourceManager.GetString("SDE_IMAGE_ATTACHMENT", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_DISK_ERROR {
            get {
                return ResourceManager.GetString("SDE_IMAGE_DISK_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_ONLY {
            get {
                return ResourceManager.GetString("SDE_IMAGE_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_OVERWRITE_DAY {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OVERWRITE_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix makes this a separate entry from SDE_IMAGE_OVERWRITE_DAY. Each is looked up
        /// on its own.
        /// </summary>
        internal static string SDE_IMAGE_OVERWRITE_DAY1 {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OVERWRITE_DAY1", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_OVERWRITE_FREQUENCY {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OVERWRITE_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_OVERWRITE_TIME {
            get {
                return ResourceManager.GetString("SDE_IMAGE_OVERWRITE_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_SENT {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_SENT_USAGE {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SENT_USAGE", resourceCulture);
            }
        }
        
        /// <summary>
        /// SDE_IMAGE_SENT_USAGE, USAGE1 and USAGE2 are three keys read independently on each
        /// access.
        /// </summary>
        internal static string SDE_IMAGE_SENT_USAGE1 {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SENT_USAGE1", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_SENT_USAGE2 {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SENT_USAGE2", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGE_SETTINGS_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_IMAGE_SETTINGS_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGES {
            get {
                return ResourceManager.GetString("SDE_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGES_SENT {
            get {
                return ResourceManager.GetString("SDE_IMAGES_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGES_SENT_MUST {
            get {
                return ResourceManager.GetString("SDE_IMAGES_SENT_MUST", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is separate from SDE_IMAGES_SENT_MUST. Any limit stated in the message lives in
        /// the resource text only.
        /// </summary>
        internal static string SDE_IMAGES_SENT_MUST1 {
            get {
                return ResourceManager.GetString("SDE_IMAGES_SENT_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGES_SENT_UNIT {
            get {
                return ResourceManager.GetString("SDE_IMAGES_SENT_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGING_DEVICE_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_IMAGING_DEVICE_PROTOCOL", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGING_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_IMAGING_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGING_SETTINGS_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_IMAGING_SETTINGS_OPTIONAL", resourceCulture);
            }
        }
        
        internal static string SDE_IMAGINGRELATED_CONSUMABLES {
            get {
                return ResourceManager.GetString("SDE_IMAGINGRELATED_CONSUMABLES", resourceCulture);
            }
        }
        
        internal static string SDE_IMAP {
            get {
                return ResourceManager.GetString("SDE_IMAP", resourceCulture);
            }
        }
        
        internal static string SDE_IMAP_FOLDER {
            get {
                return ResourceManager.GetString("SDE_IMAP_FOLDER", resourceCulture);
            }
        }
        
        internal static string SDE_IMMEDIATE_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_IMMEDIATE_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_IMMEDIATELY_QUERY_DEVICE {
            get {
                return ResourceManager.GetString("SDE_IMMEDIATELY_QUERY_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_IMPACT_BAND {
            get {
                return ResourceManager.GetString("SDE_IMPACT_BAND", resourceCulture);
            }
        }
        
        internal static string SDE_IMPACT_OTHER {
            get {
                return ResourceManager.GetString("SDE_IMPACT_OTHER", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT {
            get {
                return ResourceManager.GetString("SDE_IMPORT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_BUSY {
            get {
                return ResourceManager.GetString("SDE_IMPORT_BUSY", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is distinct from SDE_IMPORT_BUSY. A caller showing progress picks between them
        /// by name.
        /// </summary>
        internal static string SDE_IMPORT_BUSY_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_IMPORT_BUSY_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_IMPORT_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_CUSTOMERS_FROM {
            get {
                return ResourceManager.GetString("SDE_IMPORT_CUSTOMERS_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DATABASES {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DATABASES", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DEVICE_PASSWORDS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DEVICE_PASSWORDS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DIRECTORY_PATH {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DIRECTORY_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DIRECTORY_PATH1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DIRECTORY_PATH1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_DISABLED_USERS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_DISABLED_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_ERRORS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_ERRORS", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_EXPORT {
            get {
                return ResourceManager.GetString("SDE_IMPORT_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_EXPORTIMPORT {
            get {
                return ResourceManager.GetString("SDE_IMPORT_EXPORTIMPORT", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_FAILED_DATABASE {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FAILED_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbering of the DUE keys starts at 1, and no unsuffixed SDE_IMPORT_FAILED_DUE
        /// property appears among these. The literal must keep the suffix to match the stored
        /// entry.
        /// </summary>
        internal static string SDE_IMPORT_FAILED_DUE1 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FAILED_DUE1", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_FAILED_DUE2 {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FAILED_DUE2", resourceCulture);
            }
        }
        
        internal static string SDE_IMPORT_FILE {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this returns null rather than throwing when the key is absent
        /// in all cultures. Callers that concatenate or measure the text must handle that case.
        /// </summary>
        internal static string SDE_IMPORT_FILE_RESULTS {
            get {
                return ResourceManager.GetString("SDE_IMPORT_FILE_RESULTS", resourceCulture);
            }
        }
    }
}
