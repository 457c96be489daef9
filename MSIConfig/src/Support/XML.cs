using System.Xml;
using System.Data;            // DataSet
using System.Windows.Forms;   // For  Application.DoEvents()
using System.IO;              // For StreamWriter

namespace Support
{
	// This class provides simple functions to edit XML files.
	public class XML
	{
      /// <summary>
      /// Replaces the inner XML of the first node that matches XPath, then overwrites the file. No
      /// match throws a NullReferenceException, and strValue is parsed as markup, not as text.
      /// </summary>
      public static void XPathFileEdit(string fileName, string XPath, string strValue)
      {
         XmlDocument doc = new XmlDocument();
         // A null resolver stops Load from fetching external DTDs or entities.
         doc.XmlResolver = null;
         doc.Load(fileName);
         XmlNodeList oNodes = doc.SelectNodes(XPath);

         string val = oNodes.Item(0).InnerXml;
         oNodes.Item(0).InnerXml = strValue;

         doc.Save(fileName);
         return;
      }
	}
}
