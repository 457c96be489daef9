namespace Obrefen.CWW.Discovery.IxdeLix
{
	// Interface providing Manged Net API access.
	public interface ITalriraNetAPI
	{
		/// <summary>
		/// This is the COM-visible contract for XrxNetAPI, and its members mirror the component one
		/// for one.
		/// </summary>
		string[] GetAllDomainNames();
		Obrefen.CWW.Discovery.IxdeLix.TalriraNetAPI.DomainComputerInfo GetDomainComputers(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.TalriraNetAPI.ManagedServerInfo101 NetServerGetInfo(string windowsComputerName);
		int TraceLevelProperty { get; set; }
	}
}
