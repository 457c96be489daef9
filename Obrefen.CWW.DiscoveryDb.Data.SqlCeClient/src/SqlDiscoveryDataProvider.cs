using System;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#region 
using System.Data.Common;
#endregion
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	/// <summary>
	/// This class is the SqlCe Client provider which is an implementation of the data access logic for the associated Entity class.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlDiscoveryDataProvider : SqlDiscoveryDataProviderBase
	{
	/// <summary>
	///	Initializes a new instance of the <see cref="SqlDiscoveryDataProvider"/> class.
	/// </summary>
	/// <param name="connectionString">The connection string.</param>
	/// <param name="useStoredProcedure">If true use stored procedures.</param>
	/// <param name="providerInvariantName">The invariant provider name.</param>
	public SqlDiscoveryDataProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
	{
	}

	/// <summary>
	///		Saves a record to the datasource.
	/// </summary>
	/// <param name="entity">The Entities.DiscoveryData object to insert.</param>
	/// <returns>true if the record was saved.</returns>
	public override bool Insert(TransactionManager transactionManager, DiscoveryData entity)
	{
		EntityState state = entity.EntityState;
		ConvertOneQuoteToTwo(entity);
		bool returnResult;
		try
		{
			returnResult = base.Insert(transactionManager,entity);
		}
		catch
		{
			ConvertTwoQuoteToOne(entity);
			entity.EntityState = state;
			throw;
		}
		ConvertTwoQuoteToOne(entity);
		return returnResult;
	}

	/// <summary>
	/// Updates the specified entity to the databaases.
	/// </summary>
	/// <param name="entity">The Entities.DiscoveryData object to update.</param>
	/// <returns>true if the record was updated.</returns>
	public override bool Update(TransactionManager transactionManager, DiscoveryData entity)
	{
		EntityState state = entity.EntityState;
		ConvertOneQuoteToTwo(entity);
		bool returnResult;
		try
		{
			returnResult = base.Update(transactionManager,entity);
		}
		catch
		{
			ConvertTwoQuoteToOne(entity);
			entity.EntityState = state;
			throw;
		}
		ConvertTwoQuoteToOne(entity);
		return returnResult;
	}

	private void ConvertOneQuoteToTwo(DiscoveryData entity)
	{
		entity.SuppressEntityEvents = true;
		entity.SysName = ConvertString.ConvertOneQuoteToTwo(entity.SysName);
		entity.SysLocation = ConvertString.ConvertOneQuoteToTwo(entity.SysLocation);
		entity.SysContact = ConvertString.ConvertOneQuoteToTwo(entity.SysContact);
		entity.GetCommunityString = ConvertString.ConvertOneQuoteToTwo(entity.GetCommunityString);
		entity.SetCommunityString = ConvertString.ConvertOneQuoteToTwo(entity.SetCommunityString);
		entity.TrapCommunityString = ConvertString.ConvertOneQuoteToTwo(entity.TrapCommunityString);
		entity.CustomerAssetNumber = ConvertString.ConvertOneQuoteToTwo(entity.CustomerAssetNumber);
		entity.ObrefenAssetNumber = ConvertString.ConvertOneQuoteToTwo(entity.ObrefenAssetNumber);
		entity.AcceptChanges();
		entity.SuppressEntityEvents = false;
	}
	private void ConvertTwoQuoteToOne(DiscoveryData entity)
	{
		entity.SuppressEntityEvents = true;
		entity.SysName = ConvertString.ConvertTwoQuoteToOne(entity.SysName);
		entity.SysLocation = ConvertString.ConvertTwoQuoteToOne(entity.SysLocation);
		entity.SysContact = ConvertString.ConvertTwoQuoteToOne(entity.SysContact);
		entity.GetCommunityString = ConvertString.ConvertTwoQuoteToOne(entity.GetCommunityString);
		entity.SetCommunityString = ConvertString.ConvertTwoQuoteToOne(entity.SetCommunityString);
		entity.TrapCommunityString = ConvertString.ConvertTwoQuoteToOne(entity.TrapCommunityString);
		entity.CustomerAssetNumber = ConvertString.ConvertTwoQuoteToOne(entity.CustomerAssetNumber);
		entity.ObrefenAssetNumber = ConvertString.ConvertTwoQuoteToOne(entity.ObrefenAssetNumber);
		entity.AcceptChanges();
		entity.SuppressEntityEvents = false;
	}
	}
}
