using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="TypeEnum"/> provider implementation.
	/// </summary>
	public abstract class TypeEnumProviderBase : TypeEnumProviderBaseCore
	{
		/// <summary>
		/// Hook for inserting rows together with their identity values; does nothing by default.
		/// </summary>
		/// <param name="dataProvider">The provider instance to use.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entityList">The collection of rows.</param>
		public virtual void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<TypeEnum> entityList)
		{		
		}
	}
}
