using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// SqlCeClient implementation of CommunityStringsProvider.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlCommunityStringsProvider : SqlCommunityStringsProviderBase
	{
		#region Constructurs

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlCommunityStringsProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">Name of the provider invariant.</param>
		public SqlCommunityStringsProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion

		#region Properties
		#endregion

		#region Insert and Update

	    public override bool Insert(TransactionManager transactionManager, CommunityStrings entity)
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool result;
			try
			{
				result = base.Insert(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return result;
		}

	    /// <summary>
	    /// Updates a record in the CommunityStrings table using SqlCeUpdatableRecord.
	    /// </summary>
	    /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param> 
	    /// <param name="entity">CommunityStrings Entity</param>
	    /// <returns>Returns a bool indicating if the operation succeeded.</returns>
	    public override bool Update(TransactionManager transactionManager, CommunityStrings entity)
		{
			EntityState state = entity.EntityState;
			ConvertOneQuoteToTwo(entity);
			bool result;
			try
			{
				result = base.Update(transactionManager, entity);
			}
			catch
			{
				ConvertTwoQuoteToOne(entity);
				entity.EntityState = state;
				throw;
			}
			ConvertTwoQuoteToOne(entity);
			return result;
		}

		private void ConvertOneQuoteToTwo(CommunityStrings entity)
		{
			entity.SuppressEntityEvents = true;
			entity.CommString = ConvertString.ConvertOneQuoteToTwo(entity.CommString);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		private void ConvertTwoQuoteToOne(CommunityStrings entity)
		{
			entity.SuppressEntityEvents = true;
			entity.CommString = ConvertString.ConvertTwoQuoteToOne(entity.CommString);
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		#endregion
	}
} // end namespace
