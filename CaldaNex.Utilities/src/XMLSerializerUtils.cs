using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CaldaNex.Utilities
{
    /// <summary>
    /// Static helpers for XmlSerializer. A failed deserialization gives null instead of an
    /// exception.
    /// </summary>
    public class XMLSerializerUtils
    {
        /// <summary>
        /// Convert an object to xml format based on the type passed.
        /// Validation of xml is enabled
        /// </summary>
        /// <param name="objectString"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object DeserializeObject(string objectString, Type type)
		{
            // Malformed XML text throws from LoadXml before reaching the catch blocks below.
            return DeserializeObject(getAsXmlDocument(objectString), type);
		}

        /// <summary>
        /// Converts an XML document to an object implementation of type.
        /// </summary>
        /// <param name="pathToString"></param>
        /// <param name="type"></param>
        /// <param name="nothing"></param>
        /// <returns></returns>
        public static object DeserializeObject(string pathToString, Type type, bool nothing)
        {
            XmlDocument xmlDocToValidate = new XmlDocument();
            // Setting the resolver to null keeps external entities and DTDs in the file from being
            // fetched.
            xmlDocToValidate.XmlResolver = null; // Disable external entity resolution!
            xmlDocToValidate.Load(pathToString);
            return DeserializeObject(xmlDocToValidate, type);
        }

        /// <summary>
        /// Gets the specified object string as XML document.
        /// </summary>
        /// <param name="objectString">The object string.</param>
        /// <returns></returns>
        public static XmlDocument getAsXmlDocument(string objectString)
        {
            // Fix XML Parsing
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null; // Disable external entity resolution!
            doc.LoadXml(objectString);
            return doc;
        }
        /// <summary>
        /// Deserialize to an object, whose type must be decided by the caller.
        /// <para>Validation of xml is enabled</para>
        /// </summary>
        /// <param name="objDoc"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object DeserializeObject(XmlDocument objDoc, Type type)
	     {
            try
            {
                // The document is saved to a stream and read back through a reader that uses
                // GetXmlReaderValidationSettings.
                XmlSerializer serializer = new XmlSerializer(type);
                // Work around odd problem where .Net object serialization loses its place
                // see: http://support.microsoft.com/default.aspx?scid=kb;EN-US;821553
                MemoryStream mem = new MemoryStream();

                // Write the stream
                objDoc.Save(mem);
                // Reset the stream
                mem.Position = 0;

                // Deserialize wraps bad content in InvalidOperationException, which makes the
                // method return null.
                return serializer.Deserialize(XmlReader.Create(mem, GetXmlReaderValidationSettings()));
            }
            catch (XmlException xex)
            {
                // Nothing to do here
                string message = xex.Message;
            }
            catch (InvalidOperationException ex1)
            {
                string message = ex1.Message;
            }
            catch (ArgumentNullException ex2)
            {
                // Nothing to do here
                string message = ex2.Message;
            }

            return null;
	     }

	    /// <summary>
        /// For method DeserializeObject
	    /// </summary>
	    /// <returns></returns>
        public static XmlReaderSettings GetXmlReaderValidationSettings()
	    {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With ValidationType.None, the flags and handler below have no effect on validation.
            // Failures only come from well-formedness or the serializer.
            settings.ValidationType = ValidationType.None;
            settings.XmlResolver = null; // Disable external entity resolution!
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessSchemaLocation;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs args)
                                                   {
                                                       if (args.Severity == XmlSeverityType.Error)
                                                       {
                                                           LogUtils.Warning("Validation Error:  " + args.Message, EventLogEntryType.Error);
                                                       }
                                                       else if (args.Severity == XmlSeverityType.Warning)
                                                       {
                                                           LogUtils.Warning("Warning: Matching schema not found. No validation occurred.  " + args.Message, EventLogEntryType.Warning);
                                                       }
                                                   };
            return settings;
	    }

        /// <summary>
        /// Long values and strings are returned as plain text and not as XML. Null gives an empty
        /// string.
        /// </summary>
        public static string SerializeObject(Object objSerialize)
        {
            if (objSerialize == null)
                return "";
            if (objSerialize.GetType() == typeof(long))
            {
                return ((long)objSerialize).ToString();
            }
            else if (objSerialize.GetType() == typeof(string))
            {
                return (string)objSerialize;
            }
            XmlSerializer ser = new XmlSerializer(objSerialize.GetType());
            
            // Work around odd problem where .Net object serialization loses its place
            // see: http://support.microsoft.com/default.aspx?scid=kb;EN-US;821553
            MemoryStream mem = new MemoryStream();
            
            // Write the stream
            ser.Serialize(mem, objSerialize);
            // Reset the stream
            mem.Seek(0, SeekOrigin.Begin);

            // Load the stream into a document so we can do some filtering of unwanted content
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null; // Disable external entity resolution!
            doc.Load(mem);

            // The root element is moved out and then back in, which drops the XML declaration and
            // any other top-level nodes.
            XmlElement docElement = doc.DocumentElement;
            // Get a copy of the detached root
            doc.RemoveAll();
            // Return the doc back into main document
            doc.AppendChild(docElement);

            // Write the document to a string and return it
            return doc.OuterXml;
        }

        /// <summary>
        /// Removes the xmlns, xmlns:xsi and xmlns:xsd attributes from this element and every
        /// element under it. Nodes that are not elements are ignored, along with their children.
        /// </summary>
        public static void RemoveAllXmlnsAttributes(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Element)
            {       
                XmlElement el = (XmlElement)node;
                el.RemoveAttribute("xmlns:xsi");
                el.RemoveAttribute("xmlns:xsd");
                el.RemoveAttribute("xmlns");
                foreach (XmlNode ne in node.ChildNodes)
                {
                    RemoveAllXmlnsAttributes(ne);
                }
            }
        }
    }
}
