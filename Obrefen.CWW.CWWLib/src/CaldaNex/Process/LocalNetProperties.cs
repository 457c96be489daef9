using System;
using System.Net; // for IPAddress
using System.Net.NetworkInformation; // for NetworkInterface
using System.Collections; // for ArrayList
using System.Diagnostics ;  // for EventLog

using System.Resources ; // for Resource Manager
using System.Reflection ; // for Assembly

namespace CaldaNex.Process
{

	/// <summary>
	/// Holds the local machine's IP, IPX and MAC address details. Marked Serializable so instances
	/// can be serialised.
	/// </summary>
	[Serializable]
    class LocalNetProperties
    { // begin LocalNetProperties class

		public bool     ipEnabled;
		public string ipAddress;
		public string ipMask;
		public string ipSubnetAddressZeroFormat;
		public string bestIPBroadcastAddress255Format;
		public string [] allIPAddresses;
		public string [] allIPSubnetMasks;
		public bool   bIPXEnabled;
		public string bestIPXAddrNetColonNodeFormat;
		public string bestIPXNetAddress;
		public string bestIPXNodeAddress ;
		public string [] allIPXAddrsNetColonNodeFormat;
		public string bestMACAddressNoDelimiters;
		/// <summary>
		/// Both protocols start as enabled and every address starts as null until filled in.
		/// </summary>
		public LocalNetProperties( )
		{
			ipEnabled = true;
			ipAddress = null ;
			ipMask = null ;
			ipSubnetAddressZeroFormat = null;
			bestIPBroadcastAddress255Format = null;
			allIPAddresses = null;
			allIPSubnetMasks = null;
			bIPXEnabled = true ;
			bestIPXAddrNetColonNodeFormat = null;
			bestIPXNetAddress = null ;
			bestIPXNodeAddress = null ;
			allIPXAddrsNetColonNodeFormat = null ;
			bestMACAddressNoDelimiters = null;
		}
    } // end LocalNetProperties class
}
