namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_NETWARE_CONNECTION_MODE2 {
            get {
                return ResourceManager.GetString("SDE_NETWARE_CONNECTION_MODE2", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NETWARE_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_FRAME_TYPE {
            get {
                return ResourceManager.GetString("SDE_NETWARE_FRAME_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_IPX_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_NETWARE_IPX_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_NDS_CONTEXT {
            get {
                return ResourceManager.GetString("SDE_NETWARE_NDS_CONTEXT", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_NDS_TREE {
            get {
                return ResourceManager.GetString("SDE_NETWARE_NDS_TREE", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_NETWARE_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_POLLING_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_NETWARE_POLLING_INTERVAL", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_PRINT_SERVER {
            get {
                return ResourceManager.GetString("SDE_NETWARE_PRINT_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_REMOTE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NETWARE_REMOTE_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_SAP_ENABLED {
            get {
                return ResourceManager.GetString("SDE_NETWARE_SAP_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_NETWARE_SAP_FREQUENCY {
            get {
                return ResourceManager.GetString("SDE_NETWARE_SAP_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK {
            get {
                return ResourceManager.GetString("SDE_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_ACTIVITY_HISTORY {
            get {
                return ResourceManager.GetString("SDE_NETWORK_ACTIVITY_HISTORY", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_AREA_LIMIT {
            get {
                return ResourceManager.GetString("SDE_NETWORK_AREA_LIMIT", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_COLOR_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_COLOR_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_NETWORK_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_CONNECTIVITY {
            get {
                return ResourceManager.GetString("SDE_NETWORK_CONNECTIVITY", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_CONTROLLER_LOGS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_CONTROLLER_LOGS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_CONTROLLER_LOGS1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_CONTROLLER_LOGS1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_DIRECTLY_CONNECTED {
            get {
                return ResourceManager.GetString("SDE_NETWORK_DIRECTLY_CONNECTED", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_DIRECTLY_CONNECTED1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_DIRECTLY_CONNECTED1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_DIRECTORY_SERVICES {
            get {
                return ResourceManager.GetString("SDE_NETWORK_DIRECTORY_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_ERROR {
            get {
                return ResourceManager.GetString("SDE_NETWORK_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_HOME_PATH {
            get {
                return ResourceManager.GetString("SDE_NETWORK_HOME_PATH", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_INTERFACE {
            get {
                return ResourceManager.GetString("SDE_NETWORK_INTERFACE", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_INTERFACE_CARD {
            get {
                return ResourceManager.GetString("SDE_NETWORK_INTERFACE_CARD", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_INTERFACE_CARD1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_INTERFACE_CARD1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_INTERFACE_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_NETWORK_INTERFACE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_LOGIN {
            get {
                return ResourceManager.GetString("SDE_NETWORK_LOGIN", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_MONOCHROME_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_MONOCHROME_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_MULTIFUNCTION {
            get {
                return ResourceManager.GetString("SDE_NETWORK_MULTIFUNCTION", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NETWORK_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_PRINTER_ALLIANCE {
            get {
                return ResourceManager.GetString("SDE_NETWORK_PRINTER_ALLIANCE", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_PROTOCOLS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_PROTOCOLS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SCANNING {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SCANNING", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SCANNING_IMAGES {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SCANNING_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SCANNING_IMAGES1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SCANNING_IMAGES1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SETTINGS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SETTINGS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_SPEED {
            get {
                return ResourceManager.GetString("SDE_NETWORK_SPEED", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_TIME_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_NETWORK_TIME_PROTOCOL", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_TIME_PROTOCOL1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_TIME_PROTOCOL1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_TRAFFIC_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_NETWORK_TRAFFIC_DEFAULTS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_TRAFFIC_SUMMARY {
            get {
                return ResourceManager.GetString("SDE_NETWORK_TRAFFIC_SUMMARY", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USAGE_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USAGE_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USER {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USER", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USER_ALREADY {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USER_ALREADY", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USER_ID {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USER_ID", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USER_NAME {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORK_USER_NAME1 {
            get {
                return ResourceManager.GetString("SDE_NETWORK_USER_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORKS {
            get {
                return ResourceManager.GetString("SDE_NETWORKS", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORKS_FOUND {
            get {
                return ResourceManager.GetString("SDE_NETWORKS_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORKSUBDIRECTORYUSER {
            get {
                return ResourceManager.GetString("SDE_NETWORKSUBDIRECTORYUSER", resourceCulture);
            }
        }
        
        internal static string SDE_NETWORKUSERSUBDIRECTORY {
            get {
                return ResourceManager.GetString("SDE_NETWORKUSERSUBDIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER {
            get {
                return ResourceManager.GetString("SDE_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_CHECK_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_NEVER_CHECK_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_DELETE {
            get {
                return ResourceManager.GetString("SDE_NEVER_DELETE", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_EXECUTED {
            get {
                return ResourceManager.GetString("SDE_NEVER_EXECUTED", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_EXPIRES {
            get {
                return ResourceManager.GetString("SDE_NEVER_EXPIRES", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_LAUNCHED {
            get {
                return ResourceManager.GetString("SDE_NEVER_LAUNCHED", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_REPORT_STATUS {
            get {
                return ResourceManager.GetString("SDE_NEVER_REPORT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_RUNNED {
            get {
                return ResourceManager.GetString("SDE_NEVER_RUNNED", resourceCulture);
            }
        }
        
        internal static string SDE_NEVER_SYNCHRONIZED {
            get {
                return ResourceManager.GetString("SDE_NEVER_SYNCHRONIZED", resourceCulture);
            }
        }
        
        internal static string SDE_NEW {
            get {
                return ResourceManager.GetString("SDE_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ACCOUNT_ID {
            get {
                return ResourceManager.GetString("SDE_NEW_ACCOUNT_ID", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ACCOUNT_WILL {
            get {
                return ResourceManager.GetString("SDE_NEW_ACCOUNT_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_NEW_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ACTIVE_DIRECTORY1 {
            get {
                return ResourceManager.GetString("SDE_NEW_ACTIVE_DIRECTORY1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ADMIN_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_NEW_ADMIN_SETTINGS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ADMINISTRATOR_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_NEW_ADMINISTRATOR_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_APEOS_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_NEW_APEOS_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ASSEMBLY {
            get {
                return ResourceManager.GetString("SDE_NEW_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_BILLING_UNIT {
            get {
                return ResourceManager.GetString("SDE_NEW_BILLING_UNIT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_CODE3 {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_CODE3", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_CODE4 {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_CODE4", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_CODE5 {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_CODE5", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_CODES1 {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_CODES1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_PIN {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_PIN", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CHARGEBACK_PINS {
            get {
                return ResourceManager.GetString("SDE_NEW_CHARGEBACK_PINS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_NEW_COMPUTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_NEW_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_NEW_CONFIGURATION_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_NEW_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CUSTOMER_GROUP {
            get {
                return ResourceManager.GetString("SDE_NEW_CUSTOMER_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_NEW_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DATABASE_USER {
            get {
                return ResourceManager.GetString("SDE_NEW_DATABASE_USER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DETAILED_DEVICE {
            get {
                return ResourceManager.GetString("SDE_NEW_DETAILED_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_NEW_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DISCOVERY_NAME {
            get {
                return ResourceManager.GetString("SDE_NEW_DISCOVERY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DISTRIBUTION_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_NEW_DISTRIBUTION_DESTINATION", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DOCUMENT_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_NEW_DOCUMENT_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_NEW_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_DOMAIN_EG {
            get {
                return ResourceManager.GetString("SDE_NEW_DOMAIN_EG", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_EIP_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_NEW_EIP_APPLICATION", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_EXACT {
            get {
                return ResourceManager.GetString("SDE_NEW_EXACT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_EXCLUDED_DRIVER {
            get {
                return ResourceManager.GetString("SDE_NEW_EXCLUDED_DRIVER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_EXPRESSION {
            get {
                return ResourceManager.GetString("SDE_NEW_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_FILE {
            get {
                return ResourceManager.GetString("SDE_NEW_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_GROUP {
            get {
                return ResourceManager.GetString("SDE_NEW_GROUP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_GROUP_ADDED {
            get {
                return ResourceManager.GetString("SDE_NEW_GROUP_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_NEW_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_GROUP1 {
            get {
                return ResourceManager.GetString("SDE_NEW_GROUP1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ICON {
            get {
                return ResourceManager.GetString("SDE_NEW_ICON", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_INCIDENT_REQUEST {
            get {
                return ResourceManager.GetString("SDE_NEW_INCIDENT_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_ARP {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_ARP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_BROADCAST {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_BROADCAST", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_SUBNET {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IP_SWEEP {
            get {
                return ResourceManager.GetString("SDE_NEW_IP_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IPX_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_NEW_IPX_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IPX_EASY {
            get {
                return ResourceManager.GetString("SDE_NEW_IPX_EASY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IPX_NETWORK {
            get {
                return ResourceManager.GetString("SDE_NEW_IPX_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_IPX_SERVERS {
            get {
                return ResourceManager.GetString("SDE_NEW_IPX_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_LICENSE {
            get {
                return ResourceManager.GetString("SDE_NEW_LICENSE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_LICENSE_KEY {
            get {
                return ResourceManager.GetString("SDE_NEW_LICENSE_KEY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_LOCATION {
            get {
                return ResourceManager.GetString("SDE_NEW_LOCATION", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_MAP {
            get {
                return ResourceManager.GetString("SDE_NEW_MAP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NAME {
            get {
                return ResourceManager.GetString("SDE_NEW_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NAMED_REPORT {
            get {
                return ResourceManager.GetString("SDE_NEW_NAMED_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NAMED_REPORT1 {
            get {
                return ResourceManager.GetString("SDE_NEW_NAMED_REPORT1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NAMED_REPORT3 {
            get {
                return ResourceManager.GetString("SDE_NEW_NAMED_REPORT3", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NAMED_REPORT4 {
            get {
                return ResourceManager.GetString("SDE_NEW_NAMED_REPORT4", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NETWORKED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NEW_NETWORKED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_NONNETWORKED_PRINTING {
            get {
                return ResourceManager.GetString("SDE_NEW_NONNETWORKED_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_NEW_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PASSWORD_CANNOT {
            get {
                return ResourceManager.GetString("SDE_NEW_PASSWORD_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PATTERN {
            get {
                return ResourceManager.GetString("SDE_NEW_PATTERN", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PLAN_NAME {
            get {
                return ResourceManager.GetString("SDE_NEW_PLAN_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PLAN_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NEW_PLAN_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINT_CONTROL", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINT_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINTER_EMAIL {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINTER_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINTER_REDISCOVERY {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINTER_REDISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PRINTERS_HAVE {
            get {
                return ResourceManager.GetString("SDE_NEW_PRINTERS_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PROFILE {
            get {
                return ResourceManager.GetString("SDE_NEW_PROFILE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_PROFILE_NAME1 {
            get {
                return ResourceManager.GetString("SDE_NEW_PROFILE_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_QUEUE_EMAIL {
            get {
                return ResourceManager.GetString("SDE_NEW_QUEUE_EMAIL", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_RANDOM_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_NEW_RANDOM_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_RANDOMLY_GENERATED {
            get {
                return ResourceManager.GetString("SDE_NEW_RANDOMLY_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_RECIPIENT {
            get {
                return ResourceManager.GetString("SDE_NEW_RECIPIENT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_RECORDS {
            get {
                return ResourceManager.GetString("SDE_NEW_RECORDS", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_REPORT {
            get {
                return ResourceManager.GetString("SDE_NEW_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_RULE_NAME {
            get {
                return ResourceManager.GetString("SDE_NEW_RULE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SERVER_IP {
            get {
                return ResourceManager.GetString("SDE_NEW_SERVER_IP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SERVICE_REQUEST {
            get {
                return ResourceManager.GetString("SDE_NEW_SERVICE_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SET {
            get {
                return ResourceManager.GetString("SDE_NEW_SET", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SETTINGS_WILL {
            get {
                return ResourceManager.GetString("SDE_NEW_SETTINGS_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SETTINGS_WILL1 {
            get {
                return ResourceManager.GetString("SDE_NEW_SETTINGS_WILL1", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SETTINGS_WRITTEN {
            get {
                return ResourceManager.GetString("SDE_NEW_SETTINGS_WRITTEN", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SUBGROUP {
            get {
                return ResourceManager.GetString("SDE_NEW_SUBGROUP", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SUBNET_MASK {
            get {
                return ResourceManager.GetString("SDE_NEW_SUBNET_MASK", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_SUPPORTED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_NEW_SUPPORTED_DEVICES", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_TASK {
            get {
                return ResourceManager.GetString("SDE_NEW_TASK", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_USER {
            get {
                return ResourceManager.GetString("SDE_NEW_USER", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_VALUE {
            get {
                return ResourceManager.GetString("SDE_NEW_VALUE", resourceCulture);
            }
        }
        
        internal static string SDE_NEW_ZEALAND {
            get {
                return ResourceManager.GetString("SDE_NEW_ZEALAND", resourceCulture);
            }
        }
        
        internal static string SDE_NEWFOUNDLAND {
            get {
                return ResourceManager.GetString("SDE_NEWFOUNDLAND", resourceCulture);
            }
        }
        
        internal static string SDE_NEWLY_DISCOVERED {
            get {
                return ResourceManager.GetString("SDE_NEWLY_DISCOVERED", resourceCulture);
            }
        }
        
        internal static string SDE_NEWLY_DISCOVERED_PRINTER {
            get {
                return ResourceManager.GetString("SDE_NEWLY_DISCOVERED_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_NEWSPAPERMAGAZINE {
            get {
                return ResourceManager.GetString("SDE_NEWSPAPERMAGAZINE", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT {
            get {
                return ResourceManager.GetString("SDE_NEXT", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_CHECK {
            get {
                return ResourceManager.GetString("SDE_NEXT_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_CHECK_DATE {
            get {
                return ResourceManager.GetString("SDE_NEXT_CHECK_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_COMMAND_CHECK {
            get {
                return ResourceManager.GetString("SDE_NEXT_COMMAND_CHECK", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_DISCOVERY_DATE {
            get {
                return ResourceManager.GetString("SDE_NEXT_DISCOVERY_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_DISCOVERY_TIME {
            get {
                return ResourceManager.GetString("SDE_NEXT_DISCOVERY_TIME", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_EXPORT_START {
            get {
                return ResourceManager.GetString("SDE_NEXT_EXPORT_START", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_DATE {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_DATE1 {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_NEXT_SCHEDULED_DATETIME {
            get {
                return ResourceManager.GetString("SDE_NEXT_SCHEDULED_DATETIME", resourceCulture);
            }
        }
    }
}
