/*
 * Declares the directory-query contract that the COM+ facade implements by forwarding each member
 * to an inner object. Results come back as serializable list and dictionary copies rather than
 * live directory objects, and credentials, trace level and LDAPS choice are set as properties
 * instead of being passed to each call.
 */
using System.Collections.Generic;
namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// This is the COM-visible contract for XrxAdsi. Changing member order or signatures alters the
	/// interface that COM clients bind to.
	/// </summary>
	public interface ITalriraAdsi
	{
		Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.AdEnabledData ActiveDirectoryTest(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.TalriraAdsi.ActDirData[] GetActDirData(string[] computerNames, string[] domainNames);
		string[] GetLDAPDomainNames(string domainName);
		string[] GetWinNtDomainNames(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.TalriraSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit);
		/// <summary>
		/// Differs from the overload above only by pageSize.
		/// </summary>
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.TalriraSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize);
        /// <summary>
        /// This overload returns an IEnumerable instead of a list, so results may be produced while
        /// the caller enumerates them rather than all at once.
        /// </summary>
        System.Collections.Generic.IEnumerable<Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.TalriraSearchResult> Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults);
		/// <summary>
		/// The paged members form a sequence: Setup, then repeated GetNextResults, then Cleanup.
		/// </summary>
		void PagedSearch_Setup(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults);
		/// <summary>
		/// Each call depends on state left by PagedSearch_Setup on the same instance.
		/// </summary>
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.TalriraSearchResultCollection PagedSearch_GetNextResults();
		void PagedSearch_Cleanup();
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.TalriraResultPropertyCollection GetDirectoryEntryProperties(string activeDirectoryName, string baseDistinguishedName);
		int TraceLevelProperty { get; set; }
		/// <summary>
		/// AuthenticationType crosses COM as a plain int, so its accepted values are set by the
		/// implementation, not by this contract.
		/// </summary>
		int AuthenticationType { get; set; }
		string Password { get; set; }
		string UserName { get; set; }
		bool UseLdaps { get; set; }
	}
}
