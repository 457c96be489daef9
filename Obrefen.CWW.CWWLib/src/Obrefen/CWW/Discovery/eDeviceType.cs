// eDeviceType: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use. Discovery's type of a device, as stored in p_type:
// ePrinter, a generic (not the maker's) printer, is CWWLib's PrinterType.Unsupported, whose data SmartConsumables reads live.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public enum eDeviceType
    {
        ePrinter = 2
    }
}
