using System;
using System.Net;
using System.Net.Sockets;
using Obrefen.Net.Utilities;

namespace Obrefen.DotNetLib.Net
{
    /// <summary>
    /// One subnet, from an address and its mask (IPv4 dotted mask or IPv6 prefix length), as the
    /// add printer and quick discovery pages use it: the address checks their forms run, and the
    /// first and last address of the subnet that they sweep. The pages name it in DotNetLib's
    /// Net namespace; it is built with the core, which has the address helpers it uses.
    /// </summary>
    public class Subnet
    {
        public string firstIP;
        public string lastIP;
        public string subnetMask;

        /// <summary>
        /// firstIP and lastIP are the subnet's network and broadcast addresses; for an IPv4
        /// subnet with host addresses between them, the first and last host address.
        /// </summary>
        public Subnet(string ipAddress, string mask)
        {
            subnetMask = mask;
            IPAddress address = IPAddress.Parse(ipAddress.Trim());
            if (address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                int prefix = Convert.ToInt32(mask);
                firstIP = AddressUtil.CalcIPv6NetworkFromIPv6AndPrefix(address, prefix).ToString();
                lastIP = AddressUtil.CalcIPv6BroadcastFromIPv6AndPrefix(address, prefix).ToString();
                return;
            }
            string network = null, broadcast = null;
            AddressUtil.CalcSubnetFromIPAndMask(ref network, ipAddress.Trim(), mask);
            AddressUtil.CalcBroadcastFromIPAndMask(ref broadcast, ipAddress.Trim(), mask);
            long first = ToLong(network), last = ToLong(broadcast);
            if (last - first > 1)
            {
                first++;
                last--;
            }
            firstIP = FromLong(first);
            lastIP = FromLong(last);
        }

        public static bool legalIPAddress(string ipAddress)
        {
            return AddressUtil.IsIpAddressValid(ipAddress);
        }

        public static bool legalSubnetmask(string mask)
        {
            return AddressUtil.IsSubnetMaskValid(mask);
        }

        /// <summary>An IPv6 prefix length: a whole number from 0 to 128.</summary>
        public static bool legalIPV6Prefix(string prefix)
        {
            int value;
            return int.TryParse(prefix, out value) && value >= 0 && value <= 128;
        }

        private static long ToLong(string ipv4)
        {
            byte[] b = IPAddress.Parse(ipv4).GetAddressBytes();
            return ((long)b[0] << 24) | ((long)b[1] << 16) | ((long)b[2] << 8) | b[3];
        }

        private static string FromLong(long value)
        {
            return string.Format("{0}.{1}.{2}.{3}", (value >> 24) & 255, (value >> 16) & 255, (value >> 8) & 255, value & 255);
        }
    }
}
