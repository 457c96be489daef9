// SnmpTrap: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class SnmpTrap
    {
        /// <summary>Why trap registration failed (DiscoveryData.TrapsErrorCode); 0 is no error.</summary>
        public enum TrapsErrorCode
        {
            NONE = 0,
            NEED_COMMUNITY_ACCESS = 1
        }
    }
}
