// HttpConfiguration: part of the device configuration library (Obrefen.CWW.Discovery.Http) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.Http
{
    public class HttpConfiguration
    {
        private readonly string _ctorArg1_0;

        public HttpConfiguration() { }

        public HttpConfiguration(string p0)
        {
            _ctorArg1_0 = p0;
        }

        public string CreateUrl()
        {
            throw new NotImplementedException();
        }

        public bool HttpEnabled { get; set; }

        public bool HttpsEnabled { get; set; }

        public int httpPort { get; set; }

        public int httpsPort { get; set; }
    }
}
