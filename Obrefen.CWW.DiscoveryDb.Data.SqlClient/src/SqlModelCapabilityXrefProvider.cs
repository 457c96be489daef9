#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// Provides the data access class for the <see cref="Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityXref"/> object.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlModelCapabilityXrefProvider : GenericClient.GenericModelCapabilityXrefProviderBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the SqlModelCapabilityXrefProvider class.
		/// </summary>
		/// <param name="connectionString">Connection string</param>
		/// <param name="useStoredProcedure">True to use Stored Procedure.</param>
		/// <param name="providerInvariantName">Provider</param>
		public SqlModelCapabilityXrefProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
		: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion Constructors

		#region Inserting
		/// <summary>
		/// Inserts a list of items into the datasource in a single batch.
		/// </summary>
		/// <param name="entityList">The <see cref="Obrefen.CWW.DiscoveryDb.Entities.TList&lt;ModelCapabilityXref&gt;"/> object to insert.</param>
		public override void InsertWithIdentityData(Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider dataProvider, TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<ModelCapabilityXref> entityList)
		{
			var sb = new System.Text.StringBuilder();
			foreach(ModelCapabilityXref entity in entityList)
			{
				sb.Append("INSERT INTO [dbo].[ModelCapabilityXref] ([ModelID],[ModelCapabilityDataXferID]) VALUES (");
				// Both IDs are written into the SQL as literal text rather than passed as
				// parameters.
				sb.Append(entity.ModelID);
				sb.Append(", ");
				sb.Append(entity.ModelCapabilityDataXferID);
				// The trailing space separates each INSERT from the next, so the whole list runs
				// as one batch of statements.
				sb.Append(") ");
			}
			// All rows go to the server in a single command inside the caller's transaction, so
			// they succeed or fail together with that transaction. An empty list makes no call.
			if (sb.Length == 0)
				return;
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sb.ToString());
		}
		#endregion
	} // end class
} // end namespace
