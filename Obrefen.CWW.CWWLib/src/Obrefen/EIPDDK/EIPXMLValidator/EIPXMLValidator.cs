using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace Obrefen.EIPDDK.EIPXMLValidator
{
    public class EIPXMLValidator
    {

        /// <summary>
        /// Validates the captured incoming SOAP message and shows every collected message in its
        /// own message box, whether validation passed or failed.
        /// </summary>
        public void ValidateSchema(string SchemaFile)
        {
            EIPXMLValidator.RespMessage RespResult = new EIPXMLValidator.RespMessage();
            
            string xml = TraceSoapMessage.CASoapMessage.XMLIn;
            RespResult = validateXml(xml, SchemaFile );
           
            if (RespResult.isValid == false)
            {
                // Popup the message.
                foreach(string s in RespResult.strMessage)
                {
                    MessageBox.Show(s);
                }
                return;
            }

            // Popup the message.
            foreach (string msg in RespResult.strMessage)
            {
                MessageBox.Show(msg);
            }
            return;
        }

        /// <summary>
        /// Like the single-argument overload, but also validates the inner text of each element
        /// named in list against the same schema.
        /// </summary>
        public void ValidateSchema(string SchemaFile, List<string> list)
        {
            EIPXMLValidator.RespMessage RespResult = new EIPXMLValidator.RespMessage();

            string xml = TraceSoapMessage.CASoapMessage.XMLIn;
            RespResult = validateXml(xml, SchemaFile, list);

            if (RespResult.isValid == false)
            {
                // Popup the message.
                foreach (string s in RespResult.strMessage)
                {
                    MessageBox.Show(s);
                }
                return;
            }

            // Popup the message.
            foreach (string msg in RespResult.strMessage)
            {
                MessageBox.Show(msg);
            }
            return;
        }

        /// <summary>
        /// One shared result object: every validateXml call clears and refills it, so a RespMessage
        /// returned earlier changes when validation runs again.
        /// </summary>
        protected RespMessage m_RespParams = new RespMessage();

        public class RespMessage
        {
            public RespMessage()
            {
            }

            /// <summary>
            /// Starts false; validateXml sets it to true before validating, and any error or
            /// exception sets it back to false.
            /// </summary>
            public bool isValid = false;
            public List<string> strMessage = new List<string>();
        }

        // Validate the embedded values in the xml against the xsd
        public EIPXMLValidator.RespMessage validateXml(string strXML, string strXSDPath, List<string> tags)
        {
             bool isValid = false;
             EIPXMLValidator.RespMessage RespResult = new EIPXMLValidator.RespMessage();
            string xml = TraceSoapMessage.CASoapMessage.XMLIn;
            // Validates the whole message first; the returned object is the same shared
            // m_RespParams that the loop below resets.
            RespResult = validateXml(strXML, strXSDPath);
            bool allValid = RespResult.isValid;
            List<string> allMessages = new List<string>(RespResult.strMessage);

            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            document.XmlResolver = null;
            try
            {
                document.LoadXml(strXML);
                isValid = true;
            }
            catch (XmlException e)
            {
                // A parse failure leaves isValid false, so the tag loop is skipped; the message
                // from the full validation above stays in the result.
                e.ToString();//This is handled in the validateXML method.
            }

            string strValidate = "";
            if (isValid)
            {
                foreach (string tag in tags)
                {
                    // Matches on the qualified name, so a tag given without a prefix does not find
                    // prefixed elements.
                    XmlNodeList nodes = document.GetElementsByTagName(tag);
                    if (nodes != null)
                    {
                        foreach (XmlElement node in nodes)
                        {
                            strValidate = node.InnerText;
                            // Each call clears the shared messages and resets isValid, so the
                            // outcome of every call is gathered before the next one runs.
                            validateXml(strValidate, strXSDPath);
                            allValid = allValid && m_RespParams.isValid;
                            allMessages.AddRange(m_RespParams.strMessage);
                        }
                    }
                }
            }
            // Returns the shared object, filled with the gathered outcome of all validateXml calls.
            m_RespParams.isValid = allValid;
            m_RespParams.strMessage.Clear();
            m_RespParams.strMessage.AddRange(allMessages);
            return m_RespParams;
        }

        // Validates an xml string against a schema
        public EIPXMLValidator.RespMessage  validateXml(string strXML, string strXSDPath)
        {
            // Clears results left from the previous call, because the result object is shared
            // across calls.
            m_RespParams.strMessage.Clear();
            m_RespParams.isValid = true;
            ValidationEventHandler eventHandler = new ValidationEventHandler(ShowCompileErrors);
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.LoadXml(strXML);
                // Loads the schema from the path; a missing schema file throws an IOException and
                // a malformed one XmlSchemaException, both caught below.
                document.Schemas.Add(null, strXSDPath);
                ValidationEventHandler eventHandler1 = new ValidationEventHandler(ShowCompileErrors);
                // Schema errors and warnings go to ShowCompileErrors instead of throwing, so
                // "Validation complete" is still added after them.
                document.Validate(eventHandler1);
                m_RespParams.strMessage.Add("Validation complete");

            }
            catch (XmlException e)
            {
                m_RespParams.isValid = false;
                m_RespParams.strMessage.Add(e.Message);
            }
            catch (XmlSchemaException e)
            {
                m_RespParams.isValid = false;
                m_RespParams.strMessage.Add(e.Message);
            }
            catch (System.IO.IOException e)
            {
                m_RespParams.isValid = false;
                m_RespParams.strMessage.Add(e.Message);
            }
            return m_RespParams;
        }

        /// Display any warnings or errors.
        public void ShowCompileErrors(object sender, ValidationEventArgs args)
        {
            m_RespParams.isValid = false;
            m_RespParams.strMessage.Add(args.Message);
                    }

        public void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            m_RespParams.isValid = false;
            m_RespParams.strMessage.Add("Validation error: " + args.Message);
            
                    }
    }

    /// <summary>
    /// Helper for reading a loaded XML document and building element strings by concatenation;
    /// names and namespaces are inserted without escaping.
    /// </summary>
    public class EIPXML
    {
        private bool bLoadedXml = false;
        private bool bSendBlankValues = true;
        private XmlDocument XmlLoaded = new XmlDocument();
        public Encoding XmlEncoding = Encoding.UTF8;
        public string XmlVersion = "1.0";
        public string XmlError = "";

        public EIPXML()
        {
        }

        public bool LoadedXml
        {
            get
            {
                return bLoadedXml;
            }
        }

        public bool SendBlankValues
        {
            get
            {
                return bSendBlankValues;
            }
            set
            {
                bSendBlankValues = value;
            }
        }

        public bool LoadXml(string XmlData)
        {
            XmlError = "";
            // Reset first so a failed load does not leave an earlier document counted as loaded.
            bLoadedXml = false;
            try
            {
                XmlLoaded.LoadXml(XmlData);
                bLoadedXml = true;
            }
            catch (XmlException e)
            {
                XmlError = e.Message;
            }
            return bLoadedXml;
        }

        public List<XmlNode> GetElementsByTagName(string Tag)
        {
            // Returns null, not an empty list, when no document is loaded; callers must check for
            // null.
            List<XmlNode> foundNodes = null;
            if (bLoadedXml)
            {
                foundNodes = new List<XmlNode>();
                XmlNodeList children = XmlLoaded.ChildNodes;
                GetElementsByTagName(Tag, children, foundNodes);
            }
            return foundNodes;
        }

        public List<XmlNode> GetElementsByTagName(string Tag, XmlNode NodeToSearch)
        {
            List<XmlNode> foundNodes = null;
            if (bLoadedXml)
            {
                foundNodes = new List<XmlNode>();
                // Searches only below NodeToSearch; the node itself is never matched.
                XmlNodeList children = NodeToSearch.ChildNodes;
                GetElementsByTagName(Tag, children, foundNodes);
            }
            return foundNodes;
        }

        public string GetElementValueByTagName(string Tag)
        {
            string value = "";
            if (bLoadedXml)
            {
                List<XmlNode> nodes = null;
                nodes = GetElementsByTagName(Tag);
                if (nodes != null && nodes.Count != 0)
                {
                    // The first match in document order is used; its InnerText has already had
                    // entities resolved by the parser, so DeEscapeXML decodes it a second time.
                    value = DeEscapeXML(nodes[0].InnerText);
                }
            }
            return value;
        }

        public string GetElementValueByTagName(string Tag, XmlNode NodeToSearch)
        {
            string value = "";
            if (bLoadedXml)
            {
                List<XmlNode> nodes = null;
                nodes = GetElementsByTagName(Tag, NodeToSearch);
                if (nodes != null && nodes.Count != 0)
                {
                    value = DeEscapeXML(nodes[0].InnerText);
                }
            }
            return value;
        }

        // Recursively collect the elements whose local name matches the tag
        private void GetElementsByTagName(string Tag, XmlNodeList NodesToSearch, List<XmlNode> FoundNodes)
        {
            foreach (XmlNode node in NodesToSearch)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.LocalName == Tag)
                    {
                        FoundNodes.Add(node);
                    }
                    if (node.HasChildNodes)
                    {
                        GetElementsByTagName(Tag, node.ChildNodes, FoundNodes);
                    }
                }
            }
        }

        public string EscapeXML(string XmlValue)
        {
            string result = XmlValue;
            // "&" must be replaced first, or the ampersands added by the later replacements would
            // be escaped again.
            result = result.Replace("&", "&amp;");
            result = result.Replace("\"", "&quot;");
            result = result.Replace("'", "&apos;");
            result = result.Replace("<", "&lt;");
            result = result.Replace(">", "&gt;");
            return result;
        }

        public string DeEscapeXML(string XmlValue)
        {
            string result = XmlValue;
            result = result.Replace("&quot;", "\"");
            result = result.Replace("&apos;", "'");
            result = result.Replace("&lt;", "<");
            result = result.Replace("&gt;", ">");
            // "&amp;" is replaced last, so "&amp;lt;" becomes "&lt;" and is not decoded a second
            // time into "<".
            result = result.Replace("&amp;", "&");
            return result;
        }

        public string CreateXmlElementString(string Tag, string NameSpace, string Value)
        {
            string element = "";
            string escaped = EscapeXML(Value);
            // Encoding.UTF8 is a shared static instance, so this test holds only while XmlEncoding
            // still refers to it.
            if (XmlEncoding == Encoding.UTF8)
            {
                escaped = UTF16StringToUTF8String(escaped);
            }
            // With blank values turned off, an empty value gives an empty string in place of an
            // element.
            if (bSendBlankValues)
            {
                element = "<" + Tag + " xmlns=\"" + NameSpace + "\">" + escaped + "</" + Tag + ">";
            }
            else
            {
                if (escaped != "")
                {
                    element = "<" + Tag + " xmlns=\"" + NameSpace + "\">" + escaped + "</" + Tag + ">";
                }
            }
            return element;
        }

        public string CreateXmlElementStartString(string Tag)
        {
            string element = "<" + Tag + ">";
            return element;
        }

        public string CreateXmlDeclaration()
        {
            string encodingName = "utf-8";
            // Only Encoding.Unicode is written as utf-16; every other encoding is declared as
            // utf-8.
            if (XmlEncoding == Encoding.Unicode)
            {
                encodingName = "utf-16";
            }
            string declaration = "<?xml version=\"" + XmlVersion + "\" encoding=\"" + encodingName + "\"?>";
            return declaration;
        }

        public string CreateXmlElementEndString(string Tag)
        {
            string element = "</" + Tag + ">";
            return element;
        }

        public string CreateXmlElementStartString(string Tag, string NameSpace)
        {
            string element = "<" + Tag + " xmlns=\"" + NameSpace + "\">";
            return element;
        }

        /// <summary>
        /// Unlike CreateXmlElementString, Value is not escaped here, so markup in it is inserted as
        /// is.
        /// </summary>
        public string CreateXmlChildString(string Tag, string Value)
        {
            string element = "";
            string content = Value;
            if (XmlEncoding == Encoding.UTF8)
            {
                content = UTF16StringToUTF8String(content);
            }
            if (bSendBlankValues)
            {
                element = "<" + Tag + ">" + content + "</" + Tag + ">";
            }
            else
            {
                if (content != "")
                {
                    element = "<" + Tag + ">" + content + "</" + Tag + ">";
                }
            }
            return element;
        }

        public string CreateXmlElementString(string Tag, string Value)
        {
            string element = "";
            string escaped = EscapeXML(Value);
            if (XmlEncoding == Encoding.UTF8)
            {
                escaped = UTF16StringToUTF8String(escaped);
            }
            if (bSendBlankValues)
            {
                element = "<" + Tag + ">" + escaped + "</" + Tag + ">";
            }
            else
            {
                if (escaped != "")
                {
                    element = "<" + Tag + ">" + escaped + "</" + Tag + ">";
                }
            }
            return element;
        }

        /// <summary>
        /// AllowBlank overrides the SendBlankValues setting for this call only.
        /// </summary>
        public string CreateXmlElementString(string Tag, string Value, bool AllowBlank)
        {
            string element = "";
            string escaped = EscapeXML(Value);
            if (XmlEncoding == Encoding.UTF8)
            {
                escaped = UTF16StringToUTF8String(escaped);
            }
            if (AllowBlank)
            {
                element = "<" + Tag + ">" + escaped + "</" + Tag + ">";
            }
            else
            {
                if (escaped != "")
                {
                    element = "<" + Tag + ">" + escaped + "</" + Tag + ">";
                }
            }
            return element;
        }

        /// <summary>
        /// Converts through UTF-8 bytes and decodes them back into a .NET string, so for valid text
        /// the result equals the input. Lone surrogates become replacement characters.
        /// </summary>
        private string UTF16StringToUTF8String(string UTF16String)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            Encoding unicode = Encoding.Unicode;
            byte[] unicodeBytes = unicode.GetBytes(UTF16String);
            byte[] utf8Bytes = Encoding.Convert(unicode, utf8, unicodeBytes);
            return utf8.GetString(utf8Bytes);
        }
    }
}
