namespace Obrefen.CWW.Discovery.IxdeLix
{
	// Interface providing Manged Net API access.
	public interface IXrxNetAPI
	{
		/// <summary>
		/// This is the COM-visible contract for XrxNetAPI, and its members mirror the component one
		/// for one.
		/// </summary>
		string[] GetAllDomainNames();
		Obrefen.CWW.Discovery.IxdeLix.XrxNetAPI.DomainComputerInfo GetDomainComputers(string domainName);
		Obrefen.CWW.Discovery.IxdeLix.XrxNetAPI.ManagedServerInfo101 NetServerGetInfo(string windowsComputerName);
		int TraceLevelProperty { get; set; }
	}
}
