using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// The data service class for the <c>ModelCapabilityData</c> entity.
	/// </summary>
	[CLSCompliant(true)]
	public class ModelCapabilityDataService : Services.ModelCapabilityDataServiceBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ModelCapabilityDataService"/> class.
		/// </summary>
		public ModelCapabilityDataService()
			: base()
		{
		}
		/// <summary>
        /// The InsertWithIdentityData method inserts the rows of the entity list, 
        /// together with their identity values, into the corresponding database table 
        /// using the current data provider.
        /// </summary>
		public void InsertWithIdentityData(TransactionManager transactionManager, Entities.TList<ModelCapabilityData> entityList)
		{
			// The provider comes from the ambient ConnectionScope at call time, not from a field,
			// so the insert uses whichever provider is current on this thread when the method
			// runs.
			Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			// The provider is passed in alongside the transaction manager, so the insert runs
			// within the caller's transaction.
			_dataProvider.ModelCapabilityDataProvider.InsertWithIdentityData( _dataProvider, transactionManager, entityList );
		}

    }
}
