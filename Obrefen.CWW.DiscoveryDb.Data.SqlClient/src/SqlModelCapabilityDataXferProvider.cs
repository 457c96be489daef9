using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;


namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	/// <summary>
	/// This class is the Data Access Logic Component for the ModelCapabilityDataXfer table and Entity.
	/// </summary>
	[CLSCompliant(true),
	DataObject]
	public class SqlModelCapabilityDataXferProvider : SqlModelCapabilityDataXferProviderBase
	{

        #region Constructors

        /// <summary>
        /// Creates a new <see cref="SqlModelCapabilityDataXferProvider"/> instance.
        /// </summary>
        /// <param name="connectionString">The connection string to open the database.</param>
        /// <param name="useStoredProcedure">True to use stored procedure, false to use inline SQL.</param>
        /// <param name="providerInvariantName">The name of the data provider, should be "System.Data.SqlClient".</param>
        public SqlModelCapabilityDataXferProvider(string connectionString, bool useStoredProcedure, string providerInvariantName): base(connectionString, useStoredProcedure, providerInvariantName)
        { }

        #endregion
        
        #region Standard Method
        
        /// <summary>
        /// This method wrap the 'Insert' method.
		/// But it receives a list of entities in one time. So it process multiple insert at one time.
		/// This method could rely on each SQL provider for customization.
        /// Insert the entities in the database, keeping their identity values.
        /// </summary>
        /// <param name="dataProvider"><see cref="NetTiersProvider"/> object.</param>
        /// <param name="transactionManager"><see cref="TransactionManager"/> object.</param>
		/// <param name="entityList"><see cref="ModelCapabilityDataXfer"/> collection</param>
		/// <remarks>
		///		Insert_3,byTransfer
		/// </remarks>
		public override void InsertWithIdentityData(Obrefen.CWW.DiscoveryDb.Data.Bases.NetTiersProvider dataProvider, Obrefen.CWW.DiscoveryDb.Data.TransactionManager transactionManager, Obrefen.CWW.DiscoveryDb.Entities.TList<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityDataXfer> entityList)
		{
			System.Text.StringBuilder insertSB = new System.Text.StringBuilder();
			// Explicit values for the identity column are accepted only while identity_insert is
			// on, so this must come before any INSERT in the same batch.
			insertSB.Append("set identity_insert [dbo].[ModelCapabilityDataXfer] on ");
			// With an empty list the batch still runs, only toggling identity_insert.
			foreach(ModelCapabilityDataXfer entity in entityList){
				insertSB.Append("INSERT INTO [dbo].[ModelCapabilityDataXfer] ([ModelCapabilityDataXferID],[ModelCapabilityID],[Operation],[SNMPOperation]) VALUES (");
				insertSB.Append(entity.ModelCapabilityDataXferID);
				insertSB.Append(", ");
				insertSB.Append(entity.ModelCapabilityID);
				insertSB.Append(", '");
				// A null value appends nothing, so the column receives an empty string rather than
				// NULL. Doubling each quote keeps the value inside its literal; for example, it's
				// is written as 'it''s'.
				insertSB.Append(entity.Operation == null ? null : entity.Operation.Replace("'", "''"));
				insertSB.Append("', '");
				insertSB.Append(entity.SNMPOperation == null ? null : entity.SNMPOperation.Replace("'", "''"));
				insertSB.Append("') ");}
			// SQL Server allows identity_insert on for only one table per session, so it is
			// switched off in the same batch to let later batches on this connection use it for
			// another table.
			insertSB.Append(" set identity_insert [dbo].[ModelCapabilityDataXfer] off ");
			// All rows go in one batch under the caller's transaction, so a failing row fails the
			// whole batch.
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, insertSB.ToString());
		}
		
		#endregion
	}
	
}
