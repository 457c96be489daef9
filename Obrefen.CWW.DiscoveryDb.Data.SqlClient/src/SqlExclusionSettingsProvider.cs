#region

using System;
using System.ComponentModel;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
    #region SqlExclusionSettingsProvider

    /// <summary>
    /// Provider for ExclusionSettings that doubles single quotes in Comment for the duration of
    /// each insert or update and restores them afterwards.
    /// </summary>
    [DataObject]
    [CLSCompliant(true)]
    public class SqlExclusionSettingsProvider : SqlExclusionSettingsProviderBase
    {
        #region Constructors

        public SqlExclusionSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName)
        {
        }

        #endregion
        #region Insert Methods

        public override bool Insert(TransactionManager transactionManager, ExclusionSettings entity)
        {
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo( entity );
            bool inserted;
            try
            {
                inserted = base.Insert (transactionManager, entity);
                state = EntityState.Unchanged;
            }
            finally
            {
                // Restores the single quotes so the caller's entity shows the original Comment once
                // the save returns or throws.
                ConvertTwoQuoteToOne( entity);
                entity.EntityState = state;
            }
            return inserted;
        }

        #endregion

        #region Update Methods
        
        public override bool Update(TransactionManager transactionManager, ExclusionSettings entity)
        {
            EntityState state = entity.EntityState;
            // Same quote round trip as Insert.
            ConvertOneQuoteToTwo( entity );
            bool updated;
            try
            {
                updated = base.Update (transactionManager, entity);
                state = EntityState.Unchanged;
            }
            finally
            {
                ConvertTwoQuoteToOne( entity );
                entity.EntityState = state;
            }
            return updated;            
        }
        #endregion
        #region Helper Functions

        private void ConvertOneQuoteToTwo(ExclusionSettings entity)
        {
            // Suppressing entity events keeps the temporary Comment rewrite from raising change
            // notifications.
            entity.SuppressEntityEvents = true;

                       entity.Comment = ConvertString.ConvertOneQuoteToTwo( entity.Comment );          
                        // AcceptChanges keeps the quote rewrite from counting as a user edit of
                        // the entity.
                        entity.AcceptChanges();

            entity.SuppressEntityEvents = false;
        }

        private void ConvertTwoQuoteToOne(ExclusionSettings entity)
        {
            entity.SuppressEntityEvents = true;

                        entity.Comment = ConvertString.ConvertTwoQuoteToOne( entity.Comment );
            
            entity.AcceptChanges();

            entity.SuppressEntityEvents = false;
        }
        #endregion
    }

    #endregion    	
}
