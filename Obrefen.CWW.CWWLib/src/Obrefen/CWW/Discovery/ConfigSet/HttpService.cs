// HttpService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class HttpService
    {
        public int HttpListenSocket { get; set; }

        public bool HttpListenSocketIsReadOnly { get; set; }

        public bool HttpListenSocketIsSupported { get; set; }

        public bool IsHttpEnabled { get; set; }

        public bool IsHttpEnabledIsReadOnly { get; set; }

        public bool IsHttpEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int KeepAliveTime { get; set; }

        public bool KeepAliveTimeIsReadOnly { get; set; }

        public bool KeepAliveTimeIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SSLCipherEncryptionStrength SSLCipherEncryptionStrength { get; set; }

        public bool SSLCipherEncryptionStrengthIsReadOnly { get; set; }

        public bool SSLCipherEncryptionStrengthIsSupported { get; set; }
    }
}
