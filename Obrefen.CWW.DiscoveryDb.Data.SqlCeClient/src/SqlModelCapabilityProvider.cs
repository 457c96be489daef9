/*
 * Copies a list of ModelCapability entities into the table while keeping their own
 * ModelCapabilityID values. It turns identity_insert on, runs one literal INSERT text command per
 * entity through the given data provider, then turns identity_insert off. The same
 * transactionManager is passed to every statement, and the three steps must run in that order.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Text;
using System.Xml.XPath;
using System.Transactions;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// Sql implementation of IModelCapabilityProvider.
	/// </summary>
	[System.ComponentModel.DataObject]
    [System.CLSCompliant(true)]
	public class SqlModelCapabilityProvider : SqlModelCapabilityProviderBase
	{
		
		#region Constructors
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityProvider"/> class.
		/// </summary>
		public SqlModelCapabilityProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) { }

		#endregion Constructors

		#region InsertWithIdentityData Method
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapability> entityList)
		{ 
			StringBuilder sql = new StringBuilder();
							
			// Explicit values can only be written into the identity column while identity_insert
			// is on, so this runs before any INSERT.
			sql.Append("set identity_insert [ModelCapability] on ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
			
            foreach(ModelCapability entity in entityList)
			{
				sql = new StringBuilder();
				sql.Append("INSERT INTO [ModelCapability] ([ModelCapabilityID],[Name],[TypeEnumID]) VALUES (");
				sql.Append(entity.ModelCapabilityID);
				sql.Append(", '");
				// A null Name is stored as an empty string, and single quotes are doubled, so it's
				// becomes 'it''s' inside the literal.
				sql.Append((entity.Name ?? string.Empty).Replace("'", "''"));
				sql.Append("', ");
				sql.Append(entity.TypeEnumID);
				sql.Append(") ");
				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
				
			}

			sql = new StringBuilder();			
			// This runs only when every INSERT succeeded, because an exception from the loop skips
			// it.
			sql.Append(" set identity_insert [ModelCapability] off ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sql.ToString());
		}
		#endregion
	}
}
