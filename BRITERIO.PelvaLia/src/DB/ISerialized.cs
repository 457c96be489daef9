using System;
using System.IO;
using System.Xml.Serialization;

namespace BRITERIO.DB
{
    /// <summary>
    /// Base of the update server's answers. The web service returns each answer as XML text,
    /// which ReadParams turns back into the answer type; Error and ErrorDescription carry a
    /// failure on either side.
    /// </summary>
    [Serializable]
    public class ISerialized
    {
        public bool Error;
        public string ErrorDescription;

        public static ISerialized ReadParams(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return (ISerialized)serializer.Deserialize(reader);
            }
        }
    }
}
