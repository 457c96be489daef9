namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Handler signature for DiscoveryStatistics events, in the sender-plus-args form.
	/// </summary>
	public delegate void DiscoveryStatisticsEventHandler( object sender, DiscoveryStatisticsEventArgs e);
}
