using System;
using System.Xml;

namespace Obrefen.Text.Core
{
    /// <summary>
    /// Checks on text that is to be carried in XML.
    /// </summary>
    public static class XmlTools
    {
        /// <summary>
        /// True when every character of the text may stand in an XML 1.0 document
        /// (surrogate pairs count as one character).
        /// </summary>
        public static bool XmlCompliantCharacters(String text)
        {
            if (text == null)
            {
                return true;
            }

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (XmlConvert.IsXmlChar(c))
                {
                    continue;
                }

                if (i + 1 < text.Length && XmlConvert.IsXmlSurrogatePair(text[i + 1], c))
                {
                    i++;
                    continue;
                }

                return false;
            }

            return true;
        }
    }
}
