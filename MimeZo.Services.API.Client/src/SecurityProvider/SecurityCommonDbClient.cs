using System;
using System.Collections;
using System.Net.Http;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using MimeZo.Services.API.Client.SecurityProvider;
using Newtonsoft.Json;
namespace MimeZo.Services.API.Client.SecurityProvider
{
    /// <summary>
    /// Static client that sends each table, key, value, file and format request to the web service.
    /// Every public method returns a default value instead of throwing when the call fails.
    /// </summary>
    public class SecurityCommonDbClient
    {
        #region CommonDatabase       
        /// <summary>
        /// Base address read once when the type is first used, and every endpoint path is appended
        /// to it. A change in configuration is not seen until the process restarts.
        /// </summary>
        private static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration(string.Empty, "apiurl");

        #region ValidateTable
        /// <summary>
        /// Validation of tableName
        /// </summary>
        /// <param name="tableName">The table name</param>
        /// <returns>Returns true is the specified table exists in the database</returns>
        public static bool ValidateTable(string tableName)
        {
            bool isValidTable = false;
            try
            {
                string endpoint = string.Empty;
                // Looks up the relative path template under "validateTable". The template's {0}
                // slot receives the table name.
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateTable");
                // The table name is placed into the path without escaping, so characters such as
                // "/" or "?" change the request path.
                apiurl = string.Format(apiurl, tableName);
                string apiFinalUrl = _apiUrl + apiurl;
                // ServicePointManager is process-wide, so this callback also applies to every
                // other HTTPS connection in the process. It accepts a certificate only when there
                // are no policy errors.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                // The request blocks synchronously here. The call does not return until the
                // response arrives or the request throws.
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks on the read. On a context with a single thread, such as
                    // ASP.NET or UI code, this can deadlock the caller.
                    isValidTable = response.Content.ReadAsAsync<bool>().Result;
                }
                else
                {
                    // A non-success status reads as "table does not exist". Callers cannot tell a
                    // missing table from a failed service call.
                    isValidTable = false;
                }
                return isValidTable;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateTable. \n", err);
                // After an exception the result is whatever was set before the failure, which here
                // is always false.
                return isValidTable;
            }
        }
        #endregion ValidateTable

