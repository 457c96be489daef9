namespace Obrefen.Installer.Platform.Core.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
#pragma warning disable 1591

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class InstallerLibraryen_gb {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InstallerLibraryen_gb() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obrefen.Installer.Platform.Core.StringResources.InstallerLibraryen-gb", typeof(InstallerLibraryen_gb).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string SDE_1_HOUR1 {
            get {
                return ResourceManager.GetString("SDE_1_HOUR1", resourceCulture);
            }
        }

        internal static string SDE_24_HOURS1 {
            get {
                return ResourceManager.GetString("SDE_24_HOURS1", resourceCulture);
            }
        }

        internal static string SDE_4_HOURS {
            get {
                return ResourceManager.GetString("SDE_4_HOURS", resourceCulture);
            }
        }

        internal static string SDE_8_HOURS1 {
            get {
                return ResourceManager.GetString("SDE_8_HOURS1", resourceCulture);
            }
        }

        internal static string SDE_ACCOUNT_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_ACCOUNT_WILL_BE", resourceCulture);
            }
        }

        internal static string SDE_ADT_FINISH {
            get {
                return ResourceManager.GetString("SDE_ADT_FINISH", resourceCulture);
            }
        }

        internal static string SDE_ALL_REQUIRED_ROLES {
            get {
                return ResourceManager.GetString("SDE_ALL_REQUIRED_ROLES", resourceCulture);
            }
        }

        internal static string SDE_ALREADY_NEWER_VERSION1 {
            get {
                return ResourceManager.GetString("SDE_ALREADY_NEWER_VERSION1", resourceCulture);
            }
        }

        internal static string SDE_ANOTHER_INSTANCE_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_ANOTHER_INSTANCE_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_CANNOT_BE1", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_DATABASE_SERVERS {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_DATABASE_SERVERS", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_DOES_NOT1 {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_DOES_NOT1", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_DOES_NOT2 {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_DOES_NOT2", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_DOES_NOT3 {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_DOES_NOT3", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_DOES_NOT4 {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_DOES_NOT4", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_REQUIRES_CLR {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_REQUIRES_CLR", resourceCulture);
            }
        }

        internal static string SDE_APPLICATION_REQUIRES_MSSQL {
            get {
                return ResourceManager.GetString("SDE_APPLICATION_REQUIRES_MSSQL", resourceCulture);
            }
        }

        internal static string SDE_AS_WELL_ALL {
            get {
                return ResourceManager.GetString("SDE_AS_WELL_ALL", resourceCulture);
            }
        }

        internal static string SDE_B {
            get {
                return ResourceManager.GetString("SDE_B", resourceCulture);
            }
        }

        internal static string SDE_BACK4 {
            get {
                return ResourceManager.GetString("SDE_BACK4", resourceCulture);
            }
        }

        internal static string SDE_CALCULATING_TIME {
            get {
                return ResourceManager.GetString("SDE_CALCULATING_TIME", resourceCulture);
            }
        }

        internal static string SDE_CANCEL {
            get {
                return ResourceManager.GetString("SDE_CANCEL", resourceCulture);
            }
        }

        internal static string SDE_CANCEL_DOWNLOAD1 {
            get {
                return ResourceManager.GetString("SDE_CANCEL_DOWNLOAD1", resourceCulture);
            }
        }

        internal static string SDE_CANCEL1 {
            get {
                return ResourceManager.GetString("SDE_CANCEL1", resourceCulture);
            }
        }

        internal static string SDE_CANCELLED {
            get {
                return ResourceManager.GetString("SDE_CANCELLED", resourceCulture);
            }
        }

        internal static string SDE_CANCELLING {
            get {
                return ResourceManager.GetString("SDE_CANCELLING", resourceCulture);
            }
        }

        internal static string SDE_CHANGE2 {
            get {
                return ResourceManager.GetString("SDE_CHANGE2", resourceCulture);
            }
        }

        internal static string SDE_CHOOSE_RUN_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CHOOSE_RUN_ACCOUNT", resourceCulture);
            }
        }

        internal static string SDE_CLICK_FINISH_EXIT {
            get {
                return ResourceManager.GetString("SDE_CLICK_FINISH_EXIT", resourceCulture);
            }
        }

        internal static string SDE_CLICK_NEXT_INSTALL1 {
            get {
                return ResourceManager.GetString("SDE_CLICK_NEXT_INSTALL1", resourceCulture);
            }
        }

        internal static string SDE_CLICK_NEXT_INSTALL2 {
            get {
                return ResourceManager.GetString("SDE_CLICK_NEXT_INSTALL2", resourceCulture);
            }
        }

        internal static string SDE_CLICK_NEXT_INSTALL3 {
            get {
                return ResourceManager.GetString("SDE_CLICK_NEXT_INSTALL3", resourceCulture);
            }
        }

        internal static string SDE_CLOSE_APPLICATIONS_ATTEMPT {
            get {
                return ResourceManager.GetString("SDE_CLOSE_APPLICATIONS_ATTEMPT", resourceCulture);
            }
        }

        internal static string SDE_CONFIRM_CANCEL_DOWNLOAD1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CANCEL_DOWNLOAD1", resourceCulture);
            }
        }

        internal static string SDE_CONFIRM_CANCEL_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_CANCEL_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_CONFIRM_PASSWORD1 {
            get {
                return ResourceManager.GetString("SDE_CONFIRM_PASSWORD1", resourceCulture);
            }
        }

        internal static string SDE_CONNECTION_SERVER_COULD {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_SERVER_COULD", resourceCulture);
            }
        }

        internal static string SDE_CONNECTION_UPDATE_SERVER {
            get {
                return ResourceManager.GetString("SDE_CONNECTION_UPDATE_SERVER", resourceCulture);
            }
        }

        internal static string SDE_CREATE_LOCAL_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_CREATE_LOCAL_ACCOUNT", resourceCulture);
            }
        }

        internal static string SDE_CREATE_NEW_DATABASE2 {
            get {
                return ResourceManager.GetString("SDE_CREATE_NEW_DATABASE2", resourceCulture);
            }
        }

        internal static string SDE_CREDENTIALS_PROVIDED_HAVE {
            get {
                return ResourceManager.GetString("SDE_CREDENTIALS_PROVIDED_HAVE", resourceCulture);
            }
        }

        internal static string SDE_CREDENTIALS_SUPPLIED_CANNOT {
            get {
                return ResourceManager.GetString("SDE_CREDENTIALS_SUPPLIED_CANNOT", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME_CANNOT", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_NAME_SHOULD1 {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME_SHOULD1", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_NAME_SHOULD2 {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME_SHOULD2", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_NAME_SPECIFIED {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME_SPECIFIED", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_NAME4 {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME4", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_SERVER {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_SERVER_DOES {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER_DOES", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_SERVER_NAME1 {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER_NAME1", resourceCulture);
            }
        }

        internal static string SDE_DATABASE_SERVER3 {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER3", resourceCulture);
            }
        }

        internal static string SDE_DESTINATION_FOLDER {
            get {
                return ResourceManager.GetString("SDE_DESTINATION_FOLDER", resourceCulture);
            }
        }

        internal static string SDE_DO_NOT_CLOSE {
            get {
                return ResourceManager.GetString("SDE_DO_NOT_CLOSE", resourceCulture);
            }
        }

        internal static string SDE_DOMAIN_WORKGROUP1 {
            get {
                return ResourceManager.GetString("SDE_DOMAIN_WORKGROUP1", resourceCulture);
            }
        }

        internal static string SDE_DOWNLOAD_ERROR {
            get {
                return ResourceManager.GetString("SDE_DOWNLOAD_ERROR", resourceCulture);
            }
        }

        internal static string SDE_DOWNLOADING {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADING", resourceCulture);
            }
        }

        internal static string SDE_DOWNLOADING_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADING_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_DOWNLOADING_UPDATES_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_DOWNLOADING_UPDATES_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_DRIVE_HAVE_SELECTED1 {
            get {
                return ResourceManager.GetString("SDE_DRIVE_HAVE_SELECTED1", resourceCulture);
            }
        }

        internal static string SDE_DRIVE_SELECTED_MUST {
            get {
                return ResourceManager.GetString("SDE_DRIVE_SELECTED_MUST", resourceCulture);
            }
        }

        internal static string SDE_ELAPSED_TIME {
            get {
                return ResourceManager.GetString("SDE_ELAPSED_TIME", resourceCulture);
            }
        }

        internal static string SDE_ENABLE {
            get {
                return ResourceManager.GetString("SDE_ENABLE", resourceCulture);
            }
        }

        internal static string SDE_ENABLED {
            get {
                return ResourceManager.GetString("SDE_ENABLED", resourceCulture);
            }
        }

        internal static string SDE_ENABLING {
            get {
                return ResourceManager.GetString("SDE_ENABLING", resourceCulture);
            }
        }

        internal static string SDE_ERROR {
            get {
                return ResourceManager.GetString("SDE_ERROR", resourceCulture);
            }
        }

        internal static string SDE_ERROR_OCCURED_SEE {
            get {
                return ResourceManager.GetString("SDE_ERROR_OCCURED_SEE", resourceCulture);
            }
        }

        internal static string SDE_ERROR_OCCURRED_DOWNLOAD {
            get {
                return ResourceManager.GetString("SDE_ERROR_OCCURRED_DOWNLOAD", resourceCulture);
            }
        }

        internal static string SDE_EXAMPLE_SERVER_NAMEINSTANCE {
            get {
                return ResourceManager.GetString("SDE_EXAMPLE_SERVER_NAMEINSTANCE", resourceCulture);
            }
        }

        internal static string SDE_FEATURE_NAME {
            get {
                return ResourceManager.GetString("SDE_FEATURE_NAME", resourceCulture);
            }
        }

        internal static string SDE_FMTSTR_DATABASE_ALREADY {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_DATABASE_ALREADY", resourceCulture);
            }
        }

        internal static string SDE_FMTSTR_DATABASE_ALREADY1 {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_DATABASE_ALREADY1", resourceCulture);
            }
        }

        internal static string SDE_FMTSTR_REQUIRED_INSTALL {
            get {
                return ResourceManager.GetString("SDE_FMTSTR_REQUIRED_INSTALL", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_APPLICATIONS_USING {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_APPLICATIONS_USING", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_APPLICATIONS_USING1 {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_APPLICATIONS_USING1", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_FEATURES_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_FEATURES_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_FMTSTR_COMPONENTS {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_FMTSTR_COMPONENTS", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_FMTSTR_COMPONENTS1 {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_FMTSTR_COMPONENTS1", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_SERVER_ROLE {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SERVER_ROLE", resourceCulture);
            }
        }

        internal static string SDE_FOLLOWING_SOFTWARE_DEPENDENCIES {
            get {
                return ResourceManager.GetString("SDE_FOLLOWING_SOFTWARE_DEPENDENCIES", resourceCulture);
            }
        }

        internal static string SDE_GB {
            get {
                return ResourceManager.GetString("SDE_GB", resourceCulture);
            }
        }

        internal static string SDE_I_ACCEPT_TERMS1 {
            get {
                return ResourceManager.GetString("SDE_I_ACCEPT_TERMS1", resourceCulture);
            }
        }

        internal static string SDE_I_DO_NOT1 {
            get {
                return ResourceManager.GetString("SDE_I_DO_NOT1", resourceCulture);
            }
        }

        internal static string SDE_IDENTICAL_VERSION_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_IDENTICAL_VERSION_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_IF_SPECIFY_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_IF_SPECIFY_ACCOUNT", resourceCulture);
            }
        }

        internal static string SDE_IF_SPECIFY_ACCOUNT1 {
            get {
                return ResourceManager.GetString("SDE_IF_SPECIFY_ACCOUNT1", resourceCulture);
            }
        }

        internal static string SDE_IGNORE {
            get {
                return ResourceManager.GetString("SDE_IGNORE", resourceCulture);
            }
        }

        internal static string SDE_IN_FMTSTR_SECTION {
            get {
                return ResourceManager.GetString("SDE_IN_FMTSTR_SECTION", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_ENCOUNTERED_ERROR {
            get {
                return ResourceManager.GetString("SDE_INSTALL_ENCOUNTERED_ERROR", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_ERROR {
            get {
                return ResourceManager.GetString("SDE_INSTALL_ERROR", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_INTERRUPTED_BEFORE {
            get {
                return ResourceManager.GetString("SDE_INSTALL_INTERRUPTED_BEFORE", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_PRODUCTNAME_TO {
            get {
                return ResourceManager.GetString("SDE_INSTALL_PRODUCTNAME_TO", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_SQL_EXPRESS {
            get {
                return ResourceManager.GetString("SDE_INSTALL_SQL_EXPRESS", resourceCulture);
            }
        }

        internal static string SDE_INSTALL_SQL_SERVER1 {
            get {
                return ResourceManager.GetString("SDE_INSTALL_SQL_SERVER1", resourceCulture);
            }
        }

        internal static string SDE_INSTALL2 {
            get {
                return ResourceManager.GetString("SDE_INSTALL2", resourceCulture);
            }
        }

        internal static string SDE_INSTALLATION_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_CANNOT_BE", resourceCulture);
            }
        }

        internal static string SDE_INSTALLATION_DIRECTORY_VALID {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_DIRECTORY_VALID", resourceCulture);
            }
        }

        internal static string SDE_INSTALLATION_NETWORK_CDROM {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_NETWORK_CDROM", resourceCulture);
            }
        }

        internal static string SDE_INSTALLATION_PROGRESS1 {
            get {
                return ResourceManager.GetString("SDE_INSTALLATION_PROGRESS1", resourceCulture);
            }
        }

        internal static string SDE_INSTALLATIONS_ONLY_ALLOWED {
            get {
                return ResourceManager.GetString("SDE_INSTALLATIONS_ONLY_ALLOWED", resourceCulture);
            }
        }

        internal static string SDE_INSTALLER_DETECTED_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_INSTALLER_DETECTED_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_INSTALLER_READY_INSTALL {
            get {
                return ResourceManager.GetString("SDE_INSTALLER_READY_INSTALL", resourceCulture);
            }
        }

        internal static string SDE_INSTALLING_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_INSTALLING_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_INSTALLING_UPDATES_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_INSTALLING_UPDATES_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_IT_RECOMMENDED_BACKUP1 {
            get {
                return ResourceManager.GetString("SDE_IT_RECOMMENDED_BACKUP1", resourceCulture);
            }
        }

        internal static string SDE_KB {
            get {
                return ResourceManager.GetString("SDE_KB", resourceCulture);
            }
        }

        internal static string SDE_LAUNCH_PRODUCTNAME_NOW {
            get {
                return ResourceManager.GetString("SDE_LAUNCH_PRODUCTNAME_NOW", resourceCulture);
            }
        }

        internal static string SDE_LICENSE_AGREEMENT {
            get {
                return ResourceManager.GetString("SDE_LICENSE_AGREEMENT", resourceCulture);
            }
        }

        internal static string SDE_LOADING {
            get {
                return ResourceManager.GetString("SDE_LOADING", resourceCulture);
            }
        }

        internal static string SDE_MB {
            get {
                return ResourceManager.GetString("SDE_MB", resourceCulture);
            }
        }

        internal static string SDE_MDAC_FMTSTR_HIGHER {
            get {
                return ResourceManager.GetString("SDE_MDAC_FMTSTR_HIGHER", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_DTC_SERVICE {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_DTC_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_MICROSOFT_WWW_SERVICE {
            get {
                return ResourceManager.GetString("SDE_MICROSOFT_WWW_SERVICE", resourceCulture);
            }
        }

        internal static string SDE_MUST_ALLOW_NT {
            get {
                return ResourceManager.GetString("SDE_MUST_ALLOW_NT", resourceCulture);
            }
        }

        internal static string SDE_MUST_ALLOW_SQL {
            get {
                return ResourceManager.GetString("SDE_MUST_ALLOW_SQL", resourceCulture);
            }
        }

        internal static string SDE_MUST_BE_MEMBER {
            get {
                return ResourceManager.GetString("SDE_MUST_BE_MEMBER", resourceCulture);
            }
        }

        internal static string SDE_MUSTENTER_SELECT_DATABASE {
            get {
                return ResourceManager.GetString("SDE_MUSTENTER_SELECT_DATABASE", resourceCulture);
            }
        }

        internal static string SDE_NEXT4 {
            get {
                return ResourceManager.GetString("SDE_NEXT4", resourceCulture);
            }
        }

        internal static string SDE_NO {
            get {
                return ResourceManager.GetString("SDE_NO", resourceCulture);
            }
        }

        internal static string SDE_NO_WEB_SITES {
            get {
                return ResourceManager.GetString("SDE_NO_WEB_SITES", resourceCulture);
            }
        }

        internal static string SDE_NT_AUTHENTICATION {
            get {
                return ResourceManager.GetString("SDE_NT_AUTHENTICATION", resourceCulture);
            }
        }

        internal static string SDE_OK1 {
            get {
                return ResourceManager.GetString("SDE_OK1", resourceCulture);
            }
        }

        internal static string SDE_ONLY_DOMAINS_WORKGROUPS1 {
            get {
                return ResourceManager.GetString("SDE_ONLY_DOMAINS_WORKGROUPS1", resourceCulture);
            }
        }

        internal static string SDE_OPTION_RECOMMENDED_MOST {
            get {
                return ResourceManager.GetString("SDE_OPTION_RECOMMENDED_MOST", resourceCulture);
            }
        }

        internal static string SDE_OPTIONS_RECOMMENDED_ONLY {
            get {
                return ResourceManager.GetString("SDE_OPTIONS_RECOMMENDED_ONLY", resourceCulture);
            }
        }

        internal static string SDE_OVERALL_PROGRESS {
            get {
                return ResourceManager.GetString("SDE_OVERALL_PROGRESS", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD_CANNOT_BE1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CANNOT_BE1", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD_CANNOT_CONTAIN {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CANNOT_CONTAIN", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_CONFIRM_PASSWORD", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD_SUPPLIED_DOES {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_SUPPLIED_DOES", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD_SUPPLIED_DOES1 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD_SUPPLIED_DOES1", resourceCulture);
            }
        }

        internal static string SDE_PASSWORD4 {
            get {
                return ResourceManager.GetString("SDE_PASSWORD4", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_CHOOSE_WEB {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CHOOSE_WEB", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_CLICK_INSTALL1 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_CLICK_INSTALL1", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_DISABLE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_DISABLE", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_ENABLE {
            get {
                return ResourceManager.GetString("SDE_PLEASE_ENABLE", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_READ_FOLLOWING {
            get {
                return ResourceManager.GetString("SDE_PLEASE_READ_FOLLOWING", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_SAVE_WORK {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SAVE_WORK", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_SELECT_ACCOUNT3 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SELECT_ACCOUNT3", resourceCulture);
            }
        }

        internal static string SDE_PLEASE_SPECIFY_DATABASE2 {
            get {
                return ResourceManager.GetString("SDE_PLEASE_SPECIFY_DATABASE2", resourceCulture);
            }
        }

        internal static string SDE_PORT2 {
            get {
                return ResourceManager.GetString("SDE_PORT2", resourceCulture);
            }
        }

        internal static string SDE_POSTPONE {
            get {
                return ResourceManager.GetString("SDE_POSTPONE", resourceCulture);
            }
        }

        internal static string SDE_PROBLEM_ENABLING_ROLES1 {
            get {
                return ResourceManager.GetString("SDE_PROBLEM_ENABLING_ROLES1", resourceCulture);
            }
        }

        internal static string SDE_PRODUCTNAME_FAILED_INSTALL {
            get {
                return ResourceManager.GetString("SDE_PRODUCTNAME_FAILED_INSTALL", resourceCulture);
            }
        }

        internal static string SDE_PRODUCTNAME_INSTALLED_SUCCESSFULLY {
            get {
                return ResourceManager.GetString("SDE_PRODUCTNAME_INSTALLED_SUCCESSFULLY", resourceCulture);
            }
        }

        internal static string SDE_PROVIDE_ADMINISTRATIVE_SQL {
            get {
                return ResourceManager.GetString("SDE_PROVIDE_ADMINISTRATIVE_SQL", resourceCulture);
            }
        }

        internal static string SDE_READY_INSTALL {
            get {
                return ResourceManager.GetString("SDE_READY_INSTALL", resourceCulture);
            }
        }

        internal static string SDE_REBOOT_REQUIRED_INSTALL {
            get {
                return ResourceManager.GetString("SDE_REBOOT_REQUIRED_INSTALL", resourceCulture);
            }
        }

        internal static string SDE_RECOVERING_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_RECOVERING_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_RECOVERY_PRODUCTNAME_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_RECOVERY_PRODUCTNAME_SUCCESSFUL", resourceCulture);
            }
        }

        internal static string SDE_RECOVERY_PRODUCTNAME_UNSUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_RECOVERY_PRODUCTNAME_UNSUCCESSFUL", resourceCulture);
            }
        }

        internal static string SDE_RECOVERY_REQUIRED {
            get {
                return ResourceManager.GetString("SDE_RECOVERY_REQUIRED", resourceCulture);
            }
        }

        internal static string SDE_REMAINING_TIME {
            get {
                return ResourceManager.GetString("SDE_REMAINING_TIME", resourceCulture);
            }
        }

        internal static string SDE_REMIND_ME_IN {
            get {
                return ResourceManager.GetString("SDE_REMIND_ME_IN", resourceCulture);
            }
        }

        internal static string SDE_RESTART_MACHINE_REQUIRED1 {
            get {
                return ResourceManager.GetString("SDE_RESTART_MACHINE_REQUIRED1", resourceCulture);
            }
        }

        internal static string SDE_RETRY {
            get {
                return ResourceManager.GetString("SDE_RETRY", resourceCulture);
            }
        }

        internal static string SDE_ROLES_FEATURES_LISTED {
            get {
                return ResourceManager.GetString("SDE_ROLES_FEATURES_LISTED", resourceCulture);
            }
        }

        internal static string SDE_SELECT_DATABASE {
            get {
                return ResourceManager.GetString("SDE_SELECT_DATABASE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_OPTION_IF2 {
            get {
                return ResourceManager.GetString("SDE_SELECT_OPTION_IF2", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SQL_DATABASE {
            get {
                return ResourceManager.GetString("SDE_SELECT_SQL_DATABASE", resourceCulture);
            }
        }

        internal static string SDE_SELECT_SQL_SERVER {
            get {
                return ResourceManager.GetString("SDE_SELECT_SQL_SERVER", resourceCulture);
            }
        }

        internal static string SDE_SETUP_COMPLETE {
            get {
                return ResourceManager.GetString("SDE_SETUP_COMPLETE", resourceCulture);
            }
        }

        internal static string SDE_SETUP_INTERRUPTED {
            get {
                return ResourceManager.GetString("SDE_SETUP_INTERRUPTED", resourceCulture);
            }
        }

        internal static string SDE_SETUP_WILL_PERFORM4 {
            get {
                return ResourceManager.GetString("SDE_SETUP_WILL_PERFORM4", resourceCulture);
            }
        }

        internal static string SDE_SETUP_WIZARD_WILL {
            get {
                return ResourceManager.GetString("SDE_SETUP_WIZARD_WILL", resourceCulture);
            }
        }

        internal static string SDE_SHOW_DETAILS1 {
            get {
                return ResourceManager.GetString("SDE_SHOW_DETAILS1", resourceCulture);
            }
        }

        internal static string SDE_SKIP {
            get {
                return ResourceManager.GetString("SDE_SKIP", resourceCulture);
            }
        }

        internal static string SDE_SPACE_AVAILABLE_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SPACE_AVAILABLE_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_SPACE_REQUIRED_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_SPACE_REQUIRED_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_SPECIFY_ACCOUNT_ADMINISTRATIVE {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_ACCOUNT_ADMINISTRATIVE", resourceCulture);
            }
        }

        internal static string SDE_SPECIFY_EXISTING_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_EXISTING_ACCOUNT", resourceCulture);
            }
        }

        internal static string SDE_SPECIFY_RUN_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_RUN_ACCOUNT", resourceCulture);
            }
        }

        internal static string SDE_SPECIFY_RUN_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_SPECIFY_RUN_PASSWORD", resourceCulture);
            }
        }

        internal static string SDE_SQL_DATABASE_CREATION {
            get {
                return ResourceManager.GetString("SDE_SQL_DATABASE_CREATION", resourceCulture);
            }
        }

        internal static string SDE_SQL_EXPRESS_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_SQL_EXPRESS_DESTINATION", resourceCulture);
            }
        }

        internal static string SDE_SQL_SERVER_2008 {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_2008", resourceCulture);
            }
        }

        internal static string SDE_SQL_SERVER_APPLICATION {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_APPLICATION", resourceCulture);
            }
        }

        internal static string SDE_SQL_SERVER_AUTHENTICATION {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_AUTHENTICATION", resourceCulture);
            }
        }

        internal static string SDE_SQL_SERVER_SELECTION {
            get {
                return ResourceManager.GetString("SDE_SQL_SERVER_SELECTION", resourceCulture);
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

        internal static string SDE_STATE {
            get {
                return ResourceManager.GetString("SDE_STATE", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_CONFIGURATION_NOT1 {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_CONFIGURATION_NOT1", resourceCulture);
            }
        }

        internal static string SDE_SYSTEM_MUST_HAVE {
            get {
                return ResourceManager.GetString("SDE_SYSTEM_MUST_HAVE", resourceCulture);
            }
        }

        internal static string SDE_UNDER_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_UNDER_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_UNINSTALLING_FMTSTR {
            get {
                return ResourceManager.GetString("SDE_UNINSTALLING_FMTSTR", resourceCulture);
            }
        }

        internal static string SDE_UNKNOWN {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN", resourceCulture);
            }
        }

        internal static string SDE_UNKNOWN_ERROR_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_OCCURRED", resourceCulture);
            }
        }

        internal static string SDE_UNKNOWN_ERROR_OCCURRED1 {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_ERROR_OCCURRED1", resourceCulture);
            }
        }

        internal static string SDE_UNKNOWN_SQL_ERROR {
            get {
                return ResourceManager.GetString("SDE_UNKNOWN_SQL_ERROR", resourceCulture);
            }
        }

        internal static string SDE_UNPACKING_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_UNPACKING_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_ERROR {
            get {
                return ResourceManager.GetString("SDE_UPDATE_ERROR", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_NOW {
            get {
                return ResourceManager.GetString("SDE_UPDATE_NOW", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_PRODUCTNAME {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PRODUCTNAME", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_PRODUCTNAME_AVAILABLE {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PRODUCTNAME_AVAILABLE", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_PRODUCTNAME_AVAILABLE1 {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PRODUCTNAME_AVAILABLE1", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_PRODUCTNAME_FINISHED {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PRODUCTNAME_FINISHED", resourceCulture);
            }
        }

        internal static string SDE_UPDATE_PRODUCTNAME_STARTED {
            get {
                return ResourceManager.GetString("SDE_UPDATE_PRODUCTNAME_STARTED", resourceCulture);
            }
        }

        internal static string SDE_UPGRADE_FMTSTR_DATABASE {
            get {
                return ResourceManager.GetString("SDE_UPGRADE_FMTSTR_DATABASE", resourceCulture);
            }
        }

        internal static string SDE_USE_BUILTIN_DATABASE {
            get {
                return ResourceManager.GetString("SDE_USE_BUILTIN_DATABASE", resourceCulture);
            }
        }

        internal static string SDE_USE_EXISTING_DATABASE2 {
            get {
                return ResourceManager.GetString("SDE_USE_EXISTING_DATABASE2", resourceCulture);
            }
        }

        internal static string SDE_USE_EXISTING_DATABASE3 {
            get {
                return ResourceManager.GetString("SDE_USE_EXISTING_DATABASE3", resourceCulture);
            }
        }

        internal static string SDE_USE_EXISTING_MS {
            get {
                return ResourceManager.GetString("SDE_USE_EXISTING_MS", resourceCulture);
            }
        }

        internal static string SDE_USER_ACCOUNT1 {
            get {
                return ResourceManager.GetString("SDE_USER_ACCOUNT1", resourceCulture);
            }
        }

        internal static string SDE_USER_FMTSTR_ALREADY1 {
            get {
                return ResourceManager.GetString("SDE_USER_FMTSTR_ALREADY1", resourceCulture);
            }
        }

        internal static string SDE_USER_NAME_CANNOT1 {
            get {
                return ResourceManager.GetString("SDE_USER_NAME_CANNOT1", resourceCulture);
            }
        }

        internal static string SDE_USER_NAME3 {
            get {
                return ResourceManager.GetString("SDE_USER_NAME3", resourceCulture);
            }
        }

        internal static string SDE_VERIFYING {
            get {
                return ResourceManager.GetString("SDE_VERIFYING", resourceCulture);
            }
        }

        internal static string SDE_VERSION_SQL_DETECTED {
            get {
                return ResourceManager.GetString("SDE_VERSION_SQL_DETECTED", resourceCulture);
            }
        }

        internal static string SDE_VIEW_README1 {
            get {
                return ResourceManager.GetString("SDE_VIEW_README1", resourceCulture);
            }
        }

        internal static string SDE_VIRTUAL_DIRECTORY1 {
            get {
                return ResourceManager.GetString("SDE_VIRTUAL_DIRECTORY1", resourceCulture);
            }
        }

        internal static string SDE_WEB_SITE {
            get {
                return ResourceManager.GetString("SDE_WEB_SITE", resourceCulture);
            }
        }

        internal static string SDE_WEB_SITES {
            get {
                return ResourceManager.GetString("SDE_WEB_SITES", resourceCulture);
            }
        }

        internal static string SDE_WEBSITE_VALIDATION_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_WEBSITE_VALIDATION_SUCCESSFUL", resourceCulture);
            }
        }

        internal static string SDE_WELCOME {
            get {
                return ResourceManager.GetString("SDE_WELCOME", resourceCulture);
            }
        }

        internal static string SDE_WELCOME_SETUP_WIZARD {
            get {
                return ResourceManager.GetString("SDE_WELCOME_SETUP_WIZARD", resourceCulture);
            }
        }

        internal static string SDE_WINDOWS_FEATURES {
            get {
                return ResourceManager.GetString("SDE_WINDOWS_FEATURES", resourceCulture);
            }
        }

        internal static string SDE_WMI_PROVIDER_NOT {
            get {
                return ResourceManager.GetString("SDE_WMI_PROVIDER_NOT", resourceCulture);
            }
        }

        internal static string SDE_OBREFEN_SETUP_WIZARD {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SETUP_WIZARD", resourceCulture);
            }
        }

        internal static string SDE_OBREFEN_SETUP_WIZARD1 {
            get {
                return ResourceManager.GetString("SDE_OBREFEN_SETUP_WIZARD1", resourceCulture);
            }
        }

        internal static string SDE_YES {
            get {
                return ResourceManager.GetString("SDE_YES", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
