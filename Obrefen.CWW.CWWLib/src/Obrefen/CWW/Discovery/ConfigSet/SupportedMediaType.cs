// SupportedMediaType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    // One media type a device's trays support, and whether it is enabled on the device (keyed by the media type name).
    public class SupportedMediaType
    {
        public string MediaType { get; set; }

        public bool MediaTypeEnabled { get; set; }
    }
}
