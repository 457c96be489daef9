namespace Obrefen.Cloud.CommonVPClient.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrefen.Cloud.CommonVPClient.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string IDS_STRING_DOWNLOADING_DRV_FILES {
            get {
                return ResourceManager.GetString("IDS_STRING_DOWNLOADING_DRV_FILES", resourceCulture);
            }
        }
        
        public static string SDE_2012_OBREFEN_CORPORATION1 {
            get {
                return ResourceManager.GetString("SDE_2012_OBREFEN_CORPORATION1", resourceCulture);
            }
        }
        
        public static string SDE_2020_OBREFEN_CORPORATION {
            get {
                return ResourceManager.GetString("SDE_2020_OBREFEN_CORPORATION", resourceCulture);
            }
        }
        
        public static string SDE_ABOUT {
            get {
                return ResourceManager.GetString("SDE_ABOUT", resourceCulture);
            }
        }
        
        public static string SDE_ACCOUNT_ID {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_ID", resourceCulture);
            }
        }
        
        public static string SDE_ACCOUNTING {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING", resourceCulture);
            }
        }
        
        public static string SDE_ACCOUNTING_CODES_REQUIREDNNA {
            get {
                return ResourceManager.GetString("SDE_ACCOUNTING_CODES_REQUIREDNNA", resourceCulture);
            }
        }
        
        public static string SDE_ADD_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_ADD_PRINTER1", resourceCulture);
            }
        }
        
        public static string SDE_ALL_RIGHTS_RESERVED {
            get {
                return ResourceManager.GetString("SDE_ALL_RIGHTS_RESERVED", resourceCulture);
            }
        }
        
        public static string SDE_ARE_SURE_WANT142 {
            get {
                return ResourceManager.GetString("SDE_ARE_SURE_WANT142", resourceCulture);
            }
        }
        
        public static string SDE_ARE_SURE_WANT172 {
            get {
                return ResourceManager.GetString("SDE_ARE_SURE_WANT172", resourceCulture);
            }
        }
        
        public static string SDE_AT {
            get {
                return ResourceManager.GetString("SDE_AT", resourceCulture);
            }
        }
        
        public static string SDE_AUTHENTICATION_TOKEN_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_AUTHENTICATION_TOKEN_EXPIRED", resourceCulture);
            }
        }
        
        public static string SDE_AUTHORIZATION_FAILED_COMPANY {
            get {
                return ResourceManager.GetString("SDE_AUTHORIZATION_FAILED_COMPANY", resourceCulture);
            }
        }
        
        public static string SDE_AUTHORIZATION_FAILED_COMPANY1 {
            get {
                return ResourceManager.GetString("SDE_AUTHORIZATION_FAILED_COMPANY1", resourceCulture);
            }
        }
        
        public static string SDE_AUTOMATIC_UPGRADE_PROCESS {
            get {
                return ResourceManager.GetString("SDE_AUTOMATIC_UPGRADE_PROCESS", resourceCulture);
            }
        }
        
        public static string SDE_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_AVAILABLE", resourceCulture);
            }
        }
        
        public static string SDE_CANCEL {
            get {
                return ResourceManager.GetString("SDE_CANCEL", resourceCulture);
            }
        }
        
        public static string SDE_CANNOT_COMMUNICATE_SERVER3 {
            get {
                return ResourceManager.GetString("SDE_CANNOT_COMMUNICATE_SERVER3", resourceCulture);
            }
        }
        
        public static string SDE_CHECK_INTERNET_CONNECTION {
            get {
                return ResourceManager.GetString("SDE_CHECK_INTERNET_CONNECTION", resourceCulture);
            }
        }
        
        public static string SDE_CHOOSE_OUTPUT_FOLDER {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_OUTPUT_FOLDER", resourceCulture);
            }
        }
        
        public static string SDE_CHOOSE_PATH {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_PATH", resourceCulture);
            }
        }
        
        public static string SDE_CLICK_EXPORT {
            get {
                return ResourceManager.GetString("SDE_CLICK_EXPORT", resourceCulture);
            }
        }
        
        public static string SDE_CLICK_GET_LOCAL {
            get {
                return ResourceManager.GetString("SDE_CLICK_GET_LOCAL", resourceCulture);
            }
        }
        
        public static string SDE_CLICK_HERE_PRINT {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE_PRINT", resourceCulture);
            }
        }
        
        public static string SDE_CLICK_HERE_PRINT1 {
            get {
                return ResourceManager.GetString("SDE_CLICK_HERE_PRINT1", resourceCulture);
            }
        }
        
        public static string SDE_CLIENT_VERSION2 {
            get {
                return ResourceManager.GetString("SDE_CLIENT_VERSION2", resourceCulture);
            }
        }
        
        public static string SDE_CLOSE {
            get {
                return ResourceManager.GetString("SDE_CLOSE", resourceCulture);
            }
        }
        
        public static string SDE_CLOUD_SERVICE {
            get {
                return ResourceManager.GetString("SDE_CLOUD_SERVICE", resourceCulture);
            }
        }
        
        public static string SDE_COMPANY_CODE_INITIATED {
            get {
                return ResourceManager.GetString("SDE_COMPANY_CODE_INITIATED", resourceCulture);
            }
        }
        
        public static string SDE_COMPLETE2 {
            get {
                return ResourceManager.GetString("SDE_COMPLETE2", resourceCulture);
            }
        }
        
        public static string SDE_COMPLETED {
            get {
                return ResourceManager.GetString("SDE_COMPLETED", resourceCulture);
            }
        }
        
        public static string SDE_CONNECTED {
            get {
                return ResourceManager.GetString("SDE_CONNECTED", resourceCulture);
            }
        }
        
        public static string SDE_CONNECTION_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        public static string SDE_CONTENT_SECURITY_FEATURE2 {
            get {
                return ResourceManager.GetString("SDE_CONTENT_SECURITY_FEATURE2", resourceCulture);
            }
        }
        
        public static string SDE_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_CONTINUE", resourceCulture);
            }
        }
        
        public static string SDE_COPYRIGHT {
            get {
                return ResourceManager.GetString("SDE_COPYRIGHT", resourceCulture);
            }
        }
        
        public static string SDE_COULD_NOT_CONNECT7 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_CONNECT7", resourceCulture);
            }
        }
        
        public static string SDE_COULD_NOT_CONNECT8 {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_CONNECT8", resourceCulture);
            }
        }
        
        public static string SDE_COULD_NOT_VERIFY {
            get {
                return ResourceManager.GetString("SDE_COULD_NOT_VERIFY", resourceCulture);
            }
        }
        
        public static string SDE_CURRENT_SESSION_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_CURRENT_SESSION_EXPIRED", resourceCulture);
            }
        }
        
        public static string SDE_DEVICE_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_DEVICE_CANNOT_BE", resourceCulture);
            }
        }
        
        public static string SDE_DIRECTORY_DOES_NOT2 {
            get {
                return ResourceManager.GetString("SDE_DIRECTORY_DOES_NOT2", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT_FMTSTR_FAILED {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_FMTSTR_FAILED", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT_FMTSTR_SUBMITTED1 {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_FMTSTR_SUBMITTED1", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT_FMTSTR_SUBMITTED2 {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_FMTSTR_SUBMITTED2", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT_FMTSTR_SUBMITTED3 {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_FMTSTR_SUBMITTED3", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENT_SUBMITTED_RELEASE {
            get {
                return ResourceManager.GetString("SDE_DOCUMENT_SUBMITTED_RELEASE", resourceCulture);
            }
        }
        
        public static string SDE_DOCUMENTS_WERE_ACCEPTED {
            get {
                return ResourceManager.GetString("SDE_DOCUMENTS_WERE_ACCEPTED", resourceCulture);
            }
        }
        
        public static string SDE_DOMAIN_INITIATED_AUTHENTICATION {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_INITIATED_AUTHENTICATION", resourceCulture);
            }
        }
        
        public static string SDE_DOWNLOAD_LOGS {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_LOGS", resourceCulture);
            }
        }
        
        public static string SDE_DOWNLOADING {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADING", resourceCulture);
            }
        }
        
        public static string SDE_EMAIL_ADDRESS6 {
            get {
                return ResourceManager.GetString("SDE_EMAIL_ADDRESS6", resourceCulture);
            }
        }
        
        public static string SDE_ERROR {
            get {
                return ResourceManager.GetString("SDE_ERROR", resourceCulture);
            }
        }
        
        public static string SDE_ERROR_ADDING_PORT {
            get {
                return ResourceManager.GetString("SDE_ERROR_ADDING_PORT", resourceCulture);
            }
        }
        
        public static string SDE_ERROR_CONFIGURING_PORT {
            get {
                return ResourceManager.GetString("SDE_ERROR_CONFIGURING_PORT", resourceCulture);
            }
        }
        
        public static string SDE_ERROR_DURING_CONVERTING {
            get {
                return ResourceManager.GetString("SDE_ERROR_DURING_CONVERTING", resourceCulture);
            }
        }
        
        public static string SDE_ERROR_ENABLING_PRINT {
            get {
                return ResourceManager.GetString("SDE_ERROR_ENABLING_PRINT", resourceCulture);
            }
        }
        
        public static string SDE_ERROR_PROCESSING_REQUEST8 {
            get {
                return ResourceManager.GetString("SDE_ERROR_PROCESSING_REQUEST8", resourceCulture);
            }
        }
        
        public static string SDE_ESTABLISHED_CONNECTION_AGENTLESS {
            get {
                return ResourceManager.GetString("SDE_ESTABLISHED_CONNECTION_AGENTLESS", resourceCulture);
            }
        }
        
        public static string SDE_EXIT {
            get {
                return ResourceManager.GetString("SDE_EXIT", resourceCulture);
            }
        }
        
        public static string SDE_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_EXPIRED", resourceCulture);
            }
        }
        
        public static string SDE_EXPORT {
            get {
                return ResourceManager.GetString("SDE_EXPORT", resourceCulture);
            }
        }
        
        public static string SDE_EXPORT_COMPLETED1 {
            get {
                return ResourceManager.GetString("SDE_EXPORT_COMPLETED1", resourceCulture);
            }
        }
        
        public static string SDE_EXPORT_LOG {
            get {
                return ResourceManager.GetString("SDE_EXPORT_LOG", resourceCulture);
            }
        }
        
        public static string SDE_EXPORT_PROGRESS1 {
            get {
                return ResourceManager.GetString("SDE_EXPORT_PROGRESS1", resourceCulture);
            }
        }
        
        public static string SDE_EXPRESS_CODE {
            get {
                return ResourceManager.GetString("SDE_EXPRESS_CODE", resourceCulture);
            }
        }
        
        public static string SDE_FAILED {
            get {
                return ResourceManager.GetString("SDE_FAILED", resourceCulture);
            }
        }
        
        public static string SDE_FILE_SIZE_EXCEEDS {
            get {
                return ResourceManager.GetString("SDE_FILE_SIZE_EXCEEDS", resourceCulture);
            }
        }
        
        public static string SDE_FINISH {
            get {
                return ResourceManager.GetString("SDE_FINISH", resourceCulture);
            }
        }
        
        public static string SDE_FMTSTR_CONNECTION_NOT {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_CONNECTION_NOT", resourceCulture);
            }
        }
        
        public static string SDE_FMTSTR_PRINTERS_PER {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_PRINTERS_PER", resourceCulture);
            }
        }
        
        public static string SDE_FMTSTR_WILL_CONTINUE {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_WILL_CONTINUE", resourceCulture);
            }
        }
        
        public static string SDE_GET_LOCAL_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_GET_LOCAL_PRINTERS", resourceCulture);
            }
        }
        
        public static string SDE_HEALTH_CHECK {
            get {
                return ResourceManager.GetString("SDE_HEALTH_CHECK", resourceCulture);
            }
        }
        
        public static string SDE_HIDE_XWC_CLIENT {
            get {
                return ResourceManager.GetString("SDE_HIDE_XWC_CLIENT", resourceCulture);
            }
        }
        
        public static string SDE_HOME_WORKER {
            get {
                return ResourceManager.GetString("SDE_HOME_WORKER", resourceCulture);
            }
        }
        
        public static string SDE_IGNORE {
            get {
                return ResourceManager.GetString("SDE_IGNORE", resourceCulture);
            }
        }
        
        public static string SDE_INSTALL {
            get {
                return ResourceManager.GetString("SDE_INSTALL", resourceCulture);
            }
        }
        
        public static string SDE_INVALID_CREDENTIALS {
            get {
                return ResourceManager.GetString("SDE_INVALID_CREDENTIALS", resourceCulture);
            }
        }
        
        public static string SDE_INVALID_DEVICE {
            get {
                return ResourceManager.GetString("SDE_INVALID_DEVICE", resourceCulture);
            }
        }
        
        public static string SDE_INVALID_DOMAIN_INCORRECT {
            get {
                return ResourceManager.GetString("SDE_INVALID_DOMAIN_INCORRECT", resourceCulture);
            }
        }
        
        public static string SDE_INVALID_EMAIL_ADDRESS41 {
            get {
                return ResourceManager.GetString("SDE_INVALID_EMAIL_ADDRESS41", resourceCulture);
            }
        }
        
        public static string SDE_INVALID_EMAIL_FORMAT {
            get {
                return ResourceManager.GetString("SDE_INVALID_EMAIL_FORMAT", resourceCulture);
            }
        }
        
        public static string SDE_JOB {
            get {
                return ResourceManager.GetString("SDE_JOB", resourceCulture);
            }
        }
        
        public static string SDE_JOB_JOB_NAME {
            get {
                return ResourceManager.GetString("SDE_JOB_JOB_NAME", resourceCulture);
            }
        }
        
        public static string SDE_JOB_NAME {
            get {
                return ResourceManager.GetString("SDE_JOB_NAME", resourceCulture);
            }
        }
        
        public static string SDE_JOB_NAME1 {
            get {
                return ResourceManager.GetString("SDE_JOB_NAME1", resourceCulture);
            }
        }
        
        public static string SDE_JOB_NAME11 {
            get {
                return ResourceManager.GetString("SDE_JOB_NAME11", resourceCulture);
            }
        }
        
        public static string SDE_JOBSTATUS {
            get {
                return ResourceManager.GetString("SDE_JOBSTATUS", resourceCulture);
            }
        }
        
        public static string SDE_JOBSTATUSREASON {
            get {
                return ResourceManager.GetString("SDE_JOBSTATUSREASON", resourceCulture);
            }
        }
        
        public static string SDE_LOADING1 {
            get {
                return ResourceManager.GetString("SDE_LOADING1", resourceCulture);
            }
        }
        
        public static string SDE_LOG_INX {
            get {
                return ResourceManager.GetString("SDE_LOG_INX", resourceCulture);
            }
        }
        
        public static string SDE_LOG_OUT {
            get {
                return ResourceManager.GetString("SDE_LOG_OUT", resourceCulture);
            }
        }
        
        public static string SDE_LOGGED_IN {
            get {
                return ResourceManager.GetString("SDE_LOGGED_IN", resourceCulture);
            }
        }
        
        public static string SDE_LOGGED_INTO_WORKPLACE {
            get {
                return ResourceManager.GetString("SDE_LOGGED_INTO_WORKPLACE", resourceCulture);
            }
        }
        
        public static string SDE_LOGGED_OUT {
            get {
                return ResourceManager.GetString("SDE_LOGGED_OUT", resourceCulture);
            }
        }
        
        public static string SDE_LOGGED_OUT_WORKPLACE {
            get {
                return ResourceManager.GetString("SDE_LOGGED_OUT_WORKPLACE", resourceCulture);
            }
        }
        
        public static string SDE_LOGGED_OUT_WORKPLACE1 {
            get {
                return ResourceManager.GetString("SDE_LOGGED_OUT_WORKPLACE1", resourceCulture);
            }
        }
        
        public static string SDE_LOGIN_INFORMATION_WILL1 {
            get {
                return ResourceManager.GetString("SDE_LOGIN_INFORMATION_WILL1", resourceCulture);
            }
        }
        
        public static string SDE_LOGIN_STATUS {
            get {
                return ResourceManager.GetString("SDE_LOGIN_STATUS", resourceCulture);
            }
        }
        
        public static string SDE_LOGIN_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_LOGIN_SUCCESSFUL", resourceCulture);
            }
        }
        
        public static string SDE_LOGINX {
            get {
                return ResourceManager.GetString("SDE_LOGINX", resourceCulture);
            }
        }
        
        public static string SDE_LOGS {
            get {
                return ResourceManager.GetString("SDE_LOGS", resourceCulture);
            }
        }
        
        public static string SDE_MASK_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_MASK_PASSWORD", resourceCulture);
            }
        }
        
        public static string SDE_MAY_CHOOSE_BYPASS {
            get {
                return ResourceManager.GetString("SDE_MAY_CHOOSE_BYPASS", resourceCulture);
            }
        }
        
        public static string SDE_MAY_CHOOSE_IGNORE {
            get {
                return ResourceManager.GetString("SDE_MAY_CHOOSE_IGNORE", resourceCulture);
            }
        }
        
        public static string SDE_MAY_IGNORE_ERROR {
            get {
                return ResourceManager.GetString("SDE_MAY_IGNORE_ERROR", resourceCulture);
            }
        }
        
        public static string SDE_MONITORING {
            get {
                return ResourceManager.GetString("SDE_MONITORING", resourceCulture);
            }
        }
        
        public static string SDE_MUST_RUN_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_MUST_RUN_APPLICATION", resourceCulture);
            }
        }
        
        public static string SDE_MY_ANALYTICS {
            get {
                return ResourceManager.GetString("SDE_MY_ANALYTICS", resourceCulture);
            }
        }
        
        public static string SDE_MY_PROFILE {
            get {
                return ResourceManager.GetString("SDE_MY_PROFILE", resourceCulture);
            }
        }
        
        public static string SDE_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_NEW_PASSWORD", resourceCulture);
            }
        }
        
        public static string SDE_NEW_PASSWORD_DOES {
            get {
                return ResourceManager.GetString("SDE_NEW_PASSWORD_DOES", resourceCulture);
            }
        }
        
        public static string SDE_NEXT_PAGE {
            get {
                return ResourceManager.GetString("SDE_NEXT_PAGE", resourceCulture);
            }
        }
        
        public static string SDE_NOT_ALLOWED_LOGIN1 {
            get {
                return ResourceManager.GetString("SDE_NOT_ALLOWED_LOGIN1", resourceCulture);
            }
        }
        
        public static string SDE_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        public static string SDE_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("SDE_NOT_CONNECTED", resourceCulture);
            }
        }
        
        public static string SDE_NOT_LOGGED_IN {
            get {
                return ResourceManager.GetString("SDE_NOT_LOGGED_IN", resourceCulture);
            }
        }
        
        public static string SDE_NOT_MONITORING {
            get {
                return ResourceManager.GetString("SDE_NOT_MONITORING", resourceCulture);
            }
        }
        
        public static string SDE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        public static string SDE_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("SDE_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string SDE_NOTE_EXPORT_BUTTON {
            get {
                return ResourceManager.GetString("SDE_NOTE_EXPORT_BUTTON", resourceCulture);
            }
        }
        
        public static string SDE_OK {
            get {
                return ResourceManager.GetString("SDE_OK", resourceCulture);
            }
        }
        
        public static string SDE_OPERATING_SYSTEM_NOT1 {
            get {
                return ResourceManager.GetString("SDE_OPERATING_SYSTEM_NOT1", resourceCulture);
            }
        }
        
        public static string SDE_OPERATION_MAY_TAKE {
            get {
                return ResourceManager.GetString("SDE_OPERATION_MAY_TAKE", resourceCulture);
            }
        }
        
        public static string SDE_OUTPUT_FOLDER {
            get {
                return ResourceManager.GetString("SDE_OUTPUT_FOLDER", resourceCulture);
            }
        }
        
        public static string SDE_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PASSWORD", resourceCulture);
            }
        }
        
        public static string SDE_PASSWORDS_MUST_BE3 {
            get {
                return ResourceManager.GetString("SDE_PASSWORDS_MUST_BE3", resourceCulture);
            }
        }
        
        public static string SDE_PLACEHOLDER_PRINTER_INSTALL {
            get {
                return ResourceManager.GetString("SDE_PLACEHOLDER_PRINTER_INSTALL", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_ENTER_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_ACCOUNT", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_ENTER_EMAIL2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_EMAIL2", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_ENTER_WORKPLACE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENTER_WORKPLACE", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_FILL_ALL {
            get {
                return ResourceManager.GetString("SDE_PLEASE_FILL_ALL", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_SELECT_PRINTER2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_PRINTER2", resourceCulture);
            }
        }
        
        public static string SDE_PLEASE_WAIT1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_WAIT1", resourceCulture);
            }
        }
        
        public static string SDE_PREVIOUS_PAGE {
            get {
                return ResourceManager.GetString("SDE_PREVIOUS_PAGE", resourceCulture);
            }
        }
        
        public static string SDE_PRINT {
            get {
                return ResourceManager.GetString("SDE_PRINT", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_JOB_FAILED_1 {
            get {
                return ResourceManager.GetString("SDE_PRINT_JOB_FAILED_1", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_LATER {
            get {
                return ResourceManager.GetString("SDE_PRINT_LATER", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_NOW {
            get {
                return ResourceManager.GetString("SDE_PRINT_NOW", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_OPTIMIZATION {
            get {
                return ResourceManager.GetString("SDE_PRINT_OPTIMIZATION", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_OPTIMIZATION_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_PRINT_OPTIMIZATION_AVAILABLE", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_OPTIMIZATION_NOT {
            get {
                return ResourceManager.GetString("SDE_PRINT_OPTIMIZATION_NOT", resourceCulture);
            }
        }
        
        public static string SDE_PRINT_QUEUE_COMPOSER {
            get {
                return ResourceManager.GetString("SDE_PRINT_QUEUE_COMPOSER", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_PRINTER", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_FMTSTR_BEING {
            get {
                return ResourceManager.GetString("SDE_PRINTER_FMTSTR_BEING", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_FMTSTR_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_FMTSTR_FAILED", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_FMTSTR_INSTALLED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_FMTSTR_INSTALLED", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_INSTALLATION_FAILED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_INSTALLATION_FAILED", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_MONITORED_BY {
            get {
                return ResourceManager.GetString("SDE_PRINTER_MONITORED_BY", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_NAME {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NAME", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_NOT_MONITORED {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NOT_MONITORED", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_NOT_MONITORED1 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NOT_MONITORED1", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_NOT_SUPPORTED2 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_NOT_SUPPORTED2", resourceCulture);
            }
        }
        
        public static string SDE_PRINTER_STATUS3 {
            get {
                return ResourceManager.GetString("SDE_PRINTER_STATUS3", resourceCulture);
            }
        }
        
        public static string SDE_PRINTING {
            get {
                return ResourceManager.GetString("SDE_PRINTING", resourceCulture);
            }
        }
        
        public static string SDE_PROCESSING1 {
            get {
                return ResourceManager.GetString("SDE_PROCESSING1", resourceCulture);
            }
        }
        
        public static string SDE_PROVIDE_NEW_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PROVIDE_NEW_PASSWORD", resourceCulture);
            }
        }
        
        public static string SDE_REFRESH_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_REFRESH_PRINTERS", resourceCulture);
            }
        }
        
        public static string SDE_REQUIRED_FIELD1 {
            get {
                return ResourceManager.GetString("SDE_REQUIRED_FIELD1", resourceCulture);
            }
        }
        
        public static string SDE_SEARCHING_NEW_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_SEARCHING_NEW_PRINTERS", resourceCulture);
            }
        }
        
        public static string SDE_SECOPS_NAME_DELETE_JOB_NAME_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_SECOPS_NAME_DELETE_JOB_NAME_TEMPLATE", resourceCulture);
            }
        }
        
        public static string SDE_SECOPS_NAME_WRITE_JOB_NAME_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_SECOPS_NAME_WRITE_JOB_NAME_TEMPLATE", resourceCulture);
            }
        }
        
        public static string SDE_SELECT_PRINTER_FROM {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTER_FROM", resourceCulture);
            }
        }
        
        public static string SDE_SELECT_PRINTERS_WANT {
            get {
                return ResourceManager.GetString("SDE_SELECT_PRINTERS_WANT", resourceCulture);
            }
        }
        
        public static string SDE_SERVER_NOT_RESPONDING1 {
            get {
                return ResourceManager.GetString("SDE_SERVER_NOT_RESPONDING1", resourceCulture);
            }
        }
        
        public static string SDE_SIGN_IN {
            get {
                return ResourceManager.GetString("SDE_SIGN_IN", resourceCulture);
            }
        }
        
        public static string SDE_SIGN_IN_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SIGN_IN_FMTSTR", resourceCulture);
            }
        }
        
        public static string SDE_SIGN_IN_TO {
            get {
                return ResourceManager.GetString("SDE_SIGN_IN_TO", resourceCulture);
            }
        }
        
        public static string SDE_SIGN_OUT {
            get {
                return ResourceManager.GetString("SDE_SIGN_OUT", resourceCulture);
            }
        }
        
        public static string SDE_SIGN_OBREFEN_MOBILITY {
            get {
                return ResourceManager.GetString("SDE_SIGN_OBREFEN_MOBILITY", resourceCulture);
            }
        }
        
        public static string SDE_SOLUTIONS {
            get {
                return ResourceManager.GetString("SDE_SOLUTIONS", resourceCulture);
            }
        }
        
        public static string SDE_STATE {
            get {
                return ResourceManager.GetString("SDE_STATE", resourceCulture);
            }
        }
        
        public static string SDE_STATE1 {
            get {
                return ResourceManager.GetString("SDE_STATE1", resourceCulture);
            }
        }
        
        public static string SDE_STATUS {
            get {
                return ResourceManager.GetString("SDE_STATUS", resourceCulture);
            }
        }
        
        public static string SDE_STEPS1 {
            get {
                return ResourceManager.GetString("SDE_STEPS1", resourceCulture);
            }
        }
        
        public static string SDE_SUBJECT {
            get {
                return ResourceManager.GetString("SDE_SUBJECT", resourceCulture);
            }
        }
        
        public static string SDE_SUBMISSION_STATUS {
            get {
                return ResourceManager.GetString("SDE_SUBMISSION_STATUS", resourceCulture);
            }
        }
        
        public static string SDE_SUBMIT {
            get {
                return ResourceManager.GetString("SDE_SUBMIT", resourceCulture);
            }
        }
        
        public static string SDE_SYNC_PRINT_QUEUES {
            get {
                return ResourceManager.GetString("SDE_SYNC_PRINT_QUEUES", resourceCulture);
            }
        }
        
        public static string SDE_TEMPORARY {
            get {
                return ResourceManager.GetString("SDE_TEMPORARY", resourceCulture);
            }
        }
        
        public static string SDE_TEMPORARY_PASSWORD_INCORRECT1 {
            get {
                return ResourceManager.GetString("SDE_TEMPORARY_PASSWORD_INCORRECT1", resourceCulture);
            }
        }
        
        public static string SDE_TERMS_CONDITIONS {
            get {
                return ResourceManager.GetString("SDE_TERMS_CONDITIONS", resourceCulture);
            }
        }
        
        public static string SDE_TERMS_OF_USE1 {
            get {
                return ResourceManager.GetString("SDE_TERMS_OF_USE1", resourceCulture);
            }
        }
        
        public static string SDE_TIMEOUTNN_JOB_TIMED {
            get {
                return ResourceManager.GetString("SDE_TIMEOUTNN_JOB_TIMED", resourceCulture);
            }
        }
        
        public static string SDE_TO {
            get {
                return ResourceManager.GetString("SDE_TO", resourceCulture);
            }
        }
        
        public static string SDE_TO_PRINT_DOCUMENT3 {
            get {
                return ResourceManager.GetString("SDE_TO_PRINT_DOCUMENT3", resourceCulture);
            }
        }
        
        public static string SDE_TRACKING_PRINT_JOBS {
            get {
                return ResourceManager.GetString("SDE_TRACKING_PRINT_JOBS", resourceCulture);
            }
        }
        
        public static string SDE_TRANSFERRING {
            get {
                return ResourceManager.GetString("SDE_TRANSFERRING", resourceCulture);
            }
        }
        
        public static string SDE_TYPE {
            get {
                return ResourceManager.GetString("SDE_TYPE", resourceCulture);
            }
        }
        
        public static string SDE_UNABLE_CONNECT_OBREFEN3 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_CONNECT_OBREFEN3", resourceCulture);
            }
        }
        
        public static string SDE_UNABLE_SEARCH_NEW {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEARCH_NEW", resourceCulture);
            }
        }
        
        public static string SDE_UNABLE_SEND_DOCUMENT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_DOCUMENT", resourceCulture);
            }
        }
        
        public static string SDE_UNABLE_SEND_DOCUMENT1 {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SEND_DOCUMENT1", resourceCulture);
            }
        }
        
        public static string SDE_UNABLE_SUBMIT_PRINT {
            get {
                return ResourceManager.GetString("SDE_UNABLE_SUBMIT_PRINT", resourceCulture);
            }
        }
        
        public static string SDE_UNEXPECTED_ERROR_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_UNEXPECTED_ERROR_OCCURRED", resourceCulture);
            }
        }
        
        public static string SDE_UNEXPECTED_SERVER_ERROR {
            get {
                return ResourceManager.GetString("SDE_UNEXPECTED_SERVER_ERROR", resourceCulture);
            }
        }
        
        public static string SDE_UNINSTALL {
            get {
                return ResourceManager.GetString("SDE_UNINSTALL", resourceCulture);
            }
        }
        
        public static string SDE_UNKNOWN1 {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN1", resourceCulture);
            }
        }
        
        public static string SDE_USER_ID {
            get {
                return ResourceManager.GetString("SDE_USER_ID", resourceCulture);
            }
        }
        
        public static string SDE_USERNAME {
            get {
                return ResourceManager.GetString("SDE_USERNAME", resourceCulture);
            }
        }
        
        public static string SDE_USERNAME_NOT_USERNAME {
            get {
                return ResourceManager.GetString("SDE_USERNAME_NOT_USERNAME", resourceCulture);
            }
        }
        
        public static string SDE_VERSION {
            get {
                return ResourceManager.GetString("SDE_VERSION", resourceCulture);
            }
        }
        
        public static string SDE_VERSION1 {
            get {
                return ResourceManager.GetString("SDE_VERSION1", resourceCulture);
            }
        }
        
        public static string SDE_WELCOME_OBREFEN_WORKPLACE {
            get {
                return ResourceManager.GetString("SDE_WELCOME_OBREFEN_WORKPLACE", resourceCulture);
            }
        }
        
        public static string SDE_WILL_BE_GUIDED {
            get {
                return ResourceManager.GetString("SDE_WILL_BE_GUIDED", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_CLIENT {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_CLIENT", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_PRINTER {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_PRINTER", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_PRINTER1 {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_PRINTER1", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_SERVICE {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_SERVICE", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_SERVICE1 {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_SERVICE1", resourceCulture);
            }
        }
        
        public static string SDE_WORKPLACE_CLOUD_UNAVAILABLE {
            get {
                return ResourceManager.GetString("SDE_WORKPLACE_CLOUD_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_OBREFEN", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_CORPORATION {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_CORPORATION", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_MFP_CONNECTOR {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MFP_CONNECTOR", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_MOBILE_PRINT {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MOBILE_PRINT", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_MOBILE_PRINT5 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_MOBILE_PRINT5", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_TRADEMARK_OBREFEN {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_TRADEMARK_OBREFEN", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_VP_NAME {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_VP_NAME", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD1", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD2 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD2", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD3 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD3", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD4 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD4", resourceCulture);
            }
        }
        
        public static string SDE_OBREFEN_WORKPLACE_CLOUD8 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_WORKPLACE_CLOUD8", resourceCulture);
            }
        }
        
        public static string SDE_SUCCESSFULLY_AUTHENTICATED_CAN {
            get {
                return ResourceManager.GetString("SDE_SUCCESSFULLY_AUTHENTICATED_CAN", resourceCulture);
            }
        }
    }
}
