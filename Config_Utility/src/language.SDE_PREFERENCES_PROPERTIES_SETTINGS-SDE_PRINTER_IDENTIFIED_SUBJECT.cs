namespace Config_Utility {
    internal partial class language {

        /// <summary>
        /// Each property in this part returns the text stored under a key identical to its own
        /// name, so renaming a property without renaming its entry in the resource file makes
        /// ResourceManager.GetString return null rather than fail.
        /// </summary>
        internal static string SDE_PREFERENCES_PROPERTIES_SETTINGS {
            get {
                // The lookup runs on every get and is not cached here, so the text always reflects
                // the culture in effect at the moment of the call. If resourceCulture is null,
                // ResourceManager uses the thread's current UI culture. A key missing from that
                // culture falls back through parent cultures to the neutral resources.
                return ResourceManager.GetString("SDE_PREFERENCES_PROPERTIES_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_PREFERRED_DNS_SERVER {
            get {
                return ResourceManager.GetString("SDE_PREFERRED_DNS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_PREFIX {
            get {
                return ResourceManager.GetString("SDE_PREFIX", resourceCulture);
            }
        }

        internal static string SDE_PREFIX_LENGTH {
            get {
                return ResourceManager.GetString("SDE_PREFIX_LENGTH", resourceCulture);
            }
        }

        /// <summary>
        /// Only a key is read here. The string that comes back is whatever text the resource file
        /// holds for this key in the current culture.
        /// </summary>
        internal static string SDE_PREFUSE_LIC_URL {
            get {
                return ResourceManager.GetString("SDE_PREFUSE_LIC_URL", resourceCulture);
            }
        }

        internal static string SDE_PREFUSE_SOFT_URL {
            get {
                return ResourceManager.GetString("SDE_PREFUSE_SOFT_URL", resourceCulture);
            }
        }

        internal static string SDE_PREPEND_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("SDE_PREPEND_DOMAIN_NAME", resourceCulture);
            }
        }

        internal static string SDE_PREPRINTED {
            get {
                return ResourceManager.GetString("SDE_PREPRINTED", resourceCulture);
            }
        }

        /// <summary>
        /// Keys that differ only by a trailing digit are separate entries with their own text.
        /// Picking the wrong one compiles without complaint and shows different wording.
        /// </summary>
        internal static string SDE_PREPRINTED1 {
            get {
                return ResourceManager.GetString("SDE_PREPRINTED1", resourceCulture);
            }
        }

        internal static string SDE_PREPUNCHED {
            get {
                return ResourceManager.GetString("SDE_PREPUNCHED", resourceCulture);
            }
        }

        internal static string SDE_PRESCRIBE_PAGE_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_PRESCRIBE_PAGE_DESCRIPTION", resourceCulture);
            }
        }

        internal static string SDE_PRESETS {
            get {
                return ResourceManager.GetString("SDE_PRESETS", resourceCulture);
            }
        }

        internal static string SDE_PRESS_BACK_BUTTON {
            get {
                return ResourceManager.GetString("SDE_PRESS_BACK_BUTTON", resourceCulture);
            }
        }

        internal static string SDE_PRESS_EXIT_BUTTON {
            get {
                return ResourceManager.GetString("SDE_PRESS_EXIT_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        /// This is a separate key from SDE_PRESS_EXIT_BUTTON, and the two can hold different text
        /// in each language.
        /// </summary>
        internal static string SDE_PRESS_EXIT_BUTTON1 {
            get {
                return ResourceManager.GetString("SDE_PRESS_EXIT_BUTTON1", resourceCulture);
            }
        }

        internal static string SDE_PRESS_LOG_BUTTON {
            get {
                return ResourceManager.GetString("SDE_PRESS_LOG_BUTTON", resourceCulture);
            }
        }

        internal static string SDE_PRESS_NEXT_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_PRESS_NEXT_CONTINUE", resourceCulture);
            }
        }

        internal static string SDE_PRESS_TO_VIEW {
            get {
                return ResourceManager.GetString("SDE_PRESS_TO_VIEW", resourceCulture);
            }
        }

        internal static string SDE_PREVENT_BROADCASTS_FROM {
            get {
                return ResourceManager.GetString("SDE_PREVENT_BROADCASTS_FROM", resourceCulture);
            }
        }

        internal static string SDE_PREVENT_MANUAL_ENTRY {
            get {
                return ResourceManager.GetString("SDE_PREVENT_MANUAL_ENTRY", resourceCulture);
            }
        }

        internal static string SDE_PREVENT_USERS_FROM {
            get {
                return ResourceManager.GetString("SDE_PREVENT_USERS_FROM", resourceCulture);
            }
        }

        internal static string SDE_PREVIOUS {
            get {
                return ResourceManager.GetString("SDE_PREVIOUS", resourceCulture);
            }
        }

        internal static string SDE_PREVIOUS_DOMAIN_NAME {
            get {
                return ResourceManager.GetString("SDE_PREVIOUS_DOMAIN_NAME", resourceCulture);
            }
        }

        internal static string SDE_PRICE {
            get {
                return ResourceManager.GetString("SDE_PRICE", resourceCulture);
            }
        }

        internal static string SDE_PRICE_BLACK_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_PRICE_BLACK_IMPRESSIONS", resourceCulture);
            }
        }

        internal static string SDE_PRICE_COLOR_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_PRICE_COLOR_IMPRESSIONS", resourceCulture);
            }
        }

        /// <summary>
        /// No SDE_PRICE_TOTAL key is read in this part. Only the numbered SDE_PRICE_TOTAL1 entry is
        /// looked up.
        /// </summary>
        internal static string SDE_PRICE_TOTAL1 {
            get {
                return ResourceManager.GetString("SDE_PRICE_TOTAL1", resourceCulture);
            }
        }

        internal static string SDE_PRICE1 {
            get {
                return ResourceManager.GetString("SDE_PRICE1", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_1_ALTERNATE {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_1_ALTERNATE", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_ALTERNATE_NTP {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_ALTERNATE_NTP", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_DNS_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_DNS_SERVER", resourceCulture);
            }
        }

        /// <summary>
        /// Callers that pass this text to string.Format must supply as many arguments as the
        /// localized text has placeholders in every language. If a translation holds a placeholder
        /// index beyond the arguments given, string.Format throws FormatException at run time.
        /// </summary>
        internal static string SDE_PRIMARY_FMTSTR_ALTERNATES {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_FMTSTR_ALTERNATES", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_ONLY {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_ONLY", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_SERVER", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_SERVER_DNS {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_SERVER_DNS", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_SERVER_KERBEROS {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_SERVER_KERBEROS", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_SERVER_SMB {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_SERVER_SMB", resourceCulture);
            }
        }

        internal static string SDE_PRIMARY_WINS_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRIMARY_WINS_SERVER", resourceCulture);
            }
        }

        internal static string SDE_PRINT {
            get {
                return ResourceManager.GetString("SDE_PRINT", resourceCulture);
            }
        }

        /// <summary>
        /// The key name holds an underscore before the digit, unlike the other numbered keys here.
        /// The lookup must use exactly this spelling.
        /// </summary>
        internal static string SDE_PRINT_2 {
            get {
                return ResourceManager.GetString("SDE_PRINT_2", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_INSTALLED", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_REPORTING {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_REPORTING", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_SOFTWARE {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_SOFTWARE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_STATUS {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_STATUS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_STATUS1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_STATUS1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_AGENT_VERSION {
            get {
                return ResourceManager.GetString("SDE_PRINT_AGENT_VERSION", resourceCulture);
            }
        }

        internal static string SDE_PRINT_ANDOR_WALK {
            get {
                return ResourceManager.GetString("SDE_PRINT_ANDOR_WALK", resourceCulture);
            }
        }

        internal static string SDE_PRINT_ANDOR_WALK1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_ANDOR_WALK1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROL_RULE {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROL_RULE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROL_RULES {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROL_RULES", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROL_RULES1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROL_RULES1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROLS {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROLS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROLS_DATA {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROLS_DATA", resourceCulture);
            }
        }

        internal static string SDE_PRINT_CONTROLS_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_PRINT_CONTROLS_DEFAULTS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_COUNT {
            get {
                return ResourceManager.GetString("SDE_PRINT_COUNT", resourceCulture);
            }
        }

        /// <summary>
        /// This and SDE_PRINT_COUNT_MUST1 are two distinct keys. Each language's resource file
        /// needs both, or the missing one falls back to the neutral text.
        /// </summary>
        internal static string SDE_PRINT_COUNT_MUST {
            get {
                return ResourceManager.GetString("SDE_PRINT_COUNT_MUST", resourceCulture);
            }
        }

        internal static string SDE_PRINT_COUNT_MUST1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_COUNT_MUST1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_COUNT_UNIT {
            get {
                return ResourceManager.GetString("SDE_PRINT_COUNT_UNIT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_COVER_SHEET {
            get {
                return ResourceManager.GetString("SDE_PRINT_COVER_SHEET", resourceCulture);
            }
        }

        internal static string SDE_PRINT_DRIVER_INSTALLATIONS {
            get {
                return ResourceManager.GetString("SDE_PRINT_DRIVER_INSTALLATIONS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_FROM_RESTORE {
            get {
                return ResourceManager.GetString("SDE_PRINT_FROM_RESTORE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_GOVERNANCE_DATA {
            get {
                return ResourceManager.GetString("SDE_PRINT_GOVERNANCE_DATA", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOB_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_ACCOUNTING", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOB_DOES {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_DOES", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOB_MODIFICATION {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_MODIFICATION", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOB_MODIFICATION1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_MODIFICATION1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOB_REJECTED {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_REJECTED", resourceCulture);
            }
        }

        internal static string SDE_PRINT_JOBS_IMMEDIATELY {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOBS_IMMEDIATELY", resourceCulture);
            }
        }

        internal static string SDE_PRINT_LOCAL_COPY {
            get {
                return ResourceManager.GetString("SDE_PRINT_LOCAL_COPY", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICIES {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICIES", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_LOG {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_LOG", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_LOG1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_LOG1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_PLAN {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_PLAN", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_PLAN1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_PLAN1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_PLAN2 {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_PLAN2", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_PLANS {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_PLANS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_RULE {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_RULE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_POLICY_RULES {
            get {
                return ResourceManager.GetString("SDE_PRINT_POLICY_RULES", resourceCulture);
            }
        }

        internal static string SDE_PRINT_PROCESSOR_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINT_PROCESSOR_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_PROCESSOR_NOT1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_PROCESSOR_NOT1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_PRINT_PROPERTIES", resourceCulture);
            }
        }

        internal static string SDE_PRINT_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_PRINT_PROTOCOL", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUEUE_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUEUE_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTA_MODE {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTA_MODE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTA_REPLENISHMENT {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTA_REPLENISHMENT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTA_SCHEME {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTA_SCHEME", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTA_SCHEME1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTA_SCHEME1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTAS {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTAS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTAS_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTAS_CURRENTLY", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTAS_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTAS_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINT_QUOTAS_NOT1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUOTAS_NOT1", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SERVER {
            get {
                return ResourceManager.GetString("SDE_PRINT_SERVER", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SERVER_NAME {
            get {
                return ResourceManager.GetString("SDE_PRINT_SERVER_NAME", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SERVER_OS {
            get {
                return ResourceManager.GetString("SDE_PRINT_SERVER_OS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SERVERS {
            get {
                return ResourceManager.GetString("SDE_PRINT_SERVERS", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SERVICE {
            get {
                return ResourceManager.GetString("SDE_PRINT_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_SPOOLER_SERVICE {
            get {
                return ResourceManager.GetString("SDE_PRINT_SPOOLER_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_TEST_PAGE {
            get {
                return ResourceManager.GetString("SDE_PRINT_TEST_PAGE", resourceCulture);
            }
        }

        internal static string SDE_PRINT_TEST_PAGE1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_TEST_PAGE1", resourceCulture);
            }
        }

        /// <summary>
        /// Only SDE_PRINT_TEST_PAGE, SDE_PRINT_TEST_PAGE1 and SDE_PRINT_TEST_PAGE3 are read in this
        /// part. A key numbered 2 is not looked up here.
        /// </summary>
        internal static string SDE_PRINT_TEST_PAGE3 {
            get {
                return ResourceManager.GetString("SDE_PRINT_TEST_PAGE3", resourceCulture);
            }
        }

        internal static string SDE_PRINT_VIA {
            get {
                return ResourceManager.GetString("SDE_PRINT_VIA", resourceCulture);
            }
        }

        internal static string SDE_PRINTED {
            get {
                return ResourceManager.GetString("SDE_PRINTED", resourceCulture);
            }
        }

        /// <summary>
        /// Both numbered variants are read, and no un-numbered SDE_PRINTED_2_SIDED key is used in
        /// this part.
        /// </summary>
        internal static string SDE_PRINTED_2_SIDED1 {
            get {
                return ResourceManager.GetString("SDE_PRINTED_2_SIDED1", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_2_SIDED2 {
            get {
                return ResourceManager.GetString("SDE_PRINTED_2_SIDED2", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_PRINTED_IMPRESSIONS", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_IMPRESSIONS_MUST {
            get {
                return ResourceManager.GetString("SDE_PRINTED_IMPRESSIONS_MUST", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_IMPRESSIONS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_PRINTED_IMPRESSIONS_MUST1", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_IMPRESSIONS_UNIT {
            get {
                return ResourceManager.GetString("SDE_PRINTED_IMPRESSIONS_UNIT", resourceCulture);
            }
        }

        internal static string SDE_PRINTED_LARGE_SHEETS {
            get {
                return ResourceManager.GetString("SDE_PRINTED_LARGE_SHEETS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ACTION_PERFORM {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ACTION_PERFORM", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ACTIONS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ACTIONS_SELECT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ACTIONS_SELECT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ADDED_ALL {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ADDED_ALL", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ADDED_AUTOMATIC {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ADDED_AUTOMATIC", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_AFFINITY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_AFFINITY", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ALERT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ALERT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ALERTS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ALERTS", resourceCulture);
            }
        }

        /// <summary>
        /// Only the numbered SDE_PRINTER_ALIAS1 key is read in this part.
        /// </summary>
        internal static string SDE_PRINTER_ALIAS1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ALIAS1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ASSET {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ASSET", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ASSET_REPORT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ASSET_REPORT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ASSET_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ASSET_REPORT1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CANNOT_PROCESS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CANNOT_PROCESS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CAPABILITIES {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CAPABILITIES", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CLONING_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CLONING_COMPLETE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CLONING_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CLONING_FAILED", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CLONING_FAILED1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CLONING_FAILED1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_COMMUNICATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_COMMUNICATION_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_COMMUNICATION_TIMEOUT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_COMMUNICATION_TIMEOUT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CONDITION_REQUIRE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CONDITION_REQUIRE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CONDITIONS_ANNOUNCE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CONDITIONS_ANNOUNCE", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps the spelling CONSUMMABLE. Correcting it in either the property or the
        /// resource file alone breaks the match between the two.
        /// </summary>
        internal static string SDE_PRINTER_CONSUMMABLE_STATUS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CONSUMMABLE_STATUS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CONTROL_LANGUAGE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CONTROL_LANGUAGE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_COULD_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_COULD_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_CRITICAL_STATUS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_CRITICAL_STATUS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DEFAULTS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DESTINATION", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DESTINATION_ALREADY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DESTINATION_ALREADY", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DESTINATION_CANNOT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DESTINATION_CANNOT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DESTINATION_IDLE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DESTINATION_IDLE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DESTINATION_REQUEST {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DESTINATION_REQUEST", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DIAGNOSTIC_FILE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DIAGNOSTIC_FILE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DID_REPLY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DID_REPLY", resourceCulture);
            }
        }

        /// <summary>
        /// Numbering of SDE_PRINTER_DOES_NOT starts at 1 here, and no un-numbered key of that name
        /// is read in this part. Each variant is its own entry.
        /// </summary>
        internal static string SDE_PRINTER_DOES_NOT1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DOES_NOT2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT2", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DOES_NOT3 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT3", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DOES_NOT4 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT4", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DOES_NOT5 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT5", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DOES_NOT6 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DOES_NOT6", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER_CAN {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER_CAN", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER_JOB {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER_JOB", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER_NOT1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER_NOT1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVER_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVER_PRINTER", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_DRIVERS_ALREADY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_DRIVERS_ALREADY", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EITHER_DOES {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EITHER_DOES", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EMAIL_ALERT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EMAIL_ALERT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EMAIL_ALERTS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ENTRY_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ENTRY_NOT", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EXPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EXPRESSIONS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EXPRESSIONS_SELECTED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EXPRESSIONS_SELECTED", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_EXPRESSIONS_SELECTED1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_EXPRESSIONS_SELECTED1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_FIELDS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_FIELDS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_FOUND_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_PRINTER_FOUND_ADDRESS", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_GROUPS_ANALYZE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_GROUPS_ANALYZE", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_GROUPS_ANALYZE1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_GROUPS_ANALYZE1", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ID {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ID", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ID_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ID_DESTINATION", resourceCulture);
            }
        }

        internal static string SDE_PRINTER_ID_SOURCE {
            get {
                return ResourceManager.GetString("SDE_PRINTER_ID_SOURCE", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last key in this part. Entries stay in ordinal key order, so a new property
        /// belongs at its sorted position.
        /// </summary>
        internal static string SDE_PRINTER_IDENTIFIED_SUBJECT {
            get {
                return ResourceManager.GetString("SDE_PRINTER_IDENTIFIED_SUBJECT", resourceCulture);
            }
        }
    }
}
