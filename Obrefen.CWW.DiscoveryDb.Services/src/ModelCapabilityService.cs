using System;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	#region ModelCapabilityService
	
	/// <summary>
	/// This class is the 'Service' class for the ModelCapability entity.
	/// It inherits from ModelCapabilityServiceBase base class.  
	/// It also contains additional methods for working with the entity
	/// </summary>
	[CLSCompliant(true)]
	public class ModelCapabilityService : ModelCapabilityServiceBase
	{
		#region Constructors

		public ModelCapabilityService(){}
		#endregion // Constructors

		#region Service Methods


		/// <summary>
		/// Copy of insert with identity where we allow passing in the identity
		/// </summary>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object</param>
		/// <param name="entityList">The entities to insert</param>
		public void InsertWithIdentityData(TransactionManager transactionManager, TList<ModelCapability> entityList)
		{
			// The provider comes from the current connection scope at call time, not from this
			// service, so the insert runs against whatever data provider that scope holds when the
			// method is called.
			NetTiersProvider provider = ConnectionScope.Current.DataProvider;
			// The provider is passed back into its own child provider together with the caller's
			// transaction, so the whole list is inserted within that transaction.
			provider.ModelCapabilityProvider.InsertWithIdentityData(provider, transactionManager, entityList);
		} // InsertWithIdentityData

		
		#endregion

	}
	#endregion
	
	
} // end namespace
