namespace MimeZo.Services.API.Client.Constants
{
    /// <summary>
    /// Constants to define all the string values used 
    /// </summary>
    public class ApiConstants
    {
        /// <summary>
        /// This is the configuration key for the base URL that all request routes are added to.
        /// </summary>
        public const string BaseUrl = "apiurl";

        public const string Logger = "logger";

        public const string GetRegistryKeyValue = "getRegistryKeyValue";

        public const string GetRegistryKeyValues = "getRegistryKeyValues";

        public const string CreateSubKey = "createSubKey";

        public const string DeleteSubKey = "deleteSubKey";

        public const string SetRegistryKeyValue = "setRegistryKeyValue";

        public const string NextDouble = "nextDouble";

        public const string Next = "next";

        public const string NextWithinMaxValue = "nextWithinMaxValue";

        public const string NextWithiMinMaxValue = "nextWithinMinMaxValue";

        public const string ValidateTable = "validateTable";

        public const string ValidatePrimaryKey = "validatePrimaryKey";

        public const string ValidateColumnInSuperSetColumnList = "validateColumnInSuperSetColumnList";

        public const string AllItemsFirwareUpgrade = "allItemsFirwareUpgrade";

        public const string AllItemsADDeadEntries = "allItemsADDeadEntries";

        public const string ValidateDatabaseValueInt = "validateDatabaseValueInt";

        public const string ValidateDatabaseValueGUID = "validateDatabaseValueGuid";

        public const string ValidateDatabaseValueDateTime = "validateDatabaseValueDateTime";

        public const string ValidateDatabaseValueBoolean = "validateDatabaseValueBoolean";

        public const string ValidateDatabaseValueByteData = "validateDatabaseValueByteData";

        public const string ValidateDatabaseValueDouble = "validateDatabaseValueDouble";

        public const string ValidateDatabaseValueString = "validateDatabaseValueString";

        public const string ValidateDatabaseValueStringCheck = "validateDatabaseValueStringCheck";

        public const string GetFileContent = "getFileContent";

        public const string GetFileContentLineByLine = "getFileContentLineByLine";

        public const string GetLineCountFromFile = "getLineCountFromFile";

        public const string FormatStringDb = "formatStringDb";

        public const string ValidateDatabaseIntValue = "validateDatabaseIntValue";

        public const string ValidateDatabaseGuidValue = "validateDatabaseGuidValue";

        public const string ValidateDatabaseDateTimeValue = "validateDatabaseDateTimeValue";

        public const string ValidateDatabaseBoolValue = "validateDatabaseBoolValue";

        public const string ValidateDatabaseByteValue = "validateDatabaseByteValue";

        public const string ValidateDatabaseDoubleValue = "validateDatabaseDoubleValue";

        public const string ValidateDatabaseStringValue = "validateDatabaseStringValue";

        public const string ValidateDatabaseDataValTypeValue = "validateDatabaseDataValTypeValue";

        public const string FormatString = "formatString";

        public const string Escape = "escape";

        public const string ValidateArguments = "validateArguments";

        public const string CheckUrlEncoded = "checkUrlEncoded";

        public const string ValidateRequestData = "validateRequestData";

        public const string ValidateInputData = "validateInputData";

        public const string ValidateRequestDataGUID = "validateRequestDataGUID";

        public const string ValidateRequestDataInt = "validateRequestDataInt";

        public const string ValidateRequestDataDouble = "validateRequestDataDouble";

        public const string ValidateRequestDataBool = "validateRequestDataBool";

        public const string ValidateRequestDataDateTime = "validateRequestDataDateTime";

        public const string CheckIpAddressValidStrict = "checkIpAddressValidStrict";

        public const string ConvertToSecureString = "convertToSecureString";

        public const string ConvertToUnsecureString = "convertToUnsecureString";

        public const string DecodeHTML = "decodeHTML";

        public const string EscapeSec = "escapeSec";

        public const string UnEscape = "unEscape";

        public const string EipStringDecode = "eipStringDecode";

        public const string SecurityElementEscape = "securityElementEscape";

        public const string WebUtilityHtmlEncode = "webUtilityHtmlEncode";

        public const string HttpUtilityHtmlEncode = "httpUtilityHtmlEncode";

        public const string CheckValidImageFile = "checkValidImageFile";

