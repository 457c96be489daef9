namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// Extension point over the Core class for additions specific to this provider.
	/// </summary>
	public abstract class DiscoveredByProviderBase : DiscoveredByProviderBaseCore
	{
		#region Constructors

		///<summary>
		///	Initializes a new instance of the <see cref="DiscoveredByProviderBase"/> class.
		///</summary>
		protected DiscoveredByProviderBase() : base()
		{
		}
		#endregion
	} // End Class
	
}
