#region Using Directives

using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the supporting class for the XcmDevDetailTable entity. 
	/// It is marked as partial to allow you to extend the class with your own custom code.
	///</summary>
	public abstract partial class XcmDevDetailTableProviderBase : XcmDevDetailTableProviderBaseCore
	{
	} // end class
}