        #region Validate Primary Key
        /// <summary>
        /// Validation of Primary Key
        /// </summary>
        /// <param name="primaryKey">The primary Key</param>
        /// <returns>Returns true is the specified key is a valid primary key</returns>
        public static bool ValidatePrimaryKey(string primaryKey)
        {
            bool isValidPrimaryKey = false;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validatePrimaryKey");
                // The key is placed into the {0} slot of the "validatePrimaryKey" template as is.
                apiurl = string.Format(apiurl, primaryKey);
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    isValidPrimaryKey = response.Content.ReadAsAsync<bool>().Result;
                }
                else
                {
                    // A failed call reports the key as invalid, the same as a real negative
                    // answer.
                    isValidPrimaryKey = false;
                }
                return isValidPrimaryKey;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidatePrimaryKey. \n", err);
                return isValidPrimaryKey;
            }
        }
        #endregion ValidatePrimaryKey

        #region ValidateColumnInSuperSetColumnList
        /// <summary>
        ///  To validate whether a given column is present or not
        /// </summary>
        /// <param name="sColumn">The column name</param>
        /// <param name="enumvalue">enum value</param>
        /// <returns>Returns true if the column is present in super set column list table.</returns>
        public static bool ValidateColumnInSuperSetColumnList(string sColumn, int enumvalue)
        {
            bool isValidColumn = false;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateColumnInSuperSetColumnList");
                // The template must have {0} for the column and {1} for the enum value. A template
                // with a higher index throws FormatException, which is caught and gives false.
                apiurl = string.Format(apiurl, sColumn, enumvalue);
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    isValidColumn = response.Content.ReadAsAsync<bool>().Result;
                }
                else
                {
                    isValidColumn = false;
                }
                return isValidColumn;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateColumnInSuperSetColumnList. \n", err);
                return isValidColumn;
            }
        }
        #endregion ValidateColumnInSuperSetColumnList
        #endregion CommonDatabase
        #region AllItemsFirwareUpgrade
        /// <summary>
        /// To get all the tables of FW2032_AF_UPGRADE database
        /// </summary>
        /// <returns>Returns hash table containing tablename and its description of the FW2032_AF_UPGRADE database </returns>
        public static System.Collections.Hashtable AllItemsFirwareUpgrade()
        {
            // Starts as an empty table, so callers always get a non-null Hashtable even when the
            // call fails.
            System.Collections.Hashtable firwareUpgrade = new System.Collections.Hashtable();
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "allItemsFirwareUpgrade");
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // A non-success status leaves the table empty. An empty result therefore does
                    // not prove the service has no items.
                    firwareUpgrade = response.Content.ReadAsAsync<System.Collections.Hashtable>().Result;
                }
                return firwareUpgrade;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.AllItemsFirwareUpgrade. \n", err);
                return firwareUpgrade;
            }
        }

        #endregion AllItemsFirwareUpgrade

        #region AllItemsADDeadEntries
        /// <summary>
        /// Get a list of all the tables in the VDM_AD_DEAD_ENTRIES database.
        /// </summary>
        /// <returns>Returns hash table containing tablename and its description of the VDM_AD_DEAD_ENTRIES database.</returns>
        public static System.Collections.Hashtable AllItemsADDeadEntries()
        {
            System.Collections.Hashtable aDDeadEntries = new System.Collections.Hashtable();
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "allItemsADDeadEntries");
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // The result is deserialized into a Hashtable of untyped values, so callers
                    // must cast each entry themselves.
                    aDDeadEntries = response.Content.ReadAsAsync<System.Collections.Hashtable>().Result;
                }
                return aDDeadEntries;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.AllItemsADDeadEntries. \n", err);
                return aDDeadEntries;
            }
        }
        #endregion AllItemsADDeadEntries

        #region ValidateValue
        #region int
        /// <summary>
        ///  To Validate the data and convert value
        /// </summary>
        /// <param name="outIntData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out int outIntData, string strData)
        {
            bool isValidData = false;
            // Zero is also what the caller gets on failure. Check the return value before using
            // outIntData.
            outIntData = 0;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueInt");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // The server does the conversion. The caller only gets a parsed value when the
                    // status is a success.
                    outIntData = response.Content.ReadAsAsync<int>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion int

        #region Guid
        /// <summary>
        ///  To Validate the data and convert value
        /// </summary>
        /// <param name="outGuidData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out Guid outGuidData, string strData)
        {
            bool isValidData = false;
            // Unlike the other overloads, the fallback is a fresh random Guid, not Guid.Empty. On
            // failure the out value looks real and differs on every call.
            outGuidData = Guid.NewGuid();
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueGuid");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    outGuidData = response.Content.ReadAsAsync<Guid>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion Guid

        #region DateTime
        /// <summary>
        /// To Validate the data and convert value
        /// </summary>
        /// <param name="outDateTimeData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns> true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out System.DateTime outDateTimeData, string strData)
        {
            bool isValidData = false;
            // DateTime.MinValue is the value the caller gets when the call fails.
            outDateTimeData = DateTime.MinValue;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueDateTime");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    outDateTimeData = response.Content.ReadAsAsync<System.DateTime>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion DateTime

        #region Boolean
        /// <summary>
        /// To Validate the data and convert value
        /// </summary>
        /// <param name="outBoolData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out bool outBoolData, string strData)
        {
            bool isValidData = false;
            // A false result is ambiguous here. Only the return value shows whether outBoolData
            // came from the service.
            outBoolData = false;

            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueBoolean");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    outBoolData = response.Content.ReadAsAsync<bool>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion Boolean

        #region ByteData
        /// <summary>
        /// To Validate the data and convert value
        /// </summary>
        /// <param name="outByteData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out byte outByteData, string strData)
        {
            bool isValidData = false;
            outByteData = 0;

            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueByteData");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // The server's number must fit 0 to 255, or the read throws and the method
                    // returns false with outByteData left at 0.
                    outByteData = response.Content.ReadAsAsync<byte>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion ByteData

        #region Double
        /// <summary>
        /// To Validate the data and convert value
        /// </summary>
        /// <param name="outDoubleData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(out double outDoubleData, string strData)
        {
            bool isValidData = false;
            // 0.0 is returned on failure, so test the return value rather than the number.
            outDoubleData = 0;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueDouble");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    outDoubleData = response.Content.ReadAsAsync<double>().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion Double

        #region String
        /// <summary>
        /// To Validate the data and convert value
        /// </summary>
        /// <param name="outStrData">the output data</param>
        /// <param name="strData">the input data</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValueString(out string outStrData, string strData)
        {
            bool isValidData = false;
            outStrData = string.Empty;

            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueString");
                apiurl = string.Format(apiurl, SecurityCommonClient.EncodeUrlValue(strData));
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // This reads the raw body and does not decode JSON. If the server returns a
                    // JSON string, the quotes stay in outStrData.
                    outStrData = response.Content.ReadAsStringAsync().Result;
                    isValidData = true;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion String

        #region String-Enum
        /// <summary>
        /// ConsumberDataValidationType used in Validation
        /// </summary>
        public enum ConsumberDataValidationType : int
        {
            /// <summary>
            /// string.Format writes the enum by name, so the path receives "Dsn" and not 1.
            /// </summary>
            Dsn = 1
        }

        /// <summary>
        /// To Validate the data and convert
        /// </summary>
        /// <param name="strData">the input data</param>
        /// <param name="dataValidationType">the data validation type</param>
        /// <returns>Returns true when converted data is is valid. Else returns false</returns>
        public static bool ValidateDatabaseValue(string strData, SecurityCommonDbClient.ConsumberDataValidationType dataValidationType)
        {
            bool isValidData = false;
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "validateDatabaseValueStringCheck");
                // Only the validation type goes into the path. The data itself travels in the POST
                // body.
                apiurl = string.Format(apiurl, dataValidationType);
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                // A POST is used so the input is not placed in the URL.
                var response = ApiConfigurationManager.PostRequest(apiFinalUrl, strData);
                if (response.IsSuccessStatusCode)
                {
                    isValidData = response.Content.ReadAsAsync<bool>().Result;
                }
                else
                {
                    isValidData = false;
                }
                return isValidData;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.ValidateValidateDatabase. \n", err);
                return isValidData;
            }
        }
        #endregion String-Enum
        #endregion ValidateValue

        #region GetFileContent
        /// <summary>
        /// GetFileContent method
        /// Method to read the entire file content using text reader.
        /// </summary>
        /// <param name="reader">Input text reader object</param>
        /// <returns>Return the file content as string</returns>
        public static string GetFileContent(TextReader reader)
        {
            // Empty string is both the value on failure and the result for an empty file.
            string content = "";
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "getFileContent");
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                // The whole reader is consumed before the request is sent, so the reader is at its
                // end afterward. A null reader throws and the method returns "".
                StringContent queryString = new StringContent(reader.ReadToEnd(), Encoding.UTF8, "application/json");
                // Unlike the other methods, the content is posted through PostAsyncRequest rather
                // than PostRequest.
                var response = ApiConfigurationManager.PostAsyncRequest(apiFinalUrl, queryString);
                if (response.IsSuccessStatusCode)
                {
                    content = response.Content.ReadAsStringAsync().Result;
                }
                return content;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.GetFileContent. \n", err);
                return content;
            }
        }
        #endregion GetFileContent

        #region GetFileContentLineByLine
        /// <summary>
        /// Method to read the entire file content using text reader.
        /// </summary>
        /// <param name="reader">Input text reader object</param>
        /// <param name="limit">number of lines to read from file</param>
        /// <returns>Return the file content as string</returns>
        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            string content = "";
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "getFileContentLineByLine");
                // Only the limit is sent. The reader argument is never read or sent.
                apiurl = string.Format(apiurl, limit);
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    content = response.Content.ReadAsStringAsync().Result;
                }
                return content;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.GetFileContentLineByLine. \n", err);
                return content;
            }
        }
        #endregion GetFileContentLineByLine

        #region GetLineCountFromFile
        /// <summary>
        /// Gets the number of lines in a file
        /// </summary>
        /// <param name="fileWithPath">Input file with path</param>
        /// <returns>Return the count of number of lines in the file as string</returns>
        public static string GetLineCountFromFile(string fileWithPath)
        {
            string content = "";
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "getLineCountFromFile");
                // The path is inserted into the URL without escaping. Backslashes and spaces reach
                // the service as they are.
                apiurl = string.Format(apiurl, fileWithPath);
                string apiFinalUrl = _apiUrl + apiurl;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                var response = ApiConfigurationManager.GetRequest(apiFinalUrl);
                if (response.IsSuccessStatusCode)
                {
                    // The count comes back as raw text, so callers must parse it. A failure gives
                    // "".
                    content = response.Content.ReadAsStringAsync().Result;
                }
                return content;
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.GetLineCountFromFile. \n", err);
                return content;
            }
        }
        #endregion GetLineCountFromFile

        #region FormatString
        /// <summary>
        /// Formats the string using a format.
        /// </summary>
        /// <param name="formattedString">Formatted output string</param>
        /// <param name="actualFormat">Actual format string</param>
        /// <param name="validateSQL">Indicate whether SQL validation is required</param>
        /// <param name="argsParam">Params string to be formatted</param>
        public static void FormatString(out string formattedString, string actualFormat, bool validateSQL = true, params string[] argsParam)
        {
            // The output stays "" when the call fails or the status is not a success.
            formattedString = "";
            try
            {
                string endpoint = string.Empty;
                string apiurl = ApiConfigurationManager.GetConfiguration(endpoint, "formatStringDb");
                // The bool is written as "True" or "False" in the path.
                apiurl = string.Format(apiurl, validateSQL);
                string apiFinalUrl = _apiUrl + apiurl;
                // The format and its arguments are sent together as one Tuple, which Json.NET
                // serializes as Item1 and Item2.
                System.Tuple<string, string[]> formatteddbquery = new System.Tuple<string, string[]>(actualFormat, argsParam);
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (senderX, certificate, chain, sslPolicyErrors) => { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };
                // The body is serialized by hand here, unlike GetFileContent, which posts a
                // StringContent.
                string serializedBody = Newtonsoft.Json.JsonConvert.SerializeObject(formatteddbquery);
                var response = ApiConfigurationManager.PostRequest(apiFinalUrl, serializedBody);
                if (response.IsSuccessStatusCode)
                {
                    formattedString = response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception err)
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonDbClient.FormatString. \n", err);
            }
        }
        #endregion FormatString
    }
}
