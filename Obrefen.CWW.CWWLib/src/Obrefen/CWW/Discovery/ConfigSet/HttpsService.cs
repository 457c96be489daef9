// HttpsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class HttpsService
    {
        public Obrefen.CWW.Discovery.ConfigSet.HttpsEncryptionStrength EncryptionStrength { get; set; }

        public bool HTTPSEncryptionStrengthIsReadOnly { get; set; }

        public bool HTTPSMandateIsReadOnly { get; set; }

        public bool IsHttpsEnabled { get; set; }

        public bool IsHttpsEnabledIsReadOnly { get; set; }

        public bool IsHttpsEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int ListenSocket { get; set; }

        public bool ListenSocketIsReadOnly { get; set; }

        public bool ListenSocketIsSupported { get; set; }

        public int Mandate { get; set; }
    }
}
