namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    public partial class IPNetworkBase
    {
        /// <summary>
        /// When the device asks DHCPv6 for an address (DHCPIPv6PolicyValue), as the IPv6 settings
        /// control of the web application lists the choices.
        /// </summary>
        public enum IPv6DhcpPolicyType
        {
            AlwaysPerform,
            PerformOnlyWhenStateless,
            PerformOnlyWhenNeeded,
            PerformOnlyWhenStatefulReqd
        }
    }
}
