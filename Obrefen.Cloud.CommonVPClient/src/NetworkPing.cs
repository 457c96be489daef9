using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Checks whether a device answers an ICMP echo.
    /// </summary>
    public class NetworkPing
    {
        private const int TimeoutMilliseconds = 2000;
        private readonly IPAddress _address;

        private NetworkPing(IPAddress address)
        {
            _address = address;
        }

        public static NetworkPing Create(IPAddress address)
        {
            return new NetworkPing(address);
        }

        public bool isReachable()
        {
            try
            {
                using (var ping = new Ping())
                {
                    return ping.Send(_address, TimeoutMilliseconds).Status == IPStatus.Success;
                }
            }
            catch (Exception ex)
            {
                ClientLogger.Log($"Ping to {_address} failed: {ex.Message}", ClientLogger.DirectPrint, ClientLogLevel.Warning);
                return false;
            }
        }
    }
}
