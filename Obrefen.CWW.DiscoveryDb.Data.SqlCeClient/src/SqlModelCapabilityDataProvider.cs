#region Using Directives

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System;
using System.Data;
using System.ComponentModel;
using System.Text;
using System.Data.Common;
using System.Data.SqlServerCe;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the data repository for a SQL Server Compact database.
	///</summary>	
	[CLSCompliant(true)]			
	[DataObject]
	public class SqlModelCapabilityDataProvider : SqlModelCapabilityDataProviderBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityDataProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string.</param>
		/// <param name="useStoredProcedure">if set to <c>true</c> [use stored procedure].</param>
		/// <param name="providerInvariantName">The provider invariant name.</param>
		public SqlModelCapabilityDataProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}

		#endregion Constructors
		#region SqlModelCapabilityData Method
		
		/// <summary>
		/// Insert with identity data.
		/// </summary>
		/// <param name="dataProvider">The data provider.</param>
		/// <param name="transactionManager">The transaction manager.</param>
		/// <param name="entityList">The entity list.</param>
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapabilityData> entityList)
		{
			foreach(ModelCapabilityData entity in entityList)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("INSERT INTO [ModelCapabilityData] ");
					
					sb.Append("([ModelCapabilityDataID],[ModelCapabilityDataXferID],[value]) VALUES (");
					sb.Append(entity.ModelCapabilityDataID + ", ");
					sb.Append(entity.ModelCapabilityDataXferID + ", ");
					sb.Append(SqlUtil.Encode(entity.Value));
				sb.Append(") ");
				
				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sb.ToString());
			}
		}

		#endregion SqlModelCapabilityData Method
	}
}
