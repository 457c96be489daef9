using System;
using System.Web;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;
namespace Obrefen.CWW.DiscoveryDb.Services
{
[CLSCompliant(true)]
public class ModelService : ModelServiceBase
{	
	#region Constructors
	public ModelService() : base() {}
	#endregion
	/// <summary>
	/// Inserts every entity in entityList through the current connection scope's provider, passing
	/// transactionManager so the inserts join the caller's transaction.
	/// </summary>
	public void InsertWithIdentityData(TransactionManager transactionManager, TList<Model> entityList)
	{
		NetTiersProvider provider = ConnectionScope.Current.DataProvider;
		// The provider is passed along with its own ModelProvider.
		provider.ModelProvider.InsertWithIdentityData(provider, transactionManager, entityList);
	}
} // end class
} // end namespace
