namespace MimeZo.Services.API.Client.DotNetServiced
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using MimeZo.Services.API.Client.Constants;
    using MimeZo.Services.API.Client.Models;

    /// <summary>
    /// Wrapper dotNet services for CWW Active Directory
    /// </summary>
    public class CWWActiveDirectoryClient
    {
        /// <summary>
        /// The base URL is read once when the class is first used, so a change to the "apiurl"
        /// setting only takes effect after the process restarts. Every request URL is this value
        /// followed by a configured route.
        /// </summary>
        private static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration(string.Empty, ApiConstants.BaseUrl);

        /// <summary>
        /// Checks whether the CWW server can contact the AD of a specified distinguished name.
        /// </summary>
        /// <param name="strADName">string distinguished name</param>
        /// <param name="strFQDN">string fully qualified domain name of the distinguished name</param>
        /// <param name="strWindowsName">string windows compatible name</param>
        /// <param name="error">string exception text if any</param>
        /// <returns>The result code returned by the service, or 0 on failure.</returns>
        public static int CanContactActiveDirectory(string strADName, out string strFQDN, out string strWindowsName, out string error)
        {
            // Zero is the result whenever the call fails, whether by a non-success status or an
            // exception, so callers cannot tell a failed call from a zero the service sent back.
            int rtnVal = 0;
            // The out values are set before the try block because C# requires them to be assigned
            // on every path, including the catch path. This overload never fills them from the
            // response.
            strFQDN = string.Empty;
            strWindowsName = string.Empty;
            error = string.Empty;

            try
            {
                // The empty key is passed through to the configuration lookup unchanged, in the
                // same way the base URL is read.
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.CanContactActiveDirectory);
                // The configured route is a composite format string, and placeholder {0} receives
                // the distinguished name as given. It is not escaped, so characters such as '&' or
                // '#' in the name change the meaning of the URL.
                output = string.Format(output, strADName);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // The body must deserialize as a JSON integer. If it does not, the exception
                    // is caught below and 0 is returned.
                    rtnVal = response.Content.ReadAsAsync<int>().Result;
                }

                return rtnVal;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers only ever see the default
                // value and never an error.
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.CanContactActiveDirectory. \n", ex);
                return rtnVal;
            }
        }

        /// <summary>
        /// Gets the domain controllers of the specified distinguished name.
        /// </summary>
        /// <param name="strADDistinguishedName">string distinguished name</param>
        /// <returns>Name of the domain controller</returns>
        public static string getDomainControllers(string strADDistinguishedName)
        {
            string name = string.Empty;

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainControllers);
                // The route must contain exactly one placeholder, {0}. A placeholder of {1} or
                // higher would make string.Format throw, which ends up as an empty result.
                output = string.Format(output, strADDistinguishedName);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // The raw body text is returned as it arrives. If the service sends a JSON
                    // string, the quotes stay in the value.
                    name = response.Content.ReadAsStringAsync().Result;
                }

                return name;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.getDomainControllers. \n", ex);
                return name;
            }
        }

        /// <summary>
        /// Gets the value of the specified property of the distinguished name.
        /// </summary>
        /// <param name="strADName">string distinguished name</param>
        /// <param name="strPropertyName">string name of the property</param>
        /// <returns>Value of the specified property.</returns>
        public static string getProperty(string strADName, string strPropertyName)
        {
            string property = string.Empty;

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetProperty);
                // Placeholder {0} receives the name and {1} the property name. The order of
                // arguments must match the configured route.
                output = string.Format(output, strADName, strPropertyName);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // As with the domain controllers call, this is the raw body text with no JSON
                    // decoding.
                    property = response.Content.ReadAsStringAsync().Result;
                }

                return property;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.getProperty. \n", ex);
                return property;
            }
        }

        /// <summary>
        /// Gets the queue UNC names of the printers under the distinguished name.
        /// </summary>
        /// <param name="strADName">string distinguished name</param>
        /// <param name="arrlistQueueUNCs">ArrayList reference</param>
        /// <returns>True when the queue UNC names were retrieved</returns>
        public static bool getQueueUNCNames(string strADName, out ArrayList arrlistQueueUNCs)
        {
            bool rtnVal = false;
            // The list is created before the request so that callers get an empty list rather than
            // null on every failure path.
            arrlistQueueUNCs = new ArrayList();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetQueueUNCNames);
                output = string.Format(output, strADName);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // A JSON null body would replace the empty list with null while rtnVal is
                    // still true, so callers should check for null even when the call succeeds.
                    arrlistQueueUNCs = response.Content.ReadAsAsync<ArrayList>().Result;
                    // True only means the service answered with a success status and the body
                    // deserialized. The list may still be empty.
                    rtnVal = true;
                }

                return rtnVal;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.getQueueUNCNames. \n", ex);
                return rtnVal;
            }
        }

        /// <summary>
        /// Gets the domain users' details from the distinguished name series using Active Directory.
        /// </summary>
        /// <param name="path">string distinguished name</param>
        /// <param name="subtree">bool - specifies whether to search the subtree</param>
        /// <returns>Generic list of Domain User from the specified distinguished name object.</returns>
        public static List<DomainUserModel> GetDomainUsersAD(string path, bool subtree)
        {
            List<DomainUserModel> rtnValue = new List<DomainUserModel>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainUsersAD);
                // The subtree flag is formatted with bool.ToString(), so the URL gets "True" or
                // "False" with a capital letter.
                output = string.Format(output, path, subtree);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // This replaces the empty default. A JSON null body would make the method
                    // return null.
                    rtnValue = response.Content.ReadAsAsync<List<DomainUserModel>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetDomainUsersAD. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Gets the users of the groups under the specified distinguished name that match the property name.
        /// </summary>
        /// <param name="path">string distinguished name</param>
        /// <param name="subtree">bool - specifies whether to search the subtree</param>
        /// <param name="propertyName">string name of the property</param>
        /// <returns>Generic list of DomainUserModel from the specified distinguished name object.</returns>
        public static List<DomainUserModel> GetDomainGroupUsersAD(string path, bool subtree, string propertyName)
        {
            List<DomainUserModel> rtnValue = new List<DomainUserModel>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainGroupUsersAD);
                // Placeholder {0} receives the path, {1} the subtree flag as "True" or "False",
                // and {2} the property name.
                output = string.Format(output, path, subtree, propertyName);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    rtnValue = response.Content.ReadAsAsync<List<DomainUserModel>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetDomainGroupUsersAD. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Gets the properties of the group users under the specified distinguished name.
        /// </summary>
        /// <param name="path">string distinguished name</param>
        /// <param name="subtree">bool - specifies whether to search the subtree</param>
        /// <returns>Dictionary of string name and value property from the specified distinguished name object.</returns>
        public static IList<IDictionary<string, string>> GetDomainGroupUsersPropertyAD(string path, bool subtree)
        {
            IList<IDictionary<string, string>> rtnValue = new List<IDictionary<string, string>>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainGroupUsersPropertyAD);
                output = string.Format(output, path, subtree);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // The response is deserialized to the interface type IList<IDictionary<...>>,
                    // and Json.NET maps those interfaces to concrete List and Dictionary types.
                    rtnValue = response.Content.ReadAsAsync<IList<IDictionary<string, string>>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetDomainGroupUsersPropertyAD. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Gets groups from the specified distinguished name details of the domain.
        /// </summary>
        /// <param name="path">string distinguished name</param>
        /// <returns>Generics list of DomainGroupModel from the specified distinguished name object.</returns>
        public static List<DomainGroupModel> GetDomainGroupsAD(string path)
        {
            List<DomainGroupModel> rtnValue = new List<DomainGroupModel>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainGroupsAD);
                output = string.Format(output, path);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    rtnValue = response.Content.ReadAsAsync<List<DomainGroupModel>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetDomainGroupsAD. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Gets the available domains from the Active Directory.
        /// </summary>
        /// <returns>Dictionary of the string name and string value domain details.</returns>
        public static Dictionary<string, string> GetDomainsAD()
        {
            Dictionary<string, string> rtnValue = new Dictionary<string, string>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetDomainsAD);
                // There are no format arguments here, but string.Format still parses the route.
                // Braces in the route must be doubled, or this call throws.
                output = string.Format(output);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    // Duplicate keys in the JSON object do not throw. The Json.NET default keeps
                    // the last value.
                    rtnValue = response.Content.ReadAsAsync<Dictionary<string, string>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetDomainsAD. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Gets the active directory objects found in the specified path with the specified filter.
        /// </summary>
        /// <param name="path">string type location of the active directory</param>
        /// <param name="filter">string type of the search active directory</param>
        /// <returns>Generic list of Active Directory Entity with the list of Active directory that is searched from the specified path and filter combination.</returns>
        public static List<ActiveDirectoryEntityModel> GetActiveDirectoryObjects(string path, string filter)
        {
            List<ActiveDirectoryEntityModel> rtnValue = new List<ActiveDirectoryEntityModel>();

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.GetActiveDirectoryObjects);
                // The filter is escaped before it is put into the URL, so characters that are
                // reserved in an LDAP search filter, such as '&' or '=', reach the service intact.
                output = string.Format(output, path, Uri.EscapeDataString(filter ?? string.Empty));
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                if (response.IsSuccessStatusCode)
                {
                    rtnValue = response.Content.ReadAsAsync<List<ActiveDirectoryEntityModel>>().Result;
                }

                return rtnValue;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.GetActiveDirectoryObjects. \n", ex);
                return rtnValue;
            }
        }

        /// <summary>
        /// Tests credentials against the active directory at the specified path.
        /// </summary>
        /// <param name="path">string type location of the AD or active directory assigned</param>
        /// <returns>Boolean status success or failure of the specified path in the active directory.</returns>
        public static bool TestCredential(string path)
        {
            bool result = false;

            try
            {
                const string key = "";
                string output = ApiConfigurationManager.GetConfiguration(key, ApiConstants.TestCredential);
                output = string.Format(output, path);
                string url = _apiUrl + output;
                var response = ApiConfigurationManager.GetRequest(url);
                // Only the HTTP status decides the result and the body is never read. Any failure,
                // including a network exception, gives false.
                if (response.IsSuccessStatusCode)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

                return result;
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.TestCredential. \n", ex);
                return result;
            }
        }

        /// <summary>
        /// Checks whether the CWW server can contact the AD of a specified distinguished name.
        /// This method is callable from Codeword
        /// </summary>
        /// <param name="strADName">string distinguished name</param>
        /// <param name="useComCredentials"> BOOLEAN check if we need to consume comconnect credentials or login user</param>
        /// <param name="userCodeword">string CodewordUserName, i.e. the name of the signed in user</param>
        /// <param name="username">string User name</param>
        /// <param name="strFQDN">string fully qualified domain name of the distinguished name</param>
        /// <param name="strWindowsName">string windows compatible name</param>
        /// <param name="error">string exception text if any</param>
        /// <returns>The result code returned by the service, or 0 on failure.</returns>
        public static int Cww42CanContactActiveDirectory(string strADName, bool useComCredentials, string userCodeword, string username, out string strFQDN, out string strWindowsName, out string error)
        {
            int rtnVal = 0;
            strFQDN = string.Empty;
            strWindowsName = string.Empty;
            error = string.Empty;

            try
            {
                var key = "";
                var serviceSubUrl = ApiConfigurationManager.GetConfiguration(key, ApiConstants.Cww42CanContactActiveDirectory);
                // Placeholder {0} receives the name, {1} the flag as "True" or "False", {2} the
                // user's Codeword name and {3} the username. Any change to this order must also be
                // made in the configured route.
                serviceSubUrl = string.Format(serviceSubUrl, strADName, useComCredentials, userCodeword, username);
                var serviceUrl = _apiUrl + serviceSubUrl;
                var response = ApiConfigurationManager.GetRequest(serviceUrl);
                if (response.IsSuccessStatusCode)
                {
                    // The body must be a JSON object with Item1 to Item4, which is how Json.NET
                    // serializes a Tuple. A missing item stays as its default, so the out strings
                    // can come back null rather than empty.
                    var output = response.Content.ReadAsAsync<Tuple<int, string, string, string>>().Result;
                    rtnVal = output.Item1;
                    strFQDN = output.Item2;
                    strWindowsName = output.Item3;
                    error = output.Item4;
                }

                return rtnVal;
            }

            catch (Exception ex)
            {
                // The log text names CanContactActiveDirectory rather than this method, so a
                // search of the logs for Cww42CanContactActiveDirectory will not find it.
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.CanContactActiveDirectory. \n", ex);
                return rtnVal;
            }
        }

        /// <summary>
        /// Gets the queue UNC names of the printers under the distinguished name.
        /// This method is callable from Codeword
        /// </summary>
        /// <param name="strADName">string distinguished name</param>
        /// <param name="useComCredentials"> BOOLEAN check if we need to consume comconnect credentials or login user</param>
        /// <param name="userCodeword">string CodewordUserName, i.e. the name of the signed in user</param>
        /// <param name="username">string User name</param>
        /// <param name="arrlistQueueUNCs">ArrayList reference</param>
        /// <returns>The success flag returned by the service</returns>
        public static bool Cww42GetQueueUNCNames(string strADName, bool useComCredentials, string userCodeword, string username, out ArrayList arrlistQueueUNCs)
        {
            bool rtnVal = false;
            arrlistQueueUNCs = new ArrayList();

            try
            {
                var key = "";
                var serviceSubUrl = ApiConfigurationManager.GetConfiguration(key, ApiConstants.Cww42GetQueueUNCNames);
                serviceSubUrl = string.Format(serviceSubUrl, strADName, useComCredentials, userCodeword, username);
                var serviceUrl = _apiUrl + serviceSubUrl;
                var response = ApiConfigurationManager.GetRequest(serviceUrl);
                if (response.IsSuccessStatusCode)
                {
                    // Item1 is the success flag sent by the service, so the result can be false
                    // even with a 200 status. Item2 can be null, and it replaces the empty list.
                    var output = response.Content.ReadAsAsync<Tuple<bool, ArrayList>>().Result;
                    arrlistQueueUNCs = output.Item2;
                    rtnVal = output.Item1;
                }

                return rtnVal;
            }

            catch (Exception ex)
            {
                // The log text names getQueueUNCNames, which is the same text the non-Cww42
                // overload uses.
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWActiveDirectoryClient.getQueueUNCNames. \n", ex);
                return rtnVal;
            }
        }
    }
}
