namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a DiscAppSettings entity.
	/// </summary>
	public delegate void DiscAppSettingsEventHandler(object sender, DiscAppSettingsEventArgs e);
}
