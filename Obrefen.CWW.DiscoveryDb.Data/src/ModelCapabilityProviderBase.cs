#region Using Directives

using System.Collections.Generic;


using System.Data.Common;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityProviderBaseCore"/> implementation.
	/// It exposes custom methods
	///</summary>
	public abstract class ModelCapabilityProviderBase : ModelCapabilityProviderBaseCore
	{
	
		#region Custom Methods
		
		/// <summary>
		///  Inserts a collection of ModelCapability objects with identity
		///  using multiple INSERT INTO SQL statements.
		///  <br />
		///  All tables mapped with nettiers code generation 
		///  can be managed with the NetTiers Pro version.
		///  <br />
		///  Learn more on http://www.nettiers.com
		///</summary>
		///<param name="dataProvider">A valid IDbProvider object</param>
		///<param name="transactionManager">A valid TransactionManager object</param>
		///<param name="entityList">ModelCapabilityt List to insert</param>
		public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapability> entityList)
		{
		}
		
		#endregion
	}
}
