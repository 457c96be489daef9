namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// The base class for providers that work with <see cref="IPXServers"/> objects.
	/// </summary>
	public abstract class IPXServersProviderBase : IPXServersProviderBaseCore
	{
	}
}
