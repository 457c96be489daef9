using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#region Obrefen.CWW.DiscoveryDb.Data.PrtAlertGroupProviderBase
	
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="PrtAlertGroupProviderBaseCore"/> implementation.
	/// </summary>
	/// <remarks>Custom Code in SqlPrtAlertGroupProvider.cs</remarks>
	
	public abstract class PrtAlertGroupProviderBase : PrtAlertGroupProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroupProviderBase"/> class.
		/// </summary>
		protected PrtAlertGroupProviderBase() : base() { }		
	}
}
#endregion
