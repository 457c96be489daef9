using System.EnterpriseServices;

namespace Obrefen.DotNetServiced.ComPlus
{
    /// <summary>Host and port ping hosted as a COM+ serviced component.</summary>
    [Transaction(TransactionOption.Disabled)]
    public class Ping : ServicedComponent, IPing
    {
        private readonly NonComPlus.Ping ping = new NonComPlus.Ping();

        public ushort checksum(ushort[] bBuf) { return ping.checksum(bBuf); }
        public int pingPort(string ipAddress, int msTimeout, int portNum) { return ping.pingPort(ipAddress, msTimeout, portNum); }
        public int pingRPC(string ipAddress, int msTimeout) { return ping.pingRPC(ipAddress, msTimeout); }
        public int pingSMTPServer(string ipAddress, int msTimeout) { return ping.pingSMTPServer(ipAddress, msTimeout); }
        public int pingSSLWebserver(string ipAddress, int msTimeout) { return ping.pingSSLWebserver(ipAddress, msTimeout); }
        public int pingSSLWebserver(string ipAddress, int msTimeout, int Https_Port) { return ping.pingSSLWebserver(ipAddress, msTimeout, Https_Port); }
        public int pingWebserver(string ipAddress, int msTimeout) { return ping.pingWebserver(ipAddress, msTimeout); }
        public int pingWebserver(string ipAddress, int msTimeout, int Http_Port) { return ping.pingWebserver(ipAddress, msTimeout, Http_Port); }
    }
}
