using System;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{

	/// <summary>
	/// Summary description for TalriraNetConfigComPlus.
	/// </summary>
	public class TalriraNetConfigComPlus
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraNetConfigComPlus()
        {
            // Defaults to COM+ when the configuration cannot be read.
            bool runInComPlus = true;
            try
            {
               // Only the four exception types below lead to the default.
               runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
            }
            catch (System.IO.IOException) { }
            catch (System.Security.SecurityException) { }
            catch (System.UnauthorizedAccessException) { }
            catch (RegistrationException) { }

            // The implementation classes are named TalriraNetConfig, without the ComPlus suffix
            // of this wrapper.
            if (runInComPlus) { this.netObj = new ComPlus.TalriraNetConfig(); }
            else { this.netObj = new NonComPlus.TalriraNetConfig(); }
        }

        #endregion

        #region Internal Variables

        private ITalriraNetConfig netObj;

        #endregion

        #region Properties

        /// <summary>
        /// Each property reads the implementation's value on every access; nothing is cached here.
        /// </summary>
        public string[] AllIPAddresses
        {
            get { return netObj.AllIPAddresses;}
        }

        public string[] AllIPSubnetMasks
        {
            get { return netObj.AllIPSubnetMasks;}
        }

        public string[] AllIPXAddrsNetColonNodeFormat
        {
            get { return netObj.AllIPXAddrsNetColonNodeFormat;}
        }

        public string BestIPAddress
        {
            get { return netObj.BestIPAddress;}
        }

        /// <summary>
        /// As the names say, the broadcast address is given in its 255 form and the subnet address
        /// in its zero form.
        /// </summary>
        public string BestIPBroadcastAddress255Format
        {
            get { return netObj.BestIPBroadcastAddress255Format;}
        }

        public string BestIPSubnetAddressZeroFormat
        {
            get { return netObj.BestIPSubnetAddressZeroFormat;}
        }

        public string BestIPSubnetMask
        {
            get { return netObj.BestIPSubnetMask;}
        }

        public string BestIPXAddrNetColonNodeFormat
        {
            get { return netObj.BestIPXAddrNetColonNodeFormat;}
        }

        public string BestIPXNetAddress
        {
            get { return netObj.BestIPXNetAddress;}
        }

        public string BestIPXNodeAddress
        {
            get { return netObj.BestIPXNodeAddress;}
        }

        /// <summary>
        /// The MAC address is given without separators.
        /// </summary>
        public string BestMACAddressNoDelimiters
        {
            get { return netObj.BestMACAddressNoDelimiters;}
        }

        public bool IPEnabled
        {
            get { return netObj.IPEnabled;}
        }

        /// <summary>
        /// The IPX properties are only meaningful when IPXEnabled is true.
        /// </summary>
        public bool IPXEnabled
        {
            get { return netObj.IPXEnabled; }
        }

        #endregion
    }
}
