// DiscoveryDataDisc: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers: the discovery data service of the discovery database serves them.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class DiscoveryDataDisc : Obrefen.CWW.DiscoveryDb.Services.DiscoveryDataService // XSMController.Utils uses it as its DiscoveryDataService
    {
    }
}
