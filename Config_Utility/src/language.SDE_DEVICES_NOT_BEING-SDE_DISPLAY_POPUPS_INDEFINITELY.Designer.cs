namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_DEVICES_NOT_BEING {
            get {
                return ResourceManager.GetString("SDE_DEVICES_NOT_BEING", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_NOT_COMMUNICATING {
            get {
                return ResourceManager.GetString("SDE_DEVICES_NOT_COMMUNICATING", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_PASSED {
            get {
                return ResourceManager.GetString("SDE_DEVICES_PASSED", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_QUEUES {
            get {
                return ResourceManager.GetString("SDE_DEVICES_QUEUES", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_REGISTERED_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_DEVICES_REGISTERED_OBREFEN", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_SETTINGS_NOT {
            get {
                return ResourceManager.GetString("SDE_DEVICES_SETTINGS_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_SUCCEEDED {
            get {
                return ResourceManager.GetString("SDE_DEVICES_SUCCEEDED", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_SUCCESSFULLY_DEREGISTERED {
            get {
                return ResourceManager.GetString("SDE_DEVICES_SUCCESSFULLY_DEREGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_SUCCESSFULLY_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_DEVICES_SUCCESSFULLY_REGISTERED", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_TRAP_TABLE {
            get {
                return ResourceManager.GetString("SDE_DEVICES_TRAP_TABLE", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_WARNINGS {
            get {
                return ResourceManager.GetString("SDE_DEVICES_WARNINGS", resourceCulture);
            }
        }
        
        internal static string SDE_DEVICES_WHICH_HAVE {
            get {
                return ResourceManager.GetString("SDE_DEVICES_WHICH_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_DHCP {
            get {
                return ResourceManager.GetString("SDE_DHCP", resourceCulture);
            }
        }
        
        internal static string SDE_DHCP_ASSIGNED_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_DHCP_ASSIGNED_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_DHCP_STATELESS_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_DHCP_STATELESS_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_DHCPAUTOIP {
            get {
                return ResourceManager.GetString("SDE_DHCPAUTOIP", resourceCulture);
            }
        }
        
        internal static string SDE_DHCPV6_POLICY {
            get {
                return ResourceManager.GetString("SDE_DHCPV6_POLICY", resourceCulture);
            }
        }
        
        internal static string SDE_DIAGNOSTIC_HEX_DUMP {
            get {
                return ResourceManager.GetString("SDE_DIAGNOSTIC_HEX_DUMP", resourceCulture);
            }
        }
        
        internal static string SDE_DIALOG_ALLOWS_ADD {
            get {
                return ResourceManager.GetString("SDE_DIALOG_ALLOWS_ADD", resourceCulture);
            }
        }
        
        internal static string SDE_DIALOG_ALLOWS_ADDITION {
            get {
                return ResourceManager.GetString("SDE_DIALOG_ALLOWS_ADDITION", resourceCulture);
            }
        }
        
        internal static string SDE_DIALOG_SKIN {
            get {
                return ResourceManager.GetString("SDE_DIALOG_SKIN", resourceCulture);
            }
        }
        
        internal static string SDE_DIE_CUTTER {
            get {
                return ResourceManager.GetString("SDE_DIE_CUTTER", resourceCulture);
            }
        }
        
        internal static string SDE_DIFFERENCE {
            get {
                return ResourceManager.GetString("SDE_DIFFERENCE", resourceCulture);
            }
        }
        
        internal static string SDE_DIGEST {
            get {
                return ResourceManager.GetString("SDE_DIGEST", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_ANSICOMPLIANT_PRINTING {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_ANSICOMPLIANT_PRINTING", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_CERTIFICATE {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_CERTIFICATE", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_CERTIFICATE_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_CERTIFICATE_MANAGEMENT", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_CERTIFICATE_MUST {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_CERTIFICATE_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_CERTIFICATE_MUST1 {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_CERTIFICATE_MUST1", resourceCulture);
            }
        }
        
        internal static string SDE_DIGITAL_DOCUMENT_INTERCHANGE {
            get {
                return ResourceManager.GetString("SDE_DIGITAL_DOCUMENT_INTERCHANGE", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_ACCESS {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_BUSY {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_BUSY", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_DELETING {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_DELETING", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_INITIALIZING {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_INITIALIZING", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_IO {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_IO", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_MANUAL {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_MANUAL", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_OUT {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_OUT", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_PAGE {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_PAGE", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_PAPER {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_PAPER", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_PAUSED {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_PAUSED", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_STATUS {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_USER {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_USER", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTER_WAITING {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTER_WAITING", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECT_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DIRECT_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORIES {
            get {
                return ResourceManager.GetString("SDE_DIRECTORIES", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_ACTIONS {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_ACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_ADDED {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_AGENT {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_AGENT", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_CONFIGURATION_MODIFIED {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_CONFIGURATION_MODIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_DELETED {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_DESCRIPTION {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_DOES_NOT {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_DOES_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_DOES_NOT1 {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_DOES_NOT1", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_HISTORY_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_HISTORY_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_INFORMATION", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_NAME {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_NAME1 {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_NAME1", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_READ_WRITE {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_READ_WRITE", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_READ_WRITE1 {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_READ_WRITE1", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_SERVICES {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_SERVICES_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_SERVICES_CONNECTION", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_STATUS_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_STATUS_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_STRUCTURE {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_STRUCTURE", resourceCulture);
            }
        }
        
        internal static string SDE_DIRECTORY_STRUCTURE_OPTION {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_STRUCTURE_OPTION", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE {
            get {
                return ResourceManager.GetString("SDE_DISABLE", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_DISABLE_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_ALL_EIP {
            get {
                return ResourceManager.GetString("SDE_DISABLE_ALL_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_AUTOMATIC_METER {
            get {
                return ResourceManager.GetString("SDE_DISABLE_AUTOMATIC_METER", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_DISABLE_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_DISABLE_EIP_APPLICATIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_JOB_TRACKING {
            get {
                return ResourceManager.GetString("SDE_DISABLE_JOB_TRACKING", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_PROTOCOLS_BELOW {
            get {
                return ResourceManager.GetString("SDE_DISABLE_PROTOCOLS_BELOW", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_REMOTE_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_DISABLE_REMOTE_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_SCAN_SERVICES {
            get {
                return ResourceManager.GetString("SDE_DISABLE_SCAN_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_SELECTED_EIP {
            get {
                return ResourceManager.GetString("SDE_DISABLE_SELECTED_EIP", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_SERVICE {
            get {
                return ResourceManager.GetString("SDE_DISABLE_SERVICE", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_SERVICES {
            get {
                return ResourceManager.GetString("SDE_DISABLE_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLE_SERVICES_BELOW {
            get {
                return ResourceManager.GetString("SDE_DISABLE_SERVICES_BELOW", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED {
            get {
                return ResourceManager.GetString("SDE_DISABLED", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED_NO_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DISABLED_NO_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED_NO_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_DISABLED_NO_PRINTERS1", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED_NO_SECURITY {
            get {
                return ResourceManager.GetString("SDE_DISABLED_NO_SECURITY", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED_SERVICES_TAB {
            get {
                return ResourceManager.GetString("SDE_DISABLED_SERVICES_TAB", resourceCulture);
            }
        }
        
        internal static string SDE_DISABLED3 {
            get {
                return ResourceManager.GetString("SDE_DISABLED3", resourceCulture);
            }
        }
        
        internal static string SDE_DISCARD_ALL_NON {
            get {
                return ResourceManager.GetString("SDE_DISCARD_ALL_NON", resourceCulture);
            }
        }
        
        internal static string SDE_DISCARD_ALL_TRANSACTIONS {
            get {
                return ResourceManager.GetString("SDE_DISCARD_ALL_TRANSACTIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCARD_NON_METER {
            get {
                return ResourceManager.GetString("SDE_DISCARD_NON_METER", resourceCulture);
            }
        }
        
        internal static string SDE_DISCARD_TRANSACTIONS_OLDER {
            get {
                return ResourceManager.GetString("SDE_DISCARD_TRANSACTIONS_OLDER", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVER_NOW {
            get {
                return ResourceManager.GetString("SDE_DISCOVER_NOW", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVER_NOW_MAY {
            get {
                return ResourceManager.GetString("SDE_DISCOVER_NOW_MAY", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERED_DNS_NAME {
            get {
                return ResourceManager.GetString("SDE_DISCOVERED_DNS_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERIES {
            get {
                return ResourceManager.GetString("SDE_DISCOVERIES", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERING_MORE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERING_MORE_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERING_NEARBY_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERING_NEARBY_PRINTERS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_APPLICABILITY {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_APPLICABILITY", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_AUTOMATICALLY_ADDS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_AUTOMATICALLY_ADDS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_COMPLETE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_CONFIGURE_IP {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_CONFIGURE_IP", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_CURRENTLY_DISABLED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_CURRENTLY_DISABLED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_CURRENTLY_DISABLED1 {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_CURRENTLY_DISABLED1", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_DATABASE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_DATABASE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_DATE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_DATE1 {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_DATE1", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_EXCLUSIONS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_EXCLUSIONS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_EXCLUSIONS_IMPORT {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_EXCLUSIONS_IMPORT", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_EXCLUSIONS1 {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_EXCLUSIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_FINDS_NEW {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_FINDS_NEW", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_FINDS_NEW1 {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_FINDS_NEW1", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_ARP {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_ARP", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_BROADCAST {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_BROADCAST", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_EASY {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_EASY", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_SUBNET {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_SUBNET", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IP_SWEEP {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IP_SWEEP", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IPX_ADDRESSES {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IPX_ADDRESSES", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IPX_NETWORK {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IPX_NETWORK", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_IPX_SERVERS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_IPX_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_MECHANISMS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_MECHANISMS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_METHOD {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_METHOD", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_METHOD_DOES {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_METHOD_DOES", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_METHOD_NEVER {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_METHOD_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_METHOD_USED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_METHOD_USED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_METHODS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_METHODS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_NAME {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_NAME_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_NAME_INVALID {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_NAME_INVALID", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_NEVER_EXECUTED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_NEVER_EXECUTED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_NOT_SCHEDULED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_NOT_SCHEDULED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_PRINTER_REDISCOVERY {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_PRINTER_REDISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_PROGRESS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_PROGRESS_PLEASE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_PROGRESS_PLEASE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_RESULTS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_RESULTS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_STARTED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_STARTED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_STATUS {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_STOPPED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_STOPPED", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_SWEEP_REFRESH {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_SWEEP_REFRESH", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_TYPE {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_TYPE", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_USED_FIND {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_USED_FIND", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERY_USED_FIND1 {
            get {
                return ResourceManager.GetString("SDE_DISCOVERY_USED_FIND1", resourceCulture);
            }
        }
        
        internal static string SDE_DISCOVERYS_DELETED {
            get {
                return ResourceManager.GetString("SDE_DISCOVERYS_DELETED", resourceCulture);
            }
        }
        
        internal static string SDE_DISK {
            get {
                return ResourceManager.GetString("SDE_DISK", resourceCulture);
            }
        }
        
        internal static string SDE_DISK_ERROR {
            get {
                return ResourceManager.GetString("SDE_DISK_ERROR", resourceCulture);
            }
        }
        
        internal static string SDE_DISK_OVERWRITE {
            get {
                return ResourceManager.GetString("SDE_DISK_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string SDE_DISK_OVERWRITE_FREQUENCY {
            get {
                return ResourceManager.GetString("SDE_DISK_OVERWRITE_FREQUENCY", resourceCulture);
            }
        }
        
        internal static string SDE_DISK_OVERWRITE_FREQUENCY1 {
            get {
                return ResourceManager.GetString("SDE_DISK_OVERWRITE_FREQUENCY1", resourceCulture);
            }
        }

        internal static string SDE_DISPATCHER {
            get {
                return ResourceManager.GetString("SDE_DISPATCHER", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_DISPLAY", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_ACTION_LOG {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_ACTION_LOG", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_AUDIT_LOG {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_AUDIT_LOG", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_COMPUTER {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_COMPUTER", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_EMAIL_LOG {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_EMAIL_LOG", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_FIELDS {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_FIELDS", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_LINK_XSP {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_LINK_XSP", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_LOG_PRINT {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_LOG_PRINT", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_LOW_SUPPLY {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_LOW_SUPPLY", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_LOW_SUPPLY1 {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_LOW_SUPPLY1", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_MANAGE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_MANAGE_PRINTERS", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_MANAGE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_MANAGE_PRINTERS1", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_MANAGE_PRINTERS2 {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_MANAGE_PRINTERS2", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_NAME", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_NETWORK_INFORMATION {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_NETWORK_INFORMATION", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_NETWORK_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_NETWORK_SETTINGS", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_NUMERIC_VALUES {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_NUMERIC_VALUES", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_OPTIONS {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_OPTIONS", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_POPUPS_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_POPUPS_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_DISPLAY_POPUPS_INDEFINITELY {
            get {
                return ResourceManager.GetString("SDE_DISPLAY_POPUPS_INDEFINITELY", resourceCulture);
            }
        }
    }
}
