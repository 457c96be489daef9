using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data; 

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SQL Server implementation of the DAL abstract class BroadcastSettingsProviderBase.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlBroadcastSettingsProvider : SqlBroadcastSettingsProviderBase
	{
        #region Constructors

		public SqlBroadcastSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts a Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object into the datasource using a transaction.
        /// </summary>
        /// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object.</param>
        /// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
        /// <returns>Returns true if operation is successful.</returns>
        public override bool Insert(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
        {
            EntityState state = entity.EntityState;
            // The comment is doubled only for the duration of base.Insert. The caller sees its own
            // text once this method returns.
            ConvertOneQuoteToTwo(entity);
            bool returnValue;
            try
            {
                returnValue = base.Insert(transactionManager, entity);
                state = EntityState.Unchanged;
            }
            finally
            {
                // This runs whatever base.Insert returned, so the text is restored on a false result
                // too.
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
            return returnValue;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Update a Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object using a transaction.
        /// </summary>
        /// <param name="entity">Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings object.</param>
        /// <param name="transactionManager">A Obrefen.CWW.DiscoveryDb.Data.TransactionManager object.</param>
        /// <returns>Returns true if operation is successful.</returns>
        public override bool Update(TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
        {
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            bool returnValue;
            try
            {
                returnValue = base.Update(transactionManager, entity);
                state = EntityState.Unchanged;
            }
            finally
            {
                // This mirrors Insert and restores BCComment whatever base.Update returned.
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
            return returnValue;
        }

        /// <summary>
        /// Doubles single quotes in BCComment before the record is written. It must be paired with
        /// ConvertTwoQuoteToOne so the caller gets its original text back.
        /// </summary>
        private void ConvertOneQuoteToTwo(Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
        {
            // Entity events are switched off for the rewrite and back on afterwards, so this
            // internal change is made without raising them.
            entity.SuppressEntityEvents = true;

			entity.BCComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertOneQuoteToTwo(entity.BCComment);

			// AcceptChanges runs while events are still suppressed, then suppression is lifted.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
        }
 
        /// <summary>
        /// Reverses ConvertOneQuoteToTwo after the write. For example, "it''s" becomes "it's"
        /// again.
        /// </summary>
        private void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.BroadcastSettings entity)
        {
            entity.SuppressEntityEvents = true;

            entity.BCComment = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertTwoQuoteToOne(entity.BCComment);

			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
        }

        #endregion
    }
}
