#region Using Directives
using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// The service class for the <see cref="ModelCapabilityDataXfer"/> object.	
	///</summary>
	[System.CLSCompliant(true)]
	public class ModelCapabilityDataXferService : Obrefen.CWW.DiscoveryDb.Services.ModelCapabilityDataXferServiceBase
	{
		/// <summary>
		/// Primary Constructor
		/// </summary>
		public ModelCapabilityDataXferService() : base(){}
		/// <summary>
		/// Bulk insert table with attach prefix and generated primary key.
		/// It is used when Transaction should be handled by SP.
		/// </summary>
		/// <param name="transactionManager">TransactionManager object.</param>
		/// <param name="entityList">The list of ModelCapabilityDataXfer entity to insert</param>
		public void InsertWithIdentityData(TransactionManager transactionManager, TList<ModelCapabilityDataXfer> entityList)
		{		
			// The provider comes from the ambient ConnectionScope rather than from the service, so
			// a call made inside a different scope writes through that scope's provider.
			NetTiersProvider dataProvider = ConnectionScope.Current.DataProvider;
			// The provider is passed back into its own child so the insert can reach other
			// providers; the caller's transaction is used as given and is neither opened nor
			// committed here.
			dataProvider.ModelCapabilityDataXferProvider.InsertWithIdentityData(dataProvider, transactionManager, entityList);
		}
	}
}
