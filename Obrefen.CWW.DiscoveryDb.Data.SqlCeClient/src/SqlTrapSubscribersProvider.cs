using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// SqlCeClient implementation of TrapSubscribersProviderBase.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlTrapSubscribersProvider : SqlTrapSubscribersProviderBase
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlTrapSubscribersProvider"/> instance.
		/// </summary>
		public SqlTrapSubscribersProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		///	Inserts a TrapSubscribers object into the datasource using a SqlCeDatabase.
		/// </summary>
		/// <remarks>
		///	A new record is inserted into the [TrapSubscribers] table
		///	The TrapSubscribers object must have been created with a valid PrimKey in order for this method to succeed.
		/// </remarks>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers object.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, TrapSubscribers entity)
		{
			EntityState state = entity.EntityState;
			this.ConvertOneQuoteToTwo(entity);
			bool rtnval;
			try
			{
				rtnval = base.Insert(transactionManager, entity);
			}
			catch
			{
				this.ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			this.ConvertTwoQuoteToOne(entity);
			return rtnval;
		}

		/// <summary>
		///	Updates an existing row in the primary key data source using SqlCeDatabase.
		///	The open cursor is positioned using the primary key of the entity Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers,
		///	then the CE table cursor is updated using the entity object value.
		/// </summary>
		/// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.TrapSubscribers object.</param>
		/// <param name="transactionManager">A <see cref="Obrefen.CWW.DiscoveryDb.Data.TransactionManager"/> object.</param>
		/// <exception cref="Obrefen.CWW.DiscoveryDb.Entities.DataException"/>
		/// <remarks>
		///	Updates an existing row in the [TrapSubscribers] table using transactions.
		///	Use the returned TransactionManager object to commit or roll back the update.
		///	You also need to check for concurrency violoations yourself.
		/// </remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, TrapSubscribers entity)
		{
			EntityState state = entity.EntityState;
			this.ConvertOneQuoteToTwo(entity);
			bool rtnval;
			try
			{
				rtnval = base.Update(transactionManager, entity);
			}
			catch
			{
				this.ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			this.ConvertTwoQuoteToOne(entity);
			return rtnval;
		}

		/// <summary>
		/// Converts the one quote to two.
		/// </summary>
		/// <param name="entity">The entity.</param>
		private void ConvertOneQuoteToTwo(TrapSubscribers entity)
		{
			entity.SuppressEntityEvents = true;
			entity.Community = ConvertString.ConvertOneQuoteToTwo(entity.Community);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		/// <summary>
		/// Converts the two quote to one.
		/// </summary>
		/// <param name="entity">The entity.</param>
		private void ConvertTwoQuoteToOne(TrapSubscribers entity)
		{
			entity.SuppressEntityEvents = true;
			entity.Community = ConvertString.ConvertTwoQuoteToOne(entity.Community);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		#endregion
	}
}
