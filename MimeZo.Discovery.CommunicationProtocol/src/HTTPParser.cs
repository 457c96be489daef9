namespace MimeZo.Discovery.CommunicationProtocol.Http
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using HtmlAgilityPack;
    using MimeZo.Discovery.CommunicationProtocol.Entities;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using System.IO;
    using MimeZo.SecurityProvider;


    /// <summary>
    /// HTTP Parser
    /// </summary>
    public static class HTTPParser
    {
        /// <summary>
        /// Gets the element value.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="ControlType">Type of the control.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <param name="MultiControlID">The multi control identifier.</param>
        /// <returns></returns>
        public static string GetElementValue(string HTTPRawData, HTMLControlType ControlType, DevicePropertyHTTPProtocolMap protocolMap, string MultiControlID = "")
        {
            //for html controltype 
            string controlID = string.IsNullOrEmpty(MultiControlID) ? protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo3 : MultiControlID;
            string parserName = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo2;
            string devicePropertyEnumMapping = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping;
            string mappedValue = string.Empty;
            string innerGroupValue = string.Empty;
            HtmlDocument doc = new HtmlDocument();
            // Controls are matched by the attribute named in ParserInfo2, falling back to "ID"
            // when it is empty, so a rule can match on name or another attribute instead.
            string attributeName = string.IsNullOrEmpty(parserName) ? "ID" : parserName;
            // The HTML is parsed once here and every control type below searches the same
            // document.
            doc.LoadHtml(HTTPRawData);

            switch (ControlType)
            {
                case HTMLControlType.Text:
                {
                    // A page without a matching input returns an empty value.
                    mappedValue = doc.DocumentNode.Descendants("input").Where(a => a.Attributes[attributeName] != null && a.Attributes[attributeName].Value.ToString() == controlID).Select(a => a.GetAttributeValue("value", "")).FirstOrDefault() ?? string.Empty;
                   
                    break;
                }
                case HTMLControlType.Label:
                {
                    // Labels are not read from the page; this control type always yields an empty
                    // string.
                    mappedValue = string.Empty;

                    break;
                }
                case HTMLControlType.CheckBox:
                {
                    string result = string.Empty;
                    // The box counts as ticked only when the matching input carries a "checked"
                    // attribute, whatever its value; a missing control also gives "false".
                    if (doc.DocumentNode.Descendants("input").Where(a => a.Attributes[attributeName] != null && a.Attributes[attributeName].Value.ToString() == controlID && a.Attributes["checked"] != null).FirstOrDefault() != null)
                    {
                        result = "true";
                    }
                    else
                    {
                        result = "false";
                    }

                    if (string.IsNullOrEmpty(devicePropertyEnumMapping))
                    {
                        mappedValue = result;
                    }
                    else
                    {
                        // The "true"/"false" string is looked up in the value map, so the map must
                        // hold entries for those two strings.
                        mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, result);
                    }

                    break;
                }
                case HTMLControlType.Hidden:
                {
                    mappedValue = doc.DocumentNode.Descendants("input").Where(a => a.Attributes[attributeName] != null && a.Attributes[attributeName].Value.ToString() == controlID).Select(a => a.GetAttributeValue("value", "")).FirstOrDefault() ?? string.Empty;
                    if (!string.IsNullOrEmpty(devicePropertyEnumMapping))
                    {
                        mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, mappedValue);
                    }

                    break;
                }
                case HTMLControlType.Select:
                {
                    if (string.IsNullOrEmpty(devicePropertyEnumMapping))
                    {
                        mappedValue = getValue(doc, controlID);
                    }
                    else
                    {
                        mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, getValue(doc, controlID));
                    }

                    break;
                }
                case HTMLControlType.RadioButton:
                {
                    // Only the checked button of the group is taken, so when no button with this
                    // identifier is checked the raw value is empty.
                    mappedValue = doc.DocumentNode.Descendants("input").Where(a => a.Attributes[attributeName] != null && a.Attributes[attributeName].Value.ToString() == controlID && a.Attributes["checked"] != null).Select(a => a.GetAttributeValue("value", "")).FirstOrDefault() ?? string.Empty;
                    if (!string.IsNullOrEmpty(devicePropertyEnumMapping))
                    {
                        mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, mappedValue);
                    }

                    break;
                }
            }

            // return appropriate value
            return mappedValue;
        }

        /// <summary>
        /// Gets the XML value.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="compareValue">The compare value.</param>
        /// <returns></returns>
        public static string GetXMLValue(string xmlString, string compareValue)
        {
            string result = string.Empty;
            HTTPDevicePropertyValueMaps httpDevicePropertyValueMaps = null;

            XmlSerializer serializer = new XmlSerializer(typeof(HTTPDevicePropertyValueMaps));
            using (TextReader reader = new StringReader(xmlString))
            {
                httpDevicePropertyValueMaps = (HTTPDevicePropertyValueMaps)serializer.Deserialize(reader);
            }

            // The first entry that matches wins, so when entries repeat a raw value, their order
            // in the map decides the result; no match returns an empty string.
            foreach (HTTPDevicePropertyValueMap httpDevicePropertyValueMap in httpDevicePropertyValueMaps.HTTPDevicePropertyValueMap)
            {
                // Some devices have different set/get properties for same property.
                // For mismatched properties for Get/Set, GetHTTPValue property field is used.
                // Else below equals compares HTTPPropertyValue with provided value.
                if (String.Equals(compareValue, !string.IsNullOrEmpty(httpDevicePropertyValueMap.GetHTTPValue) ? httpDevicePropertyValueMap.GetHTTPValue : httpDevicePropertyValueMap.HTTPPropertyValue, StringComparison.OrdinalIgnoreCase))
                {
                    return httpDevicePropertyValueMap.DevicePropertyValue;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the HTTP supported value.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="compareValue">The compare value.</param>
        /// <returns></returns>
        public static string GetHttpSupportedValue(string xmlString, string compareValue)
        {
            string result = string.Empty;
            HTTPDevicePropertyValueMaps httpDevicePropertyValueMaps = null;

            XmlSerializer serializer = new XmlSerializer(typeof(HTTPDevicePropertyValueMaps));
            using (TextReader reader = new StringReader(xmlString))
            {
                httpDevicePropertyValueMaps = (HTTPDevicePropertyValueMaps)serializer.Deserialize(reader);
            }

            // This is the reverse of GetXMLValue: it turns a device value into the raw value to
            // send, preferring SetHTTPValue over HTTPPropertyValue.
            foreach (HTTPDevicePropertyValueMap httpDevicePropertyValueMap in httpDevicePropertyValueMaps.HTTPDevicePropertyValueMap)
            {
                if (String.Equals(compareValue, httpDevicePropertyValueMap.DevicePropertyValue, StringComparison.OrdinalIgnoreCase))
                {
                    return !string.IsNullOrEmpty(httpDevicePropertyValueMap.SetHTTPValue) ? httpDevicePropertyValueMap.SetHTTPValue : httpDevicePropertyValueMap.HTTPPropertyValue;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the regx value.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetRegxValue(string HTTPRawData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            string parserName = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1;
            string devicePropertyEnumMapping = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping;
            string mappedValue = string.Empty;
            string innerGroupValue = string.Empty;

            // The pattern must define a named group "Value". Singleline lets "." cross line
            // breaks, so one match can span several lines of the page.
            Regex regex = new Regex(
                parserName,
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var match = regex.Match(HTTPRawData);
            if (match.Success)
            {
                // A missing "Value" group gives an empty string, not an exception.
                innerGroupValue = match.Groups["Value"].Value;
                mappedValue = innerGroupValue;

                // if the device property mapping has enum value then,
                if (!string.IsNullOrWhiteSpace(devicePropertyEnumMapping))
                {
                    // read the xml values
                    mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, innerGroupValue);
                }
            }

            return mappedValue;
        }

        /// <summary>
        /// Gets the regx value with single line.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetRegxValueWithSingleLine(string HTTPRawData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            string parserName = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1;
            string devicePropertyEnumMapping = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping;
            string mappedValue = string.Empty;
            string innerGroupValue = string.Empty;

            // Without Singleline, "." stops at line breaks, so the match stays within one line
            // despite the method name.
            Regex regex = new Regex(
                parserName,
                RegexOptions.IgnoreCase);
            var match = regex.Match(HTTPRawData);
            if (match.Success)
            {
                innerGroupValue = match.Groups["Value"].Value;
                mappedValue = innerGroupValue;

                // if the device property mapping has enum value then,
                if (!string.IsNullOrWhiteSpace(devicePropertyEnumMapping))
                {
                    // read the xml values
                    mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, innerGroupValue);
                }
            }

            return mappedValue;
        }

        /// <summary>
        /// Gets the indexed regx value direct.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="xmlString">The XML string.</param>
        /// <param name="innerRegx">The inner regx.</param>
        /// <returns></returns>
        public static string GetIndexedRegxValueDirect(string HTTPRawData, string expression, string xmlString, string innerRegx)
        {
            string result = string.Empty;
            string innerGroupValue = string.Empty;

            Regex outerRegx = new Regex(
                    expression,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var match = outerRegx.Match(HTTPRawData);
            if (match.Success)
            {
                string match1 = match.Groups["Value"].Value;
                Regex innerregx = new Regex(
                    innerRegx,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);

                // The inner pattern runs only over the outer "Value" capture, so it can narrow
                // down a block that the outer pattern isolates.
                var innermatch = innerregx.Match(match1);
                if (innermatch.Success)
                {
                    innerGroupValue = innermatch.Groups["Value"].Value;
                    result = innerGroupValue;
                    if (!string.IsNullOrWhiteSpace(xmlString))
                        result = HTTPParser.GetXMLValue(xmlString, innerGroupValue);
                }
            }

            return result;
        }
        /// <summary>
        /// Gets the indexed regx value.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetIndexedRegxValue(string HTTPRawData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            string parserExpression = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1;
            string parserIndex = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo2;
            string mappedValue = string.Empty;
            string innerGroupValue = string.Empty;

            Regex regex = new Regex(
                parserExpression,
                RegexOptions.IgnoreCase);
            var match = regex.Match(HTTPRawData);
            if (match.Success)
            {
                string matchedValue = match.Groups["Value"].Value;
                // ParserInfo2 must be a numeric, zero-based index; Convert.ToInt32 throws on other
                // text and gives 0 for null.
                int index = Convert.ToInt32(parserIndex);
                // A capture without a comma yields empty even for index 0, so a single-item list
                // is never returned.
                if (matchedValue.Contains(","))
                {
                    string[] list = matchedValue.Split(',');
                    if (list.Length > index)
                    {
                        string value = list[index];

                        // Example: "['A','B','C']" with index 1 splits into "'B'", which becomes B
                        // once the quotes and brackets are stripped. Leading spaces are kept.
                        string[] removeSymbols = new string[] { "'", "[", "]" };

                        // remove symbols
                        foreach (var removeSymbol in removeSymbols)
                        {
                            value = value.Replace(removeSymbol, string.Empty);
                        }

                        mappedValue = value;
                    }
                }
            }

            return mappedValue;
        }

        /// <summary>
        /// Gets the array regx value.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetArrayRegxValue(string HTTPRawData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            string parserName = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo1;
            string devicePropertyEnumMapping = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping;
            string innerRegx = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo2;
            string mappedValue = string.Empty;
            string innerValue = string.Empty;

            Regex outerRegx = new Regex(
                    parserName,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var match = outerRegx.Match(HTTPRawData);
            if (match.Success)
            {
                string match1 = match.Groups["Value"].Value;
                Regex innerregx = new Regex(
                    innerRegx,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var innermatch = innerregx.Match(match1);
                if (innermatch.Success)
                {
                    innerValue = innermatch.Groups["Value"].Value;
                    mappedValue = innerValue;

                    // if the device property mapping has enum value then,
                    if (!string.IsNullOrWhiteSpace(devicePropertyEnumMapping))
                    {
                        // read the xml values
                        mappedValue = HTTPParser.GetXMLValue(devicePropertyEnumMapping, innerValue);
                    }
                }

            }

            return mappedValue;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="doc">The document.</param>
        /// <param name="searchText">The search text.</param>
        /// <returns></returns>
        private static string getValue(HtmlDocument doc, string searchText)
        {
            // The select is found by its "name" attribute only, not by the configurable attribute
            // used for other controls, and the identifier is trimmed first.
            HtmlNode inpElDiv = doc.DocumentNode.Descendants("select").Where(n => n.Attributes["name"] != null && n.Attributes["name"].Value == searchText.Trim()).FirstOrDefault();
            if (inpElDiv == null)
            {
                return string.Empty;
            }

            HtmlDocument doc2 = new HtmlDocument();
            // Reparsing the select's outer HTML limits the option search to this select, so a
            // selected option in another list cannot match.
            doc2.LoadHtml(inpElDiv.OuterHtml);
            // A select with no option marked "selected" gives an empty value; no fallback to the
            // first option is made.
            return doc2.DocumentNode.Descendants("option").Where(n => n.Attributes["selected"] != null).Select(n => n.GetAttributeValue("value", "")).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// Gets the URL look up value.
        /// </summary>
        /// <param name="HTTPRawData">The HTTP raw data.</param>
        /// <param name="lookUpRawData">The look up raw data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetUrlLookUpValue(string HTTPRawData, string lookUpRawData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            string lookInKey = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo3;
            string lookupExpKey = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo2;
            string devicePropertyEnumMapping = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping;
            var mappedValue = string.Empty;
            var innerGroupValue = string.Empty;
            var Key = string.Empty;
            var keyRegx = new Regex(lookupExpKey, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var match = keyRegx.Match(lookUpRawData);
            if (match.Success)
            {
                Key = match.Groups["Value"].Value;
                // The key found in the lookup page is placed into the "<KEY>" marker of the second
                // pattern. It is inserted unescaped, so regex metacharacters in the key change the
                // pattern.
                lookInKey = lookInKey.Replace("<KEY>", Key);

                Regex regex = new Regex(
                    lookInKey,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var match1 = regex.Match(HTTPRawData);
                if (match1.Success)
                {
                    innerGroupValue = match1.Groups["Value"].Value;
                    mappedValue = innerGroupValue;

                    // if the device property mapping has enum value then,
                    if (!string.IsNullOrWhiteSpace(devicePropertyEnumMapping))
                    {
                        // read the xml values
                        mappedValue = GetXMLValue(devicePropertyEnumMapping, innerGroupValue);
                    }
                }
            }

            return mappedValue;
        }

        /// <summary>
        /// Gets the value from XML by XPath.
        /// </summary>
        /// <param name="XmlData">The XML data.</param>
        /// <param name="protocolMap">The protocol map.</param>
        /// <returns></returns>
        public static string GetValueFromXmlByXPath(string XmlData, DevicePropertyHTTPProtocolMap protocolMap)
        {
            XDocument loadedXml = null;
            using (StringReader objStringReader = new StringReader(XmlData))
            {
                // The reader settings come from SecurityCommon and apply to how this device XML is
                // parsed.
                using (XmlReader reader = XmlReader.Create(objStringReader, SecurityCommon.GetXmlReaderValidationSettings()))
                {
                    loadedXml = XDocument.Load(reader);
                }
            }

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(new NameTable());

            string mappedValue = "";

            //parse nameSpace strings into xmlNameSpaceManager
            var nameSpaceString = protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo3.Split(';');
            if (nameSpaceString != null)
            {
                for (int i = 0; i < nameSpaceString.Length; i++)
                {
                    var splitValue = nameSpaceString[i].Split('|');
                    if (splitValue.Length > 1)
                    {
                        nsmgr.AddNamespace(splitValue[0], splitValue[1]);
                    }
                }
            }

            if (loadedXml != null)
            {
                // Only the first element that ParserInfo4 selects is used. XPathSelectElement
                // returns elements only, so a path that selects an attribute or text does not give
                // a value this way.
                XElement element = loadedXml.XPathSelectElement(protocolMap.HTTPProtocolMap.HTTPProtocolProperties.ParserInfo4, nsmgr);
                if (element != null)
                { mappedValue = element.Value; }
            }

            // The enum lookup runs even when no element was found, so an empty raw value can still
            // map to a device value if the map lists an empty HTTP value.
            if (!string.IsNullOrWhiteSpace(protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping))
            {
                // read the xml values
                mappedValue = HTTPParser.GetXMLValue(protocolMap.HTTPProtocolMap.HTTPProtocolProperties.DevicePropertyEnumMapping, mappedValue);
                
                
            }

            return mappedValue;
        }



    }
}
