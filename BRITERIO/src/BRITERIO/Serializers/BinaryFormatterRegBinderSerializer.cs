/*
 * Turns RegBinder objects into bytes and back with BinaryFormatter; RegBinder runs this step just
 * before encryption and just after decryption. Both directions set AssemblyFormat to Simple, which
 * records only the simple assembly name, so bytes written by one build still load after the
 * assembly version changes. Deserialize casts the result to T and throws InvalidCastException when
 * the stored object is of another type.
 */
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace BRITERIO.Serializers
{
    class BinaryFormatterRegBinderSerializer : IRegBinderSerializer
    {
        public byte[] Serialize<T>(T obj) where T : RegBinder
        {
            byte[] returnBytes;
            var binaryFormatter = new BinaryFormatter();
            binaryFormatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
            using (var ms = new MemoryStream())
            {
                binaryFormatter.Serialize(ms, obj);
                
                returnBytes = ms.ToArray();
            }
            return returnBytes;
        }

        public T Deserialize<T>(byte[] bytes) where T: RegBinder
        {
            T regBinder;
            using (var serializationStream = new MemoryStream())
            {
                serializationStream.Write(bytes, 0, bytes.Length);
                serializationStream.Position = 0;
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                regBinder = (T)binaryFormatter.Deserialize(serializationStream);
            }
            return regBinder;
        }
    }
}
