using System.Collections.Generic;
namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// This is the COM-visible contract for XrxAdsi. Changing member order or signatures alters the
	/// interface that COM clients bind to.
	/// </summary>
	public interface IXrxAdsi
	{
		Obrefen.CWW.Discovery.IxdeLix.XrxAdsi.AdEnabledData ActiveDirectoryTest(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.XrxAdsi.ActDirData[] GetActDirData(string[] computerNames, string[] domainNames);
		string[] GetLDAPDomainNames(string domainName);
		string[] GetWinNtDomainNames(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.XrxSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit);
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.XrxSearchResultCollection Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize);
        System.Collections.Generic.IEnumerable<Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.XrxSearchResult> Search(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults);
		/// <summary>
		/// The paged members form a sequence: Setup, then repeated GetNextResults, then Cleanup.
		/// </summary>
		void PagedSearch_Setup(string activeDirectoryName, string baseDistinguishedName, string searchFilter, string[] propertiesToLoad, int scope, int sizeLimit, int pageSize, bool cacheResults);
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.XrxSearchResultCollection PagedSearch_GetNextResults();
		void PagedSearch_Cleanup();
		Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects.XrxResultPropertyCollection GetDirectoryEntryProperties(string activeDirectoryName, string baseDistinguishedName);
		int TraceLevelProperty { get; set; }
		int AuthenticationType { get; set; }
		string Password { get; set; }
		string UserName { get; set; }
		bool UseLdaps { get; set; }
	}
}
