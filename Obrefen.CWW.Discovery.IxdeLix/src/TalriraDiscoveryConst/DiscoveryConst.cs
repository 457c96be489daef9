using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace Obrefen.CWW.TalriraDiscoveryConst
{
    /// <summary>
    /// The discovery method types the discovery database layer names; a MethodSettings row keeps
    /// its type as the number of one of these.
    /// </summary>
    public enum E_DiscoveryType
    {
        SWEEP_IPv4 = 0,
        SWEEP_IPv6 = 1,
        AUTO_DETECT = 2,
        PrismScan = 3,
        Pending = 4
    }

    /// <summary>The kinds of SNMP community name a CommunityStrings row holds.</summary>
    public enum E_CommunityName
    {
        GetCommunityName = 0,
        SetCommunityName = 1,
        Trap = 2
    }

    /// <summary>For one discovery type: how many methods may exist and how many more may be created.</summary>
    public struct S_DISCOVERY_TYPE_COUNTS
    {
        public E_DiscoveryType DiscoveryType;
        public int MaxCountThatCanBeCreated;
        public int CountAvailableToCreate;
    }

    /// <summary>What job-based accounting a device supports, read from its protocol support row.</summary>
    public class DbaDeviceSupport
    {
        public bool IsPhaserDevice;
        public int PhaserRetrievalMode;
        public bool IsJbaStandardDevice;
        public string JbaValidationServerAttributeSyntax;
        public bool JbaOnBoxSupported;
        public bool JbaOffBoxSupported;
        public bool IsEfiDevice;
        public bool IsDocuSPDevice;
    }

    /// <summary>Address checks and conversions the discovery services need.</summary>
    public static class NetTools
    {
        /// <summary>
        /// True for an IPX address "network:node" (8 and 12 hex digits; a dot may stand for the
        /// colon), giving its network and node parts in upper case.
        /// </summary>
        public static bool IsIpxAddressValid(string ipxAddress, out string network, out string address)
        {
            network = null;
            address = null;
            if (string.IsNullOrEmpty(ipxAddress))
                return false;
            string[] parts = ipxAddress.Trim().Split(':', '.');
            if (parts.Length != 2 || !IsHex(parts[0], 8) || !IsHex(parts[1], 12))
                return false;
            network = parts[0].ToUpperInvariant();
            address = parts[1].ToUpperInvariant();
            return true;
        }

        /// <summary>The IPv4 address as a number, most significant octet first; false if not IPv4.</summary>
        public static bool ConvertStringIP2DW(string ipAddress, out uint value)
        {
            value = 0;
            IPAddress parsed;
            if (string.IsNullOrEmpty(ipAddress) || !IPAddress.TryParse(ipAddress.Trim(), out parsed) || parsed.AddressFamily != AddressFamily.InterNetwork)
                return false;
            byte[] bytes = parsed.GetAddressBytes();
            value = ((uint)bytes[0] << 24) | ((uint)bytes[1] << 16) | ((uint)bytes[2] << 8) | bytes[3];
            return true;
        }

        /// <summary>The IPv4 address as a number (see ConvertStringIP2DW); 0 and false if not IPv4.</summary>
        public static bool ConvertStringIp2Dword(string ipAddress, out long value)
        {
            uint dword;
            bool converted = ConvertStringIP2DW(ipAddress, out dword);
            value = dword;
            return converted;
        }

        private static bool IsHex(string text, int length)
        {
            if (text.Length != length)
                return false;
            foreach (char c in text)
            {
                if (!Uri.IsHexDigit(c))
                    return false;
            }
            return true;
        }
    }

    /// <summary>A broadcast subnet in the older form: address, mask and comment.</summary>
    public class SubnetAddress
    {
        public string subNetIP;
        public string subNetMask;
        public string comment;

        public SubnetAddress()
        {
        }

        public SubnetAddress(string subNetIP, string subNetMask)
        {
            this.subNetIP = subNetIP;
            this.subNetMask = subNetMask;
        }

        public SubnetAddress(string subNetIP, string subNetMask, string comment)
            : this(subNetIP, subNetMask)
        {
            this.comment = comment;
        }
    }
}

namespace Obrefen.CWW.TalriraDiscoveryConst
{
    /// <summary>The HTTPS state a discovered device reports (its HttpsEnabled column).</summary>
    public enum HttpsEnabledCategories
    {
        NotSnmpCapable = -2,
        DisabledHttpsRequired = -1,
        DisableSsl = 0,
        EnableSsl = 1,
        EnabledHttpsRequired = 3
    }

    /// <summary>Why a device record was imported or changed (flags of its ImportReason column).</summary>
    [Flags]
    public enum ImportReasonCategories
    {
        ManuallyAddSnmpAddress = 1,
        FoundDnsName = 2
    }

    /// <summary>Constants of the discovery services.</summary>
    public class Const
    {
        /// <summary>The IPX lists the IPX servers service reads and writes.</summary>
        public enum E_IPXQUERY
        {
            E_DISC_IPXSRV,
            E_DISC_IPXNET,
            E_DISC_IPXNETLST,
            E_DEL_IPXSRV,
            E_DEL_IPXNET,
            E_GET_IPXSRV,
            E_GET_IPXNET,
            E_GET_IPXNETLST,
            E_GET_MANUAL_IPX
        }
    }
}
