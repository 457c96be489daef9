using System;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using System.ComponentModel;
using System.Data.Common;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	#region SqlBroadcastSettingsProvider - Derived from BroadcastSettingsProviderBase
	
	/// <summary>
	/// This class is the SqlClient Provider for the BroadcastSettings table.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlBroadcastSettingsProvider : SqlBroadcastSettingsProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlBroadcastSettingsProvider class.
		/// </summary>
		/// <param name="connectionString">ConnectionString Name to be used</param>
		/// <param name="useStoredProcedure">Should this provider use stored procedure or in-line dynamic sql</param>
		/// <param name="providerInvariantName">The provider invariant name for the datasource. Example: 'System.Data.SqlServerCe.3.5 - SQL Compact 3.5'</param>
		public SqlBroadcastSettingsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName){ }
		#endregion

		#region Insert Methods

		/// <summary>
		///	Insert a record in the database based on the data contained in a <see cref="BroadcastSettings"/> Entity.
		/// </summary>
		/// <remarks>
        /// The BCComment field has its single quotes doubled for the insert and restored afterwards.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Insert(TransactionManager transactionManager, BroadcastSettings entity)				
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool retVal;
			try
			{
				retVal = base.Insert(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return retVal;
		}
        #endregion

		#region Update Methods

		/// <summary>
		/// Update an existing row in the datasource with the values in the current entity object.
		/// </summary>
		/// <remarks>
        /// The BCComment field has its single quotes doubled for the update and restored afterwards.
		/// </remarks>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entity"></param>
		/// <returns>Returns true if the row was successfully updated, otherwise false.</returns>
		public override bool Update(TransactionManager transactionManager, BroadcastSettings entity)
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool retVal;
			try
			{
				retVal = base.Update(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return retVal;
		}
		#endregion

        /// <summary>
        /// Doubles the single quotes in the BCComment field of the entity
        /// without raising entity events, and accepts the change.
        /// </summary>
        /// <param name="entity"></param>
        private void ConvertOneQuoteToTwo(BroadcastSettings entity)
        {
            entity.SuppressEntityEvents = true;
            entity.BCComment = ConvertString.ConvertOneQuoteToTwo(entity.BCComment);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;

        }
        
        /// <summary>
        /// Turns doubled single quotes in the BCComment field of the entity back
        /// into single ones without raising entity events, and accepts the change.
        /// </summary>
        /// <param name="entity"></param>
        private void ConvertTwoQuoteToOne(BroadcastSettings entity)
        {
            entity.SuppressEntityEvents = true;
            entity.BCComment = ConvertString.ConvertTwoQuoteToOne(entity.BCComment);
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
		
	}
	
	#endregion
}
