using System;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW
{
    
    /// <summary>
    /// Names the discovery classes and properties, resolved by reflection, that carry one device
    /// property.
    /// </summary>
    public class DevicePropertyMetadata
    {
        public String DiscoveryCompositeClass;
        public String DiscoveryClass;
        public String DiscoveryIsSupportedProperty;
        public String DiscoveryProperty;
        public Boolean IsDiscoveryDataBound;
    }    
}
