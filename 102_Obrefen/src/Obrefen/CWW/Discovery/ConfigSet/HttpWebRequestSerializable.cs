// HttpWebRequestSerializable: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class HttpWebRequestSerializable
    {
        public string Accept { get; set; }

        public bool AllowAutoRedirect { get; set; }

        public long ContentLength { get; set; }

        public string ContentType { get; set; }

        public static Obrefen.CWW.Discovery.ConfigSet.HttpWebRequestSerializable Create(System.Uri p0)
        {
            throw new NotImplementedException();
        }

        public static System.Net.HttpWebRequest Deserialize(byte[] p0)
        {
            throw new NotImplementedException();
        }

        public System.IO.Stream GetRequestStream()
        {
            throw new NotImplementedException();
        }

        public System.Net.WebHeaderCollection Headers { get; set; }

        public bool KeepAlive { get; set; }

        public string Method { get; set; }

        public string Referer { get; set; }

        public System.Uri RequestUri { get; set; }

        public string UserAgent { get; set; }
    }
}
