using System;
using System.Collections;
using Obrefen.Net.Address;
using Obrefen.CWW.CWWLib;
using CaldaNex.ConstantsLib;
using CaldaNex.Utilities;

namespace CaldaNex.Process
{
    // To wrap all the setting information of a discovery methode
    [global::System.Serializable]
	public class DiscoveryMethodSetupData
	{
        /// <summary>
        /// Holds the addresses, timeouts and retry count of one discovery method; the class is
        /// serializable so it can be copied or stored whole.
        /// </summary>
        public IAddressList allAddrList;
        public ArrayList individualIps = new ArrayList();
        public ArrayList rangeIps = new ArrayList();
        public ArrayList dnsNames = new ArrayList();
        /// <summary>
        /// Defaults apply until the method settings overwrite them.
        /// </summary>
        public int timeout = 5;
        public int retry = 3;
        public string methodName = "";
        public string oldMethodName = "";
        public string methodType = "IP Sweep";
        public Boolean UseSystemDefault = false;
        public string methodAssociationID = null;
	}
}
