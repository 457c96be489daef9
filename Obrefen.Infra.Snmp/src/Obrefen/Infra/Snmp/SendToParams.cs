using System;
using System.Net;
using System.Net.Sockets;


namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// Bundles a socket with its address and local and remote endpoints for one send call.
    /// </summary>
    class SendToParams
    {
        public Socket sock;
        public String address;
        public EndPoint localEndPoint;
        public EndPoint rmtEndPoint;
    }
}
