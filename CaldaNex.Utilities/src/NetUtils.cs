using System;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using NetFwPublicTypeLib;

namespace CaldaNex.Utilities
{
	/// <summary>
	/// Every proxy property reads or writes through AppGlobalSettingsUtils on each access, so each
	/// get is a separate database query.
	/// </summary>
	public class NetUtils
	{
		public NetUtils()
		{
		}

        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int
        Description, int ReservedValue);

        /// <summary>
        /// Only the "https" scheme uses the https keys, and every other scheme uses the http keys.
        /// Returns "" when no server is stored, and the raw server text when the port is missing or
        /// not an integer.
        /// </summary>
        public static string GetProxyServer(Uri uri)
        {
            object proxyServerObj, proxyPortObj;
            if (uri.Scheme == "https")
            {
                proxyServerObj = AppGlobalSettingsUtils.GetValueForKey("gs_proxyServerHttps");
                proxyPortObj = AppGlobalSettingsUtils.GetValueForKey("gs_proxyPortHttps");

            }
            else
            {
                proxyServerObj = AppGlobalSettingsUtils.GetValueForKey("gs_proxyServerHttp");
                proxyPortObj = AppGlobalSettingsUtils.GetValueForKey("gs_proxyPortHttp");
            }

            //if no proxy server specified, return empty string
            if (proxyServerObj == null || proxyServerObj == DBNull.Value)
            {
                return "";
            }


            int port = 0;
            if (!Int32.TryParse(proxyPortObj as string, out port))
            {
                return (string)proxyServerObj;
            }

            System.Net.WebProxy zz = new System.Net.WebProxy((string)proxyServerObj, port);
            return zz.Address.ToString();
        }

        /// <summary>
        /// Holds the authentication scheme name passed to CredentialCache in GetProxy. The value
        /// "NotSpecified" selects plain credentials instead.
        /// </summary>
        public static string PROXY_MODE
        {
            get
            {
                object proxyBypassModes = AppGlobalSettingsUtils.GetValueForKey("gs_proxyAuthModes");
                if (proxyBypassModes == null || proxyBypassModes == DBNull.Value)
                {
                    return "";
                }
                return (string)proxyBypassModes;
            }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_proxyAuthModes", value, true); }
        }

        /// <summary>
        /// These numbers are stored as text under gs_proxyMode. Only 1 and 3 switch the proxy on.
        /// </summary>
        public enum ProxyMode { UseIE = 1, None = 2, Specified = 3 }

        public static string PROXY_DOMAIN
        {
            get
            {
                object proxyDomain = AppGlobalSettingsUtils.GetValueForKey("gs_proxyDomain");
                if (proxyDomain == null || proxyDomain == DBNull.Value)
                {
                    return "";
                }
                return (string)proxyDomain;
            }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_proxyDomain", value, true); }
        }

        public static string PROXY_USERNAME
        {
            get
            {
                object proxyUsername = AppGlobalSettingsUtils.GetValueForKey("gs_proxyUserName");
                if (proxyUsername == null || proxyUsername == DBNull.Value)
                {
                    return "";
                }
                return (string)proxyUsername;
            }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_proxyUserName", value, true); }
        }

        /// <summary>
        /// The getter decrypts what is stored. The value given to the setter must therefore already
        /// be in the form Crypt.decryptString accepts.
        /// </summary>
        public static string PROXY_PASSWORD
        {
            get
            {
                object proxyPassword = AppGlobalSettingsUtils.GetValueForKey("gs_proxyPassword");
                if (proxyPassword == null || proxyPassword == DBNull.Value)
                {
                    return "";
                }
                return Crypt.decryptString((string)proxyPassword);
            }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_proxyPassword", value, true); }
        }

