using System.Data.SqlClient;
using System.Timers;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="ModelCapabilityXrefProviderBase"/> implementation.
	/// It exposes predefined Data Access Methods for the <see cref="ModelCapabilityXref"/> object.
	///</summary>
	public abstract class ModelCapabilityXrefProviderBase : ModelCapabilityXrefProviderBaseCore
	{
		
		/// <summary>
		/// Inserts a collection together with its identity data. The base implementation does nothing.
		/// </summary>
		/// <param name="dataProvider">The provider to insert through.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entityList">A collection of <see cref="Entities.ModelCapabilityXref"/> to insert.</param>
		public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapabilityXref> entityList)
		{
		}


	} // end class
	
} // end namespace
