using Microsoft.Win32;
using System;
using System.Net.Http;
using System.Web.Configuration;


namespace MimeZo.Services.API.Client.DotNetServiced
{
    /// <summary>
    /// Each method fills a configured route template with its arguments, sends it to the remote
    /// service, and turns any exception into a logged default result instead of throwing.
    /// </summary>
    public class CWWUtilClient
    {
        /// <summary>
        /// Read once, when the type is first used; every request URL is this base followed by a
        /// route template.
        /// </summary>
        static string _apiUrl = ApiConfigurationManager.GetConfiguration("", "apiurl");

    

        public CWWUtilClient()
        {
        }

        public enum RegistryErrors
        {
            /// <summary>
            /// The values from -2 to 2 look like they match codes the service returns, so their
            /// numbers must stay as they are.
            /// </summary>
            RegErrUnknownError = -2,
            RegErrNoError = -1,
            RegErrMachineNotFound = 0,
            RegErrKeyNotFound = 1,
            RegErrValueNotFound = 2,
            Success = RegErrNoError,
            eCWWUTIL_SUCCESS = RegErrNoError,
            Failure = RegErrUnknownError,
            KeyDoesNotExist = RegErrKeyNotFound,
            eCWWUTIL_KEY_NOT_FOUND = RegErrKeyNotFound,
            ValueDoesNotExist = RegErrValueNotFound,
            eCWWUTIL_VALUE_NOT_FOUND = RegErrValueNotFound,
            eCWWUTIL_REGISTRY_ACCESS_DENIED = 3
        }


        /// <summary>
        /// Copies the specified file from the source location to the destination
        /// directory.
        /// </summary>
        /// <param name="sourceFullFilePath">
        /// The file to copy from. e.g.: "c:\\windows\\notepad.exe"
        /// </param>
        /// <param name="destinationFullFilePath">
        /// The directory to copy the file to.
        /// </param>
        public static bool CopyFile(
            string sourceFullFilePath,
            string destinationFullFilePath)
        {
            // Stays false when the request fails or throws, so callers can't tell a failure from a
            // service answering false.
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "copyFile");
                // The template's {0} and {1} get the paths escaped for the URL, so characters
                // such as '&' or '#' reach the service intact.
                cURL = string.Format(cURL, Uri.EscapeDataString(sourceFullFilePath ?? ""), Uri.EscapeDataString(destinationFullFilePath ?? "")); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    // Blocks on .Result; a fault surfaces as an AggregateException, which the
                    // catch below logs.
                    returnValue = response.Content.ReadAsAsync<bool>().Result;

                }
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.CopyFile. \n", ex);
            }
            return returnValue;
        }

        public static int SetRegValue(
            string keyPath,
            string valueName,
            object value,
            RegistryValueKind valueKind)
        {
            // Zero is returned both on failure and when the service itself answers 0.
            int returnValue =0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "setRegValue");
                // Convert.ToString turns a null value into an empty string, and valueKind is sent
                // by name, such as "DWord", not by number.
                cURL = string.Format(cURL, keyPath, valueName, Convert.ToString(value), valueKind.ToString()); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;
                 
                }
               
            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.SetRegValue. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// regValue is passed by ref but only sent to the service; the service's answer comes back
        /// as the return value and regValue is never updated.
        /// </summary>
        public static int GetIntFromRegistry(string regKeyPath, string valueName, ref int regValue)
        {
            int returnValue = 0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getIntFromRegistry");
                // The current regValue is sent as text, for example 5 becomes "5".
                cURL = string.Format(cURL, regKeyPath, valueName, regValue.ToString()); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;
                  

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.GetIntFromRegistry. \n", ex);
            }
            return returnValue;
        }

        public static int getRemoteRegValue(
            string strServerUNC,
            RegistryHive hive,
            string keyPath,
            string keyName,
            ref object keyValue)
        {
            // Zero on failure; keyValue is never updated from the response.
            int returnValue = 0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getRemoteRegValue");
                // The hive is sent by enum name, such as "LocalMachine".
                cURL = string.Format(cURL, strServerUNC, hive.ToString(), keyPath, keyName, Convert.ToString(keyValue)); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;
                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.getRemoteRegValue. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// valueNames is never written back; its current items are sent joined by commas.
        /// </summary>
        public static int getRemoteRegValueNames(
            string strServerUNC,
            RegistryHive hive,
            string keyPath,
            ref string [] valueNames)
        {
            int returnValue = 0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getRemoteRegValueNames");
                // String.Join throws on a null array, and the catch then logs it and returns 0. A
                // name with a comma in it can't be told apart from two names once joined.
                cURL = string.Format(cURL, strServerUNC, hive.ToString(), String.Join(",", valueNames)); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;
                   

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CwwUtilClientClient.GetRemoteRegValueNames. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// If the file exists, delete it.
        /// </summary>
        /// <param name="fullFilePath"></param>
        public static bool IfFileExistsDeleteIt(string fullFilePath)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "ifFileExistsDeleteIt");
                // Only {0} is filled, so the template must have no higher placeholder, or
                // string.Format throws.
                cURL = string.Format(cURL, Uri.EscapeDataString(fullFilePath ?? "")); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;
                    

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CwwUtilClient.IfFileExistsDeleteIt. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Set the read-only file attribute on the specified file.
        /// </summary>
        /// <param name="fullFilePath">Full path to the file.</param>
        public static bool MarkFileReadOnlyAttribute(
            string fullFilePath)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "markFileReadOnlyAttribute");
                cURL = string.Format(cURL, Uri.EscapeDataString(fullFilePath ?? ""));
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;
                    

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.MarkFileReadOnlyAttribute. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Unlike the other calls, the location goes in a POST body rather than the URL, so it
        /// needs no URL escaping.
        /// </summary>
        public static bool TestFileAccess(string location)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "testFileAccess");
                // No string.Format here; the template is used as it is.
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.PostRequest(URL, location);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWUtilClient.TestFileAccess. \n", ex);
            }
            return returnValue;
        }
    }
}
