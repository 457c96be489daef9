namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Handler signature for DiscoveryTypeSettings events, in the sender-plus-args form.
	/// </summary>
	public delegate void DiscoveryTypeSettingsEventHandler( object sender, DiscoveryTypeSettingsEventArgs e);
}
