// ScanToCompressionService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToCompressionService
    {
        public bool ArithmeticEncodingIsReadOnly { get; set; }

        public bool HuffmanEncodingIsReadOnly { get; set; }

        public bool MRCCompressionEnabledIsReadOnly { get; set; }

        public bool MRCCompressionFormatIsReadOnly { get; set; }

        public int ArithmeticEncoding { get; set; }

        public bool ArithmeticEncodingIsSupported { get; set; }

        public bool HuffmanEncodigIsSupported { get; set; }

        public int HuffmanEncoding { get; set; }

        public bool MRCCompressionEnabled { get; set; }

        public bool MRCCompressionEnabledIsSupported { get; set; }

        public object MRCCompressionFormat { get; set; }

        public bool MRCCompressionFormatIsSupported { get; set; }
    }
}
