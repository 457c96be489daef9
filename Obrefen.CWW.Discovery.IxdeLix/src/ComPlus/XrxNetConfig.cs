using System.EnterpriseServices;
using System.Security.Principal;
using Microsoft.Win32;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    /// <summary>
    /// Provides XRX abilities to use resources on the network.
    /// Ability to get IP configuration for a local computer.
    /// </summary>
    public class TalriraNetConfig : System.EnterpriseServices.ServicedComponent, ITalriraNetConfig
    {
        /// <summary>
        /// Every property is computed by the inner object, which is created once per component.
        /// Values reflect the machine hosting the COM+ application, not the caller.
        /// </summary>
        private NonComPlus.TalriraNetConfig netObj = new NonComPlus.TalriraNetConfig();

        public TalriraNetConfig()
        {
        }

        public string[] AllIPAddresses
        {
            get { return netObj.AllIPAddresses; }
        }

        public string[] AllIPSubnetMasks
        {
            get { return netObj.AllIPSubnetMasks; }
        }

        /// <summary>
        /// The IPX values are given in net:node form, as the property names say.
        /// </summary>
        public string[] AllIPXAddrsNetColonNodeFormat
        {
            get { return netObj.AllIPXAddrsNetColonNodeFormat; }
        }

        public string BestIPAddress
        {
            get { return netObj.BestIPAddress; }
        }

        public string BestIPBroadcastAddress255Format
        {
            get { return netObj.BestIPBroadcastAddress255Format; }
        }

        public string BestIPSubnetAddressZeroFormat
        {
            get { return netObj.BestIPSubnetAddressZeroFormat; }
        }

        public string BestIPSubnetMask
        {
            get { return netObj.BestIPSubnetMask; }
        }

        public string BestIPXAddrNetColonNodeFormat
        {
            get { return netObj.BestIPXAddrNetColonNodeFormat; }
        }

        public string BestIPXNetAddress
        {
            get { return netObj.BestIPXNetAddress; }
        }

        public string BestIPXNodeAddress
        {
            get { return netObj.BestIPXNodeAddress; }
        }

        public string BestMACAddressNoDelimiters
        {
            get { return netObj.BestMACAddressNoDelimiters; }
        }

        public bool IPEnabled
        {
            get { return netObj.IPEnabled; }
        }

        public bool IPXEnabled
        {
            get { return netObj.IPXEnabled; }
        }
    }
}
