#region Using Directives
using System.Data.Common;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any SNMPv3Settings provider implementation.
	///</summary>
	///<remarks>
	///	The aspects of interacting with the actual storage device, in this case a database, are abstracted through this class.
	/// This allows the execution of database related operations without having to be concerned in the actual
	/// persistence mechanism which is used as the back-end.
	///</remarks>
	public abstract class SNMPv3SettingsProviderBase : SNMPv3SettingsProviderBaseCore
	{		
	} // end class
}
