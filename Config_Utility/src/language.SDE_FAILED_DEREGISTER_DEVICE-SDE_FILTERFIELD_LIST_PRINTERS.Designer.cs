namespace Config_Utility {
    internal partial class language {

        internal static string SDE_FAILED_DEREGISTER_DEVICE => ResourceManager.GetString("SDE_FAILED_DEREGISTER_DEVICE", resourceCulture);

        internal static string SDE_FAILED_DEVICES_SOME => ResourceManager.GetString("SDE_FAILED_DEVICES_SOME", resourceCulture);

        internal static string SDE_FAILED_ESTABLISH_CONNECTION => ResourceManager.GetString("SDE_FAILED_ESTABLISH_CONNECTION", resourceCulture);

        internal static string SDE_FAILED_FIND_FOLLOWING => ResourceManager.GetString("SDE_FAILED_FIND_FOLLOWING", resourceCulture);

        internal static string SDE_FAILED_LOGIN_POP3 => ResourceManager.GetString("SDE_FAILED_LOGIN_POP3", resourceCulture);

        internal static string SDE_FAILED_READ_METERS => ResourceManager.GetString("SDE_FAILED_READ_METERS", resourceCulture);

        internal static string SDE_FAILED_SAVE_SCAN => ResourceManager.GetString("SDE_FAILED_SAVE_SCAN", resourceCulture);

        internal static string SDE_FAILED_SAVE_SNMP => ResourceManager.GetString("SDE_FAILED_SAVE_SNMP", resourceCulture);

        internal static string SDE_FAILED_SET_COMMUNITY1 => ResourceManager.GetString("SDE_FAILED_SET_COMMUNITY1", resourceCulture);

        internal static string SDE_FAILED_SET_SNMP => ResourceManager.GetString("SDE_FAILED_SET_SNMP", resourceCulture);

        internal static string SDE_FAILED_SUBMIT_NEW => ResourceManager.GetString("SDE_FAILED_SUBMIT_NEW", resourceCulture);

        internal static string SDE_FAILED_TO_SAVE_CHANGES => ResourceManager.GetString("SDE_FAILED_TO_SAVE_CHANGES", resourceCulture);

        internal static string SDE_FAILED_USER_NAME => ResourceManager.GetString("SDE_FAILED_USER_NAME", resourceCulture);

        internal static string SDE_FAILED_WRITE_TEMPLATE => ResourceManager.GetString("SDE_FAILED_WRITE_TEMPLATE", resourceCulture);

        internal static string SDE_FAILED1 => ResourceManager.GetString("SDE_FAILED1", resourceCulture);

        internal static string SDE_FAILED2 => ResourceManager.GetString("SDE_FAILED2", resourceCulture);

        internal static string SDE_FAILURE_COMMUNICATE_LOCAL => ResourceManager.GetString("SDE_FAILURE_COMMUNICATE_LOCAL", resourceCulture);

        internal static string SDE_FAILURE_COMMUNICATE_PROXY => ResourceManager.GetString("SDE_FAILURE_COMMUNICATE_PROXY", resourceCulture);

        internal static string SDE_FAILURE_COMMUNICATE_OBREFEN => ResourceManager.GetString("SDE_FAILURE_COMMUNICATE_OBREFEN", resourceCulture);

        internal static string SDE_FAILURE_COMMUNICATE_OBREFEN1 => ResourceManager.GetString("SDE_FAILURE_COMMUNICATE_OBREFEN1", resourceCulture);

        internal static string SDE_FAILURE_COMMUNICATIONS_FAILURE => ResourceManager.GetString("SDE_FAILURE_COMMUNICATIONS_FAILURE", resourceCulture);

        internal static string SDE_FAILURE_READ_METERS => ResourceManager.GetString("SDE_FAILURE_READ_METERS", resourceCulture);

        internal static string SDE_FAILURE_REMOVAL_TIMEOUT => ResourceManager.GetString("SDE_FAILURE_REMOVAL_TIMEOUT", resourceCulture);

        internal static string SDE_FAILURE_REPORT_METERS => ResourceManager.GetString("SDE_FAILURE_REPORT_METERS", resourceCulture);

        internal static string SDE_FAILURE_UNKNOWN_REASON => ResourceManager.GetString("SDE_FAILURE_UNKNOWN_REASON", resourceCulture);

        internal static string SDE_FAILURES => ResourceManager.GetString("SDE_FAILURES", resourceCulture);

        internal static string SDE_FALSE => ResourceManager.GetString("SDE_FALSE", resourceCulture);

        internal static string SDE_FALSE_TRANSLATED => ResourceManager.GetString("SDE_FALSE_TRANSLATED", resourceCulture);

        internal static string SDE_FAST_COLOR => ResourceManager.GetString("SDE_FAST_COLOR", resourceCulture);

        internal static string SDE_FAST_RESUME => ResourceManager.GetString("SDE_FAST_RESUME", resourceCulture);

        internal static string SDE_FAULT_LOG_CONVERSION => ResourceManager.GetString("SDE_FAULT_LOG_CONVERSION", resourceCulture);

        internal static string SDE_FAULTS_BY_MANUFACTURER => ResourceManager.GetString("SDE_FAULTS_BY_MANUFACTURER", resourceCulture);

        internal static string SDE_FAULTS_BY_MANUFACTURER1 => ResourceManager.GetString("SDE_FAULTS_BY_MANUFACTURER1", resourceCulture);

        internal static string SDE_FAULTS_BY_MANUFACTURER2 => ResourceManager.GetString("SDE_FAULTS_BY_MANUFACTURER2", resourceCulture);

        internal static string SDE_FAULTS_BY_MANUFACTURER3 => ResourceManager.GetString("SDE_FAULTS_BY_MANUFACTURER3", resourceCulture);

        internal static string SDE_FAX => ResourceManager.GetString("SDE_FAX", resourceCulture);

        internal static string SDE_FAX_COUNT_UNIT => ResourceManager.GetString("SDE_FAX_COUNT_UNIT", resourceCulture);

        internal static string SDE_FAX_DESTINATION_PHONE => ResourceManager.GetString("SDE_FAX_DESTINATION_PHONE", resourceCulture);

        internal static string SDE_FAX_DURATION => ResourceManager.GetString("SDE_FAX_DURATION", resourceCulture);

        internal static string SDE_FAX_FORWARD_RULES => ResourceManager.GetString("SDE_FAX_FORWARD_RULES", resourceCulture);

        internal static string SDE_FAX_FORWARD_SETTING => ResourceManager.GetString("SDE_FAX_FORWARD_SETTING", resourceCulture);

        internal static string SDE_FAX_IMAGES_RECEIVED => ResourceManager.GetString("SDE_FAX_IMAGES_RECEIVED", resourceCulture);

        internal static string SDE_FAX_IMPRESSIONS => ResourceManager.GetString("SDE_FAX_IMPRESSIONS", resourceCulture);

        internal static string SDE_FAX_IMPRESSIONS_INCLUDED => ResourceManager.GetString("SDE_FAX_IMPRESSIONS_INCLUDED", resourceCulture);

        internal static string SDE_FAX_IMPRESSIONS_UNIT => ResourceManager.GetString("SDE_FAX_IMPRESSIONS_UNIT", resourceCulture);

        internal static string SDE_FAX_NUMBER => ResourceManager.GetString("SDE_FAX_NUMBER", resourceCulture);

        internal static string SDE_FAX_NUMBER_1 => ResourceManager.GetString("SDE_FAX_NUMBER_1", resourceCulture);

        internal static string SDE_FAX_NUMBER_2 => ResourceManager.GetString("SDE_FAX_NUMBER_2", resourceCulture);

        internal static string SDE_FAX_PAGES_RECIEVED => ResourceManager.GetString("SDE_FAX_PAGES_RECIEVED", resourceCulture);

        internal static string SDE_FAX_PAGES_SENT2 => ResourceManager.GetString("SDE_FAX_PAGES_SENT2", resourceCulture);

        internal static string SDE_FAX_RECIEVED => ResourceManager.GetString("SDE_FAX_RECIEVED", resourceCulture);

        internal static string SDE_FAX_RECIEVED_COUNT => ResourceManager.GetString("SDE_FAX_RECIEVED_COUNT", resourceCulture);

        internal static string SDE_FAX_SENT_COUNT => ResourceManager.GetString("SDE_FAX_SENT_COUNT", resourceCulture);

        internal static string SDE_FAX_SENT1 => ResourceManager.GetString("SDE_FAX_SENT1", resourceCulture);

        internal static string SDE_FAX_SERVER => ResourceManager.GetString("SDE_FAX_SERVER", resourceCulture);

        internal static string SDE_FAX_SETUP => ResourceManager.GetString("SDE_FAX_SETUP", resourceCulture);

        internal static string SDE_FAX1 => ResourceManager.GetString("SDE_FAX1", resourceCulture);

        internal static string SDE_FAXXX => ResourceManager.GetString("SDE_FAXXX", resourceCulture);

        internal static string SDE_FEATURE => ResourceManager.GetString("SDE_FEATURE", resourceCulture);

        internal static string SDE_FEATURE_ALLOWS_ONLY => ResourceManager.GetString("SDE_FEATURE_ALLOWS_ONLY", resourceCulture);

        internal static string SDE_FEATURE_APPLIES_OBREFEN => ResourceManager.GetString("SDE_FEATURE_APPLIES_OBREFEN", resourceCulture);

        internal static string SDE_FEATURE_CAN_BE => ResourceManager.GetString("SDE_FEATURE_CAN_BE", resourceCulture);

        internal static string SDE_FEATURE_CAN_ONLY => ResourceManager.GetString("SDE_FEATURE_CAN_ONLY", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE1 => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE1", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE2 => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE2", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE3 => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE3", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE4 => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE4", resourceCulture);

        internal static string SDE_FEATURE_CANNOT_BE5 => ResourceManager.GetString("SDE_FEATURE_CANNOT_BE5", resourceCulture);

        internal static string SDE_FEATURE_DEFAULTS => ResourceManager.GetString("SDE_FEATURE_DEFAULTS", resourceCulture);

        internal static string SDE_FEATURE_DEFAULTS_ONLY => ResourceManager.GetString("SDE_FEATURE_DEFAULTS_ONLY", resourceCulture);

        internal static string SDE_FEATURE_ENABLEMENT => ResourceManager.GetString("SDE_FEATURE_ENABLEMENT", resourceCulture);

        internal static string SDE_FEATURE_ENABLEMENT_KEY => ResourceManager.GetString("SDE_FEATURE_ENABLEMENT_KEY", resourceCulture);

        internal static string SDE_FEATURE_IDENTIFIER => ResourceManager.GetString("SDE_FEATURE_IDENTIFIER", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION => ResourceManager.GetString("SDE_FEATURE_INSTALLATION", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_BY => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_BY", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_FILE => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_FILE", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_PRINTERS => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_PRINTERS", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_PROGRESS => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_PROGRESS", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_RESULTS => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_RESULTS", resourceCulture);

        internal static string SDE_FEATURE_INSTALLATION_STEP => ResourceManager.GetString("SDE_FEATURE_INSTALLATION_STEP", resourceCulture);

        internal static string SDE_FEATURE_NAME => ResourceManager.GetString("SDE_FEATURE_NAME", resourceCulture);

        internal static string SDE_FEATURE_NAME1 => ResourceManager.GetString("SDE_FEATURE_NAME1", resourceCulture);

        internal static string SDE_FEATURE_ONLY_APPLIES => ResourceManager.GetString("SDE_FEATURE_ONLY_APPLIES", resourceCulture);

        internal static string SDE_FEATURE_SUPPORTED_COMPUTERS => ResourceManager.GetString("SDE_FEATURE_SUPPORTED_COMPUTERS", resourceCulture);

        internal static string SDE_FEATURE_SUPPORTED_COMPUTERS1 => ResourceManager.GetString("SDE_FEATURE_SUPPORTED_COMPUTERS1", resourceCulture);

        internal static string SDE_FEATURE_TOGGLE => ResourceManager.GetString("SDE_FEATURE_TOGGLE", resourceCulture);

        internal static string SDE_FEATURE_USED_ENABLE => ResourceManager.GetString("SDE_FEATURE_USED_ENABLE", resourceCulture);

        internal static string SDE_FEATURES => ResourceManager.GetString("SDE_FEATURES", resourceCulture);

        internal static string SDE_FEBRUARY => ResourceManager.GetString("SDE_FEBRUARY", resourceCulture);

        internal static string SDE_FEET => ResourceManager.GetString("SDE_FEET", resourceCulture);

        internal static string SDE_FIELD => ResourceManager.GetString("SDE_FIELD", resourceCulture);

        internal static string SDE_FIELD_CONTAINS_CHARACTERS => ResourceManager.GetString("SDE_FIELD_CONTAINS_CHARACTERS", resourceCulture);

        internal static string SDE_FIELD_CONTAINS_CHARACTERS1 => ResourceManager.GetString("SDE_FIELD_CONTAINS_CHARACTERS1", resourceCulture);

        internal static string SDE_FIELD_CONTAINS_INVALID => ResourceManager.GetString("SDE_FIELD_CONTAINS_INVALID", resourceCulture);

        internal static string SDE_FIELD_CONTAINS_ONE2 => ResourceManager.GetString("SDE_FIELD_CONTAINS_ONE2", resourceCulture);

        internal static string SDE_FIELD_CONTAINS_ONE4 => ResourceManager.GetString("SDE_FIELD_CONTAINS_ONE4", resourceCulture);

        internal static string SDE_FIELD_LABEL => ResourceManager.GetString("SDE_FIELD_LABEL", resourceCulture);

        internal static string SDE_FIELD_LIMITED_255 => ResourceManager.GetString("SDE_FIELD_LIMITED_255", resourceCulture);

        internal static string SDE_FIELD_LIMITED_FMTSTR => ResourceManager.GetString("SDE_FIELD_LIMITED_FMTSTR", resourceCulture);

        internal static string SDE_FIELD_MAPPING => ResourceManager.GetString("SDE_FIELD_MAPPING", resourceCulture);

        internal static string SDE_FIELD_MAY_CONTAIN => ResourceManager.GetString("SDE_FIELD_MAY_CONTAIN", resourceCulture);

        internal static string SDE_FIELD_MUST_BE => ResourceManager.GetString("SDE_FIELD_MUST_BE", resourceCulture);

        internal static string SDE_FIELD_NAME => ResourceManager.GetString("SDE_FIELD_NAME", resourceCulture);

        internal static string SDE_FIELD_REQUIRED1 => ResourceManager.GetString("SDE_FIELD_REQUIRED1", resourceCulture);

        internal static string SDE_FIELD_SEPARATOR_STRING => ResourceManager.GetString("SDE_FIELD_SEPARATOR_STRING", resourceCulture);

        internal static string SDE_FIELD_SERVICE => ResourceManager.GetString("SDE_FIELD_SERVICE", resourceCulture);

        internal static string SDE_FIELDS_INTERPRETED_USING => ResourceManager.GetString("SDE_FIELDS_INTERPRETED_USING", resourceCulture);

        internal static string SDE_FIELDS_QUEUE_STATUS => ResourceManager.GetString("SDE_FIELDS_QUEUE_STATUS", resourceCulture);

        internal static string SDE_FIJI_KAMCHATKA_MARSHALL => ResourceManager.GetString("SDE_FIJI_KAMCHATKA_MARSHALL", resourceCulture);

        internal static string SDE_FILE => ResourceManager.GetString("SDE_FILE", resourceCulture);

        internal static string SDE_FILE_ACTIONS_SELECT => ResourceManager.GetString("SDE_FILE_ACTIONS_SELECT", resourceCulture);

        internal static string SDE_FILE_AUTOMATICALLY_RETRIEVED => ResourceManager.GetString("SDE_FILE_AUTOMATICALLY_RETRIEVED", resourceCulture);

        internal static string SDE_FILE_CANNOT_BE => ResourceManager.GetString("SDE_FILE_CANNOT_BE", resourceCulture);

        internal static string SDE_FILE_CSX => ResourceManager.GetString("SDE_FILE_CSX", resourceCulture);

        internal static string SDE_FILE_CURRENTLY_USE => ResourceManager.GetString("SDE_FILE_CURRENTLY_USE", resourceCulture);

        internal static string SDE_FILE_DOES_NOT => ResourceManager.GetString("SDE_FILE_DOES_NOT", resourceCulture);

        internal static string SDE_FILE_DOES_NOT2 => ResourceManager.GetString("SDE_FILE_DOES_NOT2", resourceCulture);

        internal static string SDE_FILE_DOWNLOAD_WILL => ResourceManager.GetString("SDE_FILE_DOWNLOAD_WILL", resourceCulture);

        internal static string SDE_FILE_EACH_PAGE => ResourceManager.GetString("SDE_FILE_EACH_PAGE", resourceCulture);

        internal static string SDE_FILE_ENCODING_MUST => ResourceManager.GetString("SDE_FILE_ENCODING_MUST", resourceCulture);

        internal static string SDE_FILE_FORMAT => ResourceManager.GetString("SDE_FILE_FORMAT", resourceCulture);

        internal static string SDE_FILE_FORMAT_SHOULD1 => ResourceManager.GetString("SDE_FILE_FORMAT_SHOULD1", resourceCulture);

        internal static string SDE_FILE_FORMAT_TYPE => ResourceManager.GetString("SDE_FILE_FORMAT_TYPE", resourceCulture);

        internal static string SDE_FILE_HAVE_CHOSEN => ResourceManager.GetString("SDE_FILE_HAVE_CHOSEN", resourceCulture);

        internal static string SDE_FILE_IMPORT => ResourceManager.GetString("SDE_FILE_IMPORT", resourceCulture);

        internal static string SDE_FILE_IMPORT_ACTIVE => ResourceManager.GetString("SDE_FILE_IMPORT_ACTIVE", resourceCulture);

        internal static string SDE_FILE_IMPORT_FAILED => ResourceManager.GetString("SDE_FILE_IMPORT_FAILED", resourceCulture);

        internal static string SDE_FILE_IMPORT_FAILED1 => ResourceManager.GetString("SDE_FILE_IMPORT_FAILED1", resourceCulture);

        internal static string SDE_FILE_IMPORT_SUCCEEDED => ResourceManager.GetString("SDE_FILE_IMPORT_SUCCEEDED", resourceCulture);

        internal static string SDE_FILE_IMPORT_SUCCEEDED1 => ResourceManager.GetString("SDE_FILE_IMPORT_SUCCEEDED1", resourceCulture);

        internal static string SDE_FILE_IMPORT_SUCCEEDED2 => ResourceManager.GetString("SDE_FILE_IMPORT_SUCCEEDED2", resourceCulture);

        internal static string SDE_FILE_IMPORTED_FORMATTED => ResourceManager.GetString("SDE_FILE_IMPORTED_FORMATTED", resourceCulture);

        internal static string SDE_FILE_IO_ERROR2 => ResourceManager.GetString("SDE_FILE_IO_ERROR2", resourceCulture);

        internal static string SDE_FILE_IO_ERROR3 => ResourceManager.GetString("SDE_FILE_IO_ERROR3", resourceCulture);

        internal static string SDE_FILE_LOCATION => ResourceManager.GetString("SDE_FILE_LOCATION", resourceCulture);

        internal static string SDE_FILE_LOCATION_DOES => ResourceManager.GetString("SDE_FILE_LOCATION_DOES", resourceCulture);

        internal static string SDE_FILE_NAME => ResourceManager.GetString("SDE_FILE_NAME", resourceCulture);

        internal static string SDE_FILE_NAME_REQUIRED => ResourceManager.GetString("SDE_FILE_NAME_REQUIRED", resourceCulture);

        internal static string SDE_FILE_NAME_UNC => ResourceManager.GetString("SDE_FILE_NAME_UNC", resourceCulture);

        internal static string SDE_FILE_NEEDED => ResourceManager.GetString("SDE_FILE_NEEDED", resourceCulture);

        internal static string SDE_FILE_NOT_FOUND => ResourceManager.GetString("SDE_FILE_NOT_FOUND", resourceCulture);

        internal static string SDE_FILE_NOT_FOUND1 => ResourceManager.GetString("SDE_FILE_NOT_FOUND1", resourceCulture);

        internal static string SDE_FILE_OF_TYPE => ResourceManager.GetString("SDE_FILE_OF_TYPE", resourceCulture);

        internal static string SDE_FILE_PROTOCOL => ResourceManager.GetString("SDE_FILE_PROTOCOL", resourceCulture);

        internal static string SDE_FILE_RETRIEVAL => ResourceManager.GetString("SDE_FILE_RETRIEVAL", resourceCulture);

        internal static string SDE_FILE_SIZE => ResourceManager.GetString("SDE_FILE_SIZE", resourceCulture);

        internal static string SDE_FILE_SIZE_KB => ResourceManager.GetString("SDE_FILE_SIZE_KB", resourceCulture);

        internal static string SDE_FILE_SIZE_OVER => ResourceManager.GetString("SDE_FILE_SIZE_OVER", resourceCulture);

        internal static string SDE_FILE_SIZES_LIMITS => ResourceManager.GetString("SDE_FILE_SIZES_LIMITS", resourceCulture);

        internal static string SDE_FILE_SPECIFIED_SHOULD => ResourceManager.GetString("SDE_FILE_SPECIFIED_SHOULD", resourceCulture);

        internal static string SDE_FILE_STORE => ResourceManager.GetString("SDE_FILE_STORE", resourceCulture);

        internal static string SDE_FILE_STORE_CANNOT => ResourceManager.GetString("SDE_FILE_STORE_CANNOT", resourceCulture);

        internal static string SDE_FILE_STORE_SHOULD => ResourceManager.GetString("SDE_FILE_STORE_SHOULD", resourceCulture);

        internal static string SDE_FILE_STORE_UNC => ResourceManager.GetString("SDE_FILE_STORE_UNC", resourceCulture);

        internal static string SDE_FILE_SUCCESSFULLY_SENT => ResourceManager.GetString("SDE_FILE_SUCCESSFULLY_SENT", resourceCulture);

        internal static string SDE_FILE_SYSTEM_DEFAULTS => ResourceManager.GetString("SDE_FILE_SYSTEM_DEFAULTS", resourceCulture);

        internal static string SDE_FILE_SYSTEM_EXTERNAL => ResourceManager.GetString("SDE_FILE_SYSTEM_EXTERNAL", resourceCulture);

        internal static string SDE_FILE_SYSTEM_PASSWORD => ResourceManager.GetString("SDE_FILE_SYSTEM_PASSWORD", resourceCulture);

        internal static string SDE_FILE_UPLOADED_SUCCESSFULLY => ResourceManager.GetString("SDE_FILE_UPLOADED_SUCCESSFULLY", resourceCulture);

        internal static string SDE_FILE_VALIDATION_IMPORT => ResourceManager.GetString("SDE_FILE_VALIDATION_IMPORT", resourceCulture);

        internal static string SDE_FILE_VALIDATION_SUCCEEDED => ResourceManager.GetString("SDE_FILE_VALIDATION_SUCCEEDED", resourceCulture);

        internal static string SDE_FILENAME => ResourceManager.GetString("SDE_FILENAME", resourceCulture);

        internal static string SDE_FILENAME_EXTENSIONS => ResourceManager.GetString("SDE_FILENAME_EXTENSIONS", resourceCulture);

        internal static string SDE_FILES_DO_NOT => ResourceManager.GetString("SDE_FILES_DO_NOT", resourceCulture);

        internal static string SDE_FILES_NEEDED => ResourceManager.GetString("SDE_FILES_NEEDED", resourceCulture);

        internal static string SDE_FILING_DESTINATION => ResourceManager.GetString("SDE_FILING_DESTINATION", resourceCulture);

        internal static string SDE_FILING_OPTIONS => ResourceManager.GetString("SDE_FILING_OPTIONS", resourceCulture);

        internal static string SDE_FILING_TRANSPORT => ResourceManager.GetString("SDE_FILING_TRANSPORT", resourceCulture);

        internal static string SDE_FILTER => ResourceManager.GetString("SDE_FILTER", resourceCulture);

        internal static string SDE_FILTER_EXPRESSION => ResourceManager.GetString("SDE_FILTER_EXPRESSION", resourceCulture);

        internal static string SDE_FILTER_OPTIONS => ResourceManager.GetString("SDE_FILTER_OPTIONS", resourceCulture);

        internal static string SDE_FILTERED => ResourceManager.GetString("SDE_FILTERED", resourceCulture);

        internal static string SDE_FILTERFIELD_COMPUTERS_DISPLAY => ResourceManager.GetString("SDE_FILTERFIELD_COMPUTERS_DISPLAY", resourceCulture);

        internal static string SDE_FILTERFIELD_LIST_PRINT => ResourceManager.GetString("SDE_FILTERFIELD_LIST_PRINT", resourceCulture);

        internal static string SDE_FILTERFIELD_LIST_PRINT1 => ResourceManager.GetString("SDE_FILTERFIELD_LIST_PRINT1", resourceCulture);

        internal static string SDE_FILTERFIELD_LIST_PRINTERS => ResourceManager.GetString("SDE_FILTERFIELD_LIST_PRINTERS", resourceCulture);
    }
}
