using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Mail;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Xml;
using System.Xml.Schema;

namespace MimeZo.Services.API.Client.SecurityProvider
{
    /// <summary>
    /// Static client for the central validation service. Every public method builds a request URL
    /// from a configured template, calls the service synchronously and logs and swallows any
    /// exception, so callers only ever see a default value on failure.
    /// </summary>
    public class SecurityCommonClient
    {
        /// <summary>
        /// Read once when the type is first used. A change to the "apiurl" setting takes effect
        /// only after the AppDomain restarts. Every request URL is this base followed by a
        /// per-method template.
        /// </summary>
        static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration("", "apiurl");

        #region Public Variables

        /// <summary>
        /// The member name, not its number, is written into the request URL, so renaming a member
        /// changes what the service receives.
        /// </summary>
        public enum ArgumentValidatorFor
        {
            Mage
        }

        /// <summary>
        /// string.Format writes the member name into the URL, for example "EmailString". Renaming a
        /// member changes the value the service has to match. Reordering members does not.
        /// </summary>
        public enum ObjectDataType
        {
            String,
            PasswordString,
            FileStoreString,
            EmailString,
            URLString,
            CSVString,
            UserString,
            IpAddress,
            StringAndPlus,
            IntergetWithPipe,
            GuidWithPipe,
            MACAddress,
            SessionID,
            IPAddressOrDNS,
            DSNString,
            StringWithHyphenTab,
            StringWithCarriageReturn,
            SerialNumberOrMACAddress,
            ImportCustomer,
            XDMConnection,
            LDAPString,
            EmailBody,
            PasswordCSVFile,
            UserwithDomainName,
            SchedulerCommandParam
        }

        /// <summary>
        /// Sent to the service by name through ToString, so each name must match a directory key
        /// the service knows.
        /// </summary>
        public enum PathValidatorDirectories
        {
            Base,
            Data,
            DeviceAuditLogs,
            ImportCustomers,
            ImportJobs,
            Xmedgenerated,
            Upgrades,
            ExportLogs,
            XDAMigration,
            DeviceUpgradesTemp,
            EventAuditLogs,
            Drivers,
            JobTracking,
            JobTrackingInstallFiles,
            XCGFiles,
            Android,
            DriverOS,
            Bin,
            AutoUpgrade
        }

        /// <summary>
        /// Sent to the service by name through ToString. The names must stay in step with the
        /// service.
        /// </summary>
        public enum ProcessValidatorFor
        {
            Expand,
            MakePackage,
            Pfx,
            Manifest,
            Application,
            Mage,
            Bat,
            SchedulerReset,
            SchedulerRunEvent
        }

        /// <summary>
        /// Sent by name through ToString. The trailing comma is allowed by C# and adds no member.
        /// </summary>
        public enum TableFilterEnum
        {
            NetworkDriverModel,
        }

        #endregion Public Variables

        #region Public Methods

