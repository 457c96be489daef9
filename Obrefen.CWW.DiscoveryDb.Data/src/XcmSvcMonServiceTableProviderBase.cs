#region Using Directives


#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="XcmSvcMonServiceTableProviderBase"/> implementation.
	/// </summary>
	public abstract class XcmSvcMonServiceTableProviderBase : XcmSvcMonServiceTableProviderBaseCore
	{
		/// <summary>
		/// Protected so only derived providers can construct it; it adds nothing to the core class.
		/// </summary>
		protected XcmSvcMonServiceTableProviderBase()
		{			
		}
	}
}
