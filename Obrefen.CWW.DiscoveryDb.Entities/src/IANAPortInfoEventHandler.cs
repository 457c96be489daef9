namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Handler signature for IANAPortInfo events, in the sender-plus-args form.
	/// </summary>
	public delegate void IANAPortInfoEventHandler( object sender, IANAPortInfoEventArgs e);
}
