using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security;
using System.Web;
using System.Xml;

namespace MimeZo.SecurityProvider.Interfaces
{
    /// <summary>
    /// Request and input validation contract. Most members return a bool and hand the converted
    /// value back through an out parameter, so callers must check the bool before using that value.
    /// </summary>
    public interface ISecurityCommon
    {
        /// <summary>
        /// Only reports whether text appears encoded. It returns no decoded form.
        /// </summary>
        bool IsUrlEncoded(string text);

        /// <summary>
        /// Provides validated arguments - safe to use as an argument.
        /// </summary>
        bool ValidateArguments(string arguments, SecurityCommon.ArgumentValidatorFor argumentValidatorFor);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// Template for the data
        /// OBJECT^MIN^MAX|OBJECT^MIN^MAX| ....
        /// </summary>
        bool ValidateRequestData(string data, SecurityCommon.ObjectDataType type, Dictionary<string, string> appSettings = null);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// Template for the data
        /// OBJECT^MIN^MAX|OBJECT^MIN^MAX| ....
        /// </summary>
        bool ValidateInputData(out string validatedData, string data, SecurityCommon.ObjectDataType type, Dictionary<string, string> appSettings = null);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// </summary>
        /// <returns>True/False successful or not.</returns>
        bool ValidateRequestData(out Guid guidData, string data);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// </summary>
        /// <returns>True/False successful or not.</returns>
        bool ValidateRequestData(out int intData, string data);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// </summary>
        /// <returns>True/False successful or not.</returns>
        bool ValidateRequestData(out double doubleData, string data);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// </summary>
        /// <returns>True/False successful or not.</returns>
        bool ValidateRequestData(out bool boolData, string data);

        /// <summary>
        /// Provides request validation for Big or Small Objects. The function retreives values from the configuration file based on the object to validate
        /// </summary>
        /// <returns>True/False successful or not.</returns>
        bool ValidateRequestData(out DateTime dtData, string data);

        /// <summary>
        /// Provides formatted and validated string - safe to use in SQL as well.
        /// </summary>
        /// <param name="formatedString">Paramterized formatted String</param>
        /// <param name="actualFormat">String representing the actual format with placeholders for the args. Like {0}, {1} etc</param>
        /// <param name="args">Arguments that are to be validated and inserted.</param>
        void FormatString(out string formatedString, string actualFormat, bool validateSQL = true, params string[] args);

        /// <summary>
        /// Used to check if the IpAddress is valid or not
        /// </summary>
        bool IsIpAddressValidStrict(string ipAddress);

        /// <summary>
        /// Converts a string to a System.Security.SecureString.
        /// </summary>
        SecureString ConvertToSecureString(string cw);

        /// <summary>
        /// Loads a unsedcure string from System.Security.SecureString.
        /// </summary>
        string ConvertToUnsecureString(SecureString secureCW);

        /// <summary>
        /// Provides decoded HTML equivalent Text. If the input is empty returns empty.
        /// </summary>
        string DecodeHTML(string EncodedHTML);

        /// <summary>
        /// Provides escaped equivalent Text. If the input is empty returns empty.
        /// </summary>
        string Escape(string HTML);

        /// <summary>
        /// Provides the Internal Networking decript string
        /// </summary>
        /// <param name="encodedString">Encoded string</param>
        /// <returns>Decoded string</returns>
        string EipStringDecode(string encodedString);

        /// <summary>
        /// Provides unescaped equivalent Text. If the input is empty returns empty.
        /// !!!!!!!!!!! DO NOT BE USED UNLESS HAVE STRING VALIDATIONS !!!!!!!!!!!
        /// </summary>
        string UnEscape(string EncodedHTML);

        /// <summary>
        /// Three separate escaping entry points are kept side by side. Output from one is not
        /// interchangeable with another, so callers must pick the one that matches where the text
        /// ends up.
        /// </summary>
        string SecurityElementEscape(string input);

        string WebUtilityHtmlEncode(string EncodedHTML);

        string HttpUtilityHtmlEncode(string EncodedHTML);

        /// <summary>
        /// Used at APPLICATION COMPONENT for uploading images
        /// </summary>
        bool IsValidImageFile(HttpPostedFile postedFile);

        /// <summary>
        /// Escaping for directory-search filters is a different operation from HTML escaping, so
        /// Escape must not be used here instead.
        /// </summary>
        string EscapeLDAPSearchFilter(string filter);

        /// <summary>
        /// Used to check the sortExpression whether it contains the valid column names based on InfoSort enumeration
        /// </summary>
        /// <param name="sortColumn">The columns sorting string in the form ColumnName Sort Order, the Sort Order can be ASC or DESC, and columns are seperated by space</param>
        /// <returns>TRUE is if the value is valid and FALSE if not.</returns>
        bool IsValidNetworkDriverInfoSortExpression(string sortColumn);

        /// <summary>
        /// If any column in the array is not valid only it will be removed else we will have an empty array
        /// </summary>
        string[] IsValidColumns(string[] selectedColumns);

        /// <summary>
        /// Used to validate the generic grid row with column name and type
        /// </summary>
        /// <param name="columnName">Grid Column Name - 50 Characters (Upto Column Name - C50)</param>
        /// <param name="columnType">Grid Column Type</param>
        /// <returns>True if the column calls is valid - False otherwise.</returns>
        bool ValidateGridRow(string columnName, string columnType);

        /// <summary>
        /// This method is used to wrap the name with brackets.
        /// </summary>
        string QuoteName(string name);

        /// <summary>
        /// This method is used to wrap the name with given quote character.
        /// </summary>
        string QuoteName(string name, char quoteCharacter);

