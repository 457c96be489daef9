using System;

namespace Obrefen.ZendeNex.Utility.Helpers
{
    /// <summary>
    /// Xml serializer
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class GenericXmlHelper<T>
    {
        /// <summary>
        /// Serialize an In object to Out object
        /// </summary>
        /// <param name="obj">Object which is to be serialized</param>
        /// <returns>string</returns>
        public static string Serialize(T obj)
        {
            // Serialize uses the XmlSerializer defaults, so the text carries the standard
            // declaration and namespace attributes for T.
            System.IO.StringWriter st = new System.IO.StringWriter();
            var xsPattern = new System.Xml.Serialization.XmlSerializer(typeof(T));
            xsPattern.Serialize(st, obj);
            return st.ToString();
        }

        /// <summary>
        /// Deserialize an XML string to an Object
        /// </summary>
        /// <param name="xml">Xml string to be deserialized</param>
        /// <returns>Object; Null</returns>
        public static T Deserialize(string xml)
        {
            // Null or empty input, or a root element that T cannot read, gives default(T) instead
            // of throwing, so callers must check the result for null.
            T result = default(T);
            if (!string.IsNullOrEmpty(xml))
            {
                var x = System.Xml.XmlReader.Create(new System.IO.StringReader(xml));

                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                // CanDeserialize only checks the root element name against T, so malformed content
                // further in can still throw from Deserialize.
                if (serializer.CanDeserialize(x))
                {
                    result = (T)serializer.Deserialize(x);
                }
            }

            return result;
        }
    }
}
