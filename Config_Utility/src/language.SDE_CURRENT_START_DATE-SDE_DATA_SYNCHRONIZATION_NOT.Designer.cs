namespace Config_Utility {
    internal partial class language {
        
        internal static string SDE_CURRENT_START_DATE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_START_DATE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_STATE {
            get {
                return ResourceManager.GetString("SDE_CURRENT_STATE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_STATUS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_STATUS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_SUBNETS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_SUBNETS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_SUPPLIES {
            get {
                return ResourceManager.GetString("SDE_CURRENT_SUPPLIES", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_CURRENT_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TOTAL {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TOTAL", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TOTAL_IMPRESSIONS1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TOTAL_IMPRESSIONS1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TOTAL_IMPRESSIONS2 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TOTAL_IMPRESSIONS2", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TOTAL_IMPRESSIONS3 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TOTAL_IMPRESSIONS3", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TRAPS_PRINTER {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TRAPS_PRINTER", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_TRAPS_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_TRAPS_PRINTER1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_USAGE_STATISTICS {
            get {
                return ResourceManager.GetString("SDE_CURRENT_USAGE_STATISTICS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENT_VERSION1 {
            get {
                return ResourceManager.GetString("SDE_CURRENT_VERSION1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_DEFINED_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_DEFINED_DISCOVERY", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_EXCLUDED_DRIVERS {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_EXCLUDED_DRIVERS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_INSTALLED", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_NO_COMMANDS {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_NO_COMMANDS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_NO_MOBILE {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_NO_MOBILE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_NO_SCOPE {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_NO_SCOPE", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_NO_SERVERS {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_NO_SERVERS", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_NO_SERVERS1 {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_NO_SERVERS1", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_STORED_USER {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_STORED_USER", resourceCulture);
            }
        }
        
        internal static string SDE_CURRENTLY_SUPPORTED_CREO {
            get {
                return ResourceManager.GetString("SDE_CURRENTLY_SUPPORTED_CREO", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM {
            get {
                return ResourceManager.GetString("SDE_CUSTOM", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_2 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_3 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_3", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_4 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_4", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_5 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_5", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_6 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_6", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_7 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_7", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ACCESS {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ACCESS", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_LINK_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_LINK_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_MESSAGE {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_MESSAGE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_MESSAGE_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_MESSAGE_DEFAULT", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_MESSAGE_EXCEEDS {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_MESSAGE_EXCEEDS", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_MESSAGE_FOLLOWED {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_MESSAGE_FOLLOWED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_MESSAGE_FOLLOWED1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_MESSAGE_FOLLOWED1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_METERING_ASSEMBLY {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_METERING_ASSEMBLY", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_METERING_ASSEMBLY1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_METERING_ASSEMBLY1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_NOTE {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_NOTE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ORIGINAL_SIZE {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ORIGINAL_SIZE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ORIGINAL_SIZE1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ORIGINAL_SIZE1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ORIGINAL_SIZE2 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ORIGINAL_SIZE2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ORIGINAL_SIZE3 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ORIGINAL_SIZE3", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_ORIGINAL_SIZE4 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_ORIGINAL_SIZE4", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_PORT_MUST {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_PORT_MUST", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_PROPERTIES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_PROPERTIES_CAN {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_PROPERTIES_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_PROPERTIES_DEFINED {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_PROPERTIES_DEFINED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_PROPERTIES1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_PROPERTIES1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_SERVICES {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_SERVICES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_SUBJECT_CAN {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_SUBJECT_CAN", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_2 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_3 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_3", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_4 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_4", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_5 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_5", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_6 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_6", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM_TYPE_7 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM_TYPE_7", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOM1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOM1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_ACTIONS_SELECT {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_ACTIONS_SELECT", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_ADDED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_ASSET_NUMBER {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_ASSET_NUMBER", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_CHANGED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_CHANGED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_DELETED2 {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_DELETED2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_DISABLED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_DISABLED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_GROUP_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_GROUP_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_GROUP_NAME {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_GROUP_NAME", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_GROUPS {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_GROUPS", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_ID {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_ID", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_IMPORT_FAILED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_IMPORT_FAILED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_NOTIFIED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_NOTIFIED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_REMOVED_FROM {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_REMOVED_FROM", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMER_VIEW {
            get {
                return ResourceManager.GetString("SDE_CUSTOMER_VIEW", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_ADDED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_ADDED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_BE_UPDATED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_BE_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_CHARGEBACK_CODES1 {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_CHARGEBACK_CODES1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_IMPORT {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_IMPORT", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_IMPORTED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_IMPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_NETWORK_USERS {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_NETWORK_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMERS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMERS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMIZE {
            get {
                return ResourceManager.GetString("SDE_CUSTOMIZE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTOMIZE_SETTINGS_UPDATED {
            get {
                return ResourceManager.GetString("SDE_CUSTOMIZE_SETTINGS_UPDATED", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_1 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_1_VALUES {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_1_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_10 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_10", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_11 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_11", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_110 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_110", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_12 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_12", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_13 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_13", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_14 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_14", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_15 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_15", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_16 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_16", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_17 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_17", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_18 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_18", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_19 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_19", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_2 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_2_VALUES {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_2_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_20 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_20", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_21 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_21", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_3 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_3", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_3_VALUES {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_3_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_31 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_31", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_4 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_4", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_4_VALUES {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_4_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_41 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_41", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_5 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_5", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_5_VALUES {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_5_VALUES", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_51 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_51", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_6 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_6", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_7 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_7", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_8 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_8", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_9 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_9", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_FMTSTR_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_FMTSTR_FMTSTR", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTCANNOT_HAVE {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTCANNOT_HAVE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTCANNOT_HAVE1 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTCANNOT_HAVE1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTNAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTNAME_CANNOT", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTSET_ENFORCE {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTSET_ENFORCE", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTSET_ENFORCE1 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTSET_ENFORCE1", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTSET_ENFORCE2 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTSET_ENFORCE2", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTSET_ENFORCE3 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTSET_ENFORCE3", resourceCulture);
            }
        }
        
        internal static string SDE_CUSTPROP_PCTSET_ENFORCE4 {
            get {
                return ResourceManager.GetString("SDE_CUSTPROP_PCTSET_ENFORCE4", resourceCulture);
            }
        }
        
        internal static string SDE_CWW_ADMINISTRATORS {
            get {
                return ResourceManager.GetString("SDE_CWW_ADMINISTRATORS", resourceCulture);
            }
        }
        
        internal static string SDE_CWW_CONFIGURATION_SET {
            get {
                return ResourceManager.GetString("SDE_CWW_CONFIGURATION_SET", resourceCulture);
            }
        }
        
        internal static string SDE_CWW_EDIT_DEVICE {
            get {
                return ResourceManager.GetString("SDE_CWW_EDIT_DEVICE", resourceCulture);
            }
        }
        
        internal static string SDE_CWW_POWER_USERS {
            get {
                return ResourceManager.GetString("SDE_CWW_POWER_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_CWW_USERS {
            get {
                return ResourceManager.GetString("SDE_CWW_USERS", resourceCulture);
            }
        }
        
        internal static string SDE_CYAN {
            get {
                return ResourceManager.GetString("SDE_CYAN", resourceCulture);
            }
        }
        
        internal static string SDE_CYAN_TONER {
            get {
                return ResourceManager.GetString("SDE_CYAN_TONER", resourceCulture);
            }
        }
        
        internal static string SDE_CYPRUS {
            get {
                return ResourceManager.GetString("SDE_CYPRUS", resourceCulture);
            }
        }
        
        internal static string SDE_CZECH_REPUBLIC {
            get {
                return ResourceManager.GetString("SDE_CZECH_REPUBLIC", resourceCulture);
            }
        }
        
        internal static string SDE_CZEK {
            get {
                return ResourceManager.GetString("SDE_CZEK", resourceCulture);
            }
        }
        
        internal static string SDE_DAILY {
            get {
                return ResourceManager.GetString("SDE_DAILY", resourceCulture);
            }
        }
        
        internal static string SDE_DAILY_AT {
            get {
                return ResourceManager.GetString("SDE_DAILY_AT", resourceCulture);
            }
        }
        
        internal static string SDE_DAILY3 {
            get {
                return ResourceManager.GetString("SDE_DAILY3", resourceCulture);
            }
        }
        
        internal static string SDE_DANISH {
            get {
                return ResourceManager.GetString("SDE_DANISH", resourceCulture);
            }
        }
        
        internal static string SDE_DARKEN_1 {
            get {
                return ResourceManager.GetString("SDE_DARKEN_1", resourceCulture);
            }
        }
        
        internal static string SDE_DARKEN_2 {
            get {
                return ResourceManager.GetString("SDE_DARKEN_2", resourceCulture);
            }
        }
        
        internal static string SDE_DARKEN_3 {
            get {
                return ResourceManager.GetString("SDE_DARKEN_3", resourceCulture);
            }
        }
        
        internal static string SDE_DARWIN {
            get {
                return ResourceManager.GetString("SDE_DARWIN", resourceCulture);
            }
        }
        
        internal static string SDE_DASH {
            get {
                return ResourceManager.GetString("SDE_DASH", resourceCulture);
            }
        }
        
        internal static string SDE_DASHBOARD {
            get {
                return ResourceManager.GetString("SDE_DASHBOARD", resourceCulture);
            }
        }
        
        internal static string SDE_DATA {
            get {
                return ResourceManager.GetString("SDE_DATA", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ANALYSIS_JOB {
            get {
                return ResourceManager.GetString("SDE_DATA_ANALYSIS_JOB", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ANALYSIS_JOB1 {
            get {
                return ResourceManager.GetString("SDE_DATA_ANALYSIS_JOB1", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ANALYSIS_TOOLBOX {
            get {
                return ResourceManager.GetString("SDE_DATA_ANALYSIS_TOOLBOX", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ASSOCIATED_DOMAIN {
            get {
                return ResourceManager.GetString("SDE_DATA_ASSOCIATED_DOMAIN", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_DATA_DESTINATION", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ELEMENTS_NOT {
            get {
                return ResourceManager.GetString("SDE_DATA_ELEMENTS_NOT", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_ELEMENTS_NOT1 {
            get {
                return ResourceManager.GetString("SDE_DATA_ELEMENTS_NOT1", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_EXPORT {
            get {
                return ResourceManager.GetString("SDE_DATA_EXPORT", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_EXPORT_INTERVAL {
            get {
                return ResourceManager.GetString("SDE_DATA_EXPORT_INTERVAL", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_IMPORT_PACKAGES {
            get {
                return ResourceManager.GetString("SDE_DATA_IMPORT_PACKAGES", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_LAST_FETCH {
            get {
                return ResourceManager.GetString("SDE_DATA_LAST_FETCH", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_LAST_FETCHED {
            get {
                return ResourceManager.GetString("SDE_DATA_LAST_FETCHED", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_LAST_READ {
            get {
                return ResourceManager.GetString("SDE_DATA_LAST_READ", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_NEXT_FETCH {
            get {
                return ResourceManager.GetString("SDE_DATA_NEXT_FETCH", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_NOT_PROPER {
            get {
                return ResourceManager.GetString("SDE_DATA_NOT_PROPER", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_DATA_RETRIEVAL", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_RETRIEVAL_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_DATA_RETRIEVAL_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_RETRIEVAL_SCHEDULE {
            get {
                return ResourceManager.GetString("SDE_DATA_RETRIEVAL_SCHEDULE", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SOURCE {
            get {
                return ResourceManager.GetString("SDE_DATA_SOURCE", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_STREAM_COMPATIBLE {
            get {
                return ResourceManager.GetString("SDE_DATA_STREAM_COMPATIBLE", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SUCCESSFULLY_EXPORTED {
            get {
                return ResourceManager.GetString("SDE_DATA_SUCCESSFULLY_EXPORTED", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SYNCHRONIZATION {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SYNCHRONIZATION_ACTIVATED {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_ACTIVATED", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SYNCHRONIZATION_CURRENTLY {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_CURRENTLY", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SYNCHRONIZATION_NEVER {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_NEVER", resourceCulture);
            }
        }
        
        internal static string SDE_DATA_SYNCHRONIZATION_NOT {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_NOT", resourceCulture);
            }
        }
    }
}
