namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a ComputerNamesInDomain entity.
	/// </summary>
	public delegate void ComputerNamesInDomainEventHandler(object sender, ComputerNamesInDomainEventArgs e);
}
