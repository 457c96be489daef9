using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>
    /// Turns an object into the bytes of a command package and back (binary formatter); the XCG remote
    /// web request (SchedXCGWebRequest) carries its request, post stream, response and cookies so.
    /// </summary>
    public static class BinarySerializer
    {
        public static byte[] Serialize(object obj)
        {
            if (obj == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object Deserialize(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(data))
                return new BinaryFormatter().Deserialize(ms);
        }
    }
}