        /// <summary>
        /// Method Name :ValidateArguments
        /// Purpose     :Validate Arguments
        /// Parameters  :
        ///     Input   :
        ///         arguments     -  byte array arguements.
        ///         argumentValidatorFor - Enum value of validator
        ///     Out     :
        ///         boolean return value - true/false
        /// 
        /// </summary>
        public static bool ValidateArguments(string arguments, ArgumentValidatorFor argumentValidatorFor)
        {
            // Stays false on any non-success status or exception. A service answer of false and a
            // failed call therefore look the same to the caller.
            bool reValue=false;

           
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "validateArguments");
                // The template's {0} receives the percent-encoded arguments and {1} receives the
                // enum member name.
                url = string.Format(url, EncodeUrlValue(arguments), argumentValidatorFor);
                string apiUrlProperty = _apiUrl + url;
                // This assigns the process-wide callback. It affects every HTTPS request in the
                // AppDomain, and the last assignment wins. Only certificates with no policy errors
                // are accepted.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks until the body is read. A faulted read surfaces as an
                    // AggregateException, which the catch below handles.
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                // The message names the class and method so the log shows which wrapper failed.
                // The exception is not rethrown.
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateArguments. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : IsUrlEncoded
        /// Purpose     : To Check the text is URL encoded or decoded text
        /// Parameters  :
        ///         Input   :
        ///                 text  - Input text
        /// </summary>
        public static bool IsUrlEncoded(string text)
        {
            bool reValue=false;

            
            try
            {
                string type = "";              
                string url = ApiConfigurationManager.GetConfiguration(type, "checkUrlEncoded");
                // The text is percent-encoded before substitution, so an already encoded "%20"
                // reaches the service as "%2520" and is seen as the caller passed it.
                url = string.Format(url, EncodeUrlValue(text));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.IsUrlEncoded. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate different data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///                 type    - data type of Input data
        /// </summary>
        public static bool ValidateRequestData(string data, ObjectDataType type)
        {
            // False covers a failed call, a non-success status and a service answer of false
            // alike.
            bool reValue=false;

            
            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestData");
                // Only the type goes into the URL. The data travels in the POST body, so it has no
                // URL length limit and needs no escaping.
                url = string.Format(url, type);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, data);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateInputData
        /// Purpose     : To validate different data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///                 type    - data type of Input data
        ///         Output  :
        ///                 validatedData   - string - Validated output data
        /// </summary>
        public static bool ValidateInputData(out string validatedData, string data, ObjectDataType type)
        {
            bool reValue=false;

            // Assigned before the try so the out parameter is set on every path, including the
            // exception path.
            validatedData = string.Empty;
           
            try
            {               
                string url = ApiConfigurationManager.GetConfiguration("", "validateInputData");
                url = string.Format(url, EncodeUrlValue(data), type);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The raw response body is returned as text with no JSON decoding. A success
                    // status alone makes the method return true, whatever the body holds.
                    validatedData = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateInputData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate GUID data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///         Output  :
        ///                 guidData   - string - Validated GUID data
        /// </summary>
        public static bool ValidateRequestData(out Guid guidData, string data)
        {
            bool reValue=false;

            // Guid.Empty is what the caller sees whenever the method returns false.
            guidData = Guid.Empty;

            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataGUID");
                url = string.Format(url, EncodeUrlValue(data));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The body is deserialised as a Guid by the JSON formatter. A body that is not
                    // a GUID throws, and the method then returns false with guidData still
                    // Guid.Empty.
                    guidData = response.Content.ReadAsAsync<Guid>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate int data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///         Output  :
        ///                 int      - int - Validated output data
        /// </summary>
        public static bool ValidateRequestData(out int intData, string data)
        {
            bool reValue=false;

            // Zero doubles as the failure value. Callers must check the return value, not intData,
            // to tell a real 0 from a failure.
            intData = 0;

            try
            {
                
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataInt");
                url = string.Format(url, EncodeUrlValue(data));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // A body that does not fit in an int, or is not a number, throws during
                    // deserialisation. The method then logs and returns false.
                    intData = response.Content.ReadAsAsync<int>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate double data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///         Output  :
        ///                 double - double - Validated output data
        /// </summary>
        public static bool ValidateRequestData(out double doubleData, string data)
        {
            bool reValue=false;

            // 0.0 is left in place when the method returns false.
            doubleData = 0.0;
            
            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataDouble");
                url = string.Format(url, EncodeUrlValue(data));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    doubleData = response.Content.ReadAsAsync<double>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate bool data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///         Output  :
        ///                 bool - bool - Validated output data
        /// </summary>
        public static bool ValidateRequestData(out bool boolData, string data)
        {
            bool reValue=false;

            // Here the return value means the call succeeded. boolData holds the parsed answer, so
            // "false" parsed successfully returns true with boolData false.
            boolData = false;

            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataBool");
                url = string.Format(url, EncodeUrlValue(data));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    boolData = response.Content.ReadAsAsync<bool>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate datetime data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 data    - string to validate
        ///         Output  :
        ///                 datetime - datetime - Validated output data
        /// </summary>
        public static bool ValidateRequestData(out DateTime dtData, string data)
        {
            bool reValue=false;

            // DateTime.MinValue is the sentinel left in place when the method returns false.
            dtData = DateTime.MinValue;

            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataDateTime");
                url = string.Format(url, EncodeUrlValue(data));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The JSON formatter parses the date. Time zone handling follows the
                    // formatter's settings, not the caller's culture.
                    dtData = response.Content.ReadAsAsync<DateTime>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestData. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : IsIpAddressValidStrict
        /// Purpose         : To Check the Ip Address passed is valid or not
        /// Parameters      :
        ///     Input       :
        ///                 ipAddress  - string ip address value
        /// </summary>
        public static bool IsIpAddressValidStrict(string ipAddress)
        {
            // False both for an address the service rejects and for any communication failure.
            bool reValue=false;

            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "checkIpAddressValidStrict");
                url = string.Format(url, EncodeUrlValue(ipAddress));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.IsIpAddressValidStrict. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : ConvertToSecureString
        /// Purpose         : Convert a string to Secure String
        /// Parameters      :
        ///     Input       :
        ///                 unSecureString  - string value
        /// </summary>
        public static SecureString ConvertToSecureString(string cw)
        {
            // Returned only from the catch. That instance is empty and still writable, unlike the
            // normal result.
            SecureString reValue = new SecureString();
            try
            {
                // A null input yields null rather than an empty SecureString, so callers must
                // handle both.
                if (cw == null)
                {
                    return null;
                }

                // A second instance is built so the normal path never returns the fallback above.
                SecureString objSecureString = new SecureString();
                foreach (char objChar in cw)
                {
                    objSecureString.AppendChar(objChar);
                }
                // Once read-only, any later AppendChar or Clear on the result throws
                // InvalidOperationException.
                objSecureString.MakeReadOnly();
                return objSecureString;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ConvertToSecureString. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : ConvertToUnsecureString
        /// Purpose         : Convert a string to Unsecure String
        /// Parameters      :
        ///     Input       :
        ///                 secureCW  - SecureString 
        /// </summary>
        public static string ConvertToUnsecureString(SecureString secureCW)
        {
            string reValue = string.Empty;
            try
            {
                if (secureCW == null)
                    return null;

                // NetworkCredential's Password getter copies the secure contents into a normal
                // managed string. That string stays in memory until it is collected.
                return new System.Net.NetworkCredential(string.Empty, secureCW).Password;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ConvertToUnsecureString. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : DecodeHTML
        /// Purpose     : To Decode the Html content
        /// </summary>
        public static string DecodeHTML(string EncodedHTML)
        {
            // string.Empty is returned on any failure, so it cannot be told apart from a genuinely
            // empty decode result.
            string returnValue = string.Empty;
                      
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "decodeHTML");
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // The HTML goes in the POST body rather than the URL, so its size is not limited
                // by URL length.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, EncodedHTML);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.DecodeHTML. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : Escape
        /// Purpose     : Escape a string from XML characters
        /// Parameters  :
        ///         Input   :
        ///                 unEscapedString     - string
        /// </summary>
        public static string Escape(string HTML)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "escapeSec");
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // The input is posted, not put in the URL. The template needs no placeholder.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, HTML);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.Escape. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : EipStringDecode
        /// Purpose     : Replace Characters in a string for legibility
        /// Parameters  :
        ///         Input   :
        ///                 encodedString     - string
        /// </summary>      
        public static string EipStringDecode(string encodedString)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "eipStringDecode");
                // The encoded string goes in the query, so very long input is subject to URL
                // length limits on the client and the server.
                url = string.Format(url, EncodeUrlValue(encodedString));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.EipStringDecode. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name     : UnEscape
        /// Purpose         : Unescape an XML string
        /// Parameters      :
        ///     Input       :
        ///                 unEscapedString     - string
        /// </summary>
        public static string UnEscape(string encodedString)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "unEscape");
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // Posted in the body, like Escape.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, encodedString);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.UnEscape. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name :SecurityElementEscape
        /// Purpose     :Convert XML
        /// Parameters  :
        ///         Input   :
        ///                 input   -   string
        /// </summary>
        public static string SecurityElementEscape(string input)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";                
                string url = ApiConfigurationManager.GetConfiguration(type, "securityElementEscape");
                // The input is percent-encoded first, so characters such as '&' or '<' reach the
                // service unchanged. For example, "<a&b>" is sent as "%3Ca%26b%3E".
                url = string.Format(url, EncodeUrlValue(input));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.SecurityElementEscape. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : WebUtilityHtmlEncode
        /// Purpose     : To Encode the Html content
        /// </summary>
        public static string WebUtilityHtmlEncode(string EncodedHTML)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "webUtilityHtmlEncode");
                // Unlike HttpUtilityHtmlEncode, this overload sends the text in the URL, so it is
                // subject to URL length limits.
                url = string.Format(url, EncodeUrlValue(EncodedHTML));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.WebUtilityHtmlEncode. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : HttpUtilityHtmlEncode
        /// Purpose     : To Encode the Html content
        /// </summary>
        public static string HttpUtilityHtmlEncode(string EncodedHTML)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "httpUtilityHtmlEncode");
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // Sent in the POST body.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, EncodedHTML);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.HttpUtilityHtmlEncode. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name     :CheckValidImageFile
        /// Purpose         :check the uploaded file is of image type or not
        /// </summary>
        public static bool CheckValidImageFile(HttpPostedFile postedFile)
        {
            bool reValue=false;

            
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "checkValidImageFile");
                // postedFile is formatted through its ToString(), and that text is what reaches
                // the URL.
                url = string.Format(url, postedFile);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.CheckValidImageFile. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : EscapeLDAPSearchFilter
        /// Purpose     : Escape Filter To avoid LDAP Search filter injection
        /// Parameters  :
        ///         Input   :
        ///                 EscapeLDAPSearchFilter  - string - filter string
        /// </summary>
        public static string EscapeLDAPSearchFilter(string filter)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "escapeLDAPSearchFilter");
                // The filter is percent-encoded for the URL. Any LDAP escaping is done by the
                // service, and the escaped result comes back as the response text.
                url = string.Format(url, EncodeUrlValue(filter));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.EscapeLDAPSearchFilter. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name :IsValidNetworkDriverInfoSortExpression
        /// Purpose     :To check the sortcolumn passed is valid or not
        /// Parameters  :
        ///     Input   :
        ///         sortColumn  -   string - sortColumn value
        /// </summary>      
        public static bool IsValidNetworkDriverInfoSortExpression(string sortColumn)
        {
            bool reValue=false;

            try
            {
                string type = "";               
                
                string url = ApiConfigurationManager.GetConfiguration(type, "isValidNetworkDriverInfoSortExpression");
                // The caller's sort column is sent escaped, and the service decides whether it is
                // allowed.
                url = string.Format(url, EncodeUrlValue(sortColumn));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.IsValidNetworkDriverInfoSortExpression. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// method name     : IsValidColumns
        /// Purpose         : To check if the whitelisted columns are same as columns received for sort filter
        /// Parameters      :
        ///     Input       :
        ///                 selectedColumns - string
        /// </summary>
        public static bool IsValidColumns(string[] selectedColumns)
        {
            bool reValue=false;

            try
            {
                string type = "";                
                string url = ApiConfigurationManager.GetConfiguration(type, "isValidColumns");
                // The converted string[] is passed as string.Format's params object[] through
                // array covariance, so element i fills placeholder {i}. For example, { "Name",
                // "IP" } fills {0}="Name" and {1}="IP". The template must have at least as many
                // placeholders as columns, or FormatException is thrown and the method returns
                // false.
                url = string.Format(url, Array.ConvertAll<string, string>(selectedColumns, EncodeUrlValue));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.IsValidColumns. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateGridRow
        /// Purpose     : Validates Whether the current Column is of the type data/model etc. . .
        /// </summary>
        public static bool ValidateGridRow(string columnName, string columnType)
        {
            bool reValue=false;

            
            try
            {
                string type = "";                
                string url = ApiConfigurationManager.GetConfiguration(type, "validateGridRow");
                // Both values are escaped separately. The template expects {0}=column name and
                // {1}=column type.
                url = string.Format(url, EncodeUrlValue(columnName), EncodeUrlValue(columnType));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateGridRow. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : QuoteName
        /// Purpose     : To Uniformly encase item names in quotation marks
        /// Parameters  :
        ///         Input   :
        ///                 name - string - value to encase
        /// </summary>
        public static string QuoteName(string name)
        {
            string returnValue = string.Empty;
           
            try
            {
                string type = "";
               
                string url = ApiConfigurationManager.GetConfiguration(type, "quoteName");
                url = string.Format(url, EncodeUrlValue(name));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.QuoteName. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : QuoteNameWithChar
        /// Purpose     : To Uniformly encase item names in quotation marks
        /// Parameters  :
        ///         Input   :
        ///                 name - string - value to encase
        /// </summary>
        public static string QuoteNameWithChar(string name, char quoteCharacter)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "quoteNameWithChar");
                // The char is converted to a one-character string and then escaped. For example,
                // '[' becomes "%5B" and '"' becomes "%22".
                url = string.Format(url, EncodeUrlValue(name), EncodeUrlValue(quoteCharacter));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.QuoteNameWithChar. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateStringContains
        /// Purpose     : To Validate the existance of a string within a multivalue string( if string contains the stringToMatch)
        /// </summary>
        public static bool ValidateStringContains(string containerString, string stringToMatch, char separator)
        {
            bool reValue=false;

            
            try
            {
                string type = "";                
                string url = ApiConfigurationManager.GetConfiguration(type, "validateStringContains");
                // The separator and the value to match go in the URL. The container string, which
                // may be long, goes in the POST body.
                url = string.Format(url, EncodeUrlValue(stringToMatch), EncodeUrlValue(separator));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, containerString);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateStringContains. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateColumns
        /// Purpose     : To Validate the existance of all of selected columns within all columns
        /// </summary>
        public static bool ValidateColumns(string[] selectedColumns, string[] allColumns)
        {
            bool reValue=false;

            try
            {
                string type = "";               
               
                string url = ApiConfigurationManager.GetConfiguration(type, "validateColumns");
                // Each array is formatted through its own ToString() into {0} and {1}.
                url = string.Format(url, selectedColumns, allColumns);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateColumns. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateLDAPpath
        /// Purpose     : To check if contains right LDAP characters.
        /// Parameters  :
        ///         Input   :
        ///                 selectedString - string - value to check
        /// </summary>
        public static string ValidateLDAPpath(string selectedString)
        {
            string returnValue = string.Empty;
            
            try
            {
                string type = "";              
                
                string url = ApiConfigurationManager.GetConfiguration(type, "validateLDAPpath");
                // The path is escaped for the URL, and the service's text response is returned.
                // string.Empty means the call failed.
                url = string.Format(url, EncodeUrlValue(selectedString));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateLDAPpath. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateLDAPSearchFilter
        /// Purpose     : Escape the LDAP Search filter to prevent LDAP injection
        /// Parameters  :
        ///         Input   :
        ///                 inputString - string - value to check
        ///         Output  :
        ///                 inputString - string - validated output value
        /// </summary>
        public static bool ValidateLDAPSearchFilter(out string validatedString, string inputString)
        {
            bool reValue=false;

            validatedString = string.Empty;
            
            try
            {
                string type = "";             
                string url = ApiConfigurationManager.GetConfiguration(type, "validateLDAPSearchFilter");
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // The filter is posted in the body. Success means only that the service answered
                // with a 2xx status. The escaped text is in validatedString.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, inputString);
                if (response.IsSuccessStatusCode)
                {
                    validatedString = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateLDAPSearchFilter. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : GetFileContent
        /// Purpose     : Retrieves the specified file content as a string
        /// </summary>
        public static string GetFileContent(TextReader reader)
        {
            string returnValue = string.Empty;
             
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "getFileContent");
                // The reader's remaining content is read and escaped into the URL. The reader is
                // not closed here, so ownership stays with the caller.
                url = string.Format(url, EncodeUrlValue(reader.ReadToEnd()));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.GetFileContent. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : GetFileContent_tekcolor
        /// Purpose     : Retrieves the specified file content as a string (Exclusively for TekColor Devices)
        /// </summary>
        public static string GetFileContent_tekcolor(TextReader reader)
        {
            string returnValue = string.Empty;
             
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "getFileContent_tekcolor");
                // Same request shape as GetFileContent, with a separate configured template.
                url = string.Format(url, EncodeUrlValue(reader.ReadToEnd()));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.GetFileContent_tekcolor. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : GetLineCountFromFile
        /// Purpose     : Retrieves the specified file line count as a integer
        /// </summary>
        public static int GetLineCountFromFile(string fileWithPath)
        {
            int returnValue = 0;
             
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "getLineCountFromFile");
                // The path is sent escaped. Zero is returned both for an empty file and for any
                // failure.
                url = string.Format(url, EncodeUrlValue(fileWithPath));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.GetLineCountFromFile. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateSQLCommandText
        /// Purpose     : Validates the SQL command text and returns if the string contains invalid character
        /// Parameters  :
        ///         Input   :
        ///                 strSqlCommandText  - string - sql command text
        ///         Output  :
        ///                 strValidSqlCommandText - string -valid command text
        /// </summary>
        public static bool ValidateSQLCommandText(out string strValidSqlCommandText, string strSqlCommandText)
        {
            //Initializing the return bool
            bool reValue=false;

            // Set before the try so the out parameter is assigned on every return path.
            strValidSqlCommandText = string.Empty;
            
            try
            {
                string type = "";                               
                string url = ApiConfigurationManager.GetConfiguration(type, "validateSQLCommandText");
                url = string.Format(url, EncodeUrlValue(strSqlCommandText));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                // The URL is formatted with the escaped SQL, but the text is also posted as the
                // body. The template decides which of the two the service reads.
                var response = ApiConfigurationManager.PostRequest(apiUrlProperty, strSqlCommandText);
                if (response.IsSuccessStatusCode)
                {
                    strValidSqlCommandText = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateSQLCommandText. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateString
        /// Purpose     : Validates the System String objects
        /// Parameters  :
        ///         Input   :
        ///                 inputString         - string - input value
        ///                 toValidateString    - string - compared value
        ///         Output  :
        ///                 validatedString     - string - validated output data
        /// </summary>
        public static bool ValidateString(out string validatedString, string inputString, string toValidateString)
        {
            /// <remarks>
            /// Path Traversal Vulnerability
            /// </remarks>
            //Initializing the return bool
            bool reValue=false;

            validatedString = string.Empty;
           
            try
            {
                string type = "";
                string url = ApiConfigurationManager.GetConfiguration(type, "validateString");
                // {0} receives the input and {1} the comparison value, both escaped.
                url = string.Format(url, EncodeUrlValue(inputString), EncodeUrlValue(toValidateString));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    validatedString = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateString. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateSleepTime
        /// Purpose     : Validates the sleeptime is with the configured limit
        /// Parameters  :
        ///         Input   :
        ///                 delayTimeIn         - int - input value
        ///         Output  :
        ///                 delayTimeOut        - int - validated output data
        /// </summary>
        public static bool ValidateSleepTime(out int delayTimeOut, int delayTimeIn)
        {
            bool reValue=false;

            // Zero is returned through delayTimeOut on failure. Treat it as "no delay" only after
            // checking the return value.
            delayTimeOut = 0;
            
            try
            {               
                string url = ApiConfigurationManager.GetConfiguration("", "validateSleepTime");
                // The int is formatted with the current culture. Integers carry no group
                // separators in that formatting, so the URL gets plain digits.
                url = string.Format(url, delayTimeIn);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    delayTimeOut = response.Content.ReadAsAsync<int>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateSleepTime. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateNull
        /// Purpose     : Validates the input and returns null when there is a null value
        /// Parameters  :
        ///         Input   :
        ///                 value       - string - input value
        ///         Output  :
        ///                 TempData    - object - validated output
        /// </summary>
        public static bool ValidateNull(out object TempData, object value)
        {
            bool reValue=false;

            // A fresh object, not null, is what callers get on failure.
            TempData = new object();
           
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "validateNull");
                // Convert.ToString(null) gives "", so a null value is sent as an empty parameter,
                // not as the text "null".
                url = string.Format(url, EncodeUrlValue(value));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The JSON formatter decides the runtime type, so callers may receive a JSON
                    // token type rather than a CLR primitive.
                    TempData = response.Content.ReadAsAsync<object>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateNull. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidatePath
        /// Purpose     : Validates the Directory path with Attack vectors
        /// Parameters  :
        ///         Input   :
        ///                 dirEnum     - enum - enum type
        ///                 directory   - string - input value
        ///                 allowSubfolders  - bool - whether a path below the root passes too
        /// </summary>
        public static bool ValidatePath(string directory, PathValidatorDirectories dirEnum, bool allowSubfolders = true)
        {
            /// <remarks>
            /// Path Traversal Vulnerability
            /// </remarks>
            bool reValue=false;

            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "validatePath");
                // {2} receives the bool as "True" or "False", which is bool.ToString's
                // capitalisation.
                url = string.Format(url, EncodeUrlValue(directory), dirEnum.ToString(), allowSubfolders);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // Only the status code is checked. The response body is not read, so any 2xx
                    // means the path is accepted.
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidatePath. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : GetValidatedPath
        /// Purpose     : Gets the base path of the validated directory
        /// Parameters  :
        ///         Input   :
        ///                 dirEnum         - enum - enum type
        ///                 directory       - string - input value
        ///                 allowSubfolders - bool - whether a path below the root passes too
        ///         Output  :
        ///                 validatedPath   - string - validated output data - base path
        /// </summary>
        public static bool GetValidatedPath(string directory, PathValidatorDirectories dirEnum, out string validatedPath, bool allowSubfolders = true)
        {
            /// <remarks>
            /// Path Traversal Vulnerability
            /// </remarks>
            bool reValue=false;

            validatedPath = string.Empty;
           
            try
            {
                string type = "";
               
                string url = ApiConfigurationManager.GetConfiguration(type, "getValidatedPath");
                // Same parameters as ValidatePath. The accepted path comes back in the body.
                url = string.Format(url, EncodeUrlValue(directory), dirEnum.ToString(), allowSubfolders);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    validatedPath = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.GetValidatedPath. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateFiles
        /// Purpose     : Validates the String object for using System commands
        /// Parameters  :
        ///         Input   :
        ///                 executableName              - string - exe name
        ///                 processValidatorFor         - enum - enum type
        ///                 CWWInstallDirectory         - string- installation path
        /// </summary>
        public static bool ValidateFiles(string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory)
        {
            /// <remarks>
            /// OS Command Injection
            /// </remarks>
            bool reValue=false;

            
            try
            {
                string type = "";
                string url = ApiConfigurationManager.GetConfiguration(type, "validateFiles");
                // The enum goes by name, and both strings are escaped. The install directory may
                // hold backslashes, which are sent as "%5C".
                url = string.Format(url, EncodeUrlValue(executableName), processValidatorFor.ToString(), EncodeUrlValue(CWWInstallDirectory));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // Any 2xx status counts as valid. The body is ignored.
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateFiles. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateFilesHavingOutParam
        /// Purpose     : Validates the file path with having out parameter
        /// Parameters  :
        ///         Input   :
        ///                 executableName              - string - exe name
        ///                 processValidatorFor         - enum - enum type
        ///                 CWWInstallDirectory         - string- installation path
        ///         Output  :
        ///                 validatedFile               - string - validated output file path
        /// </summary>
        public static bool ValidateFilesHavingOutParam(out string validatedFile, string executableName, ProcessValidatorFor processValidatorFor, string CWWInstallDirectory)
        {
            /// <remarks>
            /// OS Command Injection
            /// </remarks>
            bool reValue=false;

            validatedFile = string.Empty;
            
            try
            {
                string type = "";
                string url = ApiConfigurationManager.GetConfiguration(type, "validateFilesHavingOutParam");
                url = string.Format(url, EncodeUrlValue(executableName), processValidatorFor.ToString(), EncodeUrlValue(CWWInstallDirectory));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    validatedFile = response.Content.ReadAsStringAsync().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateFilesHavingOutParam. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateRequestData
        /// Purpose     : To validate data for relavent validations
        /// Parameters  :
        ///         Input   :
        ///                 objectData - object - value to validate
        ///                 type    - Type of Input data
        /// </summary>
        public static bool ValidateRequestData(out object objectTypeData, object objectData, Type type, string languageID)
        {
            bool reValue=false;

            objectTypeData = new object();
            
            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateRequestDataWithObjOut");
                // type.ToString() gives the full type name, for example "System.Int32", which is
                // then escaped.
                url = string.Format(url, EncodeUrlValue(objectData), EncodeUrlValue(type.ToString()), EncodeUrlValue(languageID));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The result type depends on how the JSON formatter reads the body, not on the
                    // requested Type.
                    objectTypeData = response.Content.ReadAsAsync<object>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateRequestDataWithObjOut. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method name : ValidateTableFilter
        /// Purpose     : Validates the table names passed for system command injection in  aystem command
        /// </summary>
        public static bool ValidateTableFilter(string tableFilter, TableFilterEnum tableColumn, string connstring)
        {
            bool reValue=false;
            
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "validateTableFilter");
                // The connection string is escaped into the query.
                url = string.Format(url, EncodeUrlValue(tableFilter), tableColumn.ToString(), EncodeUrlValue(connstring));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // Any 2xx status counts as valid. The body is not read.
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateTableFilter. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : GetFileContentLineByLine
        /// Purpose     : Retrieves the specified file content line by line as a string with the specified line limit
        /// </summary>
        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            string returnValue = string.Empty;
          
            try
            {
                string type = "";
                
                string url = ApiConfigurationManager.GetConfiguration(type, "getFileContentLineByLine");
                // {0} receives the reader's next line, escaped, and {1} the line limit. The reader
                // is not closed here.
                url = string.Format(url, EncodeUrlValue(reader.ReadLine()), limit);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;
                }
                return returnValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.GetFileContentLineByLine. \n", objException);
                return returnValue;
            }
        }

        /// <summary>
        /// Method Name : ValidateDataTable
        /// Purpose     : Validate data table passed
        /// Parameters  :
        ///         Input   :
        ///                 sourceDataTable -   DataTable
        ///         Output  :
        ///                 dataTable       -   DataTable
        /// </summary>
        public static bool ValidateDataTable(out System.Data.DataTable dataTable, System.Data.DataTable sourceDataTable)
        {
            bool reValue=false;

            // An empty table, not null, is returned through the out parameter on failure.
            dataTable = new System.Data.DataTable();

         
            try
            {
                string url = ApiConfigurationManager.GetConfiguration("", "validateDataTable");
                // The table is formatted through its ToString() into the URL.
                url = string.Format(url, sourceDataTable);
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    // The table is rebuilt by the JSON formatter from the response body. It is a
                    // new instance, not the source table.
                    dataTable = response.Content.ReadAsAsync<System.Data.DataTable>().Result;
                    reValue = true;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateDataTable. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : SaveToSessionContainer
        /// Purpose         : To Save Images and Files
        /// Parameters      :
        ///     Input       :
        ///                 value  - object value
        /// </summary>
        public static object SaveToSessionContainer(object value)
        {
            // The fallback is a bare object. A caller that casts the result must expect this on
            // failure.
            object reValue=new object();
           
            try
            {
                string type = "";               
                string url = ApiConfigurationManager.GetConfiguration(type, "saveToSessionContainer");
                url = string.Format(url, EncodeUrlValue(value));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<object>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.SaveToSessionContainer. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name     : IsSessionContainerNull
        /// Purpose         : Whether the Session Container is Null such as string.IsNullOrEmpty( )
        /// Parameters      :
        ///     Input       :
        ///                 value  - object value
        /// </summary>
        public static bool IsSessionContainerNull(object value)
        {
            // False is returned for both "not null" and a failed call.
            bool reValue=false;
          
            try
            {
                string type = "";
                string url = ApiConfigurationManager.GetConfiguration(type, "isSessionContainerNull");
                url = string.Format(url, EncodeUrlValue(value));
                string apiUrlProperty = _apiUrl + url;
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    delegate (object senderX, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                                                System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    };
                var response = ApiConfigurationManager.GetRequest(apiUrlProperty);
                if (response.IsSuccessStatusCode)
                {
                    reValue = response.Content.ReadAsAsync<bool>().Result;
                }
                return reValue;
            }
            catch (Exception objException)
            {
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.IsSessionContainerNull. \n", objException);
                return reValue;
            }
        }

        /// <summary>
        /// Method Name : GetXmlReaderValidationSettings
        /// Purpose     : Validate xml data is xml data
        /// Parameters  :
        ///         Output  :
        ///                 XmlReaderSettings     - object
        /// </summary>
        public static XmlReaderSettings GetXmlReaderValidationSettings()
        {
            XmlReaderSettings reValue = new XmlReaderSettings();
            try
            {
                // Setup the schema sets for the document
                reValue.ValidationType = System.Xml.ValidationType.None;
                // A null resolver stops the reader from fetching external DTDs, entities or schema
                // locations.
                reValue.XmlResolver = null;

                // Allow inline schemas
                reValue.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessInlineSchema;
                // These flags act only once ValidationType is set to Schema. With None as set
                // above, no schema validation takes place.
                reValue.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
                reValue.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;

                // Catch validation errors
                reValue.ValidationEventHandler += (sender, args) =>
                { };
                // The empty handler drops every validation event. With a handler attached,
                // validation errors no longer throw.
                return reValue;
            }
            catch (Exception objException)
            {
                // The log message names ValidateFiles, so look in the logs under that name for
                // failures from this method.
                MimeZo.Services.API.Client.CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.SecurityCommonClient.ValidateFiles. \n", objException);
                return reValue;
            }
        }

        #endregion Public Methods

        /// <summary>
        /// Shared URL escaping for query values. Convert.ToString(null) already gives "", and the
        /// ?? covers objects whose ToString returns null. For example, "a b/c?" becomes
        /// "a%20b%2Fc%3F".
        /// </summary>
        internal static string EncodeUrlValue(object value)
        {
            return Uri.EscapeDataString(Convert.ToString(value) ?? string.Empty);
        }
    }
}
