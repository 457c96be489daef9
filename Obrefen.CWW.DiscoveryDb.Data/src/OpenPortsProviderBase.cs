using System.Data.Common;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="OpenPortsProviderBaseCore"/> implementation.
	/// It exists to provide functionality that was not generated; 
	/// </summary>
	public abstract class OpenPortsProviderBase : OpenPortsProviderBaseCore
	{
		#region Constructors
		#endregion
		
		#region Deep Load Helper Methods
		
		#endregion Deep Load Helper Methods
		
		#region Deep Save Helper Methods
		
		#endregion Deep Save Helper Methods
	} // end class
} // end namespace
