namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a ComputerDomainStatusStates entity.
	/// </summary>
	public delegate void ComputerDiscoveredByEventHandler(object sender, ComputerDiscoveredByEventArgs e);
}
