/*
 * Inserts TypeEnum rows into SQL Server Compact with their own TypeEnumID values instead of
 * letting the table assign them. It runs three kinds of text command in a fixed order, all through
 * the given provider and transaction manager: turn identity insert on, run one INSERT per entity,
 * then turn it off.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	///This class is the <see cref="TypeEnumProviderBase"/> implementation that uses SQL Server Compact as its data source. It exposes
	///methods specific to the implementation of the DataAccessLayer for SQL Server Compact; which wouldn't be available to other implementations.
	///</summary>
	[DataObjectAttribute()]
	[CLSCompliant(true)]
	public class SqlTypeEnumProvider : SqlTypeEnumProviderBase
	{		
		#region Constructors
		///<summary>
		///Initializes a new instance of the <see cref="SqlTypeEnumProvider"/> class.
		///</summary>
		public SqlTypeEnumProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		
		#region InsertWithIdentityData

		/// <summary>
		/// Inserts a record into the table, and retains the identity value assigned to that record.  It doesn't update the entity.
		/// This method MUST be used only with our Obrefen.CWW.DiscoveryDb.Entities.TypeEnum object!
		/// </summary>
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<TypeEnum> entityList)
		{
            //manually insert each row including the identity field (explicit value for identity field)
			StringBuilder sqlOperation = new StringBuilder();
			// Explicit TypeEnumID values are accepted only while identity_insert is on, so this
			// runs before any INSERT.
			sqlOperation.Append("set identity_insert [TypeEnum] on ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sqlOperation.ToString());
			foreach(TypeEnum entity in entityList)
			{
				// Each entity gets a new builder, so every command holds exactly one INSERT.
				sqlOperation = new StringBuilder();
				
				sqlOperation.Append("INSERT INTO [TypeEnum] ([TypeEnumID],[Name]) VALUES (");

					// The ID is appended unquoted as a numeric literal.
					sqlOperation.Append(entity.TypeEnumID);
					sqlOperation.Append(", ");
					sqlOperation.Append("'");

					// A null Name is written as an empty string, and single quotes are doubled so
					// the literal stays closed: O'Neil becomes 'O''Neil'.
					sqlOperation.Append((entity.Name ?? string.Empty).Replace("'", "''"));
					sqlOperation.Append("'");

				sqlOperation.Append(") ");
				
				// Each row is executed as its own command within the same transactionManager.
				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sqlOperation.ToString());
			}
			sqlOperation = new StringBuilder();
			// Turns identity insert off again once every row has been inserted.
			sqlOperation.Append(" set identity_insert [TypeEnum] off ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sqlOperation.ToString());
		}
		#endregion

		
	}//End Class
}//End namespace
