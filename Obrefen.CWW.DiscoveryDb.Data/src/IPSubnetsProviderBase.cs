namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// The base class for providers that work with <see cref="IPSubnets"/> objects.
	/// </summary>
	public abstract class IPSubnetsProviderBase : IPSubnetsProviderBaseCore
	{
	}
}
