using System.IO;
using System.Text;
using System.Runtime.Serialization.Json;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// ISerializer built on DataContractJsonSerializer, so it honours the DataContract and
    /// DataMember names in this namespace.
    /// </summary>
    public class JsonSerializer : ISerializer
    {
        public T DeserializeObject<T>(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            // The JSON text is read as UTF-8; a null json throws here before any parsing.
            byte[] data = Encoding.UTF8.GetBytes(json);
            using (MemoryStream stream = new MemoryStream(data))
            {
                return (T)serializer.ReadObject(stream);
            }
        }

        public string SerializeObject<T>(T input)
        {
            // Uses the runtime type rather than T, so derived members are written; a null input
            // throws here.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(input.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, input);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
