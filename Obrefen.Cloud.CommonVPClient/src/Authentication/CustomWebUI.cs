using Microsoft.Identity.Client.Extensibility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Obrefen.Cloud.CommonVPClient.Properties;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Loopback web UI for MSAL. It opens the system browser and waits for a single redirect
    /// request on the redirect URI.
    /// </summary>
    internal class CustomWebUI : ICustomWebUi
    {
        private HttpListener _httpListener;
        public async Task<Uri> AcquireAuthorizationCodeAsync(Uri authorizationUri, Uri redirectUri, CancellationToken cancellationToken)
        {
            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(redirectUri.ToString());
            // The listener starts before the browser opens so the redirect cannot arrive before
            // anyone is listening.
            _httpListener.Start();
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = authorizationUri.ToString(),
                    UseShellExecute = true,
                    LoadUserProfile = true
                });
                Dictionary<string, string>? translationStrings = GetAllTranslations("SDE_SUCCESSFULLY_AUTHENTICATED_CAN");
                string translations = string.Empty;
                // With no translations, an empty string is inserted into the script, leaving "var
                // translations = ;", which is a script error, so no message is shown.
                if (translationStrings.Count > 0)
                {
                    translations = JsonConvert.SerializeObject(translationStrings);
                }
                // This waits for exactly one request, which is assumed to be the redirect carrying
                // the authorization code.
                var context = await _httpListener.GetContextAsync();
                var response = context.Response;

                // The browser's language is lowercased and "_" becomes "-". For example, "pt_BR"
                // becomes "pt-br", which falls back to "pt" and then "en". The tab closes after
                // 2000 ms.
                string responseString = @"<html><head><title>Obrefen Workplace Cloud</title></head><body><div id=""message""></div><script>var translations  = " + translations + "; " + "var message=((b=navigator.languages?navigator.languages[0]:navigator.language||navigator.userLanguage||\"en-US\").toLowerCase().replace(\"_\",\"-\"),translations[b]||translations[b.split(\"-\")[0]]||translations[\"en\"]); " +
                    "document.getElementById('message').innerHTML=message; setTimeout(function() { window.close(); }, 2000);</script></body></html>";
                var buffer = Encoding.UTF8.GetBytes(responseString);
                response.ContentLength64 = buffer.Length;
                await response.OutputStream.WriteAsync(buffer, 0, buffer.Length);
                response.Close();
                // MSAL reads the code or the error from the query of the returned URL.
                return context.Request.Url;
            }
            finally
            {
                CloseListener();
            }
        }

        /// <summary>
        /// Close errors are swallowed, since this may run twice: once here and once from the
        /// helper. If the listener was never created, this throws, and the error is swallowed too.
        /// </summary>
        public void CloseListener()
        {
            try
            {
                if (_httpListener.IsListening)
                {
                    _httpListener.Stop();
                }

                _httpListener.Close();
            }
            catch (Exception)
            {
            }
        }

        private static Dictionary<string, string> GetAllTranslations(string translationEnum)
        {
            Dictionary<string, string> translations = new Dictionary<string, string>();
            // Keys must match the lowercased browser language or its first segment, so "en" has to
            // stay as the final fallback.
            string[] cultureCodes = { "en", "ar", "ca", "cs-cz", "da", "de", "el", "en-gb", "es", "fi", "fr", "hu-hu", "it", "ja", "nb", "nl", "no", "pl-pl", "pt", "ro", "ru-ru", "sv-sv", "sv", "tr-tr" };
            ResourceManager resourceManager = new ResourceManager("Obrefen.Cloud.CommonVPClient.Properties.Strings", Assembly.GetExecutingAssembly());

            foreach (var code in cultureCodes)
            {
                try
                {
                    // A culture without its own resource falls back to the neutral string. Invalid
                    // culture codes throw and are skipped.
                    string translatedString = resourceManager.GetString(translationEnum, new CultureInfo(code));
                    translations.Add(code, translatedString);
                }
                catch
                {
                }
            }
            return translations;
        }
    }
}
