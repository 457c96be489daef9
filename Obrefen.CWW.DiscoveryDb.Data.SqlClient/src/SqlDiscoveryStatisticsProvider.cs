using System;
using System.Data.SqlClient;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of DiscoveryStatistics
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlDiscoveryStatisticsProvider : SqlDiscoveryStatisticsProviderBase
	{
        public SqlDiscoveryStatisticsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
        {
        }

        /// <summary>
        /// Doubles single quotes in StatisticsName before the base save and undoes it afterwards,
        /// so the caller gets the entity back with its name as it was, e.g. O'Brien is saved as
        /// O''Brien and returned as O'Brien.
        /// </summary>
        public override bool Insert(TransactionManager transactionManager, DiscoveryStatistics entity)
        {
            EntityState state = entity.EntityState;
            ConvertOneQuoteToTwo(entity);
            try
            {
                bool ret = base.Insert(transactionManager, entity);
                state = EntityState.Unchanged;
                return ret;
            }
            finally
            {
                // Runs even if base.Insert throws, so the name is restored.
                ConvertTwoQuoteToOne(entity);
                entity.EntityState = state;
            }
        }

        public override bool Update(TransactionManager transactionManager, DiscoveryStatistics entity)
        {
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

        private void ConvertOneQuoteToTwo(DiscoveryStatistics entity)
        {
            // Suppresses entity events so the name rewrite does not raise change notifications.
            entity.SuppressEntityEvents = true;

            entity.StatisticsName = ConvertString.ConvertOneQuoteToTwo(entity.StatisticsName);

            // AcceptChanges clears the change state that setting StatisticsName would leave.
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
        private void ConvertTwoQuoteToOne(DiscoveryStatistics entity)
        {
            entity.SuppressEntityEvents = true;

            entity.StatisticsName = ConvertString.ConvertTwoQuoteToOne(entity.StatisticsName);

            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
	}
}
