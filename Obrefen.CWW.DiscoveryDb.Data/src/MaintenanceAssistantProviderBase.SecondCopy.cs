using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// The base class for providers that work with <see cref="MaintenanceAssistant"/> objects.
	///</summary>
	public abstract class MaintenanceAssistantProviderBase : MaintenanceAssistantProviderBaseCore
	{			
	} // end class
} // end namespace
