// InputEdgeErase: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers (ImageSetting, ScanServiceManager), with only the members they use.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class InputEdgeErase
    {
        public Obrefen.CWW.Discovery.ConfigSet.DefaultEdgeEraseType DefaultEdgeEraseType { get; set; }

        public bool DefaultEdgeEraseTypeIsReadOnly { get; set; }

        public bool DefaultEdgeEraseTypeIsSupported { get; set; }

        public int top { get; set; }

        public bool topIsReadOnly { get; set; }

        public bool topIsSupported { get; set; }

        public int bottom { get; set; }

        public bool bottomIsReadOnly { get; set; }

        public bool bottomIsSupported { get; set; }

        public int left { get; set; }

        public bool leftIsReadOnly { get; set; }

        public bool leftIsSupported { get; set; }

        public int right { get; set; }

        public bool rightIsReadOnly { get; set; }

        public bool rightIsSupported { get; set; }
    }
}
