namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the <see cref="SweepSettingsProviderBase" /> class.
	/// </summary>
	/// <remarks>
	/// Do not modify this file as it will be overwritten if it is re-generated.<br />
	/// The recommended method to extending the business logic of the generated objects is to derive a class from the generated provider.
	/// </remarks>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlSweepSettingsProvider : GenericClient.GenericSweepSettingsProviderBase
	{
		#region Constructors

		/// <summary>
		///		Initializes a new instance of the <see cref="SqlSweepSettingsProvider"><c>SqlSweepSettingsProvider</c></see> class.
		/// </summary>
		/// <remarks>
		///		Initializes a new instance of the <see cref="SqlSweepSettingsProvider"><c>SqlSweepSettingsProvider</c></see> class using the specified parameters.
		/// </remarks>
		/// <param name="connectionString">A database connection string.</param>
		/// <param name="useStoredProcedure">True to use stored procedures for CUD.</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlSweepSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion
		
		/// <summary>
		/// Inserts a record into the database.
		/// </summary>
		/// <exception cref="SqlClientEntityProviderException">If unsuccessful.</exception>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="SweepSettings"/> object.</param>
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;

			// Double the quotes in the string properties.
			ConvertOneQuoteToTwo(entity);

			// The restore in the finally block runs even if the base call throws; a failed call
			// keeps the entity's former state, so a later Save sends it again.
			bool result;
			try
			{
				result = base.Insert (transactionManager, entity);
				state = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged;
			}
			finally
			{
				// Convert back to original format.
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}

			// The result is taken before the restore, so the restore never changes what is
			// reported.
			return result;
		}

		/// <summary>
		/// Updates a record in the database.
		/// </summary>
		/// <exception cref="SqlClientEntityProviderException">If unsuccessful.</exception>
		/// <param name="transactionManager">A <see cref="TransactionManager" /> object.</param>
		/// <param name="entity">A <see cref="SweepSettings" /> object.</param>
		public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			Obrefen.CWW.DiscoveryDb.Entities.EntityState state = entity.EntityState;

			// Double the quotes in the string properties.
			this.ConvertOneQuoteToTwo(entity);

			// The restore in the finally block runs even if the base call throws; a failed call
			// keeps the entity's former state, so a later Save sends it again.
			bool result;
			try
			{
				result = base.Update (transactionManager, entity);
				state = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged;
			}
			finally
			{
				// Convert back to original format.
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
			}

			// The caller sees the entity's comment in its original form, whatever the update did
			// to the copy sent to the database.
			return result;
		}
		
		/// <summary>
		/// Convert 1 Quote to 2 Quotes for all string properties.
		/// </summary>
		/// <param name="entity">An entity to convert.</param>
		private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			// Entity events stay suppressed while the comment is rewritten, so this internal edit
			// does not reach listeners.
			entity.SuppressEntityEvents = true;
			// Only SwpComment is converted; for example O'Brien is sent as O''Brien.
			entity.SwpComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertOneQuoteToTwo(entity.SwpComment);
			// AcceptChanges runs after the rewrite so it covers the converted comment as well.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		/// <summary>
		/// Convert 2 Quotes to 1 Quote for all string properties.
		/// </summary>
		/// <param name="entity">An entity to convert.</param>
		private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.SweepSettings entity)
		{
			// This must undo exactly what ConvertOneQuoteToTwo did, or the caller's comment would
			// come back altered.
			entity.SuppressEntityEvents = true;
			// For example O''Brien goes back to O'Brien.
			entity.SwpComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SwpComment);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
	}
}
