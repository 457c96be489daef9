/*
 * Reads a device's configuration web page and posts it back as a form. getData trims the host to a
 * bare name or address, picks http or https and a port from a Device lookup, downloads f_all.htm
 * with the given credentials and hands the page to parseCloneData. parseCloneData returns a
 * "name=value&" string built from the page's filled fields, plus the form's post path. sendData
 * takes that string, that path and a host of its own, posts the data and reports the HTTP status.
 * Each request sets its own timeout, cache policy and certificate callback, but the TLS flags are
 * added to the process-wide ServicePointManager.
 */
using Obrefen.CWW.Discovery.Http;

namespace Obrefen.CWW.CWWLib
{
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Data;
    using System.Net;
    using System.IO;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// Keeps no instance state, so getData and sendData can be called in any order; only the post
    /// path and form string returned by getData link them.
    /// </summary>
    public class ClonePhaserHttp
    {
        public const string URLClonePhaser = "f_all.htm";

        /// <summary>
        /// Returns the parsed form string and the post path on success, and "" on a WebException;
        /// postUrl stays "" unless a page is parsed. status stays Unused when no response arrives,
        /// and exceptions other than WebException reach the caller.
        /// </summary>
        public string getData(string sourceHost, string username, System.Security.SecureString password, out string postUrl, out HttpStatusCode status)
        {
            postUrl = "";

            status = HttpStatusCode.Unused;
            // An IPv6 host comes bracketed, with its port after the bracket; the loop below
            // brackets it again.
            if (sourceHost.StartsWith("[") && sourceHost.IndexOf("]") > 0)
            {
                // "[fe80::1]:443" becomes "fe80::1", dropping the port along with the brackets.
                sourceHost = sourceHost.Substring(1, sourceHost.IndexOf("]") - 1);
            }
            else if (sourceHost.IndexOf(":") >= 0 && sourceHost.IndexOf(":") == sourceHost.LastIndexOf(":"))
            {                
                sourceHost = sourceHost.Substring(0, sourceHost.IndexOf(":"));
            }
            Uri targetUri = null;

            Device dev = new Device();

            string strPageData = "";

            // At most two attempts; the second runs only after the first fails to connect.
            for (int tryAll = 0; tryAll < 2; tryAll++)
            {
                string http = "";
                // Taken before brackets and a port are added, so a retry can rebuild the URI from
                // the plain host.
                string sourceHostWithoutPort = sourceHost;
                HttpConfiguration httpConfig = dev.GetHttpConfiguration(sourceHost);

                System.Net.IPAddress outIp;
                if (System.Net.IPAddress.TryParse(sourceHost, out outIp))
                {
                    // in case of sourceHost being a valid ipv6 address, we need to add the [](square brackets) to the ip.
                    if (outIp.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                    {
                        sourceHost = "[" + sourceHost + "]";
                    }
                }
                else
                {
                    //sourceHost is not a valid ip, continue since the device can be added with a hostname.
                }

                if (httpConfig.httpPort > 1)
                {
                    http = "http://";
                    sourceHost = sourceHost + ":" + httpConfig.httpPort;
                    targetUri = new Uri(String.Format(http + "{0}/{1}", sourceHost, URLClonePhaser));

                    if (httpConfig.httpsPort > 1)
                    {
                        sourceHost = sourceHostWithoutPort;
                        http = "https://";
                        sourceHost = sourceHostWithoutPort + ":" + httpConfig.httpsPort;
                        targetUri = new Uri(String.Format(http + "{0}/{1}", sourceHost, URLClonePhaser));
                    }
                }
                else
                {
                    http = "http://";
                    sourceHost = sourceHost + ":80";
                    targetUri = new Uri(string.Format(http + "{0}/{1}", sourceHost, URLClonePhaser));
                }

                // The |= keeps protocols already enabled and adds these, and the setting holds for
                // all later requests in the process, not just this one.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

                HttpWebRequest mWebRequest = (HttpWebRequest)HttpWebRequest.Create(targetUri);

                mWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
                // The credentials are offered when the server answers with an authentication
                // challenge.
                mWebRequest.Credentials = new NetworkCredential(username, password);
                // Reload forces a fresh fetch from the device instead of a cached copy of the
                // page.
                mWebRequest.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.Reload);
                // In milliseconds, so an unreachable device fails after 15 seconds.
                mWebRequest.Timeout = 15000;
                // The device's own certificate is accepted for this request alone, not for every connection of the process.
                mWebRequest.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;


                strPageData = "";

                try
                {
                    using (HttpWebResponse webResponse = (HttpWebResponse)mWebRequest.GetResponse())
                    {
                        using (Stream streamResponse = webResponse.GetResponseStream())
                        {
                            using (StreamReader streamRead = new StreamReader(streamResponse, Encoding.UTF8))
                            {
                                strPageData = SecurityCommonDb.GetFileContent(streamRead);
                                status = webResponse.StatusCode;
                                webResponse.Close();
                                streamRead.Close();
                                streamResponse.Close();

                                // Returns on the first successful response, so the loop never
                                // makes a second attempt after a page was read.
                                return parseCloneData(strPageData, out postUrl);
                            }
                        }
                    }
                }
                catch (WebException webex)
                {
                    if (webex.Response != null)
                    {
                        // A WebException carrying a response still yields its HTTP status, such as
                        // 401, to the caller.
                        status = ((HttpWebResponse)webex.Response).StatusCode;
                        webex.Response.Close();
                    }

                    // Every WebException is logged, including one that leads to a retry.
                    ErrorLog.getInstance().logError(webex);
                    // The retry depends on this exact English message text; a timeout or any other
                    // message ends the call at once.
                    if (tryAll < 1
                        && webex.Message.Equals("Unable to connect to the remote server"))
                    {
                        httpConfig = dev.GetHttpPortFromDevice(sourceHostWithoutPort);
                        // Resets the host, which already has ":port" appended, so the next pass
                        // does not append a second port.
                        sourceHost = sourceHostWithoutPort;
                        continue;
                    }

                    // Ends the call; postUrl keeps its initial "".
                    return "";
                }
            }
            return parseCloneData(strPageData, out postUrl);
        }

