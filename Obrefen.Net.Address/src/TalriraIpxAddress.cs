using System;
using Obrefen.Net.Utilities;

namespace Obrefen.Net.Address
{
    /// <summary>
    /// IPX address: a 4 byte network number, a 6 byte node (MAC) and a 2 byte socket, with strings
    /// upper case.
    /// </summary>
    [System.Serializable]
    public class TalriraIpxAddress
    {
        private int m_hopCount;
        private string m_ipxNetwork = String.Empty;
        private byte[] m_ipxNetworkByteArray;
        private string m_macAddress = String.Empty;
        private byte[] m_macAddressByteArray;
        private byte[] m_socketByteArray;
        private string m_ipxInternalNetwork = String.Empty;
        private string m_serverName = String.Empty;

        //Comment added for the use of discovery
        private string m_comment = string.Empty;

        /// <summary>
        /// buff needs at least 12 bytes in network(4), node(6), socket(2) order. Only the byte
        /// arrays are filled; the string fields stay empty.
        /// </summary>
        public TalriraIpxAddress(byte[] buff)
        {
            Buffer.BlockCopy(buff, 0, IpxNetworkByteArray, 0, 4);
            Buffer.BlockCopy(buff, 4, MacAddressByteArray, 0, 6);
            Buffer.BlockCopy(buff, 10, SocketByteArray, 0, 2);
        }

        public TalriraIpxAddress(string ipxNetwork, string macAddress, bool alreadyChecked)
        {
            Init(ipxNetwork, macAddress, alreadyChecked);
        }

        public TalriraIpxAddress(String name, String extNetwork, String intNetwork, String address, int hop)
        {
            m_hopCount = hop;
            m_serverName = name;
            m_ipxInternalNetwork = intNetwork;
            Init(extNetwork, address, false);
        }

        private void Init(string ipxNetwork, string macAddress, bool alreadyChecked)
        {
            // With alreadyChecked the strings are only upper-cased, skipping the length and format
            // checks in the property setters.
            if (alreadyChecked)
            {
                m_ipxNetwork = ipxNetwork.ToUpper();
                m_macAddress = macAddress.ToUpper();
            }
            else
            {
                IpxNetwork = ipxNetwork;
                MacAddress = macAddress;
            }
        }

        public override String ToString()
        {
            return IpxNetwork + ":" + MacAddress;
        }

        public string ToStringDotFormat()
        {
            return IpxNetwork + "." + MacAddress;
        }

        public string IpxNetwork
        {
            get
            {
                return m_ipxNetwork;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("IpxNetwork value cannot set with null");
                }
                if (value.Length == 0)
                {
                    throw new ArgumentException("zero length string");
                }
                // The network number must be exactly 8 hex characters, for 4 bytes.
                if (value.Length != 8)
                {
                    throw new ArgumentException("ipx network number string length should be 8");
                }
                String validCorrectedValue;
                if (AddressUtil.IsIpxNetworkNumberValid(value, out validCorrectedValue))
                {
                    m_ipxNetwork = validCorrectedValue.ToUpper();
                    return;
                }

                throw new ArgumentException("invalid format ipx network number string");
            }
        }

        public string MacAddress
        {
            get
            {
                return m_macAddress;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.Length == 0)
                {
                    throw new ArgumentException("zero length string");
                }
                // The node must be exactly 12 hex characters, for 6 bytes.
                if (value.Length != 12)
                {
                    throw new ArgumentException("ipx node string length should be 12");
                }
                String validCorrectedValue;
                if (AddressUtil.IsIpxNodeNumberValid(value, out validCorrectedValue))
                {
                    m_macAddress = validCorrectedValue.ToUpper();
                    return;
                }

                throw new ArgumentException("invalid format ipx node string");
            }
        }

        public byte[] IpxNetworkByteArray
        {
            get
            {
                // The arrays are created zero-filled on first read, so the buffer constructor can
                // copy into them.
                if (m_ipxNetworkByteArray == null)
                {
                    m_ipxNetworkByteArray = new byte[4];
                    m_ipxNetworkByteArray.Initialize();
                }
                return m_ipxNetworkByteArray;
            }
            set
            {
                m_ipxNetworkByteArray = value;
            }
        }

        public byte[] MacAddressByteArray
        {
            get
            {
                if (m_macAddressByteArray == null)
                {
                    m_macAddressByteArray = new byte[6];
                    m_macAddressByteArray.Initialize();
                }
                return m_macAddressByteArray;
            }
            set
            {
                m_macAddressByteArray = value;
            }
        }

        public byte[] SocketByteArray
        {
            get
            {
                if (m_socketByteArray == null)
                {
                    m_socketByteArray = new byte[2];
                    m_socketByteArray.Initialize();
                }
                return m_socketByteArray;
            }
            set
            {
                m_socketByteArray = value;
            }
        }

        public int HopCount
        {
            get
            {
                return m_hopCount;
            }
            set
            {
                m_hopCount = value;
            }
        }

        public string IpxInternalNetwork
        {
            get
            {
                return m_ipxInternalNetwork;
            }
            set
            {
                m_ipxInternalNetwork = value;
            }
        }

        public string ServerName
        {
            get
            {
                return m_serverName;
            }
            set
            {
                m_serverName = value;
            }
        }
        public string Comment
        {
            get
            {
                return m_comment;
            }
            set
            {
                m_comment = value;
            }
        }

        public bool ContentsEqual(TalriraIpxAddress address)
        {
            if (!BytesEqual(address))
            {
                return false;
            }

            if (Comment == address.Comment &&
                HopCount == address.HopCount &&
                IpxInternalNetwork == address.IpxInternalNetwork &&
                ServerName == address.ServerName)
            {
                return true;
            }

            return false;
        }

        public bool BytesEqual(TalriraIpxAddress address)
        {
            if (address == null)
            {
                return false;
            }

            // Compares only the network and node strings; the byte arrays and socket are ignored.
            if (IpxNetwork == address.IpxNetwork &&
                MacAddress == address.MacAddress)
            {
                return true;
            }

            return false;
        }
    }
}
