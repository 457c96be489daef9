namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	#region Using Directives

	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	using System.ComponentModel;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;
	using Obrefen.CWW.DiscoveryDb.Data.Bases;
	#endregion
	
	/// <summary>
	/// This class is the datasource for Model.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)]
	public class SqlModelProvider : SqlModelProviderBase
	{
	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SqlModelProvider"/> class.
		/// </summary>
		/// <param name="connectionString">Specifies the connection string to be used.</param>
		/// <param name="useStoredProcedure">Specifies a value indicating whether to use Stored Procedure.</param>
		/// <param name="providerInvariantName">Specifies the invariant name for the client to use.</param>
		public SqlModelProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString,useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
		
		#region InsertWithIdentityData
		
		/// <summary>
		/// Inserts a Model object with identity data.
		/// </summary>
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<Model> entityList)
		{
			System.Text.StringBuilder sql = new System.Text.StringBuilder();

			sql.Append("set identity_insert [Model] on ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
	
			foreach(Model item in entityList)
			{
				sql = new System.Text.StringBuilder();
				sql.Append("INSERT INTO [Model] ");
				sql.Append("(");
				sql.Append("[ModelID]");
				sql.Append(",[SysObjectID]");
				sql.Append(",[Description]");

				sql.Append(") VALUES (");

				sql.Append(item.ModelID);
				sql.Append(", '");
				sql.Append(EscapeSqlLiteral(item.SysObjectID));
				sql.Append("', ");
				sql.Append(SqlUtil.Encode(item.Description));

				sql.Append(") ");

				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
			}

			sql = new System.Text.StringBuilder();
			sql.Append(" set identity_insert [Model] off ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
		}

		/// <summary>
		/// Doubles single quotes so the value can be used inside a quoted SQL literal.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion
	}
}
