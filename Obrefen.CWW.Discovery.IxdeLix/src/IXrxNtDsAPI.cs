namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// The two IsActiveDirectoryEnabled overloads are both exposed, so COM clients see decorated
	/// method names.
	/// </summary>
	public interface ITalriraNtDsAPI
	{
		string[] GetAllTrustedDomainNames();
		string[] GetAllTrustingDomainNames();
		Obrefen.CWW.Discovery.IxdeLix.TalriraNtDsAPI.DOMAIN_INFO IsActiveDirectoryEnabled(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.TalriraNtDsAPI.DOMAIN_INFO[] IsActiveDirectoryEnabled(string[] domainNames);
		int TraceLevelProperty { get; set; }
		string Password { get; set; }
		string UserName { get; set; }
	}
}
