#region Using Directives
using System.Data.SqlClient;
using System.Web.UI;

using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the Base class for implementing provider specific functionalities for the <see cref="AppRequests"/> class.
	/// </summary>
	public abstract class AppRequestsProviderBase : AppRequestsProviderBaseCore
	{
		///<summary>
		/// Creates a new instance of the <see cref="AppRequestsProviderBase"></see> class.
		///</summary>
		protected AppRequestsProviderBase() : base()
		{
		}
	}
}
