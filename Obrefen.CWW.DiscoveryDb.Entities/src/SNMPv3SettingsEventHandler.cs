namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The delegate method for <see cref="Obrefen.CWW.DiscoveryDb.IEntity"/> editing events for <see cref="SNMPv3Settings"/>. Refer to Enterprise
	/// Library Documentation/Quickstarts for handling events triggered by business objects.
	/// </summary>
	public delegate void SNMPv3SettingsEventHandler(object sender, SNMPv3SettingsEventArgs e);
}
