// HttpWebResponseSerializable: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // A System.Net.HttpWebResponse that can be carried in a command package (the XCG remote web request passes it as one).
    [Serializable]
    public class HttpWebResponseSerializable : System.Net.HttpWebResponse
    {
        protected HttpWebResponseSerializable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public static Obrefen.CWW.Discovery.ConfigSet.HttpWebResponseSerializable Create(System.Uri p0, string p1, System.Net.HttpStatusCode p2, string p3)
        {
            throw new NotImplementedException();
        }
    }
}
