#region Using Directives
using System.Data.SqlClient;
using System.Web.UI;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the Base class for implementing provider specific functionalities for the <see cref="MaintenanceAssistant"/> class.
	/// </summary>
	public abstract class MaintenanceAssistantProviderBase : MaintenanceAssistantProviderBaseCore
	{
		///<summary>
		/// Creates a new instance of the <see cref="MaintenanceAssistantProviderBase"></see> class.
		///</summary>
		protected MaintenanceAssistantProviderBase() : base()
		{
		}
	}
}
