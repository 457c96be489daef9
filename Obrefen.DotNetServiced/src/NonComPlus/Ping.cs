using System;
using System.Net;
using System.Net.Sockets;

namespace Obrefen.DotNetServiced.NonComPlus
{
    /// <summary>
    /// In-process ping: a host "answers" when a TCP connection to the port is accepted within the
    /// timeout. Results are the PING_ERR_* codes of Obrefen.DotNetServiced.Ping.
    /// </summary>
    public class Ping : IPing
    {
        public ushort checksum(ushort[] bBuf)
        {
            // One's-complement sum of the 16-bit words, carries folded back in, then inverted.
            int cksum = 0;
            foreach (ushort word in bBuf)
                cksum += word;
            cksum = (cksum >> 16) + (cksum & 0xffff);
            cksum += (cksum >> 16);
            return (ushort)(~cksum);
        }

        public int pingPort(string ipAddress, int msTimeout, int portNum)
        {
            if (string.IsNullOrEmpty(ipAddress))
                return Obrefen.DotNetServiced.Ping.PING_ERR_IP_ADDRESS;

            IPAddress address;
            if (!IPAddress.TryParse(ipAddress, out address))
            {
                // A host name: resolved through DNS.
                try
                {
                    IPAddress[] addresses = Dns.GetHostAddresses(ipAddress);
                    if (addresses.Length == 0)
                        return Obrefen.DotNetServiced.Ping.PING_ERR_IP_ADDRESS;
                    address = addresses[0];
                }
                catch (SocketException)
                {
                    return Obrefen.DotNetServiced.Ping.PING_ERR_IP_ADDRESS;
                }
                catch (ArgumentException)
                {
                    return Obrefen.DotNetServiced.Ping.PING_ERR_DNS_LOOKUP;
                }
            }

            using (Socket s = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
            {
                try
                {
                    IAsyncResult iar = s.BeginConnect(new IPEndPoint(address, portNum), null, null);
                    if (!iar.AsyncWaitHandle.WaitOne(msTimeout, false))
                        return Obrefen.DotNetServiced.Ping.PING_ERR_TIMEOUT;
                    s.EndConnect(iar);
                    return Obrefen.DotNetServiced.Ping.PING_ERR_OKAY;
                }
                catch (SocketException)
                {
                    // refused or unreachable
                    return Obrefen.DotNetServiced.Ping.PING_ERR_NO_RESPONSE;
                }
                catch (ArgumentOutOfRangeException)
                {
                    return Obrefen.DotNetServiced.Ping.PING_ERR_IP_ADDRESS;
                }
            }
        }

        public int pingRPC(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, Obrefen.DotNetServiced.Ping.RPC_PORT);
        }

        public int pingSMTPServer(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, Obrefen.DotNetServiced.Ping.SMTP_PORT);
        }

        public int pingSSLWebserver(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, Obrefen.DotNetServiced.Ping.HTTPS_PORT);
        }

        public int pingSSLWebserver(string ipAddress, int msTimeout, int Https_Port)
        {
            return pingPort(ipAddress, msTimeout, Https_Port);
        }

        public int pingWebserver(string ipAddress, int msTimeout)
        {
            return pingPort(ipAddress, msTimeout, Obrefen.DotNetServiced.Ping.HTTP_PORT);
        }

        public int pingWebserver(string ipAddress, int msTimeout, int Http_Port)
        {
            return pingPort(ipAddress, msTimeout, Http_Port);
        }
    }
}