        /// <summary>
        /// Text inputs are collected first, then selects, then checkboxes, so pairs follow that
        /// order and not page order. Each pair ends with "&amp;", including the last.
        /// </summary>
        private string parseCloneData(string rawString, out string postURL)
        {
            string strBogusStart = "&";
            Regex regex = new Regex(@"[\n\r\f]+");
            // Removes every newline, carriage return and form feed, so the page is matched as one
            // line and multi-line values lose their breaks.
            String formdata = regex.Replace(rawString, @"");

            String formParams = "";


            // extract the printer's POST URL
            regex = new Regex("<\\s*FORM\\s+ENCTYPE=\"x-www-form-encoded\"\\s+METHOD=\"POST\"\\s+ACTION=\"http://[\\d\\.:]*/Forms/f_all[_]*[\\w]*\"\\s*>");
            Match match = regex.Match(formdata);
            regex = new Regex(@"/Forms/f_all[_]*[\w]*");
            // With no form match, match.Value is "" and postURL becomes "". Otherwise a path such
            // as "/Forms/f_all_1" is cut from the action.
            postURL = regex.Match(match.Value).Value;

            // match each <INPUT type="TEXT" name="" size="" maxlength="" value="" /> field
            string pattern = @"<\s*INPUT\s+TYPE=""TEXT""\s+NAME=""(?<name>\w+)""\s+SIZE=""\w+""\s+MAXLENGTH=""\w+""\s+VALUE=""(?<value>[^""]*)""\s*>";
            // Only inputs with TYPE, NAME, SIZE, MAXLENGTH and VALUE in this order match. For
            // example, NAME="Loc" with VALUE="Lab" yields "Loc=Lab&", and an empty value still
            // yields "Loc=&".
            regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            Match matchInput = regex.Match(formdata);
            while (matchInput.Success)
            {
                // build form POST data:
                String name = matchInput.Groups["name"].Value;
                // Names and values pass through SecurityCommon.HttpUtilityHtmlEncode before being
                // appended.
                formParams += SecurityCommon.HttpUtilityHtmlEncode(name) + "=";
                String value = matchInput.Groups["value"].Value;
                formParams += SecurityCommon.HttpUtilityHtmlEncode(value) + strBogusStart;
                matchInput = matchInput.NextMatch();
            }

            // match <SELECT> fields where a value other than the 1st (default) is selected:
            pattern = @"<\s*SELECT\s+NAME=""(?<name>\w+)""\s+SIZE=""\w+""\s*>" +
                @"((\s*<\s*OPTION\s*VALUE=[A-Za-z0-9]*\s*>[^<>]*)|(\s*<\s*OPTION\s*>[^<>]*))*" +
                @"((\s*<\s*OPTION\s*VALUE=(?<value>[A-Za-z0-9]*)\s+SELECTED\s*>)|(\s*<\s*OPTION\s+SELECTED\s*>[^<>]*))";
            // A select matches only when some option is marked SELECTED. The options before it may
            // be none, so a selected first option matches too.
            regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            Match matchSelect = regex.Match(formdata);
            while (matchSelect.Success)
            {
                // <SELECT NAME="PFmt" SIZE="1"> 
                // <OPTION VALUE=R1 SELECTED> 1 Raster
                // <OPTION VALUE=L2> L2 Language
                // (</SELECT>)

                // translate <OPTION <value> SELECTED> tags into [NAME]=[value] pairs
                String name = matchSelect.Groups["name"].Value;
                formParams += SecurityCommon.HttpUtilityHtmlEncode(name) + "=";
                // The value group is filled only by the "VALUE=x SELECTED" branch; an "<OPTION
                // SELECTED>" without VALUE gives an empty value, as in "PFmt=&". Unquoted values
                // must be letters or digits.
                String value = matchSelect.Groups["value"].Value;
                formParams += SecurityCommon.HttpUtilityHtmlEncode(value) + strBogusStart;
                matchSelect = matchSelect.NextMatch();
            }

            // match <INPUT type="checkbox" name="Xfer" CHECKED>
            pattern = @"<\s*INPUT\s+TYPE=""CHECKBOX""\s+NAME=""(?<name>\w+)""\s+CHECKED\s*>";
            // Unchecked boxes never match, so they are left out of the result entirely rather than
            // sent as off.
            regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            Match matchCheck = regex.Match(formdata);
            while (matchCheck.Success)
            {
                //<INPUT type="checkbox" name="Xfer" CHECKED>
                // checkbox was checked, translate into [NAME]=on string
                String name = matchCheck.Groups["name"].Value;
                // "Xfer" checked becomes "Xfer=on&".
                formParams += SecurityCommon.HttpUtilityHtmlEncode(name) + "=on" + strBogusStart;
                matchCheck = matchCheck.NextMatch();
            }

            return formParams;
        }

