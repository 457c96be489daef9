// eDiscoveryAttributes: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use. Bits of the mask CTalriraDeviceInfo.GetDeviceInfo takes:
// DeviceFacade.GetAdvancedPrinterStatus asks with 0x81040F00 for the console, display, service, input, output, marker-supplies
// and finisher tables, in that order; SmartConsumables asks for one of the input, output, marker-supplies or finisher tables at a time.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    [Flags]
    public enum eDiscoveryAttributes : long
    {
        ePrinterInput = 0x800,
        ePrinterOutput = 0x40000,
        ePrinterMarkersSupplies = 0x1000000,
        eFinisherSupplies = 0x80000000
    }
}
