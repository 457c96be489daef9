namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ProtocolSupportedSysObjectIDsProviderBase"/> implementation.
	/// It exposes predefined Get/Find methods for the 'ProtocolSupportedSysObjectIDs' table.
	/// </summary>
	public abstract class ProtocolSupportedSysObjectIDsProviderBase : ProtocolSupportedSysObjectIDsProviderBaseCore
	{	
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the ProtocolSupportedSysObjectIDsProviderBase class.
		/// </summary>
		protected ProtocolSupportedSysObjectIDsProviderBase() : base()
		{
		}
		#endregion Constructors
	}
}
