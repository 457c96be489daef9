using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.EnterpriseServices;
using Obrefen.CWW.Discovery.IxdeLix.ComPlus;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects;
using Obrefen.CWW.TalriraDiscoveryConst;

namespace Obrefen.CWW.Discovery.IxdeLix
{
	#region TalriraAdsi

	/// <summary>
	/// Summary description for TalriraADSI_NET.
	/// </summary>
	public class TalriraAdsi
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
		public TalriraAdsi()
		{
           // Defaults to the COM+ hosted implementation, so a configuration that cannot be read
           // still gives a working object.
           bool runInComPlus = true;
           // Only I/O, security, access and COM+ registration failures fall back to the default;
           // any other exception from loading the configuration escapes the constructor.
           try
           {
              runInComPlus = TalriraDiscoveryConst.discoveryConfiguration.Load().RunInComPlus;
           }
           catch (System.IO.IOException) { }
           catch (System.Security.SecurityException) { }
           catch (System.UnauthorizedAccessException) { }
           catch (RegistrationException) { }
           
           // The choice is made once per instance; later calls all go to the same implementation,
           // so a configuration change only affects objects created afterwards.
           if (runInComPlus) { this.talriraAdsi = new ComPlus.TalriraAdsi(); }
           else { this.talriraAdsi = new NonComPlus.TalriraAdsi(); }
        }
        #endregion

        #region Internal Variables

        /// <summary>
        /// talriraAdsi as ITalriraADSI interface
        /// </summary>
        protected ITalriraAdsi talriraAdsi;

        #endregion

        #region Internal Structures

        /// <summary>
        /// Struct to hold the computer name, DN, OS, Service Pack, Build Number
        /// </summary>
        [Serializable]
		public struct ActDirData
		{
			/// <summary>
			/// Computer Name
			/// </summary>
			public string ComputerName;

			/// <summary>
			/// Full distinguished name (DN) for this computer.
			/// </summary>
			public string DistinguishedName;

			/// <summary>
			/// Operating system description.
			/// </summary>
			public string OperatingSystem;

			/// <summary>
			/// The OS version number property. 
			/// Windows 2000: 5.0
			/// WindowsXP   : 5.1
			/// </summary>
			public string OsVersion;

			/// <summary>
			/// Service Pack Level
			/// </summary>
			public string OsServicePackLevel;

			/// <summary>
			/// OS Build Number
			/// </summary>
			public string OsBuildNumber;
		}

        /// <summary>
        /// Struct to hold the domain and DN
        /// </summary>
        [Serializable]
        public struct AdEnabledData
        {
            /// <summary>
            /// Active Directory Enabled
            /// </summary>
            public bool ADEnabled;

            /// <summary>
            /// Distinguished name
            /// </summary>
            public string DistinguishedName;
        }

        /// <summary>
        /// Struct to hold the NetBIOS computer name, MAC address and domain
        /// </summary>
        [Serializable]
        public struct NBTData
        {
            /// <summary>
            /// These fields match the NBTData struct in TalriraSockets but are a separate type, so
            /// values cannot be assigned between the two without copying each field.
            /// </summary>
            public string WindowsComputerName;
            public string MACAddress;
            public string DomainName;
        }
    
        #endregion

        #region Methods

        /// <summary>
        /// Method used to find whether given domain is available
        /// </summary>
        /// <param name="domainName">string domainName</param>
        /// <returns></returns>
        public AdEnabledData ActiveDirectoryTest(string domainName)
        {
            // Every method below forwards unchanged to the implementation picked in the
            // constructor; null or empty arguments are passed through without checks here.
            return talriraAdsi.ActiveDirectoryTest (domainName);
        }

        /// <summary>
        /// Method used to get AD data for given computer.
        /// </summary>
        /// <param name="computerNames">string[] computerNames</param>
        /// <param name="domainNames">string[] domainNames</param>
        /// <returns></returns>
        public ActDirData[] GetActDirData(string [] computerNames, string [] domainNames)
        {
            // The two arrays are handed over as they are; this wrapper does not check that they
            // have the same length.
            return talriraAdsi.GetActDirData (computerNames, domainNames);
        }

        /// <summary>
        /// Method used to get LDAP domain names.
        /// </summary>
        /// <param name="domainName">string domainName</param>
        /// <returns></returns>
        public string[] GetLDAPDomainNames(string domainName)
        {
            return talriraAdsi.GetLDAPDomainNames (domainName);
        }

        /// <summary>
        /// Method used to get WinNt domain names.
        /// </summary>
        /// <param name="domainName">string domainName</param>
        /// <returns></returns>
		public string[] GetWinNtDomainNames(string domainName)
		{
            return talriraAdsi.GetWinNtDomainNames (domainName);
        }

