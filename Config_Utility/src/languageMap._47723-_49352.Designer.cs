namespace Config_Utility {
    using System;
    
    
    internal partial class languageMap {
        
        /// <summary>
        ///   Looks up a localized string similar to User&apos;s Password Data.
        /// </summary>
        internal static string _47723 {
            get {
                return ResourceManager.GetString("47723", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Security Username/password Settings.
        /// </summary>
        internal static string _47724 {
            get {
                return ResourceManager.GetString("47724", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        internal static string _47741 {
            get {
                return ResourceManager.GetString("47741", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must uncheck Single Sign On if you are using Basic and Advanced Authentication.  Single Sign On must be used with Windows Integrated Authentication.
        /// </summary>
        internal static string _47742 {
            get {
                return ResourceManager.GetString("47742", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single Sign On Account most be on Servers Domain. If checked it will automatically logon to the windows account on the computer.
        /// </summary>
        internal static string _47743 {
            get {
                return ResourceManager.GetString("47743", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the Operating System and Application are on two different Domains you must un-check Single Sign On and use the Windows Integrated Security. If you using a registered Site Administrator you can try using Basic and Advanced Authentication with Single Sign On disabled.
        /// </summary>
        internal static string _47744 {
            get {
                return ResourceManager.GetString("47744", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login ID.
        /// </summary>
        internal static string _47747 {
            get {
                return ResourceManager.GetString("47747", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Password.
        /// </summary>
        internal static string _47748 {
            get {
                return ResourceManager.GetString("47748", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Password.
        /// </summary>
        internal static string _47753 {
            get {
                return ResourceManager.GetString("47753", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Password.
        /// </summary>
        internal static string _47759 {
            get {
                return ResourceManager.GetString("47759", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password cannot be blank.
        /// </summary>
        internal static string _47763 {
            get {
                return ResourceManager.GetString("47763", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SYSADMIN Password cannot be blank.
        /// </summary>
        internal static string _47764 {
            get {
                return ResourceManager.GetString("47764", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Successfully Updated.
        /// </summary>
        internal static string _47767 {
            get {
                return ResourceManager.GetString("47767", resourceCulture);
            }
        }
        
        internal static string _47785 {
            get {
                return ResourceManager.GetString("47785", resourceCulture);
            }
        }
        
        internal static string _47788 {
            get {
                return ResourceManager.GetString("47788", resourceCulture);
            }
        }
        
        internal static string _47793 {
            get {
                return ResourceManager.GetString("47793", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services Dependencies.
        /// </summary>
        internal static string _47808 {
            get {
                return ResourceManager.GetString("47808", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Privileges.
        /// </summary>
        internal static string _47809 {
            get {
                return ResourceManager.GetString("47809", resourceCulture);
            }
        }
        
        internal static string _47810 {
            get {
                return ResourceManager.GetString("47810", resourceCulture);
            }
        }
        
        internal static string _47811 {
            get {
                return ResourceManager.GetString("47811", resourceCulture);
            }
        }
        
        internal static string _47812 {
            get {
                return ResourceManager.GetString("47812", resourceCulture);
            }
        }
        
        internal static string _47813 {
            get {
                return ResourceManager.GetString("47813", resourceCulture);
            }
        }
        
        internal static string _47817 {
            get {
                return ResourceManager.GetString("47817", resourceCulture);
            }
        }
        
        internal static string _47821 {
            get {
                return ResourceManager.GetString("47821", resourceCulture);
            }
        }
        
        internal static string _47822 {
            get {
                return ResourceManager.GetString("47822", resourceCulture);
            }
        }
        
        internal static string _47824 {
            get {
                return ResourceManager.GetString("47824", resourceCulture);
            }
        }
        
        internal static string _47825 {
            get {
                return ResourceManager.GetString("47825", resourceCulture);
            }
        }
        
        internal static string _47826 {
            get {
                return ResourceManager.GetString("47826", resourceCulture);
            }
        }
        
        internal static string _47827 {
            get {
                return ResourceManager.GetString("47827", resourceCulture);
            }
        }
        
        internal static string _47830 {
            get {
                return ResourceManager.GetString("47830", resourceCulture);
            }
        }
        
        internal static string _47831 {
            get {
                return ResourceManager.GetString("47831", resourceCulture);
            }
        }
        
        internal static string _47832 {
            get {
                return ResourceManager.GetString("47832", resourceCulture);
            }
        }
        
        internal static string _47833 {
            get {
                return ResourceManager.GetString("47833", resourceCulture);
            }
        }
        
        internal static string _47834 {
            get {
                return ResourceManager.GetString("47834", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Policies getting applied..
        /// </summary>
        internal static string _47835 {
            get {
                return ResourceManager.GetString("47835", resourceCulture);
            }
        }
        
        internal static string _47836 {
            get {
                return ResourceManager.GetString("47836", resourceCulture);
            }
        }
        
        internal static string _47837 {
            get {
                return ResourceManager.GetString("47837", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account.
        /// </summary>
        internal static string _47838 {
            get {
                return ResourceManager.GetString("47838", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        internal static string _47839 {
            get {
                return ResourceManager.GetString("47839", resourceCulture);
            }
        }
        
        internal static string _47841 {
            get {
                return ResourceManager.GetString("47841", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KfsFileConnect.
        /// </summary>
        internal static string _47843 {
            get {
                return ResourceManager.GetString("47843", resourceCulture);
            }
        }
        
        internal static string _47844 {
            get {
                return ResourceManager.GetString("47844", resourceCulture);
            }
        }
        
        internal static string _47845 {
            get {
                return ResourceManager.GetString("47845", resourceCulture);
            }
        }
        
        internal static string _47846 {
            get {
                return ResourceManager.GetString("47846", resourceCulture);
            }
        }
        
        internal static string _47850 {
            get {
                return ResourceManager.GetString("47850", resourceCulture);
            }
        }
        
        internal static string _47851 {
            get {
                return ResourceManager.GetString("47851", resourceCulture);
            }
        }
        
        internal static string _47853 {
            get {
                return ResourceManager.GetString("47853", resourceCulture);
            }
        }
        
        internal static string _47854 {
            get {
                return ResourceManager.GetString("47854", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KfsFileConnect.
        /// </summary>
        internal static string _47855 {
            get {
                return ResourceManager.GetString("47855", resourceCulture);
            }
        }
        
        internal static string _47856 {
            get {
                return ResourceManager.GetString("47856", resourceCulture);
            }
        }
        
        internal static string _47857 {
            get {
                return ResourceManager.GetString("47857", resourceCulture);
            }
        }
        
        internal static string _47858 {
            get {
                return ResourceManager.GetString("47858", resourceCulture);
            }
        }
        
        internal static string _47859 {
            get {
                return ResourceManager.GetString("47859", resourceCulture);
            }
        }
        
        internal static string _47860 {
            get {
                return ResourceManager.GetString("47860", resourceCulture);
            }
        }
        
        internal static string _47871 {
            get {
                return ResourceManager.GetString("47871", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        internal static string _47877 {
            get {
                return ResourceManager.GetString("47877", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select IP Addresses for TCP/IP.
        /// </summary>
        internal static string _47897 {
            get {
                return ResourceManager.GetString("47897", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IPV4.
        /// </summary>
        internal static string _47904 {
            get {
                return ResourceManager.GetString("47904", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        internal static string _47909 {
            get {
                return ResourceManager.GetString("47909", resourceCulture);
            }
        }
        
        internal static string _47917 {
            get {
                return ResourceManager.GetString("47917", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not open certificate store..
        /// </summary>
        internal static string _47919 {
            get {
                return ResourceManager.GetString("47919", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select desired certificate from listed certificates..
        /// </summary>
        internal static string _47920 {
            get {
                return ResourceManager.GetString("47920", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTP port is currently in use. Cannot proceed with configuration..
        /// </summary>
        internal static string _47943 {
            get {
                return ResourceManager.GetString("47943", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTPS port is currently in use. Cannot proceed with configuration..
        /// </summary>
        internal static string _47948 {
            get {
                return ResourceManager.GetString("47948", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select at least one printer for registration..
        /// </summary>
        internal static string _47995 {
            get {
                return ResourceManager.GetString("47995", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to create SQL login. Account already exists..
        /// </summary>
        internal static string _48006 {
            get {
                return ResourceManager.GetString("48006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;domain&gt;\AtrReaders.
        /// </summary>
        internal static string _48051 {
            get {
                return ResourceManager.GetString("48051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AE with the value specified already exists in database. Please use a different value. Cannot proceed with configuration..
        /// </summary>
        internal static string _48171 {
            get {
                return ResourceManager.GetString("48171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add Scan to File Folder. Target directory cannot be created ., Cannot proceed with configuration..
        /// </summary>
        internal static string _48172 {
            get {
                return ResourceManager.GetString("48172", resourceCulture);
            }
        }
        
        internal static string _48178 {
            get {
                return ResourceManager.GetString("48178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to add Scan to File Folder. Unable to change ownership of the folder., Cannot proceed with configuration. .
        /// </summary>
        internal static string _48184 {
            get {
                return ResourceManager.GetString("48184", resourceCulture);
            }
        }
        
        internal static string _48210 {
            get {
                return ResourceManager.GetString("48210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is already mapped to &apos;.
        /// </summary>
        internal static string _48211 {
            get {
                return ResourceManager.GetString("48211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Status of the process.
        /// </summary>
        internal static string _48212 {
            get {
                return ResourceManager.GetString("48212", resourceCulture);
            }
        }
        
        internal static string _48220 {
            get {
                return ResourceManager.GetString("48220", resourceCulture);
            }
        }
        
        internal static string _48225 {
            get {
                return ResourceManager.GetString("48225", resourceCulture);
            }
        }
        
        internal static string _48228 {
            get {
                return ResourceManager.GetString("48228", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        internal static string _48245 {
            get {
                return ResourceManager.GetString("48245", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan to Hard Drive (Image and Text).
        /// </summary>
        internal static string _48246 {
            get {
                return ResourceManager.GetString("48246", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        internal static string _48247 {
            get {
                return ResourceManager.GetString("48247", resourceCulture);
            }
        }
        
        internal static string _48256 {
            get {
                return ResourceManager.GetString("48256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copier.
        /// </summary>
        internal static string _48258 {
            get {
                return ResourceManager.GetString("48258", resourceCulture);
            }
        }
        
        internal static string _48259 {
            get {
                return ResourceManager.GetString("48259", resourceCulture);
            }
        }
        
        internal static string _48261 {
            get {
                return ResourceManager.GetString("48261", resourceCulture);
            }
        }
        
        internal static string _48262 {
            get {
                return ResourceManager.GetString("48262", resourceCulture);
            }
        }
        
        internal static string _48263 {
            get {
                return ResourceManager.GetString("48263", resourceCulture);
            }
        }
        
        internal static string _48264 {
            get {
                return ResourceManager.GetString("48264", resourceCulture);
            }
        }
        
        internal static string _48265 {
            get {
                return ResourceManager.GetString("48265", resourceCulture);
            }
        }
        
        internal static string _48266 {
            get {
                return ResourceManager.GetString("48266", resourceCulture);
            }
        }
        
        internal static string _48267 {
            get {
                return ResourceManager.GetString("48267", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication Method.
        /// </summary>
        internal static string _48271 {
            get {
                return ResourceManager.GetString("48271", resourceCulture);
            }
        }
        
        internal static string _48272 {
            get {
                return ResourceManager.GetString("48272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a valid value for HTTP Port.
        /// </summary>
        internal static string _48273 {
            get {
                return ResourceManager.GetString("48273", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SSL Settings.
        /// </summary>
        internal static string _48274 {
            get {
                return ResourceManager.GetString("48274", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTPS Port.
        /// </summary>
        internal static string _48275 {
            get {
                return ResourceManager.GetString("48275", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service failed to start.
        /// </summary>
        internal static string _48276 {
            get {
                return ResourceManager.GetString("48276", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Service failed.
        /// </summary>
        internal static string _48277 {
            get {
                return ResourceManager.GetString("48277", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start Service.
        /// </summary>
        internal static string _48278 {
            get {
                return ResourceManager.GetString("48278", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login failed..
        /// </summary>
        internal static string _48279 {
            get {
                return ResourceManager.GetString("48279", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start service..
        /// </summary>
        internal static string _48280 {
            get {
                return ResourceManager.GetString("48280", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Service.
        /// </summary>
        internal static string _48281 {
            get {
                return ResourceManager.GetString("48281", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to stop service.
        /// </summary>
        internal static string _48284 {
            get {
                return ResourceManager.GetString("48284", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database is currently in use.
        /// </summary>
        internal static string _48285 {
            get {
                return ResourceManager.GetString("48285", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Monitoring Settings.
        /// </summary>
        internal static string _48286 {
            get {
                return ResourceManager.GetString("48286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring Interval.
        /// </summary>
        internal static string _48287 {
            get {
                return ResourceManager.GetString("48287", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Scheduling.
        /// </summary>
        internal static string _48288 {
            get {
                return ResourceManager.GetString("48288", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring Settings.
        /// </summary>
        internal static string _48289 {
            get {
                return ResourceManager.GetString("48289", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging.
        /// </summary>
        internal static string _48290 {
            get {
                return ResourceManager.GetString("48290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable ForgotPassword.
        /// </summary>
        internal static string _48293 {
            get {
                return ResourceManager.GetString("48293", resourceCulture);
            }
        }
        
        internal static string _48294 {
            get {
                return ResourceManager.GetString("48294", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.Source should not be blank..
        /// </summary>
        internal static string _48295 {
            get {
                return ResourceManager.GetString("48295", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Set Service Log On Account.
        /// </summary>
        internal static string _48303 {
            get {
                return ResourceManager.GetString("48303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service not installed ...
        /// </summary>
        internal static string _48305 {
            get {
                return ResourceManager.GetString("48305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The installation directory is used by another service.
        /// </summary>
        internal static string _48306 {
            get {
                return ResourceManager.GetString("48306", resourceCulture);
            }
        }
        
        internal static string _48307 {
            get {
                return ResourceManager.GetString("48307", resourceCulture);
            }
        }
        
        internal static string _48308 {
            get {
                return ResourceManager.GetString("48308", resourceCulture);
            }
        }
        
        internal static string _48309 {
            get {
                return ResourceManager.GetString("48309", resourceCulture);
            }
        }
        
        internal static string _48310 {
            get {
                return ResourceManager.GetString("48310", resourceCulture);
            }
        }
        
        internal static string _48311 {
            get {
                return ResourceManager.GetString("48311", resourceCulture);
            }
        }
        
        internal static string _48312 {
            get {
                return ResourceManager.GetString("48312", resourceCulture);
            }
        }
        
        internal static string _48313 {
            get {
                return ResourceManager.GetString("48313", resourceCulture);
            }
        }
        
        internal static string _48314 {
            get {
                return ResourceManager.GetString("48314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must provide a valid Folder Path for temporary files NoInteractive service or Service Account is not selected..
        /// </summary>
        internal static string _48315 {
            get {
                return ResourceManager.GetString("48315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create Security. FailureCode is: .
        /// </summary>
        internal static string _48316 {
            get {
                return ResourceManager.GetString("48316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to convert user input to pointer. FailureCode is: .
        /// </summary>
        internal static string _48317 {
            get {
                return ResourceManager.GetString("48317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully updated credentials..
        /// </summary>
        internal static string _48318 {
            get {
                return ResourceManager.GetString("48318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop process failed.
        /// </summary>
        internal static string _48319 {
            get {
                return ResourceManager.GetString("48319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Server.
        /// </summary>
        internal static string _48320 {
            get {
                return ResourceManager.GetString("48320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start service. FailureCode is: .
        /// </summary>
        internal static string _48321 {
            get {
                return ResourceManager.GetString("48321", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Not Applicable..
        /// </summary>
        internal static string _48322 {
            get {
                return ResourceManager.GetString("48322", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Supported.
        /// </summary>
        internal static string _48323 {
            get {
                return ResourceManager.GetString("48323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Applicable.
        /// </summary>
        internal static string _48324 {
            get {
                return ResourceManager.GetString("48324", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to Verify Domain Credentials.
        /// </summary>
        internal static string _48327 {
            get {
                return ResourceManager.GetString("48327", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Map AE Table..
        /// </summary>
        internal static string _48328 {
            get {
                return ResourceManager.GetString("48328", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password and Confirm password does not match..
        /// </summary>
        internal static string _48329 {
            get {
                return ResourceManager.GetString("48329", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Password data is invalid. Cannot proceed with configuration. .
        /// </summary>
        internal static string _48330 {
            get {
                return ResourceManager.GetString("48330", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a valid Valid User Name.
        /// </summary>
        internal static string _48331 {
            get {
                return ResourceManager.GetString("48331", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Password field is invalid, Please correct the input and try again. .
        /// </summary>
        internal static string _48332 {
            get {
                return ResourceManager.GetString("48332", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a valid Domain Name.
        /// </summary>
        internal static string _48333 {
            get {
                return ResourceManager.GetString("48333", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password and Confirm password does not match..
        /// </summary>
        internal static string _48334 {
            get {
                return ResourceManager.GetString("48334", resourceCulture);
            }
        }
        
        internal static string _48335 {
            get {
                return ResourceManager.GetString("48335", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL user credentials verified successfully..
        /// </summary>
        internal static string _48338 {
            get {
                return ResourceManager.GetString("48338", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Database user credentials. Cannot proceed with configuration..
        /// </summary>
        internal static string _48339 {
            get {
                return ResourceManager.GetString("48339", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logon failure: unknown user name or bad password..
        /// </summary>
        internal static string _48347 {
            get {
                return ResourceManager.GetString("48347", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service was stopped..
        /// </summary>
        internal static string _48348 {
            get {
                return ResourceManager.GetString("48348", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Name. 
        ///Password and Confirm password does not match..
        /// </summary>
        internal static string _48350 {
            get {
                return ResourceManager.GetString("48350", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LDAP Directory Name not specified..
        /// </summary>
        internal static string _48351 {
            get {
                return ResourceManager.GetString("48351", resourceCulture);
            }
        }
        
        internal static string _48357 {
            get {
                return ResourceManager.GetString("48357", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong username/password. Cannot proceed with configuration. .
        /// </summary>
        internal static string _48358 {
            get {
                return ResourceManager.GetString("48358", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Database file name not specified..
        /// </summary>
        internal static string _48359 {
            get {
                return ResourceManager.GetString("48359", resourceCulture);
            }
        }
        
        internal static string _48368 {
            get {
                return ResourceManager.GetString("48368", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A connection to the server was successfully established.
        /// </summary>
        internal static string _48369 {
            get {
                return ResourceManager.GetString("48369", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A connection to the server could not be established..
        /// </summary>
        internal static string _48370 {
            get {
                return ResourceManager.GetString("48370", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WebTools Configuration.
        /// </summary>
        internal static string _48373 {
            get {
                return ResourceManager.GetString("48373", resourceCulture);
            }
        }
        
        internal static string _48376 {
            get {
                return ResourceManager.GetString("48376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Services.
        /// </summary>
        internal static string _48377 {
            get {
                return ResourceManager.GetString("48377", resourceCulture);
            }
        }
        
        internal static string _48378 {
            get {
                return ResourceManager.GetString("48378", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scripts.
        /// </summary>
        internal static string _48379 {
            get {
                return ResourceManager.GetString("48379", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain/User Name.
        /// </summary>
        internal static string _48380 {
            get {
                return ResourceManager.GetString("48380", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Express Service failed to logon as a service..
        /// </summary>
        internal static string _48381 {
            get {
                return ResourceManager.GetString("48381", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Specific Irregularities.
        /// </summary>
        internal static string _48382 {
            get {
                return ResourceManager.GetString("48382", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits.
        /// </summary>
        internal static string _48383 {
            get {
                return ResourceManager.GetString("48383", resourceCulture);
            }
        }
        
        internal static string _48385 {
            get {
                return ResourceManager.GetString("48385", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters must be between 0 and 40..
        /// </summary>
        internal static string _48386 {
            get {
                return ResourceManager.GetString("48386", resourceCulture);
            }
        }
        
        internal static string _48387 {
            get {
                return ResourceManager.GetString("48387", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of characters must be between 0 and 255..
        /// </summary>
        internal static string _48392 {
            get {
                return ResourceManager.GetString("48392", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Name.
        /// </summary>
        internal static string _48394 {
            get {
                return ResourceManager.GetString("48394", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage and Services.
        /// </summary>
        internal static string _48396 {
            get {
                return ResourceManager.GetString("48396", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not migrate Page Customizations.
        /// </summary>
        internal static string _48397 {
            get {
                return ResourceManager.GetString("48397", resourceCulture);
            }
        }
        
        internal static string _48398 {
            get {
                return ResourceManager.GetString("48398", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No information available.
        /// </summary>
        internal static string _48474 {
            get {
                return ResourceManager.GetString("48474", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Server Accessed..
        /// </summary>
        internal static string _48476 {
            get {
                return ResourceManager.GetString("48476", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Setup.
        /// </summary>
        internal static string _48540 {
            get {
                return ResourceManager.GetString("48540", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Setup for AE.
        /// </summary>
        internal static string _48541 {
            get {
                return ResourceManager.GetString("48541", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Close Folder Dialog Box.
        /// </summary>
        internal static string _48542 {
            get {
                return ResourceManager.GetString("48542", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use File Modification Date.
        /// </summary>
        internal static string _48543 {
            get {
                return ResourceManager.GetString("48543", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use File Creation Date.
        /// </summary>
        internal static string _48544 {
            get {
                return ResourceManager.GetString("48544", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Description Field on MFP.
        /// </summary>
        internal static string _48545 {
            get {
                return ResourceManager.GetString("48545", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Plain 8.3.
        /// </summary>
        internal static string _48546 {
            get {
                return ResourceManager.GetString("48546", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Time Stamp.
        /// </summary>
        internal static string _48547 {
            get {
                return ResourceManager.GetString("48547", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Today&apos;s Date.
        /// </summary>
        internal static string _48548 {
            get {
                return ResourceManager.GetString("48548", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Today&apos;s Date (US English).
        /// </summary>
        internal static string _48549 {
            get {
                return ResourceManager.GetString("48549", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use First Name In Address Book Tag.
        /// </summary>
        internal static string _48550 {
            get {
                return ResourceManager.GetString("48550", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Last Name In Address Book Tag.
        /// </summary>
        internal static string _48551 {
            get {
                return ResourceManager.GetString("48551", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Today&apos;s Date (UK English).
        /// </summary>
        internal static string _48552 {
            get {
                return ResourceManager.GetString("48552", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Network File Services.
        /// </summary>
        internal static string _48553 {
            get {
                return ResourceManager.GetString("48553", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Services is disabled.
        /// </summary>
        internal static string _48554 {
            get {
                return ResourceManager.GetString("48554", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demographic fields are not supported for Filing Protocol.
        /// </summary>
        internal static string _48555 {
            get {
                return ResourceManager.GetString("48555", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show MFP CMC friendly name.
        /// </summary>
        internal static string _48556 {
            get {
                return ResourceManager.GetString("48556", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Supervisor ID.
        /// </summary>
        internal static string _48557 {
            get {
                return ResourceManager.GetString("48557", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Fax Header For Recipient Name.
        /// </summary>
        internal static string _48558 {
            get {
                return ResourceManager.GetString("48558", resourceCulture);
            }
        }
        
        internal static string _48559 {
            get {
                return ResourceManager.GetString("48559", resourceCulture);
            }
        }
        
        internal static string _48560 {
            get {
                return ResourceManager.GetString("48560", resourceCulture);
            }
        }
        
        internal static string _48561 {
            get {
                return ResourceManager.GetString("48561", resourceCulture);
            }
        }
        
        internal static string _48562 {
            get {
                return ResourceManager.GetString("48562", resourceCulture);
            }
        }
        
        internal static string _48563 {
            get {
                return ResourceManager.GetString("48563", resourceCulture);
            }
        }
        
        internal static string _48564 {
            get {
                return ResourceManager.GetString("48564", resourceCulture);
            }
        }
        
        internal static string _48565 {
            get {
                return ResourceManager.GetString("48565", resourceCulture);
            }
        }
        
        internal static string _48566 {
            get {
                return ResourceManager.GetString("48566", resourceCulture);
            }
        }
        
        internal static string _48567 {
            get {
                return ResourceManager.GetString("48567", resourceCulture);
            }
        }
        
        internal static string _48570 {
            get {
                return ResourceManager.GetString("48570", resourceCulture);
            }
        }
        
        internal static string _48571 {
            get {
                return ResourceManager.GetString("48571", resourceCulture);
            }
        }
        
        internal static string _48572 {
            get {
                return ResourceManager.GetString("48572", resourceCulture);
            }
        }
        
        internal static string _48613 {
            get {
                return ResourceManager.GetString("48613", resourceCulture);
            }
        }
        
        internal static string _48617 {
            get {
                return ResourceManager.GetString("48617", resourceCulture);
            }
        }
        
        internal static string _48624 {
            get {
                return ResourceManager.GetString("48624", resourceCulture);
            }
        }
        
        internal static string _48634 {
            get {
                return ResourceManager.GetString("48634", resourceCulture);
            }
        }
        
        internal static string _48640 {
            get {
                return ResourceManager.GetString("48640", resourceCulture);
            }
        }
        
        internal static string _48645 {
            get {
                return ResourceManager.GetString("48645", resourceCulture);
            }
        }
        
        internal static string _48647 {
            get {
                return ResourceManager.GetString("48647", resourceCulture);
            }
        }
        
        internal static string _48648 {
            get {
                return ResourceManager.GetString("48648", resourceCulture);
            }
        }
        
        internal static string _48649 {
            get {
                return ResourceManager.GetString("48649", resourceCulture);
            }
        }
        
        internal static string _48650 {
            get {
                return ResourceManager.GetString("48650", resourceCulture);
            }
        }
        
        internal static string _48665 {
            get {
                return ResourceManager.GetString("48665", resourceCulture);
            }
        }
        
        internal static string _48671 {
            get {
                return ResourceManager.GetString("48671", resourceCulture);
            }
        }
        
        internal static string _48674 {
            get {
                return ResourceManager.GetString("48674", resourceCulture);
            }
        }
        
        internal static string _48677 {
            get {
                return ResourceManager.GetString("48677", resourceCulture);
            }
        }
        
        internal static string _48681 {
            get {
                return ResourceManager.GetString("48681", resourceCulture);
            }
        }
        
        internal static string _48688 {
            get {
                return ResourceManager.GetString("48688", resourceCulture);
            }
        }
        
        internal static string _48689 {
            get {
                return ResourceManager.GetString("48689", resourceCulture);
            }
        }
        
        internal static string _48692 {
            get {
                return ResourceManager.GetString("48692", resourceCulture);
            }
        }
        
        internal static string _48709 {
            get {
                return ResourceManager.GetString("48709", resourceCulture);
            }
        }
        
        internal static string _48710 {
            get {
                return ResourceManager.GetString("48710", resourceCulture);
            }
        }
        
        internal static string _48711 {
            get {
                return ResourceManager.GetString("48711", resourceCulture);
            }
        }
        
        internal static string _48712 {
            get {
                return ResourceManager.GetString("48712", resourceCulture);
            }
        }
        
        internal static string _48713 {
            get {
                return ResourceManager.GetString("48713", resourceCulture);
            }
        }
        
        internal static string _48714 {
            get {
                return ResourceManager.GetString("48714", resourceCulture);
            }
        }
        
        internal static string _48715 {
            get {
                return ResourceManager.GetString("48715", resourceCulture);
            }
        }
        
        internal static string _48716 {
            get {
                return ResourceManager.GetString("48716", resourceCulture);
            }
        }
        
        internal static string _48717 {
            get {
                return ResourceManager.GetString("48717", resourceCulture);
            }
        }
        
        internal static string _48718 {
            get {
                return ResourceManager.GetString("48718", resourceCulture);
            }
        }
        
        internal static string _48720 {
            get {
                return ResourceManager.GetString("48720", resourceCulture);
            }
        }
        
        internal static string _48722 {
            get {
                return ResourceManager.GetString("48722", resourceCulture);
            }
        }
        
        internal static string _48725 {
            get {
                return ResourceManager.GetString("48725", resourceCulture);
            }
        }
        
        internal static string _48726 {
            get {
                return ResourceManager.GetString("48726", resourceCulture);
            }
        }
        
        internal static string _48732 {
            get {
                return ResourceManager.GetString("48732", resourceCulture);
            }
        }
        
        internal static string _48739 {
            get {
                return ResourceManager.GetString("48739", resourceCulture);
            }
        }
        
        internal static string _48742 {
            get {
                return ResourceManager.GetString("48742", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated Roles.
        /// </summary>
        internal static string _48750 {
            get {
                return ResourceManager.GetString("48750", resourceCulture);
            }
        }
        
        internal static string _48751 {
            get {
                return ResourceManager.GetString("48751", resourceCulture);
            }
        }
        
        internal static string _48758 {
            get {
                return ResourceManager.GetString("48758", resourceCulture);
            }
        }
        
        internal static string _48793 {
            get {
                return ResourceManager.GetString("48793", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installing Openfire publisher.
        /// </summary>
        internal static string _48804 {
            get {
                return ResourceManager.GetString("48804", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete Registration Results.
        /// </summary>
        internal static string _48805 {
            get {
                return ResourceManager.GetString("48805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to \root\atr-wmi-namespace does not exist.  Please check and verify AtrDeviceConnect is installed..
        /// </summary>
        internal static string _48806 {
            get {
                return ResourceManager.GetString("48806", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Server.
        /// </summary>
        internal static string _48807 {
            get {
                return ResourceManager.GetString("48807", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PostMessages/Maximum Post Size.
        /// </summary>
        internal static string _48808 {
            get {
                return ResourceManager.GetString("48808", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We recommend a valid value between 1 to 9999. Maximum value is 32000. Exceeding this set value will list your schedule in random order..
        /// </summary>
        internal static string _48809 {
            get {
                return ResourceManager.GetString("48809", resourceCulture);
            }
        }
        
        internal static string _48818 {
            get {
                return ResourceManager.GetString("48818", resourceCulture);
            }
        }
        
        internal static string _48819 {
            get {
                return ResourceManager.GetString("48819", resourceCulture);
            }
        }
        
        internal static string _48820 {
            get {
                return ResourceManager.GetString("48820", resourceCulture);
            }
        }
        
        internal static string _48821 {
            get {
                return ResourceManager.GetString("48821", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrintReleasePerl.sql.
        /// </summary>
        internal static string _48828 {
            get {
                return ResourceManager.GetString("48828", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print Release Web Configuration.
        /// </summary>
        internal static string _48847 {
            get {
                return ResourceManager.GetString("48847", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uninstalling Print Release Web..
        /// </summary>
        internal static string _48874 {
            get {
                return ResourceManager.GetString("48874", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuring Print Release Web Database...
        /// </summary>
        internal static string _48880 {
            get {
                return ResourceManager.GetString("48880", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installing Print Release Web with MasterSetting..
        /// </summary>
        internal static string _48888 {
            get {
                return ResourceManager.GetString("48888", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uninstall Print Release Web.
        /// </summary>
        internal static string _48913 {
            get {
                return ResourceManager.GetString("48913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install Print Release Web with MasterSetting.
        /// </summary>
        internal static string _48919 {
            get {
                return ResourceManager.GetString("48919", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kerberos Only.
        /// </summary>
        internal static string _48975 {
            get {
                return ResourceManager.GetString("48975", resourceCulture);
            }
        }
        
        internal static string _48977 {
            get {
                return ResourceManager.GetString("48977", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendGetResponse.pl not present in the target machine..
        /// </summary>
        internal static string _48982 {
            get {
                return ResourceManager.GetString("48982", resourceCulture);
            }
        }
        
        internal static string _48997 {
            get {
                return ResourceManager.GetString("48997", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Login Profile.
        /// </summary>
        internal static string _49001 {
            get {
                return ResourceManager.GetString("49001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Credentials for Kerberos.
        /// </summary>
        internal static string _49007 {
            get {
                return ResourceManager.GetString("49007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Values.
        /// </summary>
        internal static string _49013 {
            get {
                return ResourceManager.GetString("49013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Example: John Smith.
        /// </summary>
        internal static string _49021 {
            get {
                return ResourceManager.GetString("49021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        internal static string _49024 {
            get {
                return ResourceManager.GetString("49024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (See SMTP server settings on MPS Configuration).
        /// </summary>
        internal static string _49031 {
            get {
                return ResourceManager.GetString("49031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to an example e-mail address.
        /// </summary>
        internal static string _49033 {
            get {
                return ResourceManager.GetString("49033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Example: john.smith.
        /// </summary>
        internal static string _49035 {
            get {
                return ResourceManager.GetString("49035", resourceCulture);
            }
        }
        
        internal static string _49049 {
            get {
                return ResourceManager.GetString("49049", resourceCulture);
            }
        }
        
        internal static string _49056 {
            get {
                return ResourceManager.GetString("49056", resourceCulture);
            }
        }
        
        internal static string _49080 {
            get {
                return ResourceManager.GetString("49080", resourceCulture);
            }
        }
        
        internal static string _49095 {
            get {
                return ResourceManager.GetString("49095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt to restart the service to verify if service is started correctly.
        /// </summary>
        internal static string _49097 {
            get {
                return ResourceManager.GetString("49097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to read Red Ball Link Directory..
        /// </summary>
        internal static string _49112 {
            get {
                return ResourceManager.GetString("49112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot Network Folder cannot be used as Error Folder.
        /// </summary>
        internal static string _49124 {
            get {
                return ResourceManager.GetString("49124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Network Branch cannot be used as Hot Folder.
        /// </summary>
        internal static string _49125 {
            get {
                return ResourceManager.GetString("49125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Document Saved.
        /// </summary>
        internal static string _49148 {
            get {
                return ResourceManager.GetString("49148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Document Not Found or Accessible..
        /// </summary>
        internal static string _49151 {
            get {
                return ResourceManager.GetString("49151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No internet/network connection Available..
        /// </summary>
        internal static string _49175 {
            get {
                return ResourceManager.GetString("49175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object O365Move is empty or not set.
        /// </summary>
        internal static string _49207 {
            get {
                return ResourceManager.GetString("49207", resourceCulture);
            }
        }
        
        internal static string _49210 {
            get {
                return ResourceManager.GetString("49210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting workflow(s) having Name: {0} and Category: {1} and path {2} .
        /// </summary>
        internal static string _49211 {
            get {
                return ResourceManager.GetString("49211", resourceCulture);
            }
        }
        
        internal static string _49212 {
            get {
                return ResourceManager.GetString("49212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sender Email Address.
        /// </summary>
        internal static string _49318 {
            get {
                return ResourceManager.GetString("49318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject Message appeared in the ConnectKey.
        /// </summary>
        internal static string _49323 {
            get {
                return ResourceManager.GetString("49323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CIFS in MyFax Service Setup Not is complete..
        /// </summary>
        internal static string _49341 {
            get {
                return ResourceManager.GetString("49341", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The processed folder not exists below the Hot Folder. .
        /// </summary>
        internal static string _49350 {
            get {
                return ResourceManager.GetString("49350", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Processed Default folder is not under the Lot folder. 
        /// </summary>
        internal static string _49351 {
            get {
                return ResourceManager.GetString("49351", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files with size greater than  :.
        /// </summary>
        internal static string _49352 {
            get {
                return ResourceManager.GetString("49352", resourceCulture);
            }
        }
    }
}
