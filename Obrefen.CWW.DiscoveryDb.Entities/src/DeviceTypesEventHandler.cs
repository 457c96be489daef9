namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a DeviceTypes entity.
	/// </summary>
	public delegate void DeviceTypesEventHandler(object sender, DeviceTypesEventArgs e);
}
