// UsbService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class UsbService
    {
        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public bool IsFrontAuxiliaryUsbEnabled { get; set; }

        public bool IsFrontAuxiliaryUsbPortSupported { get; set; }

        public bool IsFrontMainUsbEnabled { get; set; }

        public bool IsFrontMainUsbPortSupported { get; set; }

        public bool IsFrontUsbEnabled { get; set; }

        public bool IsFrontUsbSupported { get; set; }

        public bool IsRear1UsbEnabled { get; set; }

        public bool IsRear1UsbPortSupported { get; set; }

        public bool IsRear2UsbEnabled { get; set; }

        public bool IsRear2UsbPortSupported { get; set; }

        public bool IsRearUsbEnabled { get; set; }

        public bool IsRearUsbSupported { get; set; }
    }
}
