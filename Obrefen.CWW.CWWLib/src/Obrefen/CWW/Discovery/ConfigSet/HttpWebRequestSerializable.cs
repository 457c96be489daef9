// HttpWebRequestSerializable: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // A System.Net.HttpWebRequest that can be carried in a command package (the XCG remote web request passes it as one).
    [Serializable]
    public class HttpWebRequestSerializable : System.Net.HttpWebRequest
    {
        protected HttpWebRequestSerializable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public static Obrefen.CWW.Discovery.ConfigSet.HttpWebRequestSerializable Create(System.Uri p0)
        {
            throw new NotImplementedException();
        }

        public static System.Net.HttpWebRequest Deserialize(byte[] p0)
        {
            return (System.Net.HttpWebRequest)BinarySerializer.Deserialize(p0);
        }
    }
}
