using System;
using System.Text.RegularExpressions;
using System.Xml;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class WebConfigFile : LoggingClass
    {
        #region Constants
        public static string CONNSTRING_TEMPLATE = "/configuration/connectionStrings/add[@name='{0}']";
        /// <summary>
        /// With IgnorePatternWhitespace, literal spaces in the pattern are ignored, hence \s. The
        /// value runs up to the next semicolon, so "Data Source=db1;Initial Catalog=App" matches
        /// "Data Source=db1".
        /// </summary>
        public static string REGEX_DATASOURCE = @"Data\sSource(\s)*=(\s)*(?<DataSourceName>([^;]*))";
        public static string REGEX_INITCATALOG = @"Initial\sCatalog(\s)*=(\s)*(?<InitialCatalogName>([^;]*))";
        #endregion

        /// <summary>
        /// Performs a regular expression subtitution on the given string for the value in the connection string.
        /// </summary>
        public static string SubConnStringAttributeValue(string connString, string regExAttributeValue, string newAttributeValue)
        {
            logger.Output("[SubConnStringAttributeValue]");
            String returnValue = string.Empty;
            try
            {
                RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace;
                Regex rx = new Regex(regExAttributeValue, options);
                Match match = rx.Match(connString);
                string orginalValue = match.Value;
                // This keeps everything after the first '=', including any leading spaces. For
                // example "Data Source = db1" yields " db1". If the attribute is absent, the match
                // is empty, an exception is thrown for the empty old value, and the method logs the error
                // and returns an empty string.
                string originalValueWithoutLabel = orginalValue.Substring(orginalValue.IndexOf('=') + 1);
                if (originalValueWithoutLabel.Length == 0)
                {
                    throw new ArgumentException("String cannot be of zero length.", "oldValue");
                }
                int valueStart = match.Index + orginalValue.IndexOf('=') + 1;
                returnValue = connString.Substring(0, valueStart) + newAttributeValue + connString.Substring(valueStart + originalValueWithoutLabel.Length);
                logger.Output("[SubConnStringAttributeValue]success");
            }
            catch (Exception x)
            {
                logger.OutputError("[SubConnStringAttributeValue]exception: " + x.Message.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Returns a single nodes attribute value.
        /// </summary>
        public static string GetSingleNodeAttributeValue(string xmlFile, string xPath, string attributeName)
        {
            logger.Output("[GetSingleNodeAttributeValue]");
            string returnValue = string.Empty;
            try
            {
                XmlDocument myDoc = new XmlDocument();
                myDoc.Load(xmlFile);
                // A missing node or attribute throws here and is caught, so an empty result means
                // missing, unreadable or empty alike. The lookup takes the attribute with no
                // namespace.
                returnValue = ((XmlElement)(myDoc.SelectSingleNode(xPath))).Attributes[attributeName, string.Empty].Value;
                logger.Output("attributeValue: " + returnValue);
            }
            catch (Exception x)
            {
                logger.OutputError("[GetSingleNodeAttributeValue]exception: " + x.Message.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a single nodes attribute value. Returns false, after logging the error, when the
        /// file could not be read, changed or saved.
        /// </summary>
        public static bool SetNodeAttribute(string xmlFile, string xPath, string attributeName, string attributeValue)
        {
            logger.Output("[SetNodeAttribute]");
            try
            {
                Helpers.MakeReadOnlyWriteable(xmlFile);
                XmlDocument myDoc = new XmlDocument();
                myDoc.Load(xmlFile);
                ((XmlElement)(myDoc.SelectSingleNode(xPath))).SetAttribute(attributeName, attributeValue);
                myDoc.Save(xmlFile);
                logger.Output("[SetNodeAttribute]success");
                return true;
            }
            catch (Exception x)
            {
                logger.OutputError("[SetNodeAttribute]exception: " + x.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets a single nodes attribute value.
        /// </summary>
        /// <param name="insert">Inserts a node/attr value (true) if no node/attr value is found</param>
        public static void SetNodeAttribute(string xmlFile, string xPath, string attributeName, string attributeValue, bool insert)
        {
            // An attribute that exists but is empty is treated the same as a missing one.
            string existing = GetSingleNodeAttributeValue(xmlFile, xPath, attributeName);
            if (existing == string.Empty)
            {
                if (insert)
                {
                    logger.OutputError("[SetNodeAttribute]: Path not found, adding new node/attribute.");
                    // For example the path ".../add[@key='X']" with attribute "value" becomes
                    // ".../add[@key='X']/@value". When insert is false and the node is missing,
                    // the plain overload just logs the failure.
                    CreateXPath(xmlFile, String.Concat(xPath, @"/@" + attributeName), attributeValue);
                    return;
                }
            }
            SetNodeAttribute(xmlFile, xPath, attributeName, attributeValue);
        }

        /// <summary>
        /// Create an XPath
        /// </summary>
        private static void CreateXPath(string xmlFile, string xPath, string nodeValue)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFile);

            XmlNode xn = xml;
            // Dropping the first character requires an absolute path with one leading slash.
            // Splitting on '/' means predicates must not contain a slash. Each step is resolved
            // from the node found by the previous step, starting at the document.
            foreach (string elementStr in xPath.Substring(1).Split('/'))
            {
                XmlNodeList nl = xn.SelectNodes(elementStr);
                // An ambiguous step aborts before anything is saved.
                if (nl.Count > 1)
                {
                    throw new Exception("CreateXPath[Exception]: XPath '" + xPath + "' was found multiple times!");
                }
                else
                {
                    if (nl.Count == 1)
                    {
                        xn = nl[0];
                    }
                    else
                    {
                        // A missing attribute is created empty, and its value is set after the
                        // loop.
                        if (elementStr.StartsWith("@"))
                        {
                            XmlAttribute xa = xml.CreateAttribute(elementStr.Substring(1));
                            xn.Attributes.Append(xa);
                            xn = xa;
                        }
                        else
                        {
                            string keyElement = null;
                            string nodeName;
                            // Only one predicate of the form [@key='value'] is supported. For
                            // example add[@name='Main'] creates <add name="Main">.
                            if (elementStr.Contains("["))
                            {
                                SplitOnce(elementStr, "[", out nodeName, out keyElement);
                                if (!keyElement.EndsWith("]"))
                                {
                                    throw new Exception("CreateXPath[Exception]: Unsupported XPath key (missing ]): " + elementStr);
                                }
                                keyElement = keyElement.Substring(0, keyElement.Length - 1);
                            }
                            else
                            {
                                nodeName = elementStr;
                            }
                            XmlNode xe = xml.CreateElement(nodeName);
                            xn.AppendChild(xe);
                            xn = xe;
                            if (keyElement != null)
                            {
                                if (!keyElement.StartsWith("@"))
                                {
                                    throw new Exception("CreateXPath[Exception]: Unsupported XPath attribute (missing @): " + elementStr);
                                }
                                string key;
                                string value;
                                // This splits at the first "='" and requires a closing apostrophe.
                                // "name='Main'" gives key "name" and "Main'", which is trimmed to
                                // "Main". Double-quoted values are rejected.
                                SplitOnce(keyElement.Substring(1), "='", out key, out value);
                                if (string.IsNullOrEmpty(value) || !value.EndsWith("'"))
                                {
                                    throw new Exception("CreateXPath[Exception]: Unsupported XPath attribute: " + elementStr);
                                }
                                value = value.Substring(0, value.Length - 1);
                                XmlAttribute xa = xml.CreateAttribute(key);
                                xa.Value = value;
                                xn.Attributes.Append(xa);
                            }
                        }
                    }
                }
            }
            // The last step is set to the value. For an attribute this is its value, and for an
            // element it replaces all child content.
            xn.InnerText = nodeValue;
            xml.Save(xmlFile);
        }

        /// <summary>
        /// If the separator is absent, part2 is null. A null input gives "" and null. Callers test
        /// part2 for null or for an empty value.
        /// </summary>
        private static void SplitOnce(string value, string separator, out string part1, out string part2)
        {
            logger.Output("[SplitOnce]");
            if (value != null)
            {
                int i = value.IndexOf(separator);
                if (i >= 0)
                {
                    part1 = value.Substring(0, i);
                    part2 = value.Substring(i + separator.Length);
                }
                else
                {
                    part1 = value;
                    part2 = null;
                }
            }
            else
            {
                part1 = "";
                part2 = null;
            }
        }

        /// <summary>
        /// Change a given web.config file's connection string's data source and initial catalog.
        /// </summary>
        public static void ProcessInitCatDataSource(string xmlFile, string nameValue, string newDataSource, string newInitCatalog)
        {
            // Data Source is replaced first and Initial Catalog second, on the result. Both must
            // succeed before the file is rewritten. Unlike the helpers it calls, this throws on
            // failure.
            string xPath = String.Format(CONNSTRING_TEMPLATE, nameValue);

            logger.Output("[ProcessInitCatDataSource]");
            logger.Output("xPath: " + xPath);
            string currConnString = GetSingleNodeAttributeValue(xmlFile, xPath, "connectionString");
            logger.Output("currConnString: " + currConnString);

            if (string.IsNullOrEmpty(currConnString))
            {
                throw new Exception("Unable to get the current connection string out of file: " + xmlFile);
            }
            string newConnString = SubConnStringAttributeValue(currConnString, REGEX_DATASOURCE, newDataSource);
            newConnString = SubConnStringAttributeValue(newConnString, REGEX_INITCATALOG, newInitCatalog);
            logger.Output("newConnString: " + newConnString);
            if (string.IsNullOrEmpty(newConnString))
            {
                throw new Exception("Unable to create modified connection string");
            }
            if (!SetNodeAttribute(xmlFile, xPath, "connectionString", newConnString))
            {
                throw new Exception("Unable to write the modified connection string to file: " + xmlFile);
            }
            logger.Output("[ProcessInitCatDataSource]success");
        }

        /// <summary>
        /// Change a given web.config file's connection string's data source and initial catalog.
        /// </summary>
        /// <param name="xPath">the XPath that the connectionstring is at</param>
        public static void ProcessInitCatDataSource(string xmlFile, string nameValue, string newDataSource, string newInitCatalog, string xPath)
        {
            logger.Output("[ProcessInitCatDataSource]");
            logger.Output("xPath: " + xPath);
            string currConnString = GetSingleNodeAttributeValue(xmlFile, xPath, "connectionString");
            logger.Output("currConnString: " + currConnString);

            if (string.IsNullOrEmpty(currConnString))
            {
                throw new Exception("Unable to get the current connection string out of file: " + xmlFile);
            }
            string newConnString = SubConnStringAttributeValue(currConnString, REGEX_DATASOURCE, newDataSource);
            newConnString = SubConnStringAttributeValue(newConnString, REGEX_INITCATALOG, newInitCatalog);
            logger.Output("newConnString: " + newConnString);
            if (string.IsNullOrEmpty(newConnString))
            {
                throw new Exception("Unable to create modified connection string");
            }
            if (!SetNodeAttribute(xmlFile, xPath, "connectionString", newConnString))
            {
                throw new Exception("Unable to write the modified connection string to file: " + xmlFile);
            }
            logger.Output("[ProcessInitCatDataSource]success");
        }

        #region "Spellbook related"
        public static string GetSiblingOfXPathValue(string xmlDoc, string xPath, string siblingName)
        {
            logger.Output("[GetSiblingOfXPathValue]");
            logger.Output("xmlDoc: " + xmlDoc);
            logger.Output("xPath: " + xPath);
            logger.Output("siblingName: " + siblingName);

            string siblingValue = string.Empty;
            try
            {
                XmlDocument IDoc = new XmlDocument();
                IDoc.Load(xmlDoc);
                // If the XPath matches nothing, reading NextSibling throws and is caught, so an
                // empty string is returned.
                XmlNode nextNode = IDoc.SelectSingleNode(xPath);
                nextNode = nextNode.NextSibling;

                if (nextNode == null)
                {
                    logger.OutputError("Unable to SelectSingleNode from file for given xPath");
                }
                // Only siblings after the matched node are searched, and names are compared
                // case-insensitively.
                while (nextNode != null)
                {
                    if (nextNode.Name.ToLower() == siblingName.ToLower())
                    {
                        siblingValue = nextNode.InnerText;
                        if (string.IsNullOrEmpty(siblingValue))
                        {
                            logger.OutputError("Value retrieved was null or empty");
                            siblingValue = string.Empty;
                        }
                        else
                        {
                            logger.Output("Sibling found, returning value found for sibling supplied");
                        }
                        break;
                    }
                    nextNode = nextNode.NextSibling; 
                }  
                logger.Output("[GetSiblingOfXPathValue]success");
            }
            catch (Exception x)
            {
                logger.OutputError("[GetSiblingOfXPathValue]exception: " + x.Message.ToString());
            }
            return siblingValue;
        }

        public static string GetElementByTagName(string XmlFile, string ElementName)
        {
            logger.Output("[GetElementByTagName]");
            logger.Output("XmlFile: " + XmlFile);
            logger.Output("ElementName: " + ElementName);
            string Value = null;
            try
            {
                XmlDocument settingsfile = new XmlDocument();
                settingsfile.Load(XmlFile);
                // This searches every "element" node under the root at any depth, matching the
                // "name" attribute case-insensitively. Entries lacking name or value are logged
                // and skipped. The result is null when nothing matches.
                foreach (XmlNode element in settingsfile.DocumentElement.GetElementsByTagName("element"))
                {
                    try
                    {
                        logger.Output("Processing element: " + element.Attributes["name"].Value);
                        if (element.Attributes["name"].Value.ToLower() == ElementName.ToLower())
                        {
                            Value = element.Attributes["value"].Value;
                            logger.Output("returning attribute value: " + Value);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.OutputError("er: " + ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                logger.OutputError("ex: " + ex.Message);
            }
            return Value;
        }

        public static bool SetElementValueByTagName(string XmlFile, string ElementName, string ElementValue)
        {
            logger.Output("[SetElementValueByTagName]");
            logger.Output("XmlFile: " + XmlFile);
            logger.Output("ElementName: " + ElementName);
            logger.Output("ElementValue: " + ElementValue);
            try
            {
                XmlDocument settingsfile = new XmlDocument();
                settingsfile.Load(XmlFile);
                foreach (XmlNode element in settingsfile.DocumentElement.GetElementsByTagName("element"))
                {
                    try
                    {
                        logger.Output("Processing element: " + element.Attributes["name"].Value);
                        if (element.Attributes["name"].Value.ToLower() == ElementName.ToLower())
                        {
                            // The comparison ignores case, so a case-only change is not written
                            // and still returns true. False means the file failed to load or no
                            // entry matched.
                            if (element.Attributes["value"].Value.ToLower() == ElementValue.ToLower())
                            {
                                logger.Output("Same values, return");
                                return true;
                            }
                            else
                            {
                                logger.Output("Setting value to passed in value");
                                element.Attributes["value"].Value = ElementValue;
                                settingsfile.Save(XmlFile);
                                logger.Output("Updated file");
                                return true;
                            }     
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.OutputError("er: " + ex.Message);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("ex: " + ex.Message);
            }
            return false;
        }
        #endregion
    }
}