        /// <summary>
        /// Method is used to returns the distinguishedName, HostName, Operating System, 
        /// OperatingSystemVersion, OperatingSystemServicePack and OperatingSystemHotfix.
        /// </summary>
        /// <param name="activeDirectoryName">string activeDirectoryName</param>
        /// <param name="baseDistinguishedName">string baseDistinguishedName</param>
        /// <param name="searchFilter">string searchFilter</param>
        /// <param name="propertiesToLoad">string [] propertiesToLoad</param>
        /// <param name="scope">int scope</param>
        /// <param name="sizeLimit">int sizeLimit</param>
        /// <returns></returns>
        public TalriraSearchResultCollection Search(string activeDirectoryName,
                                                     string baseDistinguishedName,
                                                     string searchFilter,
                                                     string [] propertiesToLoad,
                                                     int scope,
                                                     int sizeLimit)
        {
            // Same search as the overload with a page size, but without paging settings.
            return talriraAdsi.Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit);
        }

        /// <summary>
        /// Method is used to returns the distinguishedName, HostName, Operating System, 
        /// OperatingSystemVersion, OperatingSystemServicePack and OperatingSystemHotfix.
        /// </summary>
        /// <param name="activeDirectoryName">string activeDirectoryName</param>
        /// <param name="baseDistinguishedName">string baseDistinguishedName</param>
        /// <param name="searchFilter">string searchFilter</param>
        /// <param name="propertiesToLoad">string [] propertiesToLoad</param>
        /// <param name="scope">int scope</param>
        /// <param name="sizeLimit">int sizeLimit</param>
        /// <param name="pageSize">int size</param>
        /// <returns></returns>
        public TalriraSearchResultCollection Search(string activeDirectoryName,
                                                     string baseDistinguishedName,
                                                     string searchFilter,
                                                     string [] propertiesToLoad,
                                                     int scope,
                                                     int sizeLimit,
                                                     int pageSize)
        {
            // The page size is passed on untouched; this wrapper sets no default for zero or
            // negative values.
            return talriraAdsi.Search (activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize);
        }

        /// <summary>
        /// Method used for paging results
        /// </summary>
        /// <param name="activeDirectoryName">string activeDirectoryName</param>
        /// <param name="baseDistinguishedName">string baseDistinguishedName</param>
        /// <param name="searchFilter">string searchFilter</param>
        /// <param name="propertiesToLoad">string [] propertiesToLoad</param>
        /// <param name="scope">int scope</param>
        /// <param name="sizeLimit">int sizeLimit</param>
        /// <param name="pageSize">int size</param>
        /// <param name="cacheResults">bool cacheResults</param>
        public void PagedSearch_Setup(string activeDirectoryName,
            string baseDistinguishedName,
            string searchFilter,
            string[] propertiesToLoad,
            int scope,
            int sizeLimit,
            int pageSize,
            bool cacheResults)
        {
            // Setup keeps paging state inside the implementation object, so Setup, GetNextResults
            // and Cleanup must be called on the same instance and in that order.
            talriraAdsi.PagedSearch_Setup (activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize, cacheResults);
        }

        /// <summary>
        /// Gets the next page of the paged results or TalriraSearchResultCollection(null) if
        /// there are no more.
        /// </summary>
        /// <returns></returns>
        public TalriraSearchResultCollection PagedSearch_GetNextResults()
        {
            // Per the summary, a collection holding null marks the end of the pages, so callers
            // should loop until they see it.
            return talriraAdsi.PagedSearch_GetNextResults ();
        }

        /// <summary>
        /// Clean up the structures created during the PagedSearch_Setup.
        /// </summary>
        public void PagedSearch_Cleanup()
        {
            // Releases the state kept by PagedSearch_Setup; call it even when the pages were not
            // all read.
            talriraAdsi.PagedSearch_Cleanup ();
        }

        /// <summary>
        /// Method interface over PagedSearch_Setup and PagedSearch_GetNextResults methods
        /// </summary>
        /// <param name="activeDirectoryName">string activeDirectoryName</param>
        /// <param name="baseDistinguishedName">string baseDistinguishedName</param>
        /// <param name="searchFilter">string searchFilter</param>
        /// <param name="propertiesToLoad">string [] propertiesToLoad</param>
        /// <param name="scope">int scope</param>
        /// <param name="sizeLimit">int sizeLimit</param>
        /// <param name="pageSize">int size</param>
        /// <param name="cacheResults">bool cacheResults</param>
        /// <returns></returns>
        public IEnumerable<TalriraSearchResult> Search(string activeDirectoryName,
            string baseDistinguishedName,
            string searchFilter,
            string[] propertiesToLoad,
            int scope,
            int sizeLimit,
            int pageSize,
            bool cacheResults)
        {
            // Returns an enumeration over the same setup, next-results sequence, so reading it
            // uses the paging state of this instance.
            return talriraAdsi.Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize, cacheResults);
        }

        /// <summary>
        /// Method used to get DirectoryEntry Properties
        /// </summary>
        /// <param name="activeDirectoryName">string activeDirectoryName</param>
        /// <param name="baseDistinguishedName">string baseDistinguishedName</param>
        /// <returns></returns>
        public TalriraResultPropertyCollection GetDirectoryEntryProperties(string activeDirectoryName, string baseDistinguishedName)
        {
            return talriraAdsi.GetDirectoryEntryProperties(activeDirectoryName, baseDistinguishedName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property to Set/Get Trace Level
        /// </summary>
        public TraceLevel TraceLevelProperty
        {
            // The implementation stores the level as an int; casting in both directions keeps the
            // TraceLevel values unchanged.
            get { return (TraceLevel) talriraAdsi.TraceLevelProperty;}
            set { talriraAdsi.TraceLevelProperty = (int) value;}
        }

        /// <summary>
        /// Property to Set/Get Authentication Type
        /// </summary>
        public int AuthenticationType
        {
           // Credentials and connection settings live on the implementation object and apply to
           // every later call on this instance.
           get { return talriraAdsi.AuthenticationType; }
           set { talriraAdsi.AuthenticationType = value; }
        }

        /// <summary>
        /// Property to Set/Get User name
        /// </summary>
        public string UserName
        {
           get { return talriraAdsi.UserName; }
           set { talriraAdsi.UserName = value; }
        }

        /// <summary>
        /// Property to Set/Get Password
        /// </summary>
        public string Password
        {
           get { return talriraAdsi.Password; }
           set { talriraAdsi.Password = value; }
        }

        /// <summary>
        /// Property to Set/Get UseLdaps
        /// </summary>
        public bool UseLdaps
        {
           get { return talriraAdsi.UseLdaps; }
           set { talriraAdsi.UseLdaps = value; }
        }
        #endregion
	}

	#endregion
}
