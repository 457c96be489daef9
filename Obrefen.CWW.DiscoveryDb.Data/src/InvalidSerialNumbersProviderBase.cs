namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// Extension point over the Core class; members added here override or add to the shared
	/// behaviour.
	/// </summary>
	public abstract class InvalidSerialNumbersProviderBase : InvalidSerialNumbersProviderBaseCore
	{
		#region Constructors

		///<summary>
		///	Initializes a new instance of the <see cref="InvalidSerialNumbersProviderBase"/> class.
		///</summary>
		protected InvalidSerialNumbersProviderBase() : base()
		{
		}
		#endregion
	} // End Class
	
}
