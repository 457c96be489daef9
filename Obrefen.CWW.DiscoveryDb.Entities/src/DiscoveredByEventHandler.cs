namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a DiscoveredBy entity.
	/// </summary>
	public delegate void DiscoveredByEventHandler(object sender, DiscoveredByEventArgs e);
}
