#region using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the datasource for ModelCapability.
	/// Encapsulates access to the underlying datasource.
	/// </summary>
	[DataObject]
	[CLSCompliant(true)]
	public class SqlModelCapabilityProvider : GenericClient.GenericModelCapabilityProviderBase
	{	
		
		///<summary>
		/// Creates a new <see cref="SqlModelCapabilityProvider"/> instance.
		///</summary>
		public SqlModelCapabilityProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) 
				: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		
		/// <summary>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.ModelCapability record with identity setting on.
		/// </summary>
		/// <remarks>
		/// Inserts a Obrefen.CWW.DiscoveryDb.Entities.ModelCapability record with identity setting on.
		/// </remarks>
		/// <param name="dataProvider">DataProvider.</param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entityList">List with _tables.ModelCapability rows to insert.</param>		
		public override void InsertWithIdentityData(Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapability> entityList)
		{
			// Builds every insert into one SQL text batch, so all rows go to the server in a
			// single command and share the caller's transaction when one is given.
			System.Text.StringBuilder sql = new System.Text.StringBuilder();
			// Explicit ModelCapabilityID values are rejected unless identity_insert is on for the
			// table, so the switch must come before the first INSERT.
			sql.Append("set identity_insert [dbo].[ModelCapability] on ");
			foreach (ModelCapability entity in entityList)
			{			
			sql.Append("INSERT INTO [dbo].[ModelCapability] ([ModelCapabilityID],[Name],[TypeEnumID]) VALUES (");
			sql.Append(entity.ModelCapabilityID);
			sql.Append(", '");
			// Each single quote is doubled so a name such as O'Neil stays inside its literal; a
			// null name appends nothing and is written as an empty string.
			sql.Append(entity.Name == null ? null : entity.Name.Replace("'", "''"));
			sql.Append("', ");
			sql.Append(entity.TypeEnumID);
			sql.Append(") ");
			}
			// Turns identity_insert back off within the same batch.
			sql.Append(" set identity_insert [dbo].[ModelCapability] off ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
		}
	} // end class
} // end namespace
