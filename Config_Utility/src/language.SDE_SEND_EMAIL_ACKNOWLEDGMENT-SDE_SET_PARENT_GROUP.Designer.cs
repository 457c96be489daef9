namespace Config_Utility
{
    internal partial class language {
        
        internal static string SDE_SEND_EMAIL_ACKNOWLEDGMENT {
            get {
                return ResourceManager.GetString("SDE_SEND_EMAIL_ACKNOWLEDGMENT", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_EMAIL_ALERT {
            get {
                return ResourceManager.GetString("SDE_SEND_EMAIL_ALERT", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_EMAIL_NOTIFICATION1 {
            get {
                return ResourceManager.GetString("SDE_SEND_EMAIL_NOTIFICATION1", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_EMAIL_RECEIVE3 {
            get {
                return ResourceManager.GetString("SDE_SEND_EMAIL_RECEIVE3", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_FILE {
            get {
                return ResourceManager.GetString("SDE_SEND_FILE", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_METER_READS {
            get {
                return ResourceManager.GetString("SDE_SEND_METER_READS", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_NOW {
            get {
                return ResourceManager.GetString("SDE_SEND_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_ONLY {
            get {
                return ResourceManager.GetString("SDE_SEND_ONLY", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_OPTIONAL_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_SEND_OPTIONAL_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_OWNER_USER {
            get {
                return ResourceManager.GetString("SDE_SEND_OWNER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_PRINT_SERVER {
            get {
                return ResourceManager.GetString("SDE_SEND_PRINT_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_RECEIVE1 {
            get {
                return ResourceManager.GetString("SDE_SEND_RECEIVE1", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_RECIPIENTS_DEFINED {
            get {
                return ResourceManager.GetString("SDE_SEND_RECIPIENTS_DEFINED", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_RECIPIENTS_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_SEND_RECIPIENTS_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_REPORT {
            get {
                return ResourceManager.GetString("SDE_SEND_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_REPORTS {
            get {
                return ResourceManager.GetString("SDE_SEND_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_SELECTED_REPORTS {
            get {
                return ResourceManager.GetString("SDE_SEND_SELECTED_REPORTS", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_TEST {
            get {
                return ResourceManager.GetString("SDE_SEND_TEST", resourceCulture);
            }
        }
        
        internal static string SDE_SEND_TEST_WILL {
            get {
                return ResourceManager.GetString("SDE_SEND_TEST_WILL", resourceCulture);
            }
        }
        
        internal static string SDE_SENDING_REPORT {
            get {
                return ResourceManager.GetString("SDE_SENDING_REPORT", resourceCulture);
            }
        }
        
        internal static string SDE_SENDING2 {
            get {
                return ResourceManager.GetString("SDE_SENDING2", resourceCulture);
            }
        }
        
        internal static string SDE_SENDRECEIVE_OPTIONS_1 {
            get {
                return ResourceManager.GetString("SDE_SENDRECEIVE_OPTIONS_1", resourceCulture);
            }
        }
        
        internal static string SDE_SENDRECEIVE_OPTIONS_2 {
            get {
                return ResourceManager.GetString("SDE_SENDRECEIVE_OPTIONS_2", resourceCulture);
            }
        }
        
        internal static string SDE_SENT {
            get {
                return ResourceManager.GetString("SDE_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_SENT_DATE {
            get {
                return ResourceManager.GetString("SDE_SENT_DATE", resourceCulture);
            }
        }

        internal static string SDE_SEOUL {
            get {
                return ResourceManager.GetString("SDE_SEOUL", resourceCulture);
            }
        }

        internal static string SDE_SEPARATE_CHARGEBACK_FIELDS {
            get {
                return ResourceManager.GetString("SDE_SEPARATE_CHARGEBACK_FIELDS", resourceCulture);
            }
        }
        
        internal static string SDE_SEPARATE_TABLE_GENERATED {
            get {
                return ResourceManager.GetString("SDE_SEPARATE_TABLE_GENERATED", resourceCulture);
            }
        }
        
        internal static string SDE_SEPARATION_CUT {
            get {
                return ResourceManager.GetString("SDE_SEPARATION_CUT", resourceCulture);
            }
        }
        
        internal static string SDE_SEPARATOR {
            get {
                return ResourceManager.GetString("SDE_SEPARATOR", resourceCulture);
            }
        }
        
        internal static string SDE_SEPARATOR_MAY_NOT {
            get {
                return ResourceManager.GetString("SDE_SEPARATOR_MAY_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SEPTEMBER {
            get {
                return ResourceManager.GetString("SDE_SEPTEMBER", resourceCulture);
            }
        }
        
        internal static string SDE_SEQUENCED_PACKET_EXCHANGE {
            get {
                return ResourceManager.GetString("SDE_SEQUENCED_PACKET_EXCHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_DOES {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_FMTSTRPCTDNS {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_FMTSTRPCTDNS", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_FMTSTRPCTMETERING {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_FMTSTRPCTMETERING", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_FMTSTRPCTMETERING1 {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_FMTSTRPCTMETERING1", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_FMTSTRPCTMETERING2 {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_FMTSTRPCTMETERING2", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_OVERRIDE {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_OVERRIDE", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_NUMBER_SCRUBBED {
            get {
                return ResourceManager.GetString("SDE_SERIAL_NUMBER_SCRUBBED", resourceCulture);
            }
        }
        
        internal static string SDE_SERIAL_PORT {
            get {
                return ResourceManager.GetString("SDE_SERIAL_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SERIALNUMBER {
            get {
                return ResourceManager.GetString("SDE_SERIALNUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER {
            get {
                return ResourceManager.GetString("SDE_SERVER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_2 {
            get {
                return ResourceManager.GetString("SDE_SERVER_2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_3 {
            get {
                return ResourceManager.GetString("SDE_SERVER_3", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_4 {
            get {
                return ResourceManager.GetString("SDE_SERVER_4", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_5 {
            get {
                return ResourceManager.GetString("SDE_SERVER_5", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_6 {
            get {
                return ResourceManager.GetString("SDE_SERVER_6", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_SERVER_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ADDED_BUT {
            get {
                return ResourceManager.GetString("SDE_SERVER_ADDED_BUT", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ADDED_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_SERVER_ADDED_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SERVER_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ADDRESSING {
            get {
                return ResourceManager.GetString("SDE_SERVER_ADDRESSING", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ALREADY_ADDED {
            get {
                return ResourceManager.GetString("SDE_SERVER_ALREADY_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_ALREADY_ADDED1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_ALREADY_ADDED1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_APPEARS_BE {
            get {
                return ResourceManager.GetString("SDE_SERVER_APPEARS_BE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_COMMUNITY_NAME {
            get {
                return ResourceManager.GetString("SDE_SERVER_COMMUNITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_SERVER_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_CONFIGURATION_ERROR {
            get {
                return ResourceManager.GetString("SDE_SERVER_CONFIGURATION_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_CONFIGURED_PROVIDE {
            get {
                return ResourceManager.GetString("SDE_SERVER_CONFIGURED_PROVIDE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_SERVER_CREDENTIALS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_DEREGISTER {
            get {
                return ResourceManager.GetString("SDE_SERVER_DEREGISTER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_DEREGISTERED {
            get {
                return ResourceManager.GetString("SDE_SERVER_DEREGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_DEREGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("SDE_SERVER_DEREGISTRATION_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_SERVER_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_DST_ON {
            get {
                return ResourceManager.GetString("SDE_SERVER_DST_ON", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX_IMAGES {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX_IMAGES", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX_IMAGES1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX_IMAGES1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX_IMAGES2 {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX_IMAGES2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX_IMPRESSIONS {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX_IMPRESSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_FAX_SENT {
            get {
                return ResourceManager.GetString("SDE_SERVER_FAX_SENT", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_SERVER_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_IP_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_SERVER_IP_ADDRESS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_IP_ADDRESS3 {
            get {
                return ResourceManager.GetString("SDE_SERVER_IP_ADDRESS3", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_IS_BUSY {
            get {
                return ResourceManager.GetString("SDE_SERVER_IS_BUSY", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_LOW_DISK {
            get {
                return ResourceManager.GetString("SDE_SERVER_LOW_DISK", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_MESSAGE_BLOCK {
            get {
                return ResourceManager.GetString("SDE_SERVER_MESSAGE_BLOCK", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_MUST_HAVE {
            get {
                return ResourceManager.GetString("SDE_SERVER_MUST_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NAME {
            get {
                return ResourceManager.GetString("SDE_SERVER_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_SERVER_NAME_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NAME_IP {
            get {
                return ResourceManager.GetString("SDE_SERVER_NAME_IP", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NAME_IP2 {
            get {
                return ResourceManager.GetString("SDE_SERVER_NAME_IP2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NOT_FOUND {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NOT_LISTENING {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_LISTENING", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NOT_WINDOWS {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_WINDOWS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NOT_WINDOWS1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_WINDOWS1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_NOT_WINDOWS2 {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_WINDOWS2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PING {
            get {
                return ResourceManager.GetString("SDE_SERVER_PING", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PING_FAILED {
            get {
                return ResourceManager.GetString("SDE_SERVER_PING_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PING_FAILED1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_PING_FAILED1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PORT {
            get {
                return ResourceManager.GetString("SDE_SERVER_PORT", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PORT_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_SERVER_PORT_DEFAULT", resourceCulture);
            }
        }

        internal static string SDE_SERVER_PORT_LISTENS {
            get {
                return ResourceManager.GetString("SDE_SERVER_PORT_LISTENS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PORT_MUST {
            get {
                return ResourceManager.GetString("SDE_SERVER_PORT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PORT_NUMBER {
            get {
                return ResourceManager.GetString("SDE_SERVER_PORT_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_PRESENTLY_NOT {
            get {
                return ResourceManager.GetString("SDE_SERVER_PRESENTLY_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_REGISTER {
            get {
                return ResourceManager.GetString("SDE_SERVER_REGISTER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_SERVER_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_REGISTERED_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_SERVER_REGISTERED_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_REGISTRATION_FAILED {
            get {
                return ResourceManager.GetString("SDE_SERVER_REGISTRATION_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_STATUS_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_SERVER_STATUS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_TIME {
            get {
                return ResourceManager.GetString("SDE_SERVER_TIME", resourceCulture);
            }
        }

        internal static string SDE_SERVER_TIME_ZONE {
            get {
                return ResourceManager.GetString("SDE_SERVER_TIME_ZONE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_TYPE {
            get {
                return ResourceManager.GetString("SDE_SERVER_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_URL {
            get {
                return ResourceManager.GetString("SDE_SERVER_URL", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_VIA_DNS {
            get {
                return ResourceManager.GetString("SDE_SERVER_VIA_DNS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_VIA_IP {
            get {
                return ResourceManager.GetString("SDE_SERVER_VIA_IP", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_WHICH_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SERVER_WHICH_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVER_WILL_DECLARE {
            get {
                return ResourceManager.GetString("SDE_SERVER_WILL_DECLARE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS {
            get {
                return ResourceManager.GetString("SDE_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_ADDED {
            get {
                return ResourceManager.GetString("SDE_SERVERS_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_DELETED {
            get {
                return ResourceManager.GetString("SDE_SERVERS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_EVENT_LOG {
            get {
                return ResourceManager.GetString("SDE_SERVERS_EVENT_LOG", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_FOUND {
            get {
                return ResourceManager.GetString("SDE_SERVERS_FOUND", resourceCulture);
            }
        }

        internal static string SDE_SERVERS_NETWORKS_FOUND {
            get {
                return ResourceManager.GetString("SDE_SERVERS_NETWORKS_FOUND", resourceCulture);
            }
        }

        internal static string SDE_SERVERS_PRINTER_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_SERVERS_PRINTER_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_SUPPORTED_2005 {
            get {
                return ResourceManager.GetString("SDE_SERVERS_SUPPORTED_2005", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_SUPPORTED_MSDE {
            get {
                return ResourceManager.GetString("SDE_SERVERS_SUPPORTED_MSDE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVERS_SUPPORTED_SQL {
            get {
                return ResourceManager.GetString("SDE_SERVERS_SUPPORTED_SQL", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_ACCESS {
            get {
                return ResourceManager.GetString("SDE_SERVICE_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_ADVERTISING_PROTOCOL {
            get {
                return ResourceManager.GetString("SDE_SERVICE_ADVERTISING_PROTOCOL", resourceCulture);
            }
        }

        internal static string SDE_SERVICE_CONTRACT_NUMBER {
            get {
                return ResourceManager.GetString("SDE_SERVICE_CONTRACT_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_LEVEL {
            get {
                return ResourceManager.GetString("SDE_SERVICE_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_CONFIGURATION {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_CONFIGURATION", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_CONTROLLED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_CONTROLLED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_INITIATED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_INITIATED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_OPERATION {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_SWEEP {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_SWEEP1 {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_SWEEP1", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_SWEEP2 {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_SWEEP2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_MANAGER_SWEEP3 {
            get {
                return ResourceManager.GetString("SDE_SERVICE_MANAGER_SWEEP3", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_NAME {
            get {
                return ResourceManager.GetString("SDE_SERVICE_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_NOT_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_NOT_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_NOT_PROPERLY {
            get {
                return ResourceManager.GetString("SDE_SERVICE_NOT_PROPERLY", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_NOT_STARTED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_NOT_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_SERVICE_OPTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_PACK_LEVEL {
            get {
                return ResourceManager.GetString("SDE_SERVICE_PACK_LEVEL", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_PHONE {
            get {
                return ResourceManager.GetString("SDE_SERVICE_PHONE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_PROVIDER {
            get {
                return ResourceManager.GetString("SDE_SERVICE_PROVIDER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_REQUEST {
            get {
                return ResourceManager.GetString("SDE_SERVICE_REQUEST", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_REQUEST_FAILED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_REQUEST_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_REQUESTED {
            get {
                return ResourceManager.GetString("SDE_SERVICE_REQUESTED", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_REQUESTED_UNAVAILABLE {
            get {
                return ResourceManager.GetString("SDE_SERVICE_REQUESTED_UNAVAILABLE", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_REQUESTS {
            get {
                return ResourceManager.GetString("SDE_SERVICE_REQUESTS", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_SELECTOR {
            get {
                return ResourceManager.GetString("SDE_SERVICE_SELECTOR", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_STATUS_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_SERVICE_STATUS_UNKNOWN", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICE_TAG {
            get {
                return ResourceManager.GetString("SDE_SERVICE_TAG", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES {
            get {
                return ResourceManager.GetString("SDE_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_HOME {
            get {
                return ResourceManager.GetString("SDE_SERVICES_HOME", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_MANAGER {
            get {
                return ResourceManager.GetString("SDE_SERVICES_MANAGER", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_MANAGER_OPERATION {
            get {
                return ResourceManager.GetString("SDE_SERVICES_MANAGER_OPERATION", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_MANAGER_OPERATION2 {
            get {
                return ResourceManager.GetString("SDE_SERVICES_MANAGER_OPERATION2", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_MANAGER_SWEEP {
            get {
                return ResourceManager.GetString("SDE_SERVICES_MANAGER_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_PATHWAY {
            get {
                return ResourceManager.GetString("SDE_SERVICES_PATHWAY", resourceCulture);
            }
        }
        
        internal static string SDE_SERVICES_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_SERVICES_SUPPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_SESSION_DATA_ENABLED {
            get {
                return ResourceManager.GetString("SDE_SESSION_DATA_ENABLED", resourceCulture);
            }
        }
        
        internal static string SDE_SET_ALL_DISCOVERIES {
            get {
                return ResourceManager.GetString("SDE_SET_ALL_DISCOVERIES", resourceCulture);
            }
        }
        
        internal static string SDE_SET_ALL_GROUPS {
            get {
                return ResourceManager.GetString("SDE_SET_ALL_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_SET_AT_DEVICE {
            get {
                return ResourceManager.GetString("SDE_SET_AT_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_SET_AVAILABILITY {
            get {
                return ResourceManager.GetString("SDE_SET_AVAILABILITY", resourceCulture);
            }
        }
        
        internal static string SDE_SET_CHALLENGE_NONEIP {
            get {
                return ResourceManager.GetString("SDE_SET_CHALLENGE_NONEIP", resourceCulture);
            }
        }
        
        internal static string SDE_SET_COMMUNITY_NAME {
            get {
                return ResourceManager.GetString("SDE_SET_COMMUNITY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SET_COMMUNITY_NAME1 {
            get {
                return ResourceManager.GetString("SDE_SET_COMMUNITY_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_SET_COMMUNITY_NAMES {
            get {
                return ResourceManager.GetString("SDE_SET_COMMUNITY_NAMES", resourceCulture);
            }
        }
        
        internal static string SDE_SET_DEFAULT_SYSTEM {
            get {
                return ResourceManager.GetString("SDE_SET_DEFAULT_SYSTEM", resourceCulture);
            }
        }
        
        internal static string SDE_SET_IDENTITY {
            get {
                return ResourceManager.GetString("SDE_SET_IDENTITY", resourceCulture);
            }
        }
        
        internal static string SDE_SET_IDENTITY_ADMINISTRATOR {
            get {
                return ResourceManager.GetString("SDE_SET_IDENTITY_ADMINISTRATOR", resourceCulture);
            }
        }
        
        internal static string SDE_SET_MOBILE_PRINT {
            get {
                return ResourceManager.GetString("SDE_SET_MOBILE_PRINT", resourceCulture);
            }
        }
        
        internal static string SDE_SET_MOBILE_PRINTING {
            get {
                return ResourceManager.GetString("SDE_SET_MOBILE_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_SET_MOBILE_PRINTING1 {
            get {
                return ResourceManager.GetString("SDE_SET_MOBILE_PRINTING1", resourceCulture);
            }
        }
        
        internal static string SDE_SET_NAME {
            get {
                return ResourceManager.GetString("SDE_SET_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_SET_NETWORK_RELATED {
            get {
                return ResourceManager.GetString("SDE_SET_NETWORK_RELATED", resourceCulture);
            }
        }
        
        internal static string SDE_SET_PARENT_GROUP {
            get {
                return ResourceManager.GetString("SDE_SET_PARENT_GROUP", resourceCulture);
            }
        }
    }
}
