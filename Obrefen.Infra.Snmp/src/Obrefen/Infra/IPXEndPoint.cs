namespace Obrefen.Infra
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// This class is responsible for holding the potential end points for a IPX Address.
    /// </summary>
    public class IPXEndPoint : EndPoint
    {
        /// <summary>
        /// Max port range
        /// </summary>
        public static readonly int MaxPort = 0xFFFF;

        /// <summary>
        /// Min port range
        /// </summary>
        public static readonly int MinPort = 0x0000;

        /// <summary>
        /// The m_ IPX address
        /// </summary>
        private IPXAddress m_IPXAddress;

        /// <summary>
        /// The m_ socket bytes
        /// </summary>
        private byte[] m_SocketBytes;

        /// <summary>
        /// Initializes a new instance of the <see cref="IPXEndPoint" /> class.
        /// </summary>
        /// <param name="ipxAddr">The IPX Addr.</param>
        /// <param name="port">The port.</param>
        public IPXEndPoint(byte[] ipxAddr, short port)
        {
            m_IPXAddress = new IPXAddress();
            m_IPXAddress.Address = ipxAddr;
            // NetworkToHostOrder swaps the bytes of a short on little-endian hosts; the result is
            // sign-extended to int, and only its first two bytes are used later.
            int hostPort = IPAddress.NetworkToHostOrder(port);
            // GetBytes writes in host order, so on little-endian hosts bytes 0 and 1 hold the port
            // in network order, which Serialize copies out.
            m_SocketBytes = BitConverter.GetBytes(hostPort);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IPXEndPoint" /> class.
        /// </summary>
        /// <param name="ipxAddr">The IPX Addr.</param>
        /// <param name="port">The port.</param>
        public IPXEndPoint(IPXAddress ipxAddr, short port)
        {
            m_IPXAddress = ipxAddr;
            int hostPort = IPAddress.NetworkToHostOrder(port);
            m_SocketBytes = BitConverter.GetBytes(hostPort);
        }

        /// <summary>
        /// Gets or sets the IPX address.
        /// </summary>
        /// <value>The IPX address.</value>
        public IPXAddress Address
        {
            get { return m_IPXAddress; }
            set { m_IPXAddress = value; }
        }

        /// <summary>
        /// Gets the family of the address.
        /// </summary>
        /// <value>The address family.</value>
        public override AddressFamily AddressFamily
        {
            get { return AddressFamily.NS; }
        }

        /// <summary>
        /// Creates an endpoint from a socket address.
        /// </summary>
        /// <param name="socketAddress">A <see cref="T:System.Net.SocketAddress" /> instance that serves as the socket address for the new <see cref="T:System.Net.IPEndPoint" />.</param>
        /// <returns>An <see cref="IPEndPoint" /> instance that BinaryWriter socket referenced by the <see
        ///  cref="T:System.Net.SocketAddress" />.</returns>
        public override EndPoint Create(SocketAddress socketAddress)
        {
            // Expected layout: family at 0 and 1, network number at 2 to 5, node at 6 to 11,
            // socket at 12 and 13.
            byte[] bytes = new byte[socketAddress.Size];
            for (int index = 0; index < socketAddress.Size; index++)
            {
                bytes[index] = socketAddress[index];
            }

            // A new address takes the network and node bytes, so Serialize sends them and an
            // address shared with other endpoints (IPXAddress.Any) is left as it was.
            byte[] address = new byte[10];
            Array.Copy(bytes, 2, address, 0, 10);
            m_IPXAddress = new IPXAddress();
            m_IPXAddress.Address = address;
            Array.Copy(bytes, 12, m_SocketBytes, 0, 2);
            // Fills in and returns this same instance rather than a new endpoint, so earlier
            // references see the change.
            return this;
        }

        /// <summary>
        /// determine whether the object is equal to the comparand.
        /// </summary>
        /// <param name="comparand">The current object.</param>
        /// <returns>The returns bool.</returns>
        public override bool Equals(object comparand)
        {
            IPXEndPoint ipx = comparand as IPXEndPoint;
            // Compares the addresses of the two endpoints by their bytes, not their ports.
            if (ipx != null && this.m_IPXAddress.Equals(ipx.m_IPXAddress))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>The returns int.</returns>
        public override int GetHashCode()
        {
            return m_IPXAddress.GetHashCode();
        }

        /// <summary>
        /// Provides a <see cref="T:System.Net.SocketAddress" /> instance for this endpoint.
        /// </summary>
        /// <returns>A <see cref="T:System.Net.SocketAddress" /> instance for this <see cref="T:System.Net.IPEndPoint" />.</returns>
        public override SocketAddress Serialize()
        {
            // Bytes 0 and 1 are the family, which the SocketAddress constructor sets; the address
            // and socket go after them in the order Create reads.
            SocketAddress socketAddr = new SocketAddress(AddressFamily.NS);
            byte[] bt = m_IPXAddress.Address;
            for (int i = 0; i < 10; i++)
            {
                socketAddr[i + 2] = bt[i];
            }

            socketAddr[12] = this.m_SocketBytes[0];
            socketAddr[13] = this.m_SocketBytes[1];
            return socketAddr;
        }

        /// <summary>
        /// Converts the specified IPX Address to a string.
        /// </summary>
        /// <returns>The returns string.</returns>
        public override string ToString()
        {
            return m_IPXAddress.ToString();
        }
    }
}
