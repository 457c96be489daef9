using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is abstract class that provide access to underlying database for ComputerDomains.
	///</summary>
	public abstract class ComputerDomainsProviderBase : ComputerDomainsProviderBaseCore
	{
	} // End class
} // end namespace