        public static bool USE_PROXY
        {
            // A missing or non-numeric value gives false, as does any number other than 1 or 3.
            get
            {
                object proxyUseMode = AppGlobalSettingsUtils.GetValueForKey("gs_proxyMode");
                if (proxyUseMode == null || proxyUseMode == DBNull.Value)
                {
                    return false;
                }

                ProxyMode mode = ProxyMode.None;
                try
                {
                    mode = (ProxyMode)Convert.ToInt32((string)proxyUseMode);
                }
                catch (InvalidCastException)
                {
                    return false;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (ArgumentException)
                {
                    return false;
                }
                catch (FormatException)
                {
                    return false;
                }
                if (mode == ProxyMode.Specified || mode == ProxyMode.UseIE)
                {
                    return true;
                }
                return false;
            }
            set { AppGlobalSettingsUtils.SetKeyValue("gs_proxyMode", ((int)(value ? ProxyMode.Specified : ProxyMode.None)).ToString(), true); }
        }

        /// <summary>
        /// Returns every address resolved for the local host name, IPv4 and IPv6 alike, in resolver
        /// order.
        /// </summary>
        public static string[] getMyIPs()
        {
            System.Net.IPHostEntry IPHost  = System.Net.Dns.GetHostEntry( System.Net.Dns.GetHostName() ); 
            System.Net.IPAddress[] addr = IPHost.AddressList; 
            string[] ipAddrs = new string[addr.Length];
            for(int i=0;i<addr.Length;i++) { 
                ipAddrs[i]= addr[i].ToString();
            } 
            
            return ipAddrs;
        }

        /// <summary>
        /// An IP literal is returned unchanged. Otherwise the first resolved address is returned,
        /// and the input comes back unchanged when resolution fails.
        /// </summary>
        public static  string getIPAddress( string ipOrDns)
        {
            try
            {
                System.Net.IPAddress.Parse( ipOrDns );
                return ipOrDns;
            }
            catch (ArgumentException e)
            {
                string message = e.Message.ToString();
                // Assume ipOrDns is a dns name or something else thats invalid and resolve
            }
            catch (FormatException e)
            {
                string message = e.Message.ToString();
                // Assume ipOrDns is a dns name or something else thats invalid and resolve
            }
            
            try
            {
                System.Net.IPHostEntry IPHost  = System.Net.Dns.GetHostEntry( ipOrDns ); 
                System.Net.IPAddress[] addr = IPHost.AddressList;
                return  addr[0].ToString();
            }
            catch( System.ArgumentException ae )
            {
                string ex = ae.Message.ToString();
            }
            catch( System.Net.Sockets.SocketException se )
            {
                string ex = se.Message.ToString();
            }
            // if DNS name cant be resolved return entered value

            return ipOrDns;
        }

        /// <summary>
        /// Returns "" when the reverse lookup fails or the input cannot be used.
        /// </summary>
        public static string getDNSName( string ipAddress ) 
        {
            try
            {
                System.Net.IPHostEntry hostname  = System.Net.Dns.GetHostEntry( ipAddress ); 
                return hostname.HostName.ToString(); 
            }
            catch( System.ArgumentException ae )
            {
                string ex = ae.Message.ToString();
            }
            catch( System.Net.Sockets.SocketException se )
            {
                string ex  = se.Message.ToString();
            }
            catch (System.FormatException x)
            {
                string ex = x.Message.ToString();
            }

            return "";
        }


        /// <summary>
        /// Returns null when the proxy is off, so callers must handle null. Each property read
        /// below queries the settings again.
        /// </summary>
        public static System.Net.WebProxy GetProxy(string destinationUrl)
        {
            if (USE_PROXY)
            {
                string proxyServerString = GetProxyServer(new Uri(destinationUrl));
                System.Net.WebProxy proxy = new System.Net.WebProxy(proxyServerString);
                // Addresses that count as local never go through the proxy.
                proxy.BypassProxyOnLocal = true;
                if (PROXY_USERNAME != null && PROXY_USERNAME.Length > 0)
                {
                    // "NotSpecified" gives credentials for any scheme. Any other mode binds them
                    // to that scheme for the proxy URI, which must then be an absolute URI; that
                    // holds when GetProxyServer combined it with a port.
                    if (PROXY_MODE == "NotSpecified")
                    {
                        proxy.Credentials = new System.Net.NetworkCredential(PROXY_USERNAME, PROXY_PASSWORD, PROXY_DOMAIN);
                    }
                    else
                    {
                        System.Net.CredentialCache cred = new System.Net.CredentialCache();
                        cred.Add(new Uri(proxyServerString), PROXY_MODE, new System.Net.NetworkCredential(PROXY_USERNAME, PROXY_PASSWORD, PROXY_DOMAIN));
                        proxy.Credentials = cred;
                    }
                }
                return proxy;
            }
            return null;
        }

        public static bool IsValidIPorDNS( string value )
        {
            // The DNS check runs first and reads value.Length, so a null value throws instead of
            // returning false.
            return IsValidDNS( value ) || IsValidIP( value );
        }

        /// <summary>
        /// Accepts four dotted decimal parts of 0–255, with the last part limited to 254. Leading
        /// zeros such as "010" pass.
        /// </summary>
        public static bool IsValidIP( string value )
        {
            if( value == null || value == String.Empty )
            {
                return false;
            }

            string ip = @"^(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){2}(\.(25[0-4]|2[0-4]\d|[0-1]?\d?\d))$";
            bool isMatch = Regex.IsMatch( value, ip );

            return isMatch;
        }

        public static bool IsValidDNS( string value )
        {
            // The limit applies to the whole name, not to each label. A null value throws here.
            bool stringLenth = value.Length <= 63;

            string validRegex = @"^(\w\w*-?\w+?[\.\w\w*-?\w+?]*)$";

            bool isMatch = Regex.IsMatch( value, validRegex );

            return stringLenth & isMatch;
        }

		//Returns the long value for given IP Address string
		public static long getValueIPAddress(string strIPAddress) 
		{
			// Null or empty input gives 0. Fewer than four parts throws IndexOutOfRangeException.
			if (strIPAddress == null || strIPAddress == String.Empty)
				return 0;

			string[] ipstr = strIPAddress.Split('.');
			long value =  (long)Int32.Parse(ipstr[0]) * 0x1000000 + Int32.Parse(ipstr[1]) *  0x10000 + Int32.Parse(ipstr[2]) * 0x100 + Int32.Parse(ipstr[3]);

			return value;
		}

		//Base and Broadcast Address Value
		public static string DetermineBaseAndBroadcast(string strIPAddress, string strSubnetMask, bool blBase) 
		{
			string[] ipstr = strIPAddress.Split('.');
			string[] subnetstr = strSubnetMask.Split('.');
			string[] baseBroadcast = new string[4];

			for (int i = 0; i <  ipstr.Length; i++)
			{
				int a = Int32.Parse(ipstr[i]) & Int32.Parse(subnetstr[i]);
				if (!blBase)
				{
					a |= (~(Int32.Parse(subnetstr[i])) & 0xFF);
				}
				baseBroadcast[i] = a.ToString();
			}

			return baseBroadcast[0]+ "." + baseBroadcast[1]+ "." + baseBroadcast[2]+ "." + baseBroadcast[3];
		}

		//Find the (+1) of Base Address value
		public static string GetFirstAndLastIP(bool blFirst, string strAddress)
		{
			string[] firstip = strAddress.Split('.');
			int lastOctet = Int32.Parse(firstip[3]);
			if (blFirst)
			{
				lastOctet = lastOctet + 1;
            }
			else
			{
				lastOctet = lastOctet - 1;
			}
			return firstip[0] + "." + firstip[1] + "." + firstip[2] + "." + lastOctet.ToString();

		}


        /// <summary>
        /// Checks to see if internet connection is available
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedToInternet()
        {
            // Only the returned bool is used, and the connection flags are discarded.
            int einet = 0;
            return InternetGetConnectedState(out einet, 0);
        }

        public static void AllowFirewallBypass(string appName, string appProcessFileName)
        {
            // Does nothing when the firewall is off or an enabled entry already exists for the
            // file. A warning is logged when the list of the current profile cannot be reached.
            if (FirewallEnabled() && !BypassEnabledForApp(appProcessFileName))
            {
                NetFwMgr netFwMgr = new NetFwMgrClass();
                NetFwAuthorizedApplication newApp = new NetFwAuthorizedApplicationClass();
                newApp.Name = appName;
                newApp.Enabled = true;
                newApp.ProcessImageFileName = appProcessFileName;
                newApp.RemoteAddresses = "192.168.0.142";
                newApp.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                if (netFwMgr.LocalPolicy != null &&
                    netFwMgr.LocalPolicy.CurrentProfile != null &&
                    netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications != null)
                {
                    netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(newApp);
                }
                else
                {
                    LogUtils.Warning("AllowFirewallBypass Failed for: " + appProcessFileName, new NetUtils());
                }


            }
        }

        /// <summary>
        /// Checks to see if Windows filewall bypass exists for the file
        /// </summary>
        /// <param name="appProcessFileName">app</param>
        /// <returns>Bypass exists or not</returns>
        public static bool BypassEnabledForApp(string appProcessFileName)
        {
            // Only the current profile is checked. An entry that exists but is disabled counts as
            // no bypass.
            NetFwMgr netFwMgr = new NetFwMgrClass();
            if (netFwMgr.LocalPolicy != null &&
                netFwMgr.LocalPolicy.CurrentProfile != null &&
                netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications != null)
            {
                INetFwAuthorizedApplication authorizedApp = netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Item(appProcessFileName);
                return authorizedApp != null && authorizedApp.Enabled == true;
            }
            return false;
        }

        /// <summary>
        /// Checks to see if Windows Firewall is enabled
        /// </summary>
        public static bool FirewallEnabled()
        {
            // Reports only the current profile.
            NetFwMgr netFwMgr = new NetFwMgrClass();
            return netFwMgr.LocalPolicy != null &&
                    netFwMgr.LocalPolicy.CurrentProfile != null &&
                    netFwMgr.LocalPolicy.CurrentProfile.FirewallEnabled == true;
        }

        public static void AddOpenTcpPorts(int[] portsToAdd )
        {
            AddOpenPorts(portsToAdd, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
        }

         public static void RemoveOpenTcpPorts(int[] portsToAdd )
        {
            RemoveOpenPorts(portsToAdd, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
        }

        public static void AddOpenUdpPorts(int[] portsToAdd )
        {
            AddOpenPorts(portsToAdd, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
        }

        public static void RemoveOpenUdpPorts(int[] portsToAdd )
        {
            RemoveOpenPorts(portsToAdd , NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
        }

        private static void AddOpenPorts(int[] portsToAdd, NET_FW_IP_PROTOCOL_ prot)
        {
            // Nothing happens while the firewall is off, so ports requested then are not opened
            // later. Each port is opened for IPv4 and IPv6 and for all addresses.
            if (FirewallEnabled())
            {
                NetFwMgr netFwMgr = new NetFwMgrClass();
                foreach (int port in portsToAdd)
                {
                    NetFwOpenPort openPort = new NetFwOpenPortClass();
                    openPort.IpVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
                    openPort.Protocol = prot;
                    openPort.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                    openPort.Enabled = true;
                    openPort.Port = port;

                    if (netFwMgr.LocalPolicy != null &&
                        netFwMgr.LocalPolicy.CurrentProfile != null &&
                        netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts != null)
                    {
                        netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(openPort);
                    }
                }
            }
        }

        private static void RemoveOpenPorts(int[] portsToAdd, NET_FW_IP_PROTOCOL_ prot)
        {
            // Nothing happens while the firewall is off, so ports opened earlier stay open.
            if (FirewallEnabled())
            {
                NetFwMgr netFwMgr = new NetFwMgrClass();
                foreach (int port in portsToAdd)
                {
                    NetFwOpenPort openPort = new NetFwOpenPortClass();
                    openPort.IpVersion = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
                    openPort.Protocol = prot;
                    openPort.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                    openPort.Enabled = true;
                    openPort.Port = port;

                    if (netFwMgr.LocalPolicy != null &&
                        netFwMgr.LocalPolicy.CurrentProfile != null &&
                        netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts != null)
                    {
                        // Removal matches on port number and protocol only.
                        netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, prot);
                    }
                }
            }
        }
	}
}