        /// <summary>
        /// Generic Validation that checks if containerString contains the subtring pass in stringToMatch.
        /// Finds a match in the container split by the default separator pipe '|' or the one supplied
        /// containerString = 'testString|hello there|abc'
        /// stringToMatch = 'hello there'
        /// </summary>
        /// <param name="containerString">Container strings, seperated by pipe '|' or the passed in separator</param>
        /// <param name="stringToMatch">The string to check if available in the containerString parameter</param>
        /// <param name="separator">Character to split the containerString by</param>
        bool ValidateStringContains(string containerString, string stringToMatch, char separator = '|');

        /// <summary>
        /// nonMatchingStrings is an out value, so it is assigned on every return. The bool alone
        /// says whether every item in selectedString was found in allStrings.
        /// </summary>
        bool ValidateStringArray(out string[] nonMatchingStrings, string[] selectedString, string[] allStrings);

        /// <summary>
        /// Same shape as ValidateStringArray, but without reporting which columns failed.
        /// </summary>
        bool ValidateColumns(string[] selectedColumns, string[] allColumns);

        /// <summary>
        /// Validates that the input string is an LDAP path or not.
        /// </summary>
        /// <param name="selectedString">String to validate contents</param>
        string ValidateLDAPpath(string selectedString);

        /// <summary>
        /// Used to validate LDAP Filter
        /// </summary>
        bool ValidateLDAPSearchFilter(out string validatedString, string inputString);

        /// <summary>
        /// The caller owns the reader. This overload differs from GetFileContent_tekcolor only by
        /// name, so both must be kept in step with the ISecurityCommonDb signature.
        /// </summary>
        string GetFileContent(TextReader reader);

        /// <summary>
        /// The name is used as it stands, because callers bind to it.
        /// </summary>
        string GetFileContent_tekcolor(TextReader reader);

        /// <summary>
        /// Same signature as on ISecurityCommonDb, so one class can satisfy both members with a
        /// single method.
        /// </summary>
        int GetLineCountFromFile(string fileWithPath);

        /// <summary>
        /// Function to remove any user IDs with password, if any from Sql Command.
        /// </summary>
        bool ValidateSQLCommandText(out string strValidSqlCommandText, string strSqlCommandText);

        /// <summary>
        /// Unlike most members here, the out value comes first and two inputs follow.
        /// toValidateString is the rule or reference value and inputString is the data.
        /// </summary>
        bool ValidateString(out string validatedString, string inputString, string toValidateString);

        /// <summary>
        /// The validated delay is returned through delayTimeOut. Callers should sleep on that
        /// value, not on delayTimeIn.
        /// </summary>
        bool ValidateSleepTime(out int delayTimeOut, int delayTimeIn);

        /// <summary>
        /// TempData is typed as object, so value types passed in come back boxed.
        /// </summary>
        bool ValidateNull(out object TempData, object value);

        /// <summary>
        /// Function to validate paths based on pre-defined values
        /// </summary>
        bool ValidatePath(string directory, SecurityCommon.PathValidatorDirectories dirEnum, bool allowSubfolders = true);

        /// <summary>
        /// Same inputs as ValidatePath, plus the resolved path. Here the out parameter sits before
        /// the optional allowSubfolders, because optional parameters must come last.
        /// </summary>
        bool GetValidatedPath(string directory, SecurityCommon.PathValidatorDirectories dirEnum, out string validatedpath, bool allowSubfolders = true);

        /// <summary>
        /// Function to validate the files which are to be run as a process
        /// </summary>
        bool ValidateFiles(string executableName, SecurityCommon.ProcessValidatorFor processValidatorFor, string CWWInstallDirectory = "");

        /// <summary>
        /// Function to validate the files which are to be run as a process
        /// </summary>
        bool ValidateFiles(out string validatedFile, string executableName, SecurityCommon.ProcessValidatorFor processValidatorFor, string CWWInstallDirectory);

        /// <summary>
        /// Validation is driven by a runtime Type instead of an overload, and languageID is passed
        /// for culture-aware parsing. The result comes back as object and must be cast.
        /// </summary>
        bool ValidateRequestData(out Object objectTypeData, Object objectData, Type type, string languageID);

        /// <summary>
        /// Function to validate the string for tableFilter, tableColumn, delimiters in LDAP User/Group management
        /// </summary>
        bool ValidateTableFilter(string tableFilter, SecurityCommon.TableFilterEnum tableColumn, string connstring = "");

        /// <summary>
        /// Same contract as ISecurityCommonDb.GetFileContentLineByLine, so an implementation of
        /// both can share one method.
        /// </summary>
        string GetFileContentLineByLine(TextReader reader, int limit);

        /// <summary>
        /// Produces a separate output table. Callers should use dataTable rather than
        /// sourceDataTable after a successful call.
        /// </summary>
        bool ValidateDataTable(out DataTable dataTable, DataTable sourceDataTable);

        /// <summary>
        /// Provides Xml validation for the XmlReader input parameter.
        /// </summary>
        /// <returns> XmlReaderSettings. </returns>
        XmlReaderSettings GetXmlReaderValidationSettings();

        /// <summary>
        /// Pairs with IsSessionContainerNull. Values stored in the session should go through this
        /// call so that the null check understands them.
        /// </summary>
        object SaveToSessionContainer(object value);

        /// <summary>
        /// Check session values with this rather than comparing them to null, because
        /// SaveToSessionContainer may return a wrapper object.
        /// </summary>
        bool IsSessionContainerNull(object value);
    }
}
