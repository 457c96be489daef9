using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any XcmDetailTable provider implementation.
	/// </summary>
	public abstract class XcmDetailTableProviderBase : XcmDetailTableProviderBaseCore
	{
	}
}
