// IXrxAddress: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public interface IXrxAddress
    {
        Obrefen.Net.Address.ClassFamily ClassFamily { get; set; }
        object Comment { get; set; }
        string DnsAddress { get; set; }
        string IpAddress { get; set; }
        object IpRange { get; set; }
    }
}
