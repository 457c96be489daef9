using System;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	///	This class is the 'Service' class for the Typeenum business entity.
	/// </summary>
	[CLSCompliant(true)]
	public class TypeEnumService : TypeEnumServiceBase
	{
		public TypeEnumService()
		{
		}

		/// <summary>
		/// Inserts the batch keeping each record's existing identity values, so callers must supply
		/// identities; runs inside the given transaction.
		/// </summary>
		public void InsertWithIdentityData(TransactionManager transactionManager, TList<TypeEnum> entityList)
		{
			// Uses the data provider of the current connection scope.
			NetTiersProvider provider = ConnectionScope.Current.DataProvider;
			provider.TypeEnumProvider.InsertWithIdentityData(provider, transactionManager, entityList);
		}
	} // end class
} // end namespace
