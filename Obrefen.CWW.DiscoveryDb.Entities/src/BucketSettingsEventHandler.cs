namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Signature for handlers that react to changes in a BucketSettings entity.
	/// </summary>
	public delegate void BucketSettingsEventHandler(object sender, BucketSettingsEventArgs e);
}
