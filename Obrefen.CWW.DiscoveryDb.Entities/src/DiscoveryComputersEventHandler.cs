namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a DiscoveryComputers entity.
	/// </summary>
	public delegate void DiscoveryComputersEventHandler(object sender, DiscoveryComputersEventArgs e);
}
