namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a ComputerDomains entity.
	/// </summary>
	public delegate void ComputerDomainsEventHandler(object sender, ComputerDomainsEventArgs e);
}
