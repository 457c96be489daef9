using System;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services{
	[CLSCompliant(true)]
	public class ModelCapabilityXrefService : ModelCapabilityXrefServiceBase
	{
	    public ModelCapabilityXrefService()
	    {
	        
	    }
	    
	    /// <summary> 
	    /// Inserts a <see cref="ModelCapabilityXref"/> object List with identity data. The identity data is populated in the entityList.
		/// </summary>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entityList">Entities to insert.</param>
		/// <remarks>
		/// After you insert data using this method, the entity List holds
		/// property values matching values in database record.     
		/// </remarks>	
		public void InsertWithIdentityData(Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref> entityList)
		{
		    // The provider is taken from the current connection scope on every call, so inserts
		    // follow whichever scope is active on the calling thread.
		    NetTiersProvider _dataProvider = ConnectionScope.Current.DataProvider;
			// The provider instance is passed along with the transaction manager, so the insert
			// runs on that transaction and the generated identity values are written back into the
			// entities of entityList.
			_dataProvider.ModelCapabilityXrefProvider.InsertWithIdentityData(_dataProvider, transactionManager, entityList);		  }
	}
}
