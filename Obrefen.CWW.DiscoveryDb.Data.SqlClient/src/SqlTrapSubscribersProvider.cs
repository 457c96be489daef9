using System;
using System.ComponentModel;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the SqlClient implementation of the <see cref="TrapSubscribersProviderBase"/> class that is
	/// typed for the <see cref="TrapSubscribers"/> entity.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlTrapSubscribersProvider : SqlTrapSubscribersProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlTrapSubscribersProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">
		/// if set to <c>true</c> then this provider uses stored procedures 
		/// to query and update the data source.
		/// </param>
		/// <param name="providerInvariantName">Name of the database provider.</param>
		public SqlTrapSubscribersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{ }

		public override System.Boolean Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;
			// Doubles single quotes in Community before the base call writes the row, so a value
			// like O'Brien is stored as O''Brien in the command text.
			ConvertOneQuoteToTwo(entity);
			try
			{
				System.Boolean retVal = base.Insert(transactionManager, entity);
				state = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged;
				return retVal;
			}
			finally
			{
				// Restores the caller's original Community text after saving, also when the base call throws;
				// a failed save keeps the entity's former state, so a later Save sends it again.
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}
		}

		public override System.Boolean Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			try
			{
				System.Boolean retVal = base.Update(transactionManager, entity);
				state = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged;
				return retVal;
			}
			finally
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}
		}

		private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			// Suppresses entity events so the temporary rewrite of Community raises no change
			// notifications.
			entity.SuppressEntityEvents = true;
			entity.Community = App_Code.ConvertString.ConvertOneQuoteToTwo(entity.Community);
			// Clears the change tracking that the Community assignment just recorded.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers entity)
		{
			entity.SuppressEntityEvents = true;
			entity.Community = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.Community);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
	} // end class
} // end namespace
