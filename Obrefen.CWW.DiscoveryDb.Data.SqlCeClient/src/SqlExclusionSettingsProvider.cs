using System;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlCe provider class for <see cref="ExclusionSettings"/>.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlExclusionSettingsProvider : SqlExclusionSettingsProviderBase
	{
		public SqlExclusionSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}


		#region Convert Methods
		///<summary>
		/// Inserts a <see cref="Entities.ExclusionSettings"/> object and modify one quote to two quotes.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entities.ExclusionSettings</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool result;
			try
			{
				result = base.Insert(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return result;
		}
		
		///<summary>
		/// Updates a <see cref="Entities.ExclusionSettings"/> object and modify one quote to two quotes.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entities.ExclusionSettings</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool result;
			try
			{
				result = base.Update(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return result;
		}
		private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			entity.SuppressEntityEvents = true;
			entity.Comment = App_Code.ConvertString.ConvertOneQuoteToTwo(entity.Comment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		
		private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.ExclusionSettings entity)
		{
			entity.SuppressEntityEvents = true;
			entity.Comment = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.Comment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		#endregion
	}
}
