#region Using Directives



using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
    /// <summary>
    /// This class is the base class for any <see cref="NonCompliantPrinterSysObjectIDsProviderBase"/> implementation.
    /// </summary>
	public abstract class NonCompliantPrinterSysObjectIDsProviderBase : NonCompliantPrinterSysObjectIDsProviderBaseCore
    { 
	}
	
} // end namespace
