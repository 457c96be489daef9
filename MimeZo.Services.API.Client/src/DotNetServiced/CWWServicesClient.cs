using System;
using System.Net.Http;

namespace MimeZo.Services.API.Client.DotNetServiced
{
    public class CWWServicesClient
    {
        /// <summary>
        /// Loaded separately from CWWUtilClient's copy, but from the same "apiurl" key.
        /// </summary>
        static string _apiUrl = ApiConfigurationManager.GetConfiguration("", "apiurl");

        public CWWServicesClient()
        {
        }

        /// <summary>
        /// False means a failed call, an exception, or a service answering false; these look the
        /// same to the caller.
        /// </summary>
        public static bool connect(string strHost, string strServiceName)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "connect");
                cURL = string.Format(cURL, strHost, strServiceName); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.connect. \n", ex);
            }
            return returnValue;
        }

        public static string getStarted(string strServiceName, string strUnknown)
        {
            // Empty on failure, so an empty answer and a failed call look alike.
            string returnValue = string.Empty;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getStarted");
                cURL = string.Format(cURL, strServiceName, strUnknown); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    // The raw body is returned without JSON parsing, so a serialized string keeps
                    // its surrounding quotes.
                    returnValue = response.Content.ReadAsStringAsync().Result; ;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CwwServicesClient.getStarted. \n", ex);
            }
            return returnValue;
        }

        public static string getState(string strServiceName, string strUnknown)
        {
            string returnValue = string.Empty;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getState");
                cURL = string.Format(cURL, strServiceName, strUnknown); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsStringAsync().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CwwServicesClient.getState. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Takes no service name; the service's own state decides which service is checked.
        /// </summary>
        public static int getStatus()
        {
            int returnValue = 0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "getStatus");
                // Format with no arguments still parses the template, so a stray '{' in it throws
                // and is logged.
                cURL = string.Format(cURL); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.getStatus. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Like stop, this names no service and relies on state held by the service.
        /// </summary>
        public static bool start(int intWaitSeconds, bool startDependentServices)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "start");
                // bool.ToString gives "True" or "False" with a capital letter.
                cURL = string.Format(cURL, intWaitSeconds.ToString(), startDependentServices.ToString()); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.Start. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Zero is returned both on failure and when the service answers 0.
        /// </summary>
        public static int startService(string serviceName)
        {
            int returnValue = 0 ;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "startService");
                cURL = string.Format(cURL, serviceName); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.startService. \n", ex);
            }
            return returnValue;
        }

        public static bool stop(int intWaitSeconds)
        {
            bool returnValue = false;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "stop");
                // The seconds go out as a plain number; nothing here checks the range, so
                // negatives are sent as they are.
                cURL = string.Format(cURL, intWaitSeconds.ToString()); 
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<bool>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.stop. \n", ex);
            }
            return returnValue;
        }

        /// <summary>
        /// The call blocks on .Result until the service replies, so a slow stop holds the calling
        /// thread for the full HTTP timeout.
        /// </summary>
        public static int stopServiceSync(string serviceName)
        {
            int returnValue = 0;
            try
            {
                string controller = "";
                string cURL = ApiConfigurationManager.GetConfiguration(controller, "stopServiceSync");
                cURL = string.Format(cURL, serviceName); ;
                string URL = _apiUrl + cURL;

                HttpResponseMessage response = ApiConfigurationManager.GetRequest(URL);
                if (response.IsSuccessStatusCode)
                {
                    returnValue = response.Content.ReadAsAsync<int>().Result;

                }

            }
            catch (Exception ex)
            {
                CommonLogger.LogErrors("Exception occurred at DotNetServiced.CWWServicesClient.stopServiceSync. \n", ex);
            }
            return returnValue;
        }

    }
}
