/*
 * Reads settings from a JSON file and sends HTTP requests whose scheme and port come from those
 * settings. Every getter re-reads and re-parses the file on each call, so edits to it are picked
 * up without a restart. The three request helpers share one HttpClient and follow the same steps.
 * Each looks up httpsPort, puts it into the caller's URL template and sends over https. Only if
 * nothing accepts that connection does it repeat the request with httpPort over plain http. The
 * helpers block on the async calls and return the response whatever its status code, and any
 * exception goes back to the caller.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using MimeZo.Services.API.Client.Models;

namespace MimeZo.Services.API.Client
{
    public class ApiConfigurationManager
    {
        /// <summary>
        /// File name that is combined with the caller's appPath. With an empty appPath,
        /// Path.Combine returns just this name, so the file is resolved against the current working
        /// directory.
        /// </summary>
        public static string configFilePath = "XDM.API.config.json";
        /// <summary>
        /// One client is shared by every request helper for the life of the process. Automatic
        /// decompression hands back gzip or deflate bodies already expanded.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient(new HttpClientHandler()
        {
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            Proxy = null
        });

        /// <summary>
        /// Returns the value under Key inside the "xdm.api" object, or null if that key is absent.
        /// The existence check looks in the current working directory, not in appPath. When the
        /// file is not there, any appPath given is replaced by the Bin folder under the install
        /// directory from GetPath.
        /// </summary>
        public static string GetConfiguration(string appPath, string Key)
        {
            // For  Windows logging/dll only
            if (!File.Exists("XDM.API.config.json"))
                appPath = Path.Combine(GetPath(), "Bin");
            var readText = File.ReadAllText(System.IO.Path.Combine(appPath, configFilePath));
            var json = JObject.Parse(readText);
            return json["xdm.api"][Key]?.ToString();
        }

        /// <summary>
        /// Fills the model from top-level keys of the file under model.AppPath. The logger URL and
        /// log file path are always overwritten, while a type the caller already set wins over the
        /// configured default.
        /// </summary>
        public static void GetLoggerConfiguration(LoggerModel model)
        {
            var readText = File.ReadAllText(Path.Combine(model.AppPath, configFilePath));
            var json = JObject.Parse(readText);
            model.URL = json["xdm.logger.url"]?.ToString();
            if (string.IsNullOrWhiteSpace(model.Type))
                model.Type = json["xdm.default.logtype"]?.ToString();
            model.LogfilePath = json["xdm.logger.logfilepath"]?.ToString();
        }

        public static string GetDefaultLogType(string appPath, string Key)
        {
            var readText = File.ReadAllText(System.IO.Path.Combine(appPath, configFilePath));
            var json = JObject.Parse(readText);
            return json["xdm.default.logtype"]?.ToString();
        }

        public static string GetLogfilePath(string appPath)
        {
            var readText = File.ReadAllText(System.IO.Path.Combine(appPath, configFilePath));
            var json = JObject.Parse(readText);
            return json["xdm.logger.logfilepath"]?.ToString();
        }

        public static bool IsVerboseEnabled(string appPath, string key)
        {
            var readText = File.ReadAllText(System.IO.Path.Combine(appPath, configFilePath));
            var json = JObject.Parse(readText);
            // Convert.ToBoolean accepts "true" or "false" in any letter case. A missing key gives
            // null, which converts to false, and any other text throws FormatException.
            return Convert.ToBoolean(json[key]?.ToString());
        }

        public static HttpResponseMessage GetRequest(string url)
        {
            try
            {
                string ports = string.Empty;
                try
                {
                    // Only the first entry of a semicolon-separated list is used. For example,
                    // "8443;9443" gives "8443", which becomes ":8443", while "443" becomes empty
                    // so the default https port stays implicit.
                    ports = GetConfiguration("", "httpsPort").Split(';')[0];
                    ports = ports != "443" ? ":" + ports : "";
                    var completeURL = string.Format("https://" + url, ports);
                    return _httpClient.GetAsync(completeURL).GetAwaiter().GetResult();
                }
                catch (HttpRequestException ex) when (NothingListens(ex))
                {
                    // Reached only when the https attempt could not connect at all. The same
                    // template is then filled from httpPort and sent over http, where 80 likewise
                    // drops the suffix.
                    ports = GetConfiguration("", "httpPort").Split(';')[0];
                    ports = ports != "80" ? ":" + ports : "";
                    var completeURL = string.Format("http://" + url, ports);
                    return _httpClient.GetAsync(completeURL).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex) when
             (ex is SqlException ||
            ex is ArgumentException ||
            ex is ArgumentNullException ||
            ex is InvalidOperationException ||
            ex is NullReferenceException ||
            ex is ArgumentOutOfRangeException ||
            ex != null)
            {
                // The filter's last term matches any non-null exception, so every failure from
                // either attempt or from reading the configuration ends here and is rethrown to
                // the caller.
                throw ex;
            }
           
        }

        /// <summary>
        /// Follows the same flow as GetRequest but posts data through PostAsJsonAsync, so the
        /// string travels as a JSON string value rather than as raw text.
        /// </summary>
        public static HttpResponseMessage PostRequest(string url, string data)
        {
            try
            {
                string ports = string.Empty;
                try
                {
                    ports = GetConfiguration("", "httpsPort").Split(';')[0];
                    ports = ports != "443" ? ":" + ports : "";
                    var completeURL = string.Format("https://" + url, ports);
                    return _httpClient.PostAsJsonAsync(completeURL, data).GetAwaiter().GetResult();
                }
                catch (HttpRequestException ex) when (NothingListens(ex))
                {
                    ports = GetConfiguration("", "httpPort").Split(';')[0];
                    ports = ports != "80" ? ":" + ports : "";
                    var completeURL = string.Format("http://" + url, ports);
                    return _httpClient.PostAsJsonAsync(completeURL, data).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex) when
             (ex is SqlException ||
            ex is ArgumentException ||
            ex is ArgumentNullException ||
            ex is InvalidOperationException ||
            ex is NullReferenceException ||
            ex is ArgumentOutOfRangeException ||
            ex != null)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Follows the same flow with a ready-made body, and the same StringContent instance is
        /// handed to the http retry.
        /// </summary>
        public static HttpResponseMessage PostAsyncRequest(string url, StringContent data)
        {
            try
            {
                string ports = string.Empty;
                try
                {
                    ports = GetConfiguration("", "httpsPort").Split(';')[0];
                    ports = ports != "443" ? ":" + ports : "";
                    var completeURL = string.Format("https://" + url, ports);
                    return _httpClient.PostAsync(completeURL, data).GetAwaiter().GetResult();
                }
                catch (HttpRequestException ex) when (NothingListens(ex))
                {
                    ports = GetConfiguration("", "httpPort").Split(';')[0];
                    ports = ports != "80" ? ":" + ports : "";
                    var completeURL = string.Format("http://" + url, ports);
                    return _httpClient.PostAsync(completeURL, data).GetAwaiter().GetResult();
                }
            }
            catch (Exception ex) when 
            (ex is SqlException ||
            ex is ArgumentException ||
            ex is ArgumentNullException ||
            ex is InvalidOperationException ||
            ex is NullReferenceException ||
            ex is ArgumentOutOfRangeException ||
            ex != null)
            {
                throw ex;
            }
            
        }        
     
        /// <summary>
        /// True where the https port refused the connection; a TLS or certificate failure is not
        /// retried in plain text.
        /// </summary>
        private static bool NothingListens(HttpRequestException ex)
        {
            // Both forms of a refused connection are recognised: a wrapped WebException with
            // ConnectFailure or a wrapped SocketException with ConnectionRefused. Any other
            // failure, such as a TLS error, goes straight to the caller.
            return (ex.InnerException as WebException)?.Status == WebExceptionStatus.ConnectFailure
                || (ex.InnerException as System.Net.Sockets.SocketException)?.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused;
        }

        /// <summary>
        /// For  Windows logging/dll only
        /// </summary>
        private static string GetPath()
        {
            // On a 64-bit OS the key is read under WOW6432Node.
            string descriptorKeyName = @"SOFTWARE\" + ((Environment.Is64BitOperatingSystem) ? "WOW6432Node\\" : "") + @"Obrefen\CentreWare Web\";
            // The literal fallback applies only when the key exists but has no InstallDir value.
            // If the key itself is absent, Registry.GetValue returns null and Convert.ToString
            // turns that into an empty string, so GetConfiguration then looks in a relative "Bin"
            // folder.
            return Convert.ToString(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + descriptorKeyName, "InstallDir", @"C:\Program Files\Obrefen\CentreWare Web"));
        }
    }
}
