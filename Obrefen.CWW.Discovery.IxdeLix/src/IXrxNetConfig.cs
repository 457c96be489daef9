namespace Obrefen.CWW.Discovery.IxdeLix
{
	/// <summary>
	/// These properties are read-only. Each one describes the host running the component.
	/// </summary>
	public interface ITalriraNetConfig
	{
		string[] AllIPAddresses { get; }
		string[] AllIPSubnetMasks { get; }
		string[] AllIPXAddrsNetColonNodeFormat { get; }
		string BestIPAddress { get; }
		string BestIPBroadcastAddress255Format { get; }
		string BestIPSubnetAddressZeroFormat { get; }
		string BestIPSubnetMask { get; }
		string BestIPXAddrNetColonNodeFormat { get; }
		string BestIPXNetAddress { get; }
		string BestIPXNodeAddress { get; }
		string BestMACAddressNoDelimiters { get; }
		bool IPEnabled { get; }
		bool IPXEnabled { get; }
	}
}
