using System;
using System.Collections.Generic;
using System.Linq;
using MimeZo.Discovery.CommunicationProtocol.Entities;
using Obrefen.Net.Protocol.Http;

namespace MimeZo.Discovery.CommunicationProtocol.Http
{
    public class HttpProtocolManager
    {

        public static HTTPCommunicationSystem GetValuesFromDevice(HTTPCommunicationSystem commSystem)
        {
            Dictionary<string, string> httpResponses = new Dictionary<string, string>();
            // Each distinct GET URL is fetched only once, however many mapped properties read from
            // it. If two mappings share a page, it is requested once and parsed twice.
            List<string> getUrlList = commSystem.ProtocolMap.Select(mapping => mapping.HTTPProtocolMap.HTTPProtocolProperties.GetURL).Distinct().ToList();

            IHttpDeviceAccess httpAccess = HttpAccessObjectFactory.Create(commSystem.CommunicationMode);
            HttpRequest webRequest = BuildHttpRequestParams(commSystem);

            foreach (string url in getUrlList)
            {
                webRequest.HttpAddress = BuildWebPageUrl(commSystem, url);
                HttpResponse response = httpAccess.GetWebPage(webRequest);
                // Dictionary.Add throws on a duplicate key. The Distinct above keeps the URLs
                // unique, so each URL gets exactly one stored response.
                httpResponses.Add(url, response.ResponseString);
            }

            foreach (DevicePropertyHTTPProtocolMap mapProp in commSystem.ProtocolMap)
            {
                try
                {
                    // Every GetURL in the map was fetched above, so this lookup finds an entry for
                    // each mapping.
                    string strResponse = httpResponses[mapProp.HTTPProtocolMap.HTTPProtocolProperties.GetURL];
                    // A fresh response object is attached before parsing. Any error status set by
                    // an earlier call on this mapping is discarded here.
                    mapProp.HTTPResponse = new HTTPCommunicationResponse();

                    switch (mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParsingType)
                    {
                        case HTMLParsingType.ELEMENT_PARSING:

                            HTMLControlType htmlControlType;
                            // If ParserInfo1 does not name an HTMLControlType, the mapping is
                            // skipped and DefaultValue is left unchanged.
                            if (Enum.TryParse(mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1, out htmlControlType))
                            {
                                mapProp.DefaultValue = HTTPParser.GetElementValue(strResponse, htmlControlType, mapProp, string.Empty);
                            }
                            break;
                        case HTMLParsingType.REGEX_PARSING:

                            mapProp.DefaultValue = HTTPParser.GetRegxValue(strResponse, mapProp);
                            break;
                        case HTMLParsingType.INDEXED_REGEX_PARSING:

                            mapProp.DefaultValue = HTTPParser.GetIndexedRegxValue(strResponse, mapProp);
                            break;
                        case HTMLParsingType.ARRAY_REGEX_PARSING:

                            mapProp.DefaultValue = HTTPParser.GetArrayRegxValue(strResponse, mapProp);
                            break;
                        case HTMLParsingType.CONCAT_ELEMENTS:

                            HTMLControlType htmlContrlType;
                            // ParserInfo3 lists the control names separated by ';'. Their values
                            // are joined in that order, using ParserInfo4 as the separator.
                            string[] ctrlNames = mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo3.Split(';');
                            string strValue = string.Empty;

                            if (Enum.TryParse(mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1, out htmlContrlType))
                            {
                                foreach (string strCtrlName in ctrlNames)
                                {
                                    strValue = strValue + HTTPParser.GetElementValue(strResponse, htmlContrlType, mapProp, strCtrlName) + mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo4;
                                }
                            }
                            // TrimEnd strips every trailing separator, not just the one appended
                            // after the last control. Convert.ToChar needs ParserInfo4 to be
                            // exactly one character; otherwise the FormatException is caught below
                            // and DefaultValue keeps its earlier value. For example, with
                            // ParserInfo4 "." and control values "192", "168" the text is built as
                            // "192.168." and becomes "192.168".
                            mapProp.DefaultValue = strValue.TrimEnd(Convert.ToChar(mapProp.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo4));
                            break;
                        case HTMLParsingType.MULTILINE_REGEX_PARSING:

                            mapProp.DefaultValue = HTTPParser.GetRegxValueWithSingleLine(strResponse, mapProp);
                            break;
                        case HTMLParsingType.XPATH_PARSING:

                            mapProp.DefaultValue = HTTPParser.GetValueFromXmlByXPath(strResponse, mapProp);
                            break;
                        default:
                            break;
                    }
                }
                catch (System.Text.RegularExpressions.RegexMatchTimeoutException)
                {
                }
                catch (ArgumentException)
                {
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
                catch (InvalidCastException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            return commSystem;
        }

        public static void SetValuesToDevice(HTTPCommunicationSystem commSystem)
        {

            // Mappings are grouped by PostURL, so each page receives one post (HTML mode) built
            // from all of its settings together.
            var postURLs = (from mapping in commSystem.ProtocolMap
                            group mapping by mapping.HTTPProtocolMap.HTTPProtocolProperties.PostURL);

            foreach (var url in postURLs)
            {
                List<KeyValuePair<string, string>> postValues = new List<KeyValuePair<string, string>>();
                foreach (var dpMapping in url)
                {
                    try
                    {
                        // The status is reset to SUCCESS before each value is built. Only an
                        // unsupported enum mapping, or the verification step further down, changes
                        // it after this point.
                        dpMapping.HTTPResponse.Error = ErrorStatus.SUCCESS;
                        string valueToSet = dpMapping.CurrentValue.ToString();
                        if (!String.IsNullOrWhiteSpace(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping))
                        {
                            // When an enum mapping is configured, the value sent to the device is
                            // the device's own text for CurrentValue. A blank result marks the
                            // property as unsupported, and nothing is posted for it.
                            valueToSet = HTTPParser.GetHttpSupportedValue(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping, dpMapping.CurrentValue.ToString());
                            if (String.IsNullOrWhiteSpace(valueToSet))
                            {
                                dpMapping.HTTPResponse.Error = ErrorStatus.PROPERTY_VALUE_MAPPING_NOT_SUPPORTED;
                                continue;
                            }
                            else
                            {
                                dpMapping.HTTPResponse.Error = ErrorStatus.SUCCESS;
                            }
                        }
                        HTMLControlType htmlControlType;
                        if (Enum.TryParse(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1, out htmlControlType))
                        {
                            if (htmlControlType == HTMLControlType.CHECKBOX)
                            {
                                // A checkbox can map to several controls separated by ';'. Each of
                                // those controls is posted with the same value.
                                string[] controlNames_Set = dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ControlName_Set.Split(';');
                                for (int count = 0; count < controlNames_Set.Length; count++)
                                {
                                    postValues.Add(new KeyValuePair<string, string>(controlNames_Set[count], valueToSet));
                                }
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo5))
                        {
                            // ParserInfo5 holds extra "name:value" fields separated by ','. A
                            // field is added only if no earlier entry for this URL already used
                            // that name, so the first value wins.
                            string[] addCols = dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo5.Split(',');
                            foreach (string strCol in addCols)
                            {
                                string[] key = strCol.Split(':');
                                if (!postValues.Exists(x => x.Key == key[0]))
                                {
                                    postValues.Add(new KeyValuePair<string, string>(key[0], key[1]));
                                }
                            }
                        }

                        // Checkbox values were already added above. This check keeps them from
                        // also being posted through the parsing-type branches.
                        if (htmlControlType != HTMLControlType.CHECKBOX)
                        {
                            switch (dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ParsingType)
                            {

                                case HTMLParsingType.CONCAT_ELEMENTS:

                                    string[] controlNames_Set = dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ControlName_Set.Split(';');
                                    // The value is split on ParserInfo4, the same separator used
                                    // when the value was read. Its pieces are matched to the
                                    // control names by position.
                                    string[] valueList = valueToSet.Split(Convert.ToChar(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo4));

                                    for (int count = 0; count < controlNames_Set.Length && count < valueList.Length; count++)
                                    {
                                        postValues.Add(new KeyValuePair<string, string>(controlNames_Set[count], valueList[count]));
                                    }
                                    break;

                                case HTMLParsingType.XPATH_PARSING:

                                    // For XPath mappings, ControlName_Set holds a SOAP template.
                                    // The "[VALUE_TO_SET]" placeholder is replaced with the value,
                                    // and the whole message is posted under the key "SOAP".
                                    string strSOAP = dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ControlName_Set.Replace("[VALUE_TO_SET]", valueToSet);
                                    postValues.Add(new KeyValuePair<string, string>("SOAP", strSOAP));
                                    break;

                                default:
                                    // The first mapping that targets a given control name decides
                                    // its posted value. Later ones with the same name are dropped.
                                    if (!postValues.Exists(x => x.Key == dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ControlName_Set))
                                    {
                                        postValues.Add(new KeyValuePair<string, string>(dpMapping.HTTPProtocolMap.HTTPProtocolProperties.ControlName_Set, valueToSet));
                                    }
                                    break;
                            }
                        }
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (InvalidCastException)
                    {
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                var webRequest = BuildHttpRequestParams(commSystem);
                webRequest.HttpAddress = BuildWebPageUrl(commSystem, url.Key);
                HttpResponse response = null;
                IHttpDeviceAccess httpAccess = HttpAccessObjectFactory.Create(commSystem.CommunicationMode);
                // In HTML mode, all fields for this URL go in a single form post. In other modes,
                // each entry is sent as its own request.
                if (commSystem.CommunicationMode == HTTPAccessMode.HTML)
                {
                    webRequest.PostValues = postValues;
                    response = httpAccess.PostWebpage(webRequest);
                }
                else
                {
                    foreach (KeyValuePair<string, string> values in postValues)
                    {
                        webRequest.PostValues = new List<KeyValuePair<string, string>>();
                        webRequest.PostValues.Add(values);
                        // Only the last response is kept, so the check below sees only the outcome
                        // of the final request.
                        response = httpAccess.PostWebpage(webRequest);
                    }
                }

                if (CheckForErros(response, commSystem.CommunicationMode))
                {
                    // Reading the device again overwrites every DefaultValue in the map, not just
                    // this URL's mappings. Each property's status is then set by comparing what
                    // was requested with what was read back.
                    GetValuesFromDevice(commSystem);
                    foreach (DevicePropertyHTTPProtocolMap dpMapping in commSystem.ProtocolMap)
                    {
                        if (dpMapping.CurrentValue.ToString() != dpMapping.DefaultValue.ToString())
                        {
                            dpMapping.HTTPResponse.Error = ErrorStatus.VALUE_NOT_APPLIED;
                        }
                        else
                        {
                            dpMapping.HTTPResponse.Error = ErrorStatus.SUCCESS;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Returns true only for an HTTP 200 on the device root page. Any other status counts as
        /// unreachable.
        /// </summary>
        public static bool PingDeviceWebPage(HTTPCommunicationSystem commSystem)
        {
            IHttpDeviceAccess httpAccess = HttpAccessObjectFactory.Create(commSystem.CommunicationMode);

            HttpRequest webRequest = new HttpRequest();
            webRequest.HttpAddress = BuildWebPageUrl(commSystem);
            webRequest.CodeWord = commSystem.CodeWord;
            webRequest.TimeOutInSeconds = commSystem.TimeOutSeconds;
            webRequest.RetryCount = commSystem.RetryCount;

            HttpResponse response = httpAccess.PingWebPage(webRequest);
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A positive HttpsPort switches the scheme to https and takes priority over HttpPort. If
        /// neither port is positive, UriBuilder keeps the scheme's default port.
        /// </summary>
        private static string BuildWebPageUrl(HTTPCommunicationSystem commSystem, string relativeUrl)
        {
            string protocol = "http";
            int port = commSystem.HttpPort;
            if (commSystem.HttpsPort > 0)
            {
                protocol = "https";
                port = commSystem.HttpsPort;
            }

            UriBuilder baseUri = new UriBuilder();
            baseUri.Scheme = protocol;

            if (port > 0)
                baseUri.Port = port;

            baseUri.Host = commSystem.Address;
            baseUri.Path = relativeUrl;

            return baseUri.Uri.OriginalString;
        }

        private static string BuildWebPageUrl(HTTPCommunicationSystem commSystem)
        {
            return BuildWebPageUrl(commSystem, string.Empty);
        }

        private static HttpRequest BuildHttpRequestParams(HTTPCommunicationSystem commSystem)
        {
            HttpRequest httpRequest = new HttpRequest();
            httpRequest.CodeWord = commSystem.CodeWord;
            httpRequest.UserName = commSystem.UserName;
            httpRequest.TimeOutInSeconds = commSystem.TimeOutSeconds;
            httpRequest.RetryCount = commSystem.RetryCount;

            httpRequest.Headers = new List<KeyValuePair<string, string>>();
            httpRequest.Cookies = new List<KeyValuePair<string, string>>();

            // Both the user name and the code word are trimmed and then joined as "user:codeword".
            // The ASCII bytes of that text are Base64-encoded wherever "[AuthorizationFormat]"
            // appears in the header or cookie templates.
            string userNamePassword = string.Format("{0}:{1}", commSystem.UserName.Trim(), commSystem.CodeWord.Trim());

            byte[] userToBytes = System.Text.Encoding.ASCII.GetBytes(userNamePassword);

            List<string> headerAttributes = new List<string>();
            if (!string.IsNullOrEmpty(commSystem.DeviceAuthInfo.HeaderAttributes))
            {
                // After the placeholder is substituted, each ';'-separated entry must be in
                // "name:value" form. A value containing ':' keeps only the text before that second
                // colon.
                headerAttributes = commSystem.DeviceAuthInfo.HeaderAttributes.Replace("[AuthorizationFormat]", Convert.ToBase64String(userToBytes)).Split(';').ToList();
            }

            foreach (string attribute in headerAttributes)
            {
                string[] header = attribute.Split(':');
                httpRequest.Headers.Add(new KeyValuePair<string, string>(header[0], header[1]));
            }

            List<string> cookieCrendentials = new List<string>();
            if (!string.IsNullOrEmpty(commSystem.DeviceAuthInfo.CookieHeader))
            {
                cookieCrendentials = commSystem.DeviceAuthInfo.CookieHeader.Replace("[AuthorizationFormat]", Convert.ToBase64String(userToBytes)).Split(';').ToList();
            }

            foreach (string cookieCrendential in cookieCrendentials)
            {
                string[] cookie = cookieCrendential.Split(':');
                // Cookies use the same "name:value" split as headers. An entry with no ':' throws
                // IndexOutOfRangeException.
                httpRequest.Cookies.Add(new KeyValuePair<string, string>(cookie[0], cookie[1]));
            }

            return httpRequest;
        }


        /// <summary>
        /// This counts as an error on a 400 status, or in SOAP mode when the body contains
        /// "invalidoperation" in any letter case. A null response is never treated as an error.
        /// </summary>
        private static bool CheckForErros(HttpResponse response, HTTPAccessMode mode)
        {
            bool isError = false;
            if (response != null && response.StatusCode == System.Net.HttpStatusCode.BadRequest)
            {
                isError = true;
            }
            if (mode == HTTPAccessMode.SOAP && response != null && response.ResponseString != null && response.ResponseString.ToLower().Contains("invalidoperation"))
            {
                isError = true;
            }
            return isError;
        }
    }
}
