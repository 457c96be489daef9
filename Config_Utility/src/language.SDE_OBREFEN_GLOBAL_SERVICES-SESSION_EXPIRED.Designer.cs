namespace Config_Utility {
    internal partial class language {
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Global Services.
        /// </summary>
        internal static string SDE_OBREFEN_GLOBAL_SERVICES {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_GLOBAL_SERVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen® Global Services.
        /// </summary>
        internal static string SDE_OBREFEN_GLOBAL_SERVICES1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_GLOBAL_SERVICES1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Interpress Interpreter.
        /// </summary>
        internal static string SDE_OBREFEN_INTERPRESS_INTERPRETER {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_INTERPRESS_INTERPRETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Job Control.
        /// </summary>
        internal static string SDE_OBREFEN_JOB_CONTROL {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_JOB_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen JTA SOFTWARE SERVICE.
        /// </summary>
        internal static string SDE_OBREFEN_JTA_SOFTWARE {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_JTA_SOFTWARE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Job Tracking and Accounting Software Service.
        /// </summary>
        internal static string SDE_OBREFEN_JTA_SOFTWARE1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_JTA_SOFTWARE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Link.
        /// </summary>
        internal static string SDE_OBREFEN_LINK {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_LINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Meter Read Proxy Service.
        /// </summary>
        internal static string SDE_OBREFEN_METER_READ1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_METER_READ1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Mobile Driver Service.
        /// </summary>
        internal static string SDE_OBREFEN_MOBILE_DRIVER {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MOBILE_DRIVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Express Service.
        /// </summary>
        internal static string SDE_OBREFEN_MOBILE_EXPRESS {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MOBILE_EXPRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Mobile Printer Service.
        /// </summary>
        internal static string SDE_OBREFEN_MOBILE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MOBILE_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Network Accounting Service.
        /// </summary>
        internal static string SDE_OBREFEN_NETWORK_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_NETWORK_ACCOUNTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Agent.
        /// </summary>
        internal static string SDE_OBREFEN_PRINT_AGENT {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRINT_AGENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Agent Service.
        /// </summary>
        internal static string SDE_OBREFEN_PRINT_AGENT1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRINT_AGENT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Agent(TM).
        /// </summary>
        internal static string SDE_OBREFEN_PRINT_AGENT2 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRINT_AGENT2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Client.
        /// </summary>
        internal static string SDE_OBREFEN_PRINT_CLIENT {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRINT_CLIENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Client SOAP Service.
        /// </summary>
        internal static string SDE_OBREFEN_PRINT_CLIENT1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRINT_CLIENT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Producer Service.
        /// </summary>
        internal static string SDE_OBREFEN_PRODUCER_SERVICE {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_PRODUCER_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen SDK Service.
        /// </summary>
        internal static string SDE_OBREFEN_SDK_SERVICE {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SDK_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Secured Access.
        /// </summary>
        internal static string SDE_OBREFEN_SECURE_ACCESS {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SECURE_ACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Secured Access Customer Service.
        /// </summary>
        internal static string SDE_OBREFEN_SECURE_ACCESS1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SECURE_ACCESS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Secured Access Driver.
        /// </summary>
        internal static string SDE_OBREFEN_SECURE_ACCESS2 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SECURE_ACCESS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Secured Access Monitoring.
        /// </summary>
        internal static string SDE_OBREFEN_SECURE_ACCESS3 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SECURE_ACCESS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Server Communication Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVER_COMMUNICATION {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVER_COMMUNICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Server Communication Service .
        /// </summary>
        internal static string SDE_OBREFEN_SERVER_COMMUNICATION1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVER_COMMUNICATION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Server Communication Service®..
        /// </summary>
        internal static string SDE_OBREFEN_SERVER_COMMUNICATION2 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVER_COMMUNICATION2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Service Manager.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICE_MANAGER {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICE_MANAGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Service Manager Commmuncation Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICE_MANAGER1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICE_MANAGER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Services Manager Groups Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_GROUPS {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_GROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Device Common Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER11 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ObrefenStandardAccountingService.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER18 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Ws Eip Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER19 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Services Manager Properties Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER2 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Service Registry.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER3 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen® Standard Accounting.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER7 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen® Standard Accounting Service.
        /// </summary>
        internal static string SDE_OBREFEN_SERVICES_MANAGER8 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SERVICES_MANAGER8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Services Support Service.
        /// </summary>
        internal static string SDE_OBREFEN_SUPPORT_SERVICES {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SUPPORT_SERVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Interface Scheduler(XIS).
        /// </summary>
        internal static string SDE_OBREFEN_XIS_SCHEDULER1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_XIS_SCHEDULER1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xerographic Unit may be invalid; Please {0}.
        /// </summary>
        internal static string SDE_XEROXGRAPHIC_UNIT_INVALID {
            get {
                return ResourceManager.GetString("SDE_XEROXGRAPHIC_UNIT_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xerographic Unit is missing; Please {0}.
        /// </summary>
        internal static string SDE_XEROXGRAPHIC_UNIT_MISSING {
            get {
                return ResourceManager.GetString("SDE_XEROXGRAPHIC_UNIT_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please reorder.
        /// </summary>
        internal static string SDE_XEROXGRAPHIC_UNIT_REORDER {
            get {
                return ResourceManager.GetString("SDE_XEROXGRAPHIC_UNIT_REORDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please replace.
        /// </summary>
        internal static string SDE_XEROXGRAPHIC_UNIT_REPLACE {
            get {
                return ResourceManager.GetString("SDE_XEROXGRAPHIC_UNIT_REPLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the global services host name.
        /// </summary>
        internal static string SDE_XGSUSAXEROXCOM {
            get {
                return ResourceManager.GetString("SDE_XGSUSAXEROXCOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When enabled you may not:.
        /// </summary>
        internal static string SDE_XHD_MAY_NOT {
            get {
                return ResourceManager.GetString("SDE_XHD_MAY_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings must be valid prior to saving..
        /// </summary>
        internal static string SDE_XHD_SETTINGS_MUST {
            get {
                return ResourceManager.GetString("SDE_XHD_SETTINGS_MUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings must be valid prior to saving.
        ///
        ///Please specify a time interval from midnight to the next midnight in the water marker fields..
        /// </summary>
        internal static string SDE_XHD_SETTINGS_MUST1 {
            get {
                return ResourceManager.GetString("SDE_XHD_SETTINGS_MUST1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings updated.
        /// </summary>
        internal static string SDE_XHD_SETTINGS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_XHD_SETTINGS_UPDATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML.
        /// </summary>
        internal static string SDE_XML {
            get {
                return ResourceManager.GetString("SDE_XML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Managed Devices.
        /// </summary>
        internal static string SDE_GALDELOR_MANAGED_DEVICES {
            get {
                return ResourceManager.GetString("SDE_GALDELOR_MANAGED_DEVICES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen® Office Suite.
        /// </summary>
        internal static string SDE_GALDELOR_SUITE {
            get {
                return ResourceManager.GetString("SDE_GALDELOR_SUITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Once you have configured a product extension, click &quot;Save &amp; Apply&quot; to save your settings..
        /// </summary>
        internal static string SDE_GALDELOR_SUITE_SAVEAPPLY {
            get {
                return ResourceManager.GetString("SDE_GALDELOR_SUITE_SAVEAPPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use this page to manage configuration synchronization for Obrefen® Office Suite. Settings on this page will synchronize configuration between devices with the same product type..
        /// </summary>
        internal static string SDE_GALDELOR_SUITE_SYNC {
            get {
                return ResourceManager.GetString("SDE_GALDELOR_SUITE_SYNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XPS.
        /// </summary>
        internal static string SDE_XPS {
            get {
                return ResourceManager.GetString("SDE_XPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Suite - Default print .
        /// </summary>
        internal static string SDE_XPS_DEFAULT_PRINT {
            get {
                return ResourceManager.GetString("SDE_XPS_DEFAULT_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Suite - Default print.
        /// </summary>
        internal static string SDE_XPS_PS_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_XPS_PS_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Obrefen Print Suite - Search.
        /// </summary>
        internal static string SDE_XPS_SEARCH {
            get {
                return ResourceManager.GetString("SDE_XPS_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XSM.
        /// </summary>
        internal static string SDE_XSM {
            get {
                return ResourceManager.GetString("SDE_XSM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset State.
        /// </summary>
        internal static string SDE_XSM_ASSET_STATE {
            get {
                return ResourceManager.GetString("SDE_XSM_ASSET_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication Settings.
        /// </summary>
        internal static string SDE_XSM_COMMUNICATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_XSM_COMMUNICATION_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        internal static string SDE_XSM_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_XSM_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Failed.
        /// </summary>
        internal static string SDE_XSM_TEST_FAILED {
            get {
                return ResourceManager.GetString("SDE_XSM_TEST_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Passed.
        /// </summary>
        internal static string SDE_XSM_TEST_PASSED {
            get {
                return ResourceManager.GetString("SDE_XSM_TEST_PASSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y Coordinate.
        /// </summary>
        internal static string SDE_Y_COORDINATE {
            get {
                return ResourceManager.GetString("SDE_Y_COORDINATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yakutsk.
        /// </summary>
        internal static string SDE_YAKUTSK {
            get {
                return ResourceManager.GetString("SDE_YAKUTSK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yangon (Rangoon).
        /// </summary>
        internal static string SDE_YANGON_RANGOON {
            get {
                return ResourceManager.GetString("SDE_YANGON_RANGOON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to years.
        /// </summary>
        internal static string SDE_YEARS {
            get {
                return ResourceManager.GetString("SDE_YEARS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yellow.
        /// </summary>
        internal static string SDE_YELLOW {
            get {
                return ResourceManager.GetString("SDE_YELLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yellow Toner.
        /// </summary>
        internal static string SDE_YELLOW_TONER {
            get {
                return ResourceManager.GetString("SDE_YELLOW_TONER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yerevan.
        /// </summary>
        internal static string SDE_YEREVAN {
            get {
                return ResourceManager.GetString("SDE_YEREVAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string SDE_YES {
            get {
                return ResourceManager.GetString("SDE_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes, Higher Security And Zero Authentication Failures.
        /// </summary>
        internal static string SDE_YES_HIGHER_SECURITY {
            get {
                return ResourceManager.GetString("SDE_YES_HIGHER_SECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zero. Local Link / Same Segment Subnet.
        /// </summary>
        internal static string SDE_ZERO_0_HOPS {
            get {
                return ResourceManager.GetString("SDE_ZERO_0_HOPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zero. Local Link or Same Segment Subnet.
        /// </summary>
        internal static string SDE_ZERO_0_HOPS1 {
            get {
                return ResourceManager.GetString("SDE_ZERO_0_HOPS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Zero-configuration networking (ZeroConf) is a set of techniques that automatically create a usable computer network based on the Internet Protocol Suite (TCP/IP).
        /// </summary>
        internal static string SDE_ZEROCONFIGURATION_NETWORKING {
            get {
                return ResourceManager.GetString("SDE_ZEROCONFIGURATION_NETWORKING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Zip/Postal Code.
        /// </summary>
        internal static string SDE_ZIP_POSTAL_CODE {
            get {
                return ResourceManager.GetString("SDE_ZIP_POSTAL_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        internal static string SDE_ZONE {
            get {
                return ResourceManager.GetString("SDE_ZONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom In.
        /// </summary>
        internal static string SDE_ZOOM_IN {
            get {
                return ResourceManager.GetString("SDE_ZOOM_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom Out.
        /// </summary>
        internal static string SDE_ZOOM_OUT {
            get {
                return ResourceManager.GetString("SDE_ZOOM_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your session has expired. Please log in again..
        /// </summary>
        internal static string SESSION_EXPIRED {
            get {
                return ResourceManager.GetString("SESSION_EXPIRED", resourceCulture);
            }
        }
    }
}
