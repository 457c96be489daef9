using System;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{	
	[DataObject, CLSCompliant(true)]
	public class SqlTrapCurrentSettingsProvider : GenericClient.GenericTrapCurrentSettingsProviderBase
	{
		#region Constructors

		public SqlTrapCurrentSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
			{ }

        #endregion

        #region Insert Methods

        /// <summary>
		/// Inserts a <see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/> instance into the database.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance.</param>
		/// <param name="entity">A <see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/> instance.</param>
		/// <returns>The result of the base insert.</returns>		
		public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
		{
            // Double the single quotes in TrapCommunity before the base insert writes it, then
            // undo the change so the caller's entity holds its original text again. The restore
            // step also runs if base.Insert throws, and then the entity keeps its former state.
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            try
            {
                bool result = base.Insert(transactionManager, entity);
                state = EntityState.Unchanged;
                return result;
            }
            finally
            {
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
        }
		#endregion
		
		#region Update Methods
        public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
        {
            // Same sequence as Insert: double the quotes for the write, then undo it afterwards.
            // The undo also runs if base.Update throws, and then the entity keeps its former state.
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            try
            {
                bool result = base.Update(transactionManager, entity);
                state = EntityState.Unchanged;
                return result;
            }
            finally
            {
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
        }
        #endregion

        #region Convert Quotes of Methods
        private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
        {
            // Events are suppressed and AcceptChanges is called so this temporary edit neither
            // raises change events nor leaves the entity marked as modified.
            entity.SuppressEntityEvents = true;
            entity.TrapCommunity = ConvertString.ConvertOneQuoteToTwo(entity.TrapCommunity);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }

        private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings entity)
        {
            // Undoes the doubling from ConvertOneQuoteToTwo and, in the same way, leaves no change
            // events or modified state behind.
            entity.SuppressEntityEvents = true;
            entity.TrapCommunity = ConvertString.ConvertTwoQuoteToOne(entity.TrapCommunity);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
        #endregion
    }
}
