// XrxAddress: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;

namespace Obrefen.CWW.Discovery
{
    // The discovery engine's device address: Obrefen.Net.Address's address (IP with mask, range, DNS name or IPX) under the IXrxAddress name.
    [Serializable]
    public class XrxAddress : Obrefen.Net.Address.TalriraAddress, IXrxAddress
    {
        public XrxAddress(string address) : base(address)
        {
        }

        public XrxAddress(string ipOrNetwork, string maskOrNode) : base(ipOrNetwork, maskOrNode)
        {
        }
    }
}