        /// <summary>
        /// Posts the provided form data to the target server.
        /// </summary>
        /// <param name="postData">Form data to be posted</param>
        /// <param name="postUrl">Url of server to post form data.</param>
        /// <param name="targetHost">Target host.</param>
        /// <param name="username">Username to use for authentication</param>
        /// <param name="password">Password to use for authentication</param>
        public void sendData(string postData, string postUrl, string targetHost, bool useHttps,
                                string username, string password, out HttpStatusCode status)
        {
            // Drops one leading slash so the "{0}/{1}" format does not produce "//".
            if (postUrl.StartsWith("/"))
            {
                postUrl = postUrl.Substring(1);
            }
            string http = "http://";
            if (useHttps)
            {
                http = "https://";
            }
            http += "{0}/{1}";

            status = HttpStatusCode.Unused;
            Uri target = new Uri(String.Format(http, targetHost, postUrl));
            // ASCII encoding turns any non-ASCII character into "?", and it makes one byte per
            // character, so ContentLength equals the string length.
            byte[] byteArray = Encoding.ASCII.GetBytes(postData);

            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11;

            HttpWebRequest mWebRequest = (HttpWebRequest)HttpWebRequest.Create(target);

            mWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";
            mWebRequest.Method = "POST";
            mWebRequest.Credentials = new NetworkCredential(username, password);
            mWebRequest.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.Reload);
            mWebRequest.Timeout = 15000;
            mWebRequest.ContentType = "application/x-www-form-urlencoded";
            mWebRequest.ContentLength = byteArray.Length;
            // The device's own certificate is accepted for this request alone, not for every connection of the process.
            mWebRequest.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;

            try
            {
                // The body is written before GetResponse is called, since the request stream must
                // be filled before the response is read.
                using (Stream dataStream = mWebRequest.GetRequestStream())
                {
                    // Write the data to the request stream.  
                    dataStream.Write(byteArray, 0, byteArray.Length);

                    dataStream.Close();
                    using (HttpWebResponse webResponse = (HttpWebResponse)mWebRequest.GetResponse())
                    {
                        using (Stream resultStream = webResponse.GetResponseStream())
                        {
                            using (StreamReader streamRead = new StreamReader(resultStream, Encoding.UTF8))
                            {
                                string strPageData = SecurityCommonDb.GetFileContent(streamRead);
                                status = webResponse.StatusCode;
                                streamRead.Close();
                            }

                            resultStream.Close();
                        }
                        webResponse.Close();
                    }
                }
            }
            catch (WebException webex)
            {
                // Without a response, as on a refused connection, status stays Unused.
                if (webex.Response != null)
                {
                    status = ((HttpWebResponse)webex.Response).StatusCode;
                    webex.Response.Close();
                }
            }
            catch (ObjectDisposedException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.Net.ProtocolViolationException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.InvalidOperationException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.NotSupportedException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.ArgumentNullException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.ArgumentException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (System.OutOfMemoryException)
            {
                // Each listed failure other than WebException is reported as 503
                // ServiceUnavailable; unlisted exceptions reach the caller.
                status = HttpStatusCode.ServiceUnavailable;
            }
            catch (IOException)
            {
                status = HttpStatusCode.ServiceUnavailable;
            }

        }

    }
}
