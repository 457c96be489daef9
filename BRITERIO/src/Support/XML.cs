/*
 * Loads an XML file, replaces the inner XML of the first node an XPath selects, and saves the
 * document back to the same path.
 */
using System.IO;
using System.Xml;

namespace Support
{
    public class XML  
    {
    /// <summary>
    /// Find the XML element at the specified xPath and set its value
    /// </summary>
    /// <param name="fileName">Path to the XML file to edit</param>
    /// <param name="xPath">XML Path syntax around the XML element that needs updated</param>
    /// <param name="strValue">The new value for the XML element</param>
    public static void XPathFileEdit(string fileName
                         , string xPath
                         , string strValue)
    {   
        XmlDocument doc = new XmlDocument();
        // A null resolver keeps the load from resolving external DTDs or entities.
        doc.XmlResolver = null;
        doc.Load(fileName);   
        XmlNodeList nodes = doc.SelectNodes(xPath);
        // strValue is parsed as markup, so text like "a<b" throws XmlException. An XPath with no
        // match makes Item(0) return null, and the assignment then throws NullReferenceException.
        nodes.Item(0).InnerXml = strValue;
        doc.Save(fileName);
    }



    }// class
}
