using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BucketSettingsProviderBase"/> implementation.
	/// </summary>
	
	public abstract class BucketSettingsProviderBase : BucketSettingsProviderBaseCore
	{

	} // end class
} // end namespace
