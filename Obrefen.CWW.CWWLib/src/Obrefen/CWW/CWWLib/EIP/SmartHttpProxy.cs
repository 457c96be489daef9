using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// Holds one EIPProxy per hosted canned app; construction does lookups but starts no proxy.
    /// </summary>
    public sealed class SmartHttpProxy
    {
        private List<EIPProxy> _EIPProxyList;

        private class Nested // required to properly get a singleton
        {
            static Nested() { }
            internal static SmartHttpProxy instance = new SmartHttpProxy();
        }

        public static SmartHttpProxy Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        public List<EIPProxy> EIPProxyList
        {
            get { return _EIPProxyList; }
            set { _EIPProxyList = value; }
        }

        public SmartHttpProxy()
        {
            _EIPProxyList = new List<EIPProxy>();

            List<Obrefen.CWW.CWWLib.EIP.EIPCannedApps> AllHostedApplicationsList =
                Obrefen.CWW.CWWLib.EIP.EIPCannedApps.GetListByHostedApp(true);

            foreach (Obrefen.CWW.CWWLib.EIP.EIPCannedApps x in AllHostedApplicationsList)
            {
                // Resolves the loopback address to a host name, then uses that host's first
                // address as the local address.
                string localHostName = System.Net.Dns.GetHostEntry("127.0.0.1").HostName;
                string localIPAddress = System.Net.Dns.GetHostEntry(localHostName).AddressList[0].ToString();

                Proxy proxy = new Proxy(GlobalSettings.getInstance());
                WebProxy webProxySettings = proxy.GetWebProxy(x.HostedUrl);


                EIPProxyParameters param = new EIPProxyParameters(localIPAddress,
                x.HostedUrl,
                SmartHttpProxy.GetAvailablePort(),
                webProxySettings);

                Obrefen.CWW.CWWLib.EIP.EIPProxy proxies = new Obrefen.CWW.CWWLib.EIP.EIPProxy(param);

                proxies.Name = x.Name;
                proxies.ID = x.EIPCID;

                _EIPProxyList.Add(proxies);
            }
        }

        /// <summary>
        /// Returns the lowest port from 8000 upward not in use by TCP connections, TCP listeners or
        /// UDP listeners; falls back to 8000 if all are taken.
        /// </summary>
        public static int GetAvailablePort()
        {
            int startingPort = 8000;

            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();

            TcpConnectionInformation[] tcpConnInfoArray =
                ipGlobalProperties.GetActiveTcpConnections();

            List<int> usedPorts = new List<int>();
            // Ports below 8000 can never be picked, so only those are collected.
            usedPorts.AddRange(tcpConnInfoArray.Where(n => n.LocalEndPoint.Port >= startingPort).Select(n => n.LocalEndPoint.Port));

            IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveTcpListeners();
            usedPorts.AddRange(ipEndPoints.Where(n => n.Port >= startingPort).Select(n => n.Port));

            ipEndPoints = ipGlobalProperties.GetActiveUdpListeners();
            usedPorts.AddRange(ipEndPoints.Where(n => n.Port >= startingPort).Select(n => n.Port));

            usedPorts.Sort();

            // Stops before 65535, so that port is never returned.
            for (int port = startingPort; port < UInt16.MaxValue; port++)
            {
                if (!usedPorts.Contains(port))
                    return port;
            }

            return startingPort;
        }

        /// <summary>
        /// Finds the proxy for an app ID and starts it if needed; returns null when the ID is
        /// unknown.
        /// </summary>
        public EIPProxy GetByID(int identity)
        {
            EIPProxy proxies = _EIPProxyList.Find(result => (result.ID == identity));
            StartProxy(proxies);
            return proxies;
        }

        internal void StartProxy(EIPProxy proxy)
        {
            if (proxy != null)
            {
                if (!proxy.IsRunning) //Start the proxy if it's not already running
                {
                    // A free port is chosen at start time because the port from construction may
                    // since have been taken.
                    proxy.HttpPort = SmartHttpProxy.GetAvailablePort();
                    proxy.Start();
                }
            }
        }
    }
}
