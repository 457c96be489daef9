using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="PrtAlertCode"/> provider implementation.
	/// </summary>
	public abstract class PrtAlertCodeProviderBase : PrtAlertCodeProviderBaseCore
	{
	}
}
