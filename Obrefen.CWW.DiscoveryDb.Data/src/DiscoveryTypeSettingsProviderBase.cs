#region Using Directives
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="DiscoveryTypeSettingsProviderBase"/> implementation. 
	/// It exposes predefined CRUD Entity Methods.
	/// </summary>
	#region class DiscoveryTypeSettingsProviderBase

	public abstract class DiscoveryTypeSettingsProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.DiscoveryTypeSettingsProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryTypeSettingsProviderBase"/> class.
		/// </summary>
		protected DiscoveryTypeSettingsProviderBase() : base()
		{
		}

		#endregion
    } // End Class

	#endregion
} // End Namespace
