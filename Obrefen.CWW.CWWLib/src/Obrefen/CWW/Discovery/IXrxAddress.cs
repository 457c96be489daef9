// IXrxAddress: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    // The discovery engine's name for a device address: the address of Obrefen.Net.Address (IP, range, DNS name or IPX).
    public interface IXrxAddress : Obrefen.Net.Address.ITalriraAddress
    {
    }
}
