namespace Config_Utility
{
    internal partial class language {
        
        internal static string SDE_SOME_NETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SOME_NETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_NONNETWORK_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SOME_NONNETWORK_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_OLDER_DEVICES {
            get {
                return ResourceManager.GetString("SDE_SOME_OLDER_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_OLDER_DEVICES1 {
            get {
                return ResourceManager.GetString("SDE_SOME_OLDER_DEVICES1", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_OLDER_DEVICES2 {
            get {
                return ResourceManager.GetString("SDE_SOME_OLDER_DEVICES2", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_OLDER_DEVICES3 {
            get {
                return ResourceManager.GetString("SDE_SOME_OLDER_DEVICES3", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_POP3_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_SOME_POP3_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_PRINTERS_CANNOT {
            get {
                return ResourceManager.GetString("SDE_SOME_PRINTERS_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_PRINTERS_CANNOT1 {
            get {
                return ResourceManager.GetString("SDE_SOME_PRINTERS_CANNOT1", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_PRINTERS_REQUIRE {
            get {
                return ResourceManager.GetString("SDE_SOME_PRINTERS_REQUIRE", resourceCulture);
            }
        }
        
        internal static string SDE_SOME_SETTINGS_DO {
            get {
                return ResourceManager.GetString("SDE_SOME_SETTINGS_DO", resourceCulture);
            }
        }
        
        internal static string SDE_SOURCE {
            get {
                return ResourceManager.GetString("SDE_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_SOURCE_PRINTER_DOES {
            get {
                return ResourceManager.GetString("SDE_SOURCE_PRINTER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_SOURCE_PRINTER_DOES1 {
            get {
                return ResourceManager.GetString("SDE_SOURCE_PRINTER_DOES1", resourceCulture);
            }
        }
        
        internal static string SDE_SOURCE1 {
            get {
                return ResourceManager.GetString("SDE_SOURCE1", resourceCulture);
            }
        }
        
        internal static string SDE_SOUTH_AFRICA {
            get {
                return ResourceManager.GetString("SDE_SOUTH_AFRICA", resourceCulture);
            }
        }
        
        internal static string SDE_SOUTH_KOREA {
            get {
                return ResourceManager.GetString("SDE_SOUTH_KOREA", resourceCulture);
            }
        }
        
        internal static string SDE_SPACE {
            get {
                return ResourceManager.GetString("SDE_SPACE", resourceCulture);
            }
        }
        
        internal static string SDE_SPACESAVING {
            get {
                return ResourceManager.GetString("SDE_SPACESAVING", resourceCulture);
            }
        }
        
        internal static string SDE_SPAIN {
            get {
                return ResourceManager.GetString("SDE_SPAIN", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH {
            get {
                return ResourceManager.GetString("SDE_SPANISH", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_ARGINTINA_ESAR {
            get {
                return ResourceManager.GetString("SDE_SPANISH_ARGINTINA_ESAR", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_BOLIVIA_ESBO {
            get {
                return ResourceManager.GetString("SDE_SPANISH_BOLIVIA_ESBO", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_CHILE_ESCI {
            get {
                return ResourceManager.GetString("SDE_SPANISH_CHILE_ESCI", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_COLUMBIA_ESCO {
            get {
                return ResourceManager.GetString("SDE_SPANISH_COLUMBIA_ESCO", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_COSTA_RICA {
            get {
                return ResourceManager.GetString("SDE_SPANISH_COSTA_RICA", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_DOMINICAN_REPUBLIC {
            get {
                return ResourceManager.GetString("SDE_SPANISH_DOMINICAN_REPUBLIC", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_ECUADOR_ESEC {
            get {
                return ResourceManager.GetString("SDE_SPANISH_ECUADOR_ESEC", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_EL_SALVADOR {
            get {
                return ResourceManager.GetString("SDE_SPANISH_EL_SALVADOR", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_GUATAMALA_ESGT {
            get {
                return ResourceManager.GetString("SDE_SPANISH_GUATAMALA_ESGT", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_HONDURAS_ESHN {
            get {
                return ResourceManager.GetString("SDE_SPANISH_HONDURAS_ESHN", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_MEXICO_ESMX {
            get {
                return ResourceManager.GetString("SDE_SPANISH_MEXICO_ESMX", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_NICARAGUA_ESNI {
            get {
                return ResourceManager.GetString("SDE_SPANISH_NICARAGUA_ESNI", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_PANAMA_ESPA {
            get {
                return ResourceManager.GetString("SDE_SPANISH_PANAMA_ESPA", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_PARAGUAY_ESPY {
            get {
                return ResourceManager.GetString("SDE_SPANISH_PARAGUAY_ESPY", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_PERU_ESPE {
            get {
                return ResourceManager.GetString("SDE_SPANISH_PERU_ESPE", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_PUERTO_RICO {
            get {
                return ResourceManager.GetString("SDE_SPANISH_PUERTO_RICO", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_TRADITIONAL_SORT {
            get {
                return ResourceManager.GetString("SDE_SPANISH_TRADITIONAL_SORT", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_UNITED_STATES {
            get {
                return ResourceManager.GetString("SDE_SPANISH_UNITED_STATES", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_URUGUAY_ESUY {
            get {
                return ResourceManager.GetString("SDE_SPANISH_URUGUAY_ESUY", resourceCulture);
            }
        }
        
        internal static string SDE_SPANISH_VENEZUELA_ESVE {
            get {
                return ResourceManager.GetString("SDE_SPANISH_VENEZUELA_ESVE", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIALIZED_PRINTER_FEATURES {
            get {
                return ResourceManager.GetString("SDE_SPECIALIZED_PRINTER_FEATURES", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIC_ALERTS_GENERATED {
            get {
                return ResourceManager.GetString("SDE_SPECIFIC_ALERTS_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIC_TIME {
            get {
                return ResourceManager.GetString("SDE_SPECIFIC_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_PLAN {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_PLAN", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_PORT {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_PRINTER_NOT {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_PRINTER_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_PRINTER_NOT1 {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_PRINTER_NOT1", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_PRINTER_PREVIOUSLY {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_PRINTER_PREVIOUSLY", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_SEARCH {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_SEARCH", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_SNMPV3_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_SNMPV3_CREDENTIALS", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_TIMES {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_TIMES", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_TYPES {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_TYPES", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_UPGRADE_FILE {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_UPGRADE_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIED_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_SPECIFIED_USER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFIES_WHETHER_TOOL {
            get {
                return ResourceManager.GetString("SDE_SPECIFIES_WHETHER_TOOL", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY {
            get {
                return ResourceManager.GetString("SDE_SPECIFY", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_ALERT_PREFERENCES {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_ALERT_PREFERENCES", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_EXISTING_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_EXISTING_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_EXISTING_RUN {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_EXISTING_RUN", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_HOW_MANY {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_HOW_MANY", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_MORE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_NETWARE_SERVER {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_NETWARE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_NETWORK {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_OUTGOING_MAIL {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_OUTGOING_MAIL", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_PROXY_SERVER {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_PROXY_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_SUBNET {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_WHEN_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_WHEN_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFY_WHICH_ALERTS {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_WHICH_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_SPECIFYING_FILE_STORE {
            get {
                return ResourceManager.GetString("SDE_SPECIFYING_FILE_STORE", resourceCulture);
            }
        }
        
        internal static string SDE_SPEED {
            get {
                return ResourceManager.GetString("SDE_SPEED", resourceCulture);
            }
        }
        
        internal static string SDE_SPEED_MHZ {
            get {
                return ResourceManager.GetString("SDE_SPEED_MHZ", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER {
            get {
                return ResourceManager.GetString("SDE_SPOOLER", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_EVENT {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_EVENT", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_EVENT_ID {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_EVENT_ID", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_FAILED_START {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_FAILED_START", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_FAILED_STOP {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_FAILED_STOP", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_HARD_DISK {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_HARD_DISK", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_MEMORY_ALLOCATION {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_MEMORY_ALLOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_NOT_RUNNING {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_NOT_RUNNING", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_STARTED {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_STATUS {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_STOPPED {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_STOPPED", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_WILL_BE", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLER_WILL_BE1 {
            get {
                return ResourceManager.GetString("SDE_SPOOLER_WILL_BE1", resourceCulture);
            }
        }
        
        internal static string SDE_SPOOLING {
            get {
                return ResourceManager.GetString("SDE_SPOOLING", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_INJECTION_WARNING {
            get {
                return ResourceManager.GetString("SDE_SQL_INJECTION_WARNING", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_SERVER {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_SERVER_AUTHENTICATION {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_AUTHENTICATION", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_SERVER_CANNOT {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_SERVER_DOES {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_SERVERINSTANCE {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVERINSTANCE", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_SQL_USER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SQL_USER_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_SQL_USER_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_SRA3_320_X {
            get {
                return ResourceManager.GetString("SDE_SRA3_320_X", resourceCulture);
            }
        }
        
        internal static string SDE_SRI_JAYAWARDENEPURA {
            get {
                return ResourceManager.GetString("SDE_SRI_JAYAWARDENEPURA", resourceCulture);
            }
        }
        
        internal static string SDE_SSL {
            get {
                return ResourceManager.GetString("SDE_SSL", resourceCulture);
            }
        }
        
        internal static string SDE_SSL_CERTIFICATE_SHALL {
            get {
                return ResourceManager.GetString("SDE_SSL_CERTIFICATE_SHALL", resourceCulture);
            }
        }
        
        internal static string SDE_SSL_CERTIFICATE_SHARE {
            get {
                return ResourceManager.GetString("SDE_SSL_CERTIFICATE_SHARE", resourceCulture);
            }
        }
        
        internal static string SDE_SSL_CIPHER_ENCRYPTION {
            get {
                return ResourceManager.GetString("SDE_SSL_CIPHER_ENCRYPTION", resourceCulture);
            }
        }
        
        internal static string SDE_SSL_SECURITY {
            get {
                return ResourceManager.GetString("SDE_SSL_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_STACK {
            get {
                return ResourceManager.GetString("SDE_STACK", resourceCulture);
            }
        }
        
        internal static string SDE_STACKED_COLUMN_CHART {
            get {
                return ResourceManager.GetString("SDE_STACKED_COLUMN_CHART", resourceCulture);
            }
        }
        
        internal static string SDE_STACKER {
            get {
                return ResourceManager.GetString("SDE_STACKER", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD {
            get {
                return ResourceManager.GetString("SDE_STANDARD", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_ACCESS_ONLY {
            get {
                return ResourceManager.GetString("SDE_STANDARD_ACCESS_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_BEHAVIOR_DYNAMIC {
            get {
                return ResourceManager.GetString("SDE_STANDARD_BEHAVIOR_DYNAMIC", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_BEHAVIOR_DYNAMIC1 {
            get {
                return ResourceManager.GetString("SDE_STANDARD_BEHAVIOR_DYNAMIC1", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_DEVICE_BASED {
            get {
                return ResourceManager.GetString("SDE_STANDARD_DEVICE_BASED", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_DISK_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_STANDARD_DISK_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_GRAPHICAL_REPORTS {
            get {
                return ResourceManager.GetString("SDE_STANDARD_GRAPHICAL_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_IMAGE_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_STANDARD_IMAGE_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_LABELS {
            get {
                return ResourceManager.GetString("SDE_STANDARD_LABELS", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_MESSAGE_FOLLOWED {
            get {
                return ResourceManager.GetString("SDE_STANDARD_MESSAGE_FOLLOWED", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_MESSAGE_GENERATED {
            get {
                return ResourceManager.GetString("SDE_STANDARD_MESSAGE_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_REPORT {
            get {
                return ResourceManager.GetString("SDE_STANDARD_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_REPORTS {
            get {
                return ResourceManager.GetString("SDE_STANDARD_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_SKIN {
            get {
                return ResourceManager.GetString("SDE_STANDARD_SKIN", resourceCulture);
            }
        }
        
        internal static string SDE_STANDARD_TABULAR_REPORTS {
            get {
                return ResourceManager.GetString("SDE_STANDARD_TABULAR_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_STANDBY_LOW_POWER {
            get {
                return ResourceManager.GetString("SDE_STANDBY_LOW_POWER", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE {
            get {
                return ResourceManager.GetString("SDE_STAPLE", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE_EMPTY {
            get {
                return ResourceManager.GetString("SDE_STAPLE_EMPTY", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE_INVALID {
            get {
                return ResourceManager.GetString("SDE_STAPLE_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE_LOW {
            get {
                return ResourceManager.GetString("SDE_STAPLE_LOW", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE_MALFUNCTION {
            get {
                return ResourceManager.GetString("SDE_STAPLE_MALFUNCTION", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLE_MISSING {
            get {
                return ResourceManager.GetString("SDE_STAPLE_MISSING", resourceCulture);
            }
        }
        
        internal static string SDE_STAPLING {
            get {
                return ResourceManager.GetString("SDE_STAPLING", resourceCulture);
            }
        }
        
        internal static string SDE_START {
            get {
                return ResourceManager.GetString("SDE_START", resourceCulture);
            }
        }
        
        internal static string SDE_START_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_START_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_START_DATE {
            get {
                return ResourceManager.GetString("SDE_START_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_START_DATE_MUST {
            get {
                return ResourceManager.GetString("SDE_START_DATE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_START_DATE1 {
            get {
                return ResourceManager.GetString("SDE_START_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_START_IDLE_NOW {
            get {
                return ResourceManager.GetString("SDE_START_IDLE_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_START_IP {
            get {
                return ResourceManager.GetString("SDE_START_IP", resourceCulture);
            }
        }
        
        internal static string SDE_START_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_START_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_START_IP_ADDRESS2 {
            get {
                return ResourceManager.GetString("SDE_START_IP_ADDRESS2", resourceCulture);
            }
        }
        
        internal static string SDE_START_MANAGING {
            get {
                return ResourceManager.GetString("SDE_START_MANAGING", resourceCulture);
            }
        }
        
        internal static string SDE_START_OVER {
            get {
                return ResourceManager.GetString("SDE_START_OVER", resourceCulture);
            }
        }
        
        internal static string SDE_START_PENDING {
            get {
                return ResourceManager.GetString("SDE_START_PENDING", resourceCulture);
            }
        }
        
        internal static string SDE_START_RUNNING_SELECTED {
            get {
                return ResourceManager.GetString("SDE_START_RUNNING_SELECTED", resourceCulture);
            }
        }
        
        internal static string SDE_START_SELECTED_IDLE {
            get {
                return ResourceManager.GetString("SDE_START_SELECTED_IDLE", resourceCulture);
            }
        }
        
        internal static string SDE_START_SPOOLER {
            get {
                return ResourceManager.GetString("SDE_START_SPOOLER", resourceCulture);
            }
        }
        
        internal static string SDE_START_STOP_MANAGING {
            get {
                return ResourceManager.GetString("SDE_START_STOP_MANAGING", resourceCulture);
            }
        }
        
        internal static string SDE_START_TIME {
            get {
                return ResourceManager.GetString("SDE_START_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_START_TIME_MUST {
            get {
                return ResourceManager.GetString("SDE_START_TIME_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_START3 {
            get {
                return ResourceManager.GetString("SDE_START3", resourceCulture);
            }
        }
        
        internal static string SDE_STARTED1 {
            get {
                return ResourceManager.GetString("SDE_STARTED1", resourceCulture);
            }
        }
        
        internal static string SDE_STARTING_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_STARTING_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_STARTUP {
            get {
                return ResourceManager.GetString("SDE_STARTUP", resourceCulture);
            }
        }
        
        internal static string SDE_STARTUP_TYPE {
            get {
                return ResourceManager.GetString("SDE_STARTUP_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_STARTUP_WIZARD {
            get {
                return ResourceManager.GetString("SDE_STARTUP_WIZARD", resourceCulture);
            }
        }
        
        internal static string SDE_STATE_PROVINCE {
            get {
                return ResourceManager.GetString("SDE_STATE_PROVINCE", resourceCulture);
            }
        }
        
        internal static string SDE_STATE_PROVINCE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_STATE_PROVINCE_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_STATE_PROVINCE_NAME {
            get {
                return ResourceManager.GetString("SDE_STATE_PROVINCE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_STATEMENT {
            get {
                return ResourceManager.GetString("SDE_STATEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_STATIC {
            get {
                return ResourceManager.GetString("SDE_STATIC", resourceCulture);
            }
        }
        
        internal static string SDE_STATIC_MEMBERSHIP {
            get {
                return ResourceManager.GetString("SDE_STATIC_MEMBERSHIP", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS {
            get {
                return ResourceManager.GetString("SDE_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_10_MINUTES {
            get {
                return ResourceManager.GetString("SDE_STATUS_10_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_20_MINUTES {
            get {
                return ResourceManager.GetString("SDE_STATUS_20_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_30_MINUTES {
            get {
                return ResourceManager.GetString("SDE_STATUS_30_MINUTES", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_AGE {
            get {
                return ResourceManager.GetString("SDE_STATUS_AGE", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALERTS_CONFIGURED {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALERTS_CONFIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALERTS_CONIGURED {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALERTS_CONIGURED", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALERTS_HAVE {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALERTS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALERTS_REPORT {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALERTS_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALERTS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALERTS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_ALL_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_STATUS_ALL_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_BEFORE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_STATUS_BEFORE_UPGRADE", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_CURRENTLY_BEING {
            get {
                return ResourceManager.GetString("SDE_STATUS_CURRENTLY_BEING", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_CURRENTLY_BEING1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_CURRENTLY_BEING1", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_DATE {
            get {
                return ResourceManager.GetString("SDE_STATUS_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_STATUS_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_DETECTION_INFO {
            get {
                return ResourceManager.GetString("SDE_STATUS_DETECTION_INFO", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_EMAIL_ALERTS {
            get {
                return ResourceManager.GetString("SDE_STATUS_EMAIL_ALERTS", resourceCulture);
            }
        }
        
        internal static string SDE_STATUS_EMAIL_ALERTS1 {
            get {
                return ResourceManager.GetString("SDE_STATUS_EMAIL_ALERTS1", resourceCulture);
            }
        }
    }
}
