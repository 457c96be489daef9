using System.Collections.Generic;
using System.EnterpriseServices;
using System.Collections;
using Obrefen.CWW.Discovery.IxdeLix.NonComPlus;
using Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects;

namespace Obrefen.CWW.Discovery.IxdeLix.ComPlus
{
    ///<summary>
    /// <para>The XrxAdsi ComPlus Class.</para>
    ///   Provides LDAP searching capabilities .
    ///</summary>
    public class TalriraAdsi : System.EnterpriseServices.ServicedComponent, ITalriraAdsi
    {
        /// <summary>
        /// This component is a COM+ facade. Every member forwards to this inner object, which holds
        /// the credentials and any paged-search state between calls.
        /// </summary>
        protected NonComPlus.TalriraAdsi xrxAdsi;

        #region Constructors

        public TalriraAdsi()
        {
            xrxAdsi = new NonComPlus.TalriraAdsi();
        }
        #endregion

        #region ADSI Interface implementation
        public Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.AdEnabledData ActiveDirectoryTest(string domainName)
        {
            return xrxAdsi.ActiveDirectoryTest(domainName);
        }

        public Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.ActDirData[] GetActDirData(string[] computerNames, string[] domainNames)
        {
            return xrxAdsi.GetActDirData(computerNames, domainNames);
        }

        public string[] GetLDAPDomainNames(string domainName)
        {
            return xrxAdsi.GetLDAPDomainNames(domainName);
        }

        public string[] GetWinNtDomainNames(string domainName)
        {
            return xrxAdsi.GetWinNtDomainNames(domainName);
        }

        public TalriraSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter,
                                       string[] propertiesToLoad, int scope, int sizeLimit)
        {
            return xrxAdsi.Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit);
        }

        /// <summary>
        /// pageSize is passed through. How it is used depends on the inner search.
        /// </summary>
        public TalriraSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter,
                                            string[] propertiesToLoad, int scope, int sizeLimit, int pageSize)
        {
            return xrxAdsi.Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize);
        }

        /// <summary>
        /// The returned sequence comes straight from the inner object. Whether it is lazy depends
        /// on that implementation and on cacheResults.
        /// </summary>
        public IEnumerable<TalriraSearchResult> Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter,
                                            string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults)
        {
            return xrxAdsi.Search(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize, cacheResults);
        }

        public void PagedSearch_Cleanup()
        {
            xrxAdsi.PagedSearch_Cleanup();
        }

        /// <summary>
        /// The paged calls depend on state kept in the inner object. Setup must run before
        /// GetNextResults, and Cleanup releases that state, so the order matters and the instance
        /// must not be shared between concurrent searches.
        /// </summary>
        public void PagedSearch_Setup(string activeDirectoryName, string baseDistinguishedName, string searchFilter,
                                            string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults)
        {
            xrxAdsi.PagedSearch_Setup(activeDirectoryName, baseDistinguishedName, searchFilter, propertiesToLoad, scope, sizeLimit, pageSize, cacheResults);
        }

        public TalriraSearchResultCollection PagedSearch_GetNextResults()
        {
            return xrxAdsi.PagedSearch_GetNextResults();
        }

        public TalriraResultPropertyCollection GetDirectoryEntryProperties(string activeDirectoryName, string baseDistinguishedName)
        {
            return xrxAdsi.GetDirectoryEntryProperties(activeDirectoryName, baseDistinguishedName);
        }

        public int TraceLevelProperty
        {
            get { return xrxAdsi.TraceLevelProperty; }
            set { xrxAdsi.TraceLevelProperty = value; }
        }

        public int AuthenticationType
        {
            get { return xrxAdsi.AuthenticationType; }
            set { xrxAdsi.AuthenticationType = value; }
        }

        public string UserName
        {
            get { return xrxAdsi.UserName; }
            set { xrxAdsi.UserName = value; }
        }

        /// <summary>
        /// The password is readable back through COM here, unlike the WMI42 non-COM+ class.
        /// </summary>
        public string Password
        {
            get { return xrxAdsi.Password; }
            set { xrxAdsi.Password = value; }
        }

        public bool UseLdaps
        {
            get { return xrxAdsi.UseLdaps; }
            set { xrxAdsi.UseLdaps = value; }
        }
        #endregion

    }
}