        public const string EscapeLDAPSearchFilter = "escapeLDAPSearchFilter";

        public const string IsValidNetworkDriverInfoSortExpression = "isValidNetworkDriverInfoSortExpression";

        public const string IsValidColumns = "isValidColumns";

        public const string ValidateGridRow = "validateGridRow";

        public const string QuoteName = "quoteName";

        public const string QuoteNameWithChar = "quoteNameWithChar";

        public const string ValidateStringContains = "validateStringContains";

        public const string ValidateStringArray = "validateStringArray";

        public const string ValidateColumns = "validateColumns";

        public const string ValidateLDAPpath = "validateLDAPpath";

        public const string ValidateLDAPSearchFilter = "validateLDAPSearchFilter";

        public const string GetFileContent_tekcolor = "getFileContent_tekcolor";

        public const string ValidateSQLCommandText = "validateSQLCommandText";

        public const string ValidateString = "validateString";

        public const string ValidateSleepTime = "validateSleepTime";

        public const string ValidateNull = "validateNull";

        public const string ValidatePath = "validatePath";

        public const string GetValidatedPath = "getValidatedPath";

        public const string ValidateFiles = "validateFiles";

        public const string ValidateFilesHavingOutParam = "validateFilesHavingOutParam";

        public const string ValidateRequestDataWithObjOut = "validateRequestDataWithObjOut";

        public const string ValidateTableFilter = "validateTableFilter";

        public const string ValidateDataTable = "validateDataTable";

        public const string GetXmlReaderValidationSettings = "getXmlReaderValidationSettings";

        public const string SaveToSessionContainer = "saveToSessionContainer";

        public const string IsSessionContainerNull = "isSessionContainerNull";

        /// <summary>
        /// The Active Directory route keys below are looked up in configuration, and each
        /// configured value is a format string that the client fills with positional arguments.
        /// </summary>
        public const string CanContactActiveDirectory = "canContactActiveDirectory";

        public const string GetDomainControllers = "getDomainControllers";

        public const string GetProperty = "getProperty";

        public const string GetQueueUNCNames = "getQueueUNCNames";

        public const string GetDomainUsersAD = "getDomainUsersAD";

        public const string GetDomainGroupUsersAD = "getDomainGroupUsersAD";

        public const string GetDomainGroupUsersPropertyAD = "getDomainGroupUsersPropertyAD";

        public const string GetDomainGroupsAD = "getDomainGroupsAD";

        public const string GetDomainsAD = "getDomainsAD";

        public const string GetActiveDirectoryObjects = "getActiveDirectoryObjects";

        public const string CopyFile = "copyFile";

        public const string Dispose = "dispose";

        public const string SetRegValue = "setRegValue";

        public const string GetIntFromRegistry = "getIntFromRegistry";

        public const string GetRemoteRegValue = "getRemoteRegValue";

        public const string IfFileExistsDeleteIt = "ifFileExistsDeleteIt";

        public const string GetRemoteRegValueNames = "getRemoteRegValueNames";

        public const string MarkFileReadOnlyAttribute = "markFileReadOnlyAttribute";

        public const string Checksum = "checksum";

        public const string PingPort = "pingPort";

        public const string PingRPC = "pingRPC";

        public const string PingSMTPServer = "pingSMTPServer";

        public const string PingSSLWebserver = "pingSSLWebserver";

        public const string PingWebserver = "pingWebserver";

        public const string Connect = "connect";

        public const string GetStarted = "getStarted";

        public const string GetStatus = "getStatus";

        public const string GetState = "getState";

        public const string Start = "start";

        public const string StartService = "startService";

        public const string Stop = "stop";

        public const string StopServiceSync = "stopServiceSync";

        public const string TestFileAccess = "testFileAccess";

        public const string TestCredential = "testCredential";

        /// <summary>
        /// These keys are matched against configuration entries exactly as written, so a change of
        /// case on either side breaks the lookup.
        /// </summary>
        public const string Cww42CanContactActiveDirectory = "cww42CanContactActiveDirectory";

        /// <summary>
        /// This value begins with an upper-case C, unlike the other keys, and the configuration
        /// entry must use the same spelling.
        /// </summary>
        public const string Cww42GetQueueUNCNames = "Cww42GetQueueUNCNames";
    }
}
