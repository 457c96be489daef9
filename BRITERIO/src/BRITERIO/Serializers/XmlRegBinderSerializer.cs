/*
 * Turns RegBinder-derived objects into XML bytes and back with DataContractSerializer, using the
 * generic type T as the root contract.
 */
using System.IO;
using System.Runtime.Serialization;

namespace BRITERIO.Serializers
{
    class XmlRegBinderSerializer : IRegBinderSerializer
    {
        public byte[] Serialize<T>(T obj) where T : RegBinder
        {
            byte[] toReturn;

            // The serializer is built from typeof(T), not obj.GetType(), so a derived instance
            // passed as its base type is written against the base contract.
            DataContractSerializer ser = new DataContractSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, obj);
                toReturn = ms.ToArray();
            }

            return toReturn;
        }

        public T Deserialize<T>(byte[] bytes) where T : RegBinder
        {
            T toReturn;

            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(bytes, 0, bytes.Length);
                // Rewinding is required because writing left the position at the end, where
                // ReadObject would find no data.
                stream.Position = 0;

                DataContractSerializer ser = new DataContractSerializer(typeof(T));
                toReturn = (T)ser.ReadObject(stream);
            }

            return toReturn;
        }
    }
}
