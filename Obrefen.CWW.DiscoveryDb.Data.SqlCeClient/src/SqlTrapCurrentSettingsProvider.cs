using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	#region SqlTrapCurrentSettingsProvider
	
	///<summary>
	/// SqlCe client implementation of the <see cref="TrapCurrentSettingsProviderBase"/> class.
	///</summary>
	[DataObject(true)]
	[CLSCompliant(true)]
	public class SqlTrapCurrentSettingsProvider : SqlTrapCurrentSettingsProviderBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapCurrentSettingsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">Flag indicating whether to use stored procedures.</param>
		/// <param name="providerInvariantName">Provider invariant name.</param>
		public SqlTrapCurrentSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{ }

		#endregion Constructors	
		
		#region Methods
		#region Insert Methods
		
		///<summary>
		/// Inserts a new row in the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		///<remarks>Inserts a new row in the DataSource.</remarks>
		///<returns>True if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, TrapCurrentSettings entity)
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool ret;
			try
			{
				ret = base.Insert(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return ret;
		}
		#endregion
		
		#region Update Methods
		
		///<summary>
		/// Updates a row in the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object representing the transaction to use.</param>
		///<remarks>Update based on primary key(s).</remarks>		///<returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, TrapCurrentSettings entity)
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool ret;
			try
			{
				ret = base.Update(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return ret;
		}
		#endregion

		#region Private Methods
		
		/// <summary>
		/// Convert one quote to two quotes
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/>Entity</param>
		private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
		{
			entity.SuppressEntityEvents = true;
			
			entity.TrapCommunity = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertOneQuoteToTwo(entity.TrapCommunity);
			
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		
		/// <summary>
		/// Convert two quotes to one quote
		/// </summary>
		/// <param name="entity"><see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/>Entity</param>
		private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
		{
			entity.SuppressEntityEvents = true;
			
			entity.TrapCommunity = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertTwoQuoteToOne(entity.TrapCommunity);
			
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		#endregion Private Methods
		#endregion Methods
	}
	#endregion SqlTrapCurrentSettingsProvider
}
