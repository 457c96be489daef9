using System;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	/// This class is the Sql implementation of the MethodSettingsProviderBase.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlMethodSettingsProvider : SqlMethodSettingsProviderBase
	{
		///<summary>
		/// Creates a new <see cref="SqlMethodSettingsProvider"/> instance.
		///</summary>
		///<param name="connectionString">Connection string.</param>
		///<param name="useStoredProcedure">Enable stored procedures.</param>
		///<param name="providerInvariantName">Database provider invariant name.</param>
		public SqlMethodSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{}

		#region Helper Methods 

		private void ConvertOneQuoteToTwo(MethodSettings entity)
		{
			// Entity events stay suppressed only while both text fields are rewritten and
			// accepted.
			entity.SuppressEntityEvents = true;
			entity.MethodName = ConvertString.ConvertOneQuoteToTwo(entity.MethodName);
			entity.Comment = ConvertString.ConvertOneQuoteToTwo(entity.Comment);
			// Accepts the converted values as the record's current state, so the quote rewrite is
			// not itself left as a pending edit.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		/// <summary>
		/// Reverses ConvertOneQuoteToTwo on the same two fields, and must stay paired with it.
		/// </summary>
		private void ConvertTwoQuoteToOne(MethodSettings entity)
		{
			entity.SuppressEntityEvents = true;
			entity.MethodName = ConvertString.ConvertTwoQuoteToOne(entity.MethodName);
			entity.Comment = ConvertString.ConvertTwoQuoteToOne(entity.Comment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		#endregion 

		#region Insert Methods

		///<summary>
		/// Inserts a <see cref="MethodSettings"/> instance into the database.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="MethodSettings"/> object.</param>
		/// <returns>Returns a boolean true value or throw an Exception.</returns>
		public override bool Insert(TransactionManager transactionManager, MethodSettings entity)
		{
			EntityState state = entity.EntityState;
			// Quotes are doubled on the record itself before the data layer builds its command,
			// for example "O'Brien" becomes "O''Brien".
			ConvertOneQuoteToTwo(entity);
			try
			{
				bool ret = base.Insert(transactionManager,entity);
				state = EntityState.Unchanged;
				return ret;
			}
			finally
			{
				// Restores the single quotes after the data layer call, so the caller's record holds
				// the original text again, for example "O''Brien" back to "O'Brien". A failed call
				// keeps the record's former state, so a later Save sends it again.
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}
		}
		#endregion
		
		#region Update Methods

		///<summary>
		/// Updates a <see cref="MethodSettings"/> instance in the database.
		///</summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="MethodSettings"/> object.</param>
		/// <returns>Returns a boolean true value or throw an Exception.</returns>
		public override bool Update(TransactionManager transactionManager, MethodSettings entity)
		{
			// Update follows the same double, save and restore order as Insert.
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			try
			{
				bool ret = base.Update(transactionManager, entity);
				state = EntityState.Unchanged;
				return ret;
			}
			finally
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}
		}
		#endregion
	}
}
