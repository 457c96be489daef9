namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Handler signature for DiscoveryData events, in the sender-plus-args form.
	/// </summary>
	public delegate void DiscoveryDataEventHandler( object sender, DiscoveryDataEventArgs e);
}
