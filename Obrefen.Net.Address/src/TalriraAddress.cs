using System;
using System.Net;
using System.Net.Sockets;
using Obrefen.Net.Utilities;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// One entry of an address list: a single IP address (with mask, prefix or comment), an IP
    /// range, an IPX address or a host name. Exactly one of IpAddress, IpRange, IpxAddress and
    /// DnsAddress is set; ClassFamily tells which.
    /// </summary>
    [System.Serializable]
    public class TalriraAddress : ITalriraAddress
    {
        private TalriraIpAddress m_ipAddress;
        private TalriraIpRange m_ipRange;
        private TalriraIpxAddress m_ipxAddress;
        private TalriraDnsAddress m_dnsAddress;
        private MethodSettingsSecurity m_MethodSettingsSecurity;

        public TalriraAddress()
        {
        }

        /// <summary>
        /// Reads "start-end" as a range, "ip", "ip/prefix" or "ip mask-or-prefix-or-"comment"" as
        /// an IP address, "network:node" as IPX, and anything else as a host name.
        /// </summary>
        public TalriraAddress(string address)
        {
            Parse(address);
        }

        /// <summary>An IP address with its mask or prefix, or else IPX network and node.</summary>
        public TalriraAddress(string ipOrNetwork, string maskOrNode)
        {
            if (AddressUtil.IsIpAddressValid(ipOrNetwork))
            {
                m_ipAddress = new TalriraIpAddress(ipOrNetwork.Trim(), maskOrNode);
            }
            else if (AddressUtil.IsIpxAddressValid(ipOrNetwork + ":" + maskOrNode))
            {
                m_ipxAddress = new TalriraIpxAddress(ipOrNetwork.Trim(), maskOrNode.Trim(), false);
            }
            else
            {
                throw new ArgumentException("invalid address: " + ipOrNetwork + " " + maskOrNode);
            }
        }

        public TalriraAddress(string start, string end, string mask, string comment)
        {
            m_ipRange = new TalriraIpRange(start, end, mask, comment);
        }

        public TalriraAddress(string start, string end, string mask, string comment, MethodSettingsSecurity methodSettingsSecurity)
        {
            m_ipRange = new TalriraIpRange(start, end, mask, comment, methodSettingsSecurity);
            m_MethodSettingsSecurity = methodSettingsSecurity;
        }

        public TalriraAddress(byte[] address)
        {
            m_ipAddress = new TalriraIpAddress(address);
        }

        public TalriraAddress(IPAddress address)
        {
            m_ipAddress = address as TalriraIpAddress ?? new TalriraIpAddress(address);
        }

        public TalriraAddress(TalriraIpRange range)
        {
            m_ipRange = range;
        }

        public TalriraAddress(TalriraIpxAddress ipxAddress)
        {
            m_ipxAddress = ipxAddress;
        }

        public TalriraAddress(TalriraDnsAddress dnsAddress)
        {
            m_dnsAddress = dnsAddress;
        }

        private void Parse(string address)
        {
            if (string.IsNullOrEmpty(address) || address.Trim().Length == 0)
            {
                throw new ArgumentException("empty address", "address");
            }
            address = address.Trim();

            int dash = address.IndexOf('-');
            if (dash > 0 && AddressUtil.IsIpAddressValid(address.Substring(0, dash)) &&
                AddressUtil.IsIpAddressValid(address.Substring(dash + 1)))
            {
                m_ipRange = new TalriraIpRange(address.Substring(0, dash).Trim(), address.Substring(dash + 1).Trim());
                return;
            }

            string[] parts = address.Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string ip = parts[0];
            string rest = parts.Length > 1 ? parts[1].Trim() : null;
            int slash = ip.IndexOf('/');
            if (slash > 0 && rest == null)
            {
                rest = ip.Substring(slash + 1);
                ip = ip.Substring(0, slash);
            }
            if (AddressUtil.IsIpAddressValid(ip))
            {
                m_ipAddress = rest == null ? new TalriraIpAddress(ip) : new TalriraIpAddress(ip, rest);
                return;
            }

            if (AddressUtil.IsIpxAddressValid(address))
            {
                string[] ipx = address.Split(':', '.');
                m_ipxAddress = new TalriraIpxAddress(ipx[0], ipx[1], false);
                return;
            }

            m_dnsAddress = new TalriraDnsAddress(address);
        }

        public ClassFamily ClassFamily
        {
            get
            {
                if (m_ipRange != null)
                {
                    return ClassFamily.Range;
                }
                if (m_ipxAddress != null)
                {
                    return ClassFamily.IPX;
                }
                if (m_dnsAddress != null)
                {
                    return ClassFamily.DNS;
                }
                if (m_ipAddress != null)
                {
                    return ClassFamily.IP;
                }
                return ClassFamily.Unspecified;
            }
        }

        /// <summary>IPX entries report AddressFamily.NS; a host name reports its resolved address's family.</summary>
        public AddressFamily AddressFamily
        {
            get
            {
                switch (ClassFamily)
                {
                    case ClassFamily.IP:
                        return m_ipAddress.AddressFamily;
                    case ClassFamily.Range:
                        return m_ipRange.StartIpAddress.AddressFamily;
                    case ClassFamily.IPX:
                        return AddressFamily.NS;
                    case ClassFamily.DNS:
                        return m_dnsAddress.IpAddress != null ? m_dnsAddress.IpAddress.AddressFamily : AddressFamily.Unspecified;
                    default:
                        return AddressFamily.Unspecified;
                }
            }
        }

        public bool IsIpv4OrIpv6
        {
            get { return ClassFamily == ClassFamily.IP || ClassFamily == ClassFamily.Range; }
        }

        public string Address
        {
            get { return ToString(); }
            set
            {
                m_ipAddress = null;
                m_ipRange = null;
                m_ipxAddress = null;
                m_dnsAddress = null;
                Parse(value);
            }
        }

        public TalriraIpRange IpRange
        {
            get { return m_ipRange; }
            set { m_ipRange = value; }
        }

        public TalriraDnsAddress DnsAddress
        {
            get { return m_dnsAddress; }
            set { m_dnsAddress = value; }
        }

        public TalriraIpxAddress IpxAddress
        {
            get { return m_ipxAddress; }
            set { m_ipxAddress = value; }
        }

        public TalriraIpAddress IpAddress
        {
            get { return m_ipAddress; }
            set { m_ipAddress = value; }
        }

        public string Comment
        {
            get
            {
                switch (ClassFamily)
                {
                    case ClassFamily.IP:
                        return m_ipAddress.Comment;
                    case ClassFamily.Range:
                        return m_ipRange.Comment;
                    case ClassFamily.IPX:
                        return m_ipxAddress.Comment;
                    case ClassFamily.DNS:
                        return m_dnsAddress.Comment;
                    default:
                        return null;
                }
            }
            set
            {
                switch (ClassFamily)
                {
                    case ClassFamily.IP:
                        m_ipAddress.Comment = value;
                        break;
                    case ClassFamily.Range:
                        m_ipRange.Comment = value;
                        break;
                    case ClassFamily.IPX:
                        m_ipxAddress.Comment = value;
                        break;
                    case ClassFamily.DNS:
                        m_dnsAddress.Comment = value;
                        break;
                }
            }
        }

        public MethodSettingsSecurity MethodSettingsSecurity
        {
            get { return m_MethodSettingsSecurity; }
            set { m_MethodSettingsSecurity = value; }
        }

        public bool IsBroadcastAddress
        {
            get { return ClassFamily == ClassFamily.IP && m_ipAddress.IsBroadcastAddress; }
        }

        public ITalriraAddress Increment()
        {
            return ClassFamily == ClassFamily.IP ? m_ipAddress.Increment() : null;
        }

        /// <summary>An IPv6 address goes in square brackets, as a URL needs it.</summary>
        public string AddressForUrl
        {
            get
            {
                if (ClassFamily == ClassFamily.IP && m_ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    return "[" + m_ipAddress.ToIPv6CompactHexString() + "]";
                }
                return ToString();
            }
        }

        public override string ToString()
        {
            switch (ClassFamily)
            {
                case ClassFamily.IP:
                    return m_ipAddress.ToString();
                case ClassFamily.Range:
                    return m_ipRange.StartIpAddress.ToString() + "-" + m_ipRange.EndIpAddress.ToString();
                case ClassFamily.IPX:
                    return m_ipxAddress.ToString();
                case ClassFamily.DNS:
                    return m_dnsAddress.Name;
                default:
                    return string.Empty;
            }
        }

        /// <summary>"UI" adds the mask or prefix and the comment, as the address was entered; any other format gives ToString().</summary>
        public string ToString(string formatString)
        {
            if (formatString != "UI")
            {
                return ToString();
            }
            string text = ToString();
            IPAddress mask = null;
            int prefix = -1;
            switch (ClassFamily)
            {
                case ClassFamily.IP:
                    mask = m_ipAddress.Mask;
                    prefix = m_ipAddress.Prefix;
                    break;
                case ClassFamily.Range:
                    mask = m_ipRange.Mask;
                    break;
                case ClassFamily.DNS:
                    mask = m_dnsAddress.Mask;
                    prefix = m_dnsAddress.Prefix;
                    break;
            }
            if (mask != null)
            {
                text += " " + mask.ToString();
            }
            else if (prefix != -1)
            {
                text += " " + prefix;
            }
            if (!string.IsNullOrEmpty(Comment))
            {
                text += " " + Comment;
            }
            return text;
        }

        public bool ContentsEqual(ITalriraAddress address)
        {
            if (address == null || address.ClassFamily != ClassFamily)
            {
                return false;
            }
            switch (ClassFamily)
            {
                case ClassFamily.IP:
                    return m_ipAddress.ContentsEqual(address.IpAddress);
                case ClassFamily.Range:
                    return m_ipRange.ContentsEqual(address.IpRange);
                case ClassFamily.IPX:
                    return m_ipxAddress.ContentsEqual(address.IpxAddress);
                case ClassFamily.DNS:
                    return ToString("UI") == address.ToString("UI");
                default:
                    return false;
            }
        }

        public bool BytesEqual(ITalriraAddress address)
        {
            if (address == null)
            {
                return false;
            }
            switch (ClassFamily)
            {
                case ClassFamily.IP:
                    return m_ipAddress.BytesEqual(address.IpAddress);
                case ClassFamily.Range:
                    return m_ipRange.BytesEqual(address.IpRange);
                case ClassFamily.IPX:
                    return m_ipxAddress.BytesEqual(address.IpxAddress);
                case ClassFamily.DNS:
                    return address.DnsAddress != null &&
                        string.Equals(m_dnsAddress.Name, address.DnsAddress.Name, StringComparison.OrdinalIgnoreCase);
                default:
                    return false;
            }
        }
    }
}
