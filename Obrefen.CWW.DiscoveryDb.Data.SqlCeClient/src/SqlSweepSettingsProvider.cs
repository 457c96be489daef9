using System;
using System.ComponentModel;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Data.SqlServerCe;
using DataRepository = Obrefen.CWW.DiscoveryDb.Data.DataRepository;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the SqlCe provider for SweepSettings.
	///</summary>
	[CLSCompliant(true), DataObject]
	public class SqlSweepSettingsProvider : SqlSweepSettingsProviderBase
	{
		public SqlSweepSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}

		/// <summary>
		/// Inserts a new item into the data source.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SweepSettings"/> instance.</param>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			EntityState state = entity.EntityState;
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
		
		/// <summary>
		/// Updates the data source.
		/// </summary>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">The <see cref="SweepSettings"/> instance.</param>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			EntityState state = entity.EntityState;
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
		
		private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			entity.SuppressEntityEvents = true;			
			entity.SwpComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertOneQuoteToTwo(entity.SwpComment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;			
		}
		
		private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			entity.SuppressEntityEvents = true;			
			entity.SwpComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SwpComment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;			
		}
		
	} // end class
} // end namespace
