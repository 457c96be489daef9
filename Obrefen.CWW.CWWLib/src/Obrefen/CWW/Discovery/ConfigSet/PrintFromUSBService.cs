// PrintFromUSBService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PrintFromUSBService
    {
        public int PrintTimeOut { get; set; }

        public bool PrintTimeOutIsReadOnly { get; set; }

        public bool PrintTimeOutIsSupported { get; set; }

        public bool USBConnectionModeIsReadOnly { get; set; }

        public bool USBConnectionModeIsSupported { get; set; }

        public int USBConnectionModeValue { get; set; }
    }
}
