namespace Config_Utility {
    using System;
    
    
    internal partial class language {

        /// <summary>
        ///   Looks up a localized string similar to This setting controls the operation of SDE services..
        /// </summary>
        internal static string SDE_DATA_SYNCHRONIZATION_OPERATION {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_OPERATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Synchronization Settings.
        /// </summary>
        internal static string SDE_DATA_SYNCHRONIZATION_SETTINGS {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data synchronization successful..
        /// </summary>
        internal static string SDE_DATA_SYNCHRONIZATION_SUCCESSFUL {
            get {
                return ResourceManager.GetString("SDE_DATA_SYNCHRONIZATION_SUCCESSFUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data type not recognized..
        /// </summary>
        internal static string SDE_DATA_TYPE_NOT {
            get {
                return ResourceManager.GetString("SDE_DATA_TYPE_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data will not be retrieved at startup..
        /// </summary>
        internal static string SDE_DATA_WILL_NOT {
            get {
                return ResourceManager.GetString("SDE_DATA_WILL_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data will be retrieved only when the service starts. Updates made to data in CentreWare Web will not be passed to the server unless the service is restarted..
        /// </summary>
        internal static string SDE_DATA_WILL_ONLY {
            get {
                return ResourceManager.GetString("SDE_DATA_WILL_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        internal static string SDE_DATABASE {
            get {
                return ResourceManager.GetString("SDE_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database cannot be created..
        /// </summary>
        internal static string SDE_DATABASE_CANNOT_BE {
            get {
                return ResourceManager.GetString("SDE_DATABASE_CANNOT_BE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database downloaded successfully..
        /// </summary>
        internal static string SDE_DATABASE_DOWNLOADED {
            get {
                return ResourceManager.GetString("SDE_DATABASE_DOWNLOADED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database name.
        /// </summary>
        internal static string SDE_DATABASE_NAME {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The database name cannot exceed 12 characters..
        /// </summary>
        internal static string SDE_DATABASE_NAME_CANNOT {
            get {
                return ResourceManager.GetString("SDE_DATABASE_NAME_CANNOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This application was built for version .
        /// </summary>
        internal static string SDE_DATABASE_PCT_VERSION {
            get {
                return ResourceManager.GetString("SDE_DATABASE_PCT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database.
        /// </summary>
        internal static string SDE_DATABASE_SERVER {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating database, please wait….
        /// </summary>
        internal static string SDE_DATABASE_SERVER_UPDATE {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating database..
        /// </summary>
        internal static string SDE_DATABASE_SERVER_UPDATED {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SERVER_UPDATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DB Size(MB).
        /// </summary>
        internal static string SDE_DATABASE_SIZE {
            get {
                return ResourceManager.GetString("SDE_DATABASE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating database statistics for better performance. Please wait ….
        /// </summary>
        internal static string SDE_DATABASE_STATISTICS {
            get {
                return ResourceManager.GetString("SDE_DATABASE_STATISTICS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This SDE Database version does not match the version of the SDE Configuration Utility..
        /// </summary>
        internal static string SDE_DATABASE_VERSION_DOES {
            get {
                return ResourceManager.GetString("SDE_DATABASE_VERSION_DOES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This SDE Database version does not match the version of the  Configuration Utility .
        /// </summary>
        internal static string SDE_DATABASE_VERSION_PCT {
            get {
                return ResourceManager.GetString("SDE_DATABASE_VERSION_PCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Virtual Directory.
        /// </summary>
        internal static string SDE_DATABASE_VIRTUAL_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_DATABASE_VIRTUAL_DIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database will be created during installation..
        /// </summary>
        internal static string SDE_DATABASE_WILL_BE {
            get {
                return ResourceManager.GetString("SDE_DATABASE_WILL_BE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Databases.
        /// </summary>
        internal static string SDE_DATABASES {
            get {
                return ResourceManager.GetString("SDE_DATABASES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        internal static string SDE_DATE {
            get {
                return ResourceManager.GetString("SDE_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Created.
        /// </summary>
        internal static string SDE_DATE_CREATED {
            get {
                return ResourceManager.GetString("SDE_DATE_CREATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Downloaded.
        /// </summary>
        internal static string SDE_DATE_DOWNLOADED {
            get {
                return ResourceManager.GetString("SDE_DATE_DOWNLOADED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to an entered date is invalid..
        /// </summary>
        internal static string SDE_DATE_ENTERED_INVALID {
            get {
                return ResourceManager.GetString("SDE_DATE_ENTERED_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Expired.
        /// </summary>
        internal static string SDE_DATE_EXPIRED {
            get {
                return ResourceManager.GetString("SDE_DATE_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Expires.
        /// </summary>
        internal static string SDE_DATE_EXPIRES {
            get {
                return ResourceManager.GetString("SDE_DATE_EXPIRES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Issued.
        /// </summary>
        internal static string SDE_DATE_ISSUED {
            get {
                return ResourceManager.GetString("SDE_DATE_ISSUED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Last Edited.
        /// </summary>
        internal static string SDE_DATE_LAST_EDITED {
            get {
                return ResourceManager.GetString("SDE_DATE_LAST_EDITED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date &amp; Time Last Event Occurred.
        /// </summary>
        internal static string SDE_DATE_OCCURRED {
            get {
                return ResourceManager.GetString("SDE_DATE_OCCURRED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date Range.
        /// </summary>
        internal static string SDE_DATE_RANGE {
            get {
                return ResourceManager.GetString("SDE_DATE_RANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Registered.
        /// </summary>
        internal static string SDE_DATE_REGISTERED {
            get {
                return ResourceManager.GetString("SDE_DATE_REGISTERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and Time of Last Event.
        /// </summary>
        internal static string SDE_DATE_TIME_EVENT {
            get {
                return ResourceManager.GetString("SDE_DATE_TIME_EVENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date/Time.
        /// </summary>
        internal static string SDE_DATE_TIME2 {
            get {
                return ResourceManager.GetString("SDE_DATE_TIME2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Uploaded.
        /// </summary>
        internal static string SDE_DATE_UPLOADED {
            get {
                return ResourceManager.GetString("SDE_DATE_UPLOADED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dates.
        /// </summary>
        internal static string SDE_DATES {
            get {
                return ResourceManager.GetString("SDE_DATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date/Time of Data Retrieval.
        /// </summary>
        internal static string SDE_DATETIME_DATA_RETRIEVAL {
            get {
                return ResourceManager.GetString("SDE_DATETIME_DATA_RETRIEVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        internal static string SDE_DAY {
            get {
                return ResourceManager.GetString("SDE_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day of Month.
        /// </summary>
        internal static string SDE_DAY_OF_MONTH {
            get {
                return ResourceManager.GetString("SDE_DAY_OF_MONTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day of Week.
        /// </summary>
        internal static string SDE_DAY_OF_WEEK {
            get {
                return ResourceManager.GetString("SDE_DAY_OF_WEEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight Savings.
        /// </summary>
        internal static string SDE_DAYLIGHT_SAVINGS {
            get {
                return ResourceManager.GetString("SDE_DAYLIGHT_SAVINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        internal static string SDE_DAYS {
            get {
                return ResourceManager.GetString("SDE_DAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days to Keep Files.
        /// </summary>
        internal static string SDE_DAYS_KEEP_FILES {
            get {
                return ResourceManager.GetString("SDE_DAYS_KEEP_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days to Keep Files.
        /// </summary>
        internal static string SDE_DAYS_KEEP_FILES1 {
            get {
                return ResourceManager.GetString("SDE_DAYS_KEEP_FILES1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days of Week.
        /// </summary>
        internal static string SDE_DAYS_OF_WEEK {
            get {
                return ResourceManager.GetString("SDE_DAYS_OF_WEEK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to day(s) remaining.
        /// </summary>
        internal static string SDE_DAYS_REMAINING1 {
            get {
                return ResourceManager.GetString("SDE_DAYS_REMAINING1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days of Validity to Keep Certificate.
        /// </summary>
        internal static string SDE_DAYS_VALIDITY {
            get {
                return ResourceManager.GetString("SDE_DAYS_VALIDITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        internal static string SDE_DAYS1 {
            get {
                return ResourceManager.GetString("SDE_DAYS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DBA Users File.
        /// </summary>
        internal static string SDE_DBA_USERS_FILE {
            get {
                return ResourceManager.GetString("SDE_DBA_USERS_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DCE Remote Procedure.
        /// </summary>
        internal static string SDE_DCE_REMOTE_PROC {
            get {
                return ResourceManager.GetString("SDE_DCE_REMOTE_PROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dead Entries.
        /// </summary>
        internal static string SDE_DEAD_ENTRIES {
            get {
                return ResourceManager.GetString("SDE_DEAD_ENTRIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dead Entry.
        /// </summary>
        internal static string SDE_DEAD_ENTRY {
            get {
                return ResourceManager.GetString("SDE_DEAD_ENTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dead queue table entries which are more than two days old will be removed from the queue table..
        /// </summary>
        internal static string SDE_DEAD_QUEUES {
            get {
                return ResourceManager.GetString("SDE_DEAD_QUEUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regarding the lines of latitude, record "0" in the following cases. Lat = 0, Lat = 90, Lat = -90 Regarding the lines of longitude, record "0" in the following cases. Lng = 0, Lng = 90, Lng = -90 Regarding the location of devices, process as places at the sea..
        /// </summary>
        internal static string SDE_DEC_LAT {
            get {
                return ResourceManager.GetString("SDE_DEC_LAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to December.
        /// </summary>
        internal static string SDE_DECEMBER {
            get {
                return ResourceManager.GetString("SDE_DECEMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease.
        /// </summary>
        internal static string SDE_DECREASE_2 {
            get {
                return ResourceManager.GetString("SDE_DECREASE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease.
        /// </summary>
        internal static string SDE_DECREASE_3 {
            get {
                return ResourceManager.GetString("SDE_DECREASE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease.
        /// </summary>
        internal static string SDE_DECREASE1 {
            get {
                return ResourceManager.GetString("SDE_DECREASE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrypt Password.
        /// </summary>
        internal static string SDE_DECRYPT_PASSWORD {
            get {
                return ResourceManager.GetString("SDE_DECRYPT_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dedicated.
        /// </summary>
        internal static string SDE_DEDICATED {
            get {
                return ResourceManager.GetString("SDE_DEDICATED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string SDE_DEFAULT {
            get {
                return ResourceManager.GetString("SDE_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default (40-bits)(64-bits).
        /// </summary>
        internal static string SDE_DEFAULT_40_BITS {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_40_BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Account.
        /// </summary>
        internal static string SDE_DEFAULT_ACCOUNT {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_ACCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Applies Group.
        /// </summary>
        internal static string SDE_DEFAULT_APPLIES_GROUP {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_APPLIES_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &gt; Default Chargeback Code.
        /// </summary>
        internal static string SDE_DEFAULT_CHARGEBACK_CODE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_CHARGEBACK_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &gt; Default Chargeback PIN.
        /// </summary>
        internal static string SDE_DEFAULT_CHARGEBACK_PIN {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_CHARGEBACK_PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to. Default Job Originated From.
        /// </summary>
        internal static string SDE_DEFAULT_COMES_FROM {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COMES_FROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Community Name.
        /// </summary>
        internal static string SDE_DEFAULT_COMMUNITY_NAME {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COMMUNITY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Copier Copies:.
        /// </summary>
        internal static string SDE_DEFAULT_COPIER_COPIES {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COPIER_COPIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Copies.
        /// </summary>
        internal static string SDE_DEFAULT_COPIES {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COPIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Copy Collation.
        /// </summary>
        internal static string SDE_DEFAULT_COPY_COLLATION {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COPY_COLLATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Copy Output.
        /// </summary>
        internal static string SDE_DEFAULT_COPY_OUTPUT {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_COPY_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Device Display Name.
        /// </summary>
        internal static string SDE_DEFAULT_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_DISPLAY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Edge to edge setting:.
        /// </summary>
        internal static string SDE_DEFAULT_EDGETOEDGE_SETTING {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_EDGETOEDGE_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default File Store.
        /// </summary>
        internal static string SDE_DEFAULT_FILE_STORE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_FILE_STORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The predefined format tag will be filled according to the additional format string, and translated during device printing into the format which is defined by the Device Information..
        /// </summary>
        internal static string SDE_DEFAULT_FMTSTR_ADDITIONAL {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_FMTSTR_ADDITIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The predefined format tag will be filled in according to the format string, and translated into the format which is defined by the Device Information. If the specified format string is as follow, it is processed as string by default: %FORM1%、%FILENAME%、%SHEETNAME%、%QRCODE%.
        /// </summary>
        internal static string SDE_DEFAULT_FMTSTR1 {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_FMTSTR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default From Address.
        /// </summary>
        internal static string SDE_DEFAULT_FROM_ADDRESS {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_FROM_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway.
        /// </summary>
        internal static string SDE_DEFAULT_GATEWAY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_GATEWAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway.
        /// </summary>
        internal static string SDE_DEFAULT_GATEWAY1 {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_GATEWAY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Input Tray.
        /// </summary>
        internal static string SDE_DEFAULT_INPUT_TRAY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_INPUT_TRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Message Body.
        /// </summary>
        internal static string SDE_DEFAULT_MESSAGE_BODY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_MESSAGE_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Number of Sides:.
        /// </summary>
        internal static string SDE_DEFAULT_NUMBER_SIDES {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_NUMBER_SIDES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The default monitoring type cannot be changed..
        /// </summary>
        internal static string SDE_DEFAULT_ONLY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Original Content.
        /// </summary>
        internal static string SDE_DEFAULT_ORIGINAL_CONTENT {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_ORIGINAL_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Output Bin.
        /// </summary>
        internal static string SDE_DEFAULT_OUTPUT_BIN {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_OUTPUT_BIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Paper Type.
        /// </summary>
        internal static string SDE_DEFAULT_PAPER_TYPE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PAPER_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Plan.
        /// </summary>
        internal static string SDE_DEFAULT_PLAN {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Plan Set.
        /// </summary>
        internal static string SDE_DEFAULT_PLAN_SET {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PLAN_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Port.
        /// </summary>
        internal static string SDE_DEFAULT_PORT {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Print Policy.
        /// </summary>
        internal static string SDE_DEFAULT_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PRINT_POLICY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Printer Properties.
        /// </summary>
        internal static string SDE_DEFAULT_PRINTER_PROPERTIES {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_PRINTER_PROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default reports may not be deleted..
        /// </summary>
        internal static string SDE_DEFAULT_REPORTS_MAY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_REPORTS_MAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Repository.
        /// </summary>
        internal static string SDE_DEFAULT_REPOSITORY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_REPOSITORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Response Time-Out.
        /// </summary>
        internal static string SDE_DEFAULT_RESPONSE_TIME {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_RESPONSE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Search.
        /// </summary>
        internal static string SDE_DEFAULT_SEARCH {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Template.
        /// </summary>
        internal static string SDE_DEFAULT_TEMPLATE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_TEMPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Template Display Name.
        /// </summary>
        internal static string SDE_DEFAULT_TEMPLATE_DISPLAY {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_TEMPLATE_DISPLAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default User Interface Language.
        /// </summary>
        internal static string SDE_DEFAULT_USER_INTERFACE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_USER_INTERFACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Validation Server.
        /// </summary>
        internal static string SDE_DEFAULT_VALIDATION_SERVER {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_VALIDATION_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaul&quot;;TValue:.
        /// </summary>
        internal static string SDE_DEFAULT_VALUE {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Value.
        /// </summary>
        internal static string SDE_DEFAULT_VALUE_1 {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_VALUE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Value:.
        /// </summary>
        internal static string SDE_DEFAULT_VALUE_2 {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_VALUE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Value Used to Check Paper Usage:.
        /// </summary>
        internal static string SDE_DEFAULT_VALUE_USED {
            get {
                return ResourceManager.GetString("SDE_DEFAULT_VALUE_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaults.
        /// </summary>
        internal static string SDE_DEFAULTS {
            get {
                return ResourceManager.GetString("SDE_DEFAULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaults (Optional).
        /// </summary>
        internal static string SDE_DEFAULTS_OPTIONAL {
            get {
                return ResourceManager.GetString("SDE_DEFAULTS_OPTIONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Custom Property.
        /// </summary>
        internal static string SDE_DEFINE_CUSTPROP {
            get {
                return ResourceManager.GetString("SDE_DEFINE_CUSTPROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Default Printing.
        /// </summary>
        internal static string SDE_DEFINE_DEFAULT_PRINT {
            get {
                return ResourceManager.GetString("SDE_DEFINE_DEFAULT_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Error and Warning Levels.
        /// </summary>
        internal static string SDE_DEFINE_ERROR_WARNING {
            get {
                return ResourceManager.GetString("SDE_DEFINE_ERROR_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Custom Icons.
        /// </summary>
        internal static string SDE_DEFINE_ICONS_CUSTOM {
            get {
                return ResourceManager.GetString("SDE_DEFINE_ICONS_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define which events will trigger alerts. In most cases, the default settings are sufficient. Clear any events about which you do not wish to be alerted..
        /// </summary>
        internal static string SDE_DEFINITION_WHICH_ALERTS {
            get {
                return ResourceManager.GetString("SDE_DEFINITION_WHICH_ALERTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start print when.
        /// </summary>
        internal static string SDE_DELAY_START {
            get {
                return ResourceManager.GetString("SDE_DELAY_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delayed Print.
        /// </summary>
        internal static string SDE_DELAYED_PRINT {
            get {
                return ResourceManager.GetString("SDE_DELAYED_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string SDE_DELETE {
            get {
                return ResourceManager.GetString("SDE_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all customers which cannot be referenced from Active Directory.
        /// </summary>
        internal static string SDE_DELETE_ACTIVE_DIRECTORY {
            get {
                return ResourceManager.GetString("SDE_DELETE_ACTIVE_DIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Active-Directory Entries.
        /// </summary>
        internal static string SDE_DELETE_ACTIVE_DIRECTORY1 {
            get {
                return ResourceManager.GetString("SDE_DELETE_ACTIVE_DIRECTORY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete &amp; Add.
        /// </summary>
        internal static string SDE_DELETE_ALL {
            get {
                return ResourceManager.GetString("SDE_DELETE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete &amp; Add All.
        /// </summary>
        internal static string SDE_DELETE_ALL_ADD {
            get {
                return ResourceManager.GetString("SDE_DELETE_ALL_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete All Chargeback Codes.
        /// </summary>
        internal static string SDE_DELETE_ALL_CHARGEBACK {
            get {
                return ResourceManager.GetString("SDE_DELETE_ALL_CHARGEBACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete All Chargeback Codes.
        /// </summary>
        internal static string SDE_DELETE_ALL_CHARGEBACK1 {
            get {
                return ResourceManager.GetString("SDE_DELETE_ALL_CHARGEBACK1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all customer property values.
        /// </summary>
        internal static string SDE_DELETE_ALL_VALUES {
            get {
                return ResourceManager.GetString("SDE_DELETE_ALL_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Analysis Profile.
        /// </summary>
        internal static string SDE_DELETE_ANALYSIS_PROFILE {
            get {
                return ResourceManager.GetString("SDE_DELETE_ANALYSIS_PROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete APEOS Applications?.
        /// </summary>
        internal static string SDE_DELETE_APEOS_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_DELETE_APEOS_APPLICATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Chargeback Codes.
        /// </summary>
        internal static string SDE_DELETE_CHARGEBACK_CODES {
            get {
                return ResourceManager.GetString("SDE_DELETE_CHARGEBACK_CODES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all computers whose access rights have been deleted manually.
        /// </summary>
        internal static string SDE_DELETE_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_COMPUTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected configuration sets.
        /// </summary>
        internal static string SDE_DELETE_CONFIGURATION_SETS {
            get {
                return ResourceManager.GetString("SDE_DELETE_CONFIGURATION_SETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Configuration Tas&quot;k を削除します。.
        /// </summary>
        internal static string SDE_DELETE_CONFIGURATION_TAKS {
            get {
                return ResourceManager.GetString("SDE_DELETE_CONFIGURATION_TAKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Configuration Task.
        /// </summary>
        internal static string SDE_DELETE_CONFIGURATION_TASK {
            get {
                return ResourceManager.GetString("SDE_DELETE_CONFIGURATION_TASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Configuration Tasks.
        /// </summary>
        internal static string SDE_DELETE_CONFIGURATION_TASKS {
            get {
                return ResourceManager.GetString("SDE_DELETE_CONFIGURATION_TASKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete the folder?.
        /// </summary>
        internal static string SDE_DELETE_CREATED_FOLDER {
            get {
                return ResourceManager.GetString("SDE_DELETE_CREATED_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to delete the current files?.
        /// </summary>
        internal static string SDE_DELETE_CURRENT_FILE {
            get {
                return ResourceManager.GetString("SDE_DELETE_CURRENT_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Customer Group.
        /// </summary>
        internal static string SDE_DELETE_CUSTOMER_GROUP {
            get {
                return ResourceManager.GetString("SDE_DELETE_CUSTOMER_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all customers.
        /// </summary>
        internal static string SDE_DELETE_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_CUSTOMERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Custom Property.
        /// </summary>
        internal static string SDE_DELETE_CUSTPROP {
            get {
                return ResourceManager.GetString("SDE_DELETE_CUSTPROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Custom Property Values.
        /// </summary>
        internal static string SDE_DELETE_CUSTPROP_VALUES {
            get {
                return ResourceManager.GetString("SDE_DELETE_CUSTPROP_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Default Public Report.
        /// </summary>
        internal static string SDE_DELETE_DEFAULT_PUBLIC {
            get {
                return ResourceManager.GetString("SDE_DELETE_DEFAULT_PUBLIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Device.
        /// </summary>
        internal static string SDE_DELETE_DEVICE {
            get {
                return ResourceManager.GetString("SDE_DELETE_DEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete the device discoveries.
        /// </summary>
        internal static string SDE_DELETE_DISCOVERIES {
            get {
                return ResourceManager.GetString("SDE_DELETE_DISCOVERIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Discovery.
        /// </summary>
        internal static string SDE_DELETE_DISCOVERY {
            get {
                return ResourceManager.GetString("SDE_DELETE_DISCOVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Distribution Destination folder.
        /// </summary>
        internal static string SDE_DELETE_DISTRIBUTION_DESTINATION {
            get {
                return ResourceManager.GetString("SDE_DELETE_DISTRIBUTION_DESTINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Document Management Meta-Data?.
        /// </summary>
        internal static string SDE_DELETE_DOCUMENT_MANAGEMENT {
            get {
                return ResourceManager.GetString("SDE_DELETE_DOCUMENT_MANAGEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete DocuShare Document Types.
        /// </summary>
        internal static string SDE_DELETE_DOCUMENT_TYPE {
            get {
                return ResourceManager.GetString("SDE_DELETE_DOCUMENT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Domain.
        /// </summary>
        internal static string SDE_DELETE_DOMAIN_PCT {
            get {
                return ResourceManager.GetString("SDE_DELETE_DOMAIN_PCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all EIP applications?.
        /// </summary>
        internal static string SDE_DELETE_EIP_APPLICATIONS {
            get {
                return ResourceManager.GetString("SDE_DELETE_EIP_APPLICATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete a User Group.
        /// </summary>
        internal static string SDE_DELETE_GROUP {
            get {
                return ResourceManager.GetString("SDE_DELETE_GROUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to delete selected jobs immediately?.
        /// </summary>
        internal static string SDE_DELETE_JOBS_IMMEDIATELY {
            get {
                return ResourceManager.GetString("SDE_DELETE_JOBS_IMMEDIATELY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete a Managed Print Application?.
        /// </summary>
        internal static string SDE_DELETE_MANAGED_PRINT {
            get {
                return ResourceManager.GetString("SDE_DELETE_MANAGED_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Named Reports.
        /// </summary>
        internal static string SDE_DELETE_NAMED_REPORTS {
            get {
                return ResourceManager.GetString("SDE_DELETE_NAMED_REPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Non-Networked Printing Host &amp; Printer?.
        /// </summary>
        internal static string SDE_DELETE_NONNETWORKED_PRINTING {
            get {
                return ResourceManager.GetString("SDE_DELETE_NONNETWORKED_PRINTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Print Control.
        /// </summary>
        internal static string SDE_DELETE_PRINT_CONTROL {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINT_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Print Policy.
        /// </summary>
        internal static string SDE_DELETE_PRINT_POLICY {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINT_POLICY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Printer.
        /// </summary>
        internal static string SDE_DELETE_PRINTER {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Printer EMail Address.
        /// </summary>
        internal static string SDE_DELETE_PRINTER_EMAIL {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINTER_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all printers which cannot be referenced from Active Directory.
        /// </summary>
        internal static string SDE_DELETE_PRINTERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Printers/Computers.
        /// </summary>
        internal static string SDE_DELETE_PRINTERS_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINTERS_COMPUTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Printers.
        /// </summary>
        internal static string SDE_DELETE_PRINTERS1 {
            get {
                return ResourceManager.GetString("SDE_DELETE_PRINTERS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Queue.
        /// </summary>
        internal static string SDE_DELETE_QUEUE {
            get {
                return ResourceManager.GetString("SDE_DELETE_QUEUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Queue EMail Address.
        /// </summary>
        internal static string SDE_DELETE_QUEUE_EMAIL {
            get {
                return ResourceManager.GetString("SDE_DELETE_QUEUE_EMAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Queues.
        /// </summary>
        internal static string SDE_DELETE_QUEUES {
            get {
                return ResourceManager.GetString("SDE_DELETE_QUEUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Reports.
        /// </summary>
        internal static string SDE_DELETE_REPORTS {
            get {
                return ResourceManager.GetString("SDE_DELETE_REPORTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete the selected alert.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_ALERT {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_ALERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected APEOS applications?.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_APEOS {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_APEOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Selected Chargeback Code.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_CHARGEBACK2 {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_CHARGEBACK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected computers.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_COMPUTERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_COMPUTERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected customers.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_CUSTOMERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_CUSTOMERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Selected EIP Applications?.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_EIP {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_EIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected items?.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_ITEMS2 {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_ITEMS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Selected Sets.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_SETS {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_SETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected user login name(s)?.
        /// </summary>
        internal static string SDE_DELETE_SELECTED_USERS1 {
            get {
                return ResourceManager.GetString("SDE_DELETE_SELECTED_USERS1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Server.
        /// </summary>
        internal static string SDE_DELETE_SERVER {
            get {
                return ResourceManager.GetString("SDE_DELETE_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Sets.
        /// </summary>
        internal static string SDE_DELETE_SETS {
            get {
                return ResourceManager.GetString("SDE_DELETE_SETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Staged Drivers.
        /// </summary>
        internal static string SDE_DELETE_STAGED_DRIVERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_STAGED_DRIVERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click Yes to confirm that you want to delete this Printer Driver Upgrade..
        /// </summary>
        internal static string SDE_DELETE_UPGRADE {
            get {
                return ResourceManager.GetString("SDE_DELETE_UPGRADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Upgrade Files?.
        /// </summary>
        internal static string SDE_DELETE_UPGRADE_FILES {
            get {
                return ResourceManager.GetString("SDE_DELETE_UPGRADE_FILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting/Updating Tasks.
        /// </summary>
        internal static string SDE_DELETE_UPGRADETASKS {
            get {
                return ResourceManager.GetString("SDE_DELETE_UPGRADETASKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete all user login names?.
        /// </summary>
        internal static string SDE_DELETE_USERS {
            get {
                return ResourceManager.GetString("SDE_DELETE_USERS", resourceCulture);
            }
        }
    }
}
