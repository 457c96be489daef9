using System;
using System.Diagnostics;
using System.EnterpriseServices;
using System.Runtime.InteropServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
    #region TalriraNtDsAPI

	/// <summary>
	/// Summary description for TalriraNtDsAPI.
	/// </summary>
    public class TalriraNtDsAPI
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TalriraNtDsAPI()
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

            // Protected so the subclass TalriraNtDsAPI42 can replace this object with its own
            // implementation.
            if (runInComPlus) { this.netDSObj = new ComPlus.TalriraNtDsAPI(); }
            else { this.netDSObj = new NonComPlus.TalriraNtDsAPI(); }
        }

        #endregion

        #region Internal Variables

        /// <summary>
        /// Holds the NetDsObj reference.
        /// </summary>
        protected ITalriraNtDsAPI netDSObj;

        #endregion

        /// <summary>
        /// Defines Domain_Info.
        /// </summary>
        [Serializable]
        public struct DOMAIN_INFO
        {
            public string DomainName;
            public bool ActiveDirectoryEnabled;
        }


        #region Internal enums and structures

        /// <summary>
        /// Defines DSDOMAINTRUST.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct DSDOMAINTRUSTS
        {
            /// <summary>
            /// Laid out in sequence for native interop; the field order must not change.
            /// CharSet.Auto gives Unicode strings on Windows NT.
            /// </summary>
            public string NetbiosDomainName;
            public string DnsDomainName;
            public uint Flags;
            public uint ParentIndex;
            public uint TrustType;
            public uint TrustAttributes;
            /// <summary>
            /// A native pointer to the domain SID.
            /// </summary>
            public IntPtr DomainSid;
            public Guid DomainGuid;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method is used to Get All Trusted Domain Names
        /// </summary>
        /// <returns></returns>
        public string[] GetAllTrustedDomainNames()
        {
            return netDSObj.GetAllTrustedDomainNames();
        }

        /// <summary>
        /// Method is used to Get All Trusting Domain Names
        /// </summary>
        /// <returns></returns>
        public string[] GetAllTrustingDomainNames()
        {
            return netDSObj.GetAllTrustingDomainNames();
        }

        /// <summary>
        /// Method is used to determine if the domain name is supports ADS
        /// </summary>
        /// <param name="domainName">string domainName</param>
        /// <returns></returns>
        public DOMAIN_INFO IsActiveDirectoryEnabled(string domainName)
        {
            // The overload taking an array checks several domains in one call and returns one
            // DOMAIN_INFO per domain.
            return netDSObj.IsActiveDirectoryEnabled(domainName);
        }

        /// <summary>
        /// Method is used to determine if the domain name is supports ADS
        /// </summary>
        /// <param name="domainNames">string[] domainNames</param>
        /// <returns></returns>
        public DOMAIN_INFO[] IsActiveDirectoryEnabled(string[] domainNames)
        {
            return netDSObj.IsActiveDirectoryEnabled(domainNames);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            get { return (TraceLevel) netDSObj.TraceLevelProperty; }
            set { netDSObj.TraceLevelProperty = (int) value; }
        }

        #endregion

    }
    #endregion
}
