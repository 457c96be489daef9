namespace Obrefen.CWW.Discovery.snmp
{
    using System;
    using System.Net;
    using Obrefen.Infra;


    /// <summary>
    /// Class where device simulation response bytes is extracted.
    /// </summary>
    public class DeviceSimulation
    {
        /// <summary>
        /// Holds the simulated device address.
        /// </summary>
        private string simulatedDeviceAddress;

        /// <summary>
        /// Holds the address type.
        /// </summary>
        private ADDRESSTYPE addressType;

        /// <summary>
        /// Holds the payload.
        /// </summary>
        private byte[] payLoad;

        /// <summary>
        /// Gets the AddType.
        /// </summary>
        /// <value>AddType.</value>
        public ADDRESSTYPE AddType
        {
            get { return this.addressType; }
        }

        /// <summary>
        /// Gets the simulated device address.
        /// </summary>
        /// <value>Simulated device address.</value>
        public string SimulatedDeviceAddress
        {
            get { return this.simulatedDeviceAddress; }
        }

        /// <summary>
        /// Gets the device pay load.
        /// </summary>
        /// <value>Device payload.</value>
        public byte[] DevicePayLoad
        {
            get { return this.payLoad; }
        }

        /// <summary>
        /// Extracts the bytes in network order.
        /// </summary>
        /// <param name="number">Number.</param>
        /// <returns>The array of bytes.</returns>
        public static byte[] ExtractBytesInNetworkOrder(int number)
        {
            // Writes the value most significant byte first, so 0x01020304 becomes { 0x01, 0x02,
            // 0x03, 0x04 }; the top byte needs no mask because the cast keeps only the low eight
            // bits.
            byte[] result = new byte[4];
            result[0] = (byte)(number >> (8 * 3));
            result[1] = (byte)((number >> (8 * 2)) & 0xFF);
            result[2] = (byte)((number >> 8) & 0xFF);
            result[3] = (byte)(number & 0xFF);

            return result;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSimulation"/> class.
        /// To create a DeviceSimulationObject while receiving.
        /// </summary>
        /// <param name="responseBytes">Response bytes.</param>
        /// <param name="bytesRead">Bytes read.</param>
        public DeviceSimulation(byte[] responseBytes, int bytesRead)
        {
            // Message layout is one type byte, a 20-byte address area at offsets 1 to 20, then the
            // payload from offset 21. Input that is null, too short or has an out-of-range
            // bytesRead leaves every field at its default, with a null address and payload.
            if ((responseBytes != null) && (responseBytes.Length > 21) && (bytesRead >= 21) && (bytesRead <= responseBytes.Length))
            {
                byte[] turnData = new byte[1];
                Buffer.BlockCopy(responseBytes, 0, turnData, 0, 1);
                // Only the first byte is read, so a type value above 255 cannot be carried in a
                // message.
                this.addressType = (ADDRESSTYPE)turnData[0];

                // Instantitiate IP Address from the bytes.
                if (this.AddType == ADDRESSTYPE.ipv4)
                {
                    byte[] bytesAddress = new byte[4];
                    // An IPv4 address uses offsets 1 to 4; the rest of the 20-byte address area is
                    // ignored.
                    Buffer.BlockCopy(responseBytes, 1, bytesAddress, 0, 4);
                    IPAddress ipAddr = new IPAddress(bytesAddress);
                    this.simulatedDeviceAddress = ipAddr.ToString();
                }
                else if (this.AddType == ADDRESSTYPE.ipv6)
                {
                    byte[] bytesAddress = new byte[16];
                    // An IPv6 address uses offsets 1 to 16 of the address area.
                    Buffer.BlockCopy(responseBytes, 1, bytesAddress, 0, 16);
                    IPAddress ipAddr = new IPAddress(bytesAddress);
                    this.simulatedDeviceAddress = ipAddr.ToString();
                }
                else
                {
                    // Here you come to ipx. So it's enough if you read 20 bytes from positon 1.
                    byte[] bytesAddress = new byte[20];
                    // Any type that is neither ipv4 nor ipv6 is read as IPX. The IPXAddress setter
                    // takes only the first 10 of these 20 bytes: network number, then node number.
                    Buffer.BlockCopy(responseBytes, 1, bytesAddress, 0, bytesAddress.Length);
                    IPXAddress ipxAddr = new IPXAddress();
                    ipxAddr.Address = bytesAddress;
                    this.simulatedDeviceAddress = ipxAddr.ToString();
                }

                // With bytesRead equal to 21 the payload is empty rather than null.
                this.payLoad = new byte[bytesRead - 21];
                Buffer.BlockCopy(responseBytes, 21, this.payLoad, 0, bytesRead - 21);
            }
        }

        /// <summary>
        /// Gets the response bytes.
        /// To craete a DeviceSimulation for sending -- While sending time
        /// </summary>
        /// <param name="lAddType">Address type.</param>
        /// <param name="lSimulatedDeviceAddress">Simulated device address.</param>
        /// <param name="lPayload">Payload.</param>
        /// <returns>Returns bytes of Message.</returns>
        public static byte[] GetResponseBytes(ADDRESSTYPE lAddType, string lSimulatedDeviceAddress, byte[] lPayload)
        {
            byte[] sendingBytes = null;
            if (null != lPayload)
            {
                // The 21-byte header is fixed whatever the address type, so shorter addresses
                // leave zero padding in the address area. A null payload returns null and builds
                // no message.
                sendingBytes = new byte[21 + lPayload.Length];

                // Extracted 4th byte will be desired address type.
                Buffer.BlockCopy(ExtractBytesInNetworkOrder((int)lAddType), 3, sendingBytes, 0, 1);
                if (lAddType == ADDRESSTYPE.ipv4 || lAddType == ADDRESSTYPE.ipv6)
                {
                    // Extracted address bytes will be desired IP Address.
                    byte[] ipAddressBytes = IPAddress.Parse(lSimulatedDeviceAddress).GetAddressBytes();
                    Buffer.BlockCopy(ipAddressBytes, 0, sendingBytes, 1, ipAddressBytes.Length);
                }
                else
                {
                    // IPX goes through IPXAddress.Parse, which needs the "NNNNNNNN:HHHHHHHHHHHH"
                    // form and writes its 10 address bytes at offsets 1 to 10.
                    byte[] ipxAddressBytes = IPXAddress.Parse(lSimulatedDeviceAddress).Address;
                    Buffer.BlockCopy(ipxAddressBytes, 0, sendingBytes, 1, ipxAddressBytes.Length);
                }

                // Last bytes will be place with the payload.
                Buffer.BlockCopy(lPayload, 0, sendingBytes, 21, lPayload.Length);
            }

            return sendingBytes;
        }
    }
}
