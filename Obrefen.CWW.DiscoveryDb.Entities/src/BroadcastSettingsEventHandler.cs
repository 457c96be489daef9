namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The delegate method for editing events for <see cref="BroadcastSettings"/>.
	/// </summary>
	public delegate void BroadcastSettingsEventHandler(object sender, BroadcastSettingsEventArgs e);
}
