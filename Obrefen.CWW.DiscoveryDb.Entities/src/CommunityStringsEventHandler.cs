namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a CommunityStrings entity.
	/// </summary>
	public delegate void CommunityStringsEventHandler(object sender, CommunityStringsEventArgs e);
}
