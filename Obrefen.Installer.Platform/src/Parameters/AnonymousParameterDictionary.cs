using System.IO.Pipes;
using System.Xml.Serialization;
using System.IO;

namespace Obrefen.Installer.Platform.Parameters
{
    public class AnonymousParameterDictionary
    {
        /// <summary>
        /// PipeHandle is the string form of the writing end's handle. Any failure, such as a bad
        /// handle or malformed XML, gives null.
        /// </summary>
        public static SerializableTypes.XmlParametersDictionary Get(string PipeHandle)
        {
	    SerializableTypes.XmlParametersDictionary dictionary = null;
            try {
                 using (AnonymousPipeClientStream pipeReader = new AnonymousPipeClientStream(PipeDirection.In, PipeHandle)) {
                    XmlSerializer ser = new XmlSerializer(typeof(SerializableTypes.XmlParametersDictionary));
                    using (StreamReader sr = new StreamReader(pipeReader)) {
                        dictionary = (SerializableTypes.XmlParametersDictionary)ser.Deserialize(sr);
                    }
                }
            } catch { }
            return dictionary;
        }
    }
}
