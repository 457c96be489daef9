using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Obrefen.GALDELOR.RemoteDeviceManagement.PrintGovernance;
using Obrefen.GALDELOR.RemoteDeviceManagement.XDMPolicy;
using Obrefen.GALDELOR.RemoteDeviceManagement.XDMQuota;

namespace Obrefen.GALDELOR.RemoteDeviceManagement
{
    public class TypeDefUtils
    {
        public TypeDefUtils()
        {

        }


        public static Type getType(string type)
        {
            // Returns null when the type name cannot be resolved.
            return Type.GetType(type);
        }
        /// <summary>
        /// Loads the XML file at the given path and converts it to the given type.
        /// </summary>
        /// <param name="pathToString"> Path to definition string</param>
        /// <param name="type">Base document type PrintPlan</param>
        /// <param name="nothing">Unused</param>
        /// <returns>Base Document type (PrintPlan)</returns>
        public static object DeserializeObject(String pathToString, Type type, bool nothing)
        {
            XmlDocument objDoc = new XmlDocument();
            // A null resolver means Load fetches no external DTDs or entities referenced by the
            // file.
            objDoc.XmlResolver = null;
            objDoc.Load(pathToString);
            return DeserializeObject(objDoc, type);
        }
        /// <summary>
        /// Converts a XML DOM definition
        /// </summary>
        /// <param name="objDoc">XML DOM</param>
        /// <param name="type">XDM definition type </param>
        /// <returns>Returns the base XDM definition</returns>
        public static object DeserializeObject(XmlDocument objDoc, Type type)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(type);
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                objDoc.Save(stream);
                // The rewind is required because Save leaves the stream at its end, and
                // Deserialize would then find no data.
                stream.Position = 0;

                // Any failure, from building the serializer to reading the XML, ends with a null
                // return, so callers must check for null.
                return xs.Deserialize(stream);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            return null;
        }
        /// <summary>
        /// Serializes a base type definition to a XML string. Returns void, will only throw errors.
        /// </summary>
        /// <param name="pathToString">Location to write to disk</param>
        /// <param name="objSerialize">XDM Type definition</param>
        public static void SerializeObject(String pathToString, object objSerialize)
        {
            XmlSerializer xs = new XmlSerializer(objSerialize.GetType());
            MemoryStream stream = new System.IO.MemoryStream();
            xs.Serialize(stream, objSerialize);
            // Rewind so Load reads the serialized XML from the start.
            stream.Seek(0, SeekOrigin.Begin);
            XmlDocument objDoc = new XmlDocument();
            objDoc.Load(stream);
            // An existing file at the path is overwritten.
            objDoc.Save(pathToString);
        }
    }
}
