// ScanToFileCompressionService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToFileCompressionService
    {
        public bool ArithmeticEncodingIsReadOnly { get; set; }

        public bool HuffmanEncodingIsReadOnly { get; set; }

        public int ArithmeticEncoding { get; set; }

        public bool ArithmeticEncodingIsSupported { get; set; }

        public bool HuffmanEncodigIsSupported { get; set; }

        public int HuffmanEncoding { get; set; }
    }
}
