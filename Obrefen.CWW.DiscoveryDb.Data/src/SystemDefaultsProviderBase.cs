using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#region Obrefen.CWW.DiscoveryDb.Data.SystemDefaultsProviderBase

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="SystemDefaultsProviderBaseCore"/> implementation.
	/// </summary>
	/// <remarks>Custom Code in SqlSystemDefaultsProvider.cs</remarks>
	
	public abstract class SystemDefaultsProviderBase : SystemDefaultsProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SystemDefaultsProviderBase"/> class.
		/// </summary>
		protected SystemDefaultsProviderBase() : base() { }		
	}
}
#endregion
