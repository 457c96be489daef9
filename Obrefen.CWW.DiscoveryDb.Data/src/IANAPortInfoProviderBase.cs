#region Using Directives
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="IANAPortInfoProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods ( CRUD ) for the <see cref="Obrefen.CWW.DiscoveryDb.Entities.IANAPortInfo"/> entity.
	/// Use this class only if you can ensure that no entity tracking features will be required,
	/// otherwise <see cref="IANAPortInfoProviderBase : IANAPortInfoProviderBaseCore"/>.
	/// </summary>
	public abstract class IANAPortInfoProviderBase : IANAPortInfoProviderBaseCore
	{
		
	} // end class
} // end namespace
