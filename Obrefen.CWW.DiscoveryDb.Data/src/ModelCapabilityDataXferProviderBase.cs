using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityDataXferProviderBase"/> implementation.
	/// It exposes methods that any ModelCapabilityDataXfer provider would require to implement when inheriting from
	/// EntityProviderBase.
	/// </summary>
	public abstract class ModelCapabilityDataXferProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.ModelCapabilityDataXferProviderBaseCore
	{	
	
		/// <summary>
		/// 	Hook for inserting Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer objects with identity data populated (or propagated) to child objects; does nothing by default.
		/// </summary>
		/// <param name="dataProvider">The source data provider.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entityList"><see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer"/> list object to insert.</param>
		public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer> entityList)
		{
		}

	} // end class
} // end namespace
