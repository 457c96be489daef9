namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a ComputerOSTypes entity.
	/// </summary>
	public delegate void ComputerOSTypesEventHandler(object sender, ComputerOSTypesEventArgs e);
}
