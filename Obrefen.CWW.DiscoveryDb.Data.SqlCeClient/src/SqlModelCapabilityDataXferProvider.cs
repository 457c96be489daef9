/*
 * Writes a list of ModelCapabilityDataXfer entities into their table while keeping the
 * ModelCapabilityDataXferID values they already carry. It runs in three phases: identity insert is
 * turned on, one literal INSERT statement is issued per entity, and identity insert is turned off
 * again. Every statement goes through the same dataProvider and transactionManager, so when a
 * transaction is supplied all three phases share it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Text;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the Provider for accessing ModelCapabilityDataXfer SqlCe Provider.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlModelCapabilityDataXferProvider : SqlModelCapabilityDataXferProviderBase
	{
		// Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityDataXferProvider"/> class
		/// with the specified connectionString, useStoredProcedure and provideInvariantName.		
		/// </summary>	
		/// <param name="connectionString">The connectionstring to use.</param>
		/// <param name="useStoredProcedure">True if the storedprocedures is being use; False otherwise.</param>
		/// <param name="providerInvariantName">This provider invariant name.</param>  
		public SqlModelCapabilityDataXferProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName) {}
		
		#region Insert Methods

		/// <summary>	
		/// Inserts ModelCapabilityDataXfer objects keeping their identity values. 
		/// </summary>
		/// <param name="dataProvider">DataProvider instance used to persist data</param>
		/// <param name="transactionManager">The <see cref="TransactionManager"/> object to include this method within a transaction</param>
		/// <param name="entityList">ModelCapabilityDataXfer objects</param>
		public override void InsertWithIdentityData(
			NetTiersProvider dataProvider,
			TransactionManager transactionManager,
			TList<ModelCapabilityDataXfer> entityList)
		{
			StringBuilder sqlCommand = new StringBuilder();
		
			// Identity insert has to be switched on before any explicit ModelCapabilityDataXferID
			// is written, because the table assigns that column itself.
			sqlCommand.Append("set identity_insert [ModelCapabilityDataXfer] on ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text , sqlCommand.ToString());
		
			// With an empty list, only the two identity_insert statements run.
			foreach(ModelCapabilityDataXfer entity in entityList)
			{
				sqlCommand = new StringBuilder();
				
				// Values are inlined into the SQL text rather than bound as parameters. The two
				// IDs are appended as plain numbers, and the two text columns pass through
				// SqlUtil.Encode first; an entity with IDs 7 and 3 gives "... VALUES (7, 3,
				// <Operation>, <SNMPOperation>) ".
				sqlCommand.Append("INSERT INTO [ModelCapabilityDataXfer] ([ModelCapabilityDataXferID],[ModelCapabilityID],[Operation],[SNMPOperation]) VALUES (");
				sqlCommand.Append( entity.ModelCapabilityDataXferID);
				sqlCommand.Append(", ");
				sqlCommand.Append( entity.ModelCapabilityID);
				sqlCommand.Append(", ");
				sqlCommand.Append( SqlUtil.Encode(entity.Operation));
				sqlCommand.Append(", ");
				sqlCommand.Append( SqlUtil.Encode(entity.SNMPOperation));
				sqlCommand.Append(") ");
				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, sqlCommand.ToString());
			}
			
			sqlCommand = new StringBuilder();

			// This runs only when every insert succeeded; if any insert throws, the exception
			// leaves this statement unexecuted.
			sqlCommand.Append(" set identity_insert [ModelCapabilityDataXfer] off ");
			dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text , sqlCommand.ToString());
		}
		#endregion		
		
	} // end class
} // end namespace
