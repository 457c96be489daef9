// WinsService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class WinsService
    {
        public bool IsSupported { get; set; }

        public bool IsWinsEnabled { get; set; }

        public bool IsWinsEnabledIsReadOnly { get; set; }

        public bool IsWinsEnabledIsSupported { get; set; }

        public string PrimaryServerAddress { get; set; }

        public bool PrimaryServerAddressIsReadOnly { get; set; }

        public bool PrimaryServerAddressIsSupported { get; set; }

        public string SecondaryServerAddress { get; set; }

        public bool SecondaryServerAddressIsReadOnly { get; set; }

        public bool SecondaryServerAddressIsSupported { get; set; }
    }
}
