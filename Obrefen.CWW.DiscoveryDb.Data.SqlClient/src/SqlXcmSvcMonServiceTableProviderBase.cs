#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlClient
{
	///<summary>
	///The SqlXcmSvcMonServiceTableProviderBase class is the SqlClient Provider base that provides data access for the XcmSvcMonServiceTable entity.
	///</summary>
	public class SqlXcmSvcMonServiceTableProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.XcmSvcMonServiceTableProviderBase
	{
		#region Declarations
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
		/// <summary>
		///	Initializes a new instance of the SqlXcmSvcMonServiceTableProviderBase class.
		/// </summary>
		public SqlXcmSvcMonServiceTableProviderBase() : base() {}
		
		/// <summary>
		///	Initializes a new instance of the SqlXcmSvcMonServiceTableProviderBase class
		///	with a given connection string, provider invariant name and stored procedure usage.
		/// </summary>
		public SqlXcmSvcMonServiceTableProviderBase
			(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;	
		}
		#endregion	
		
		#region Properties		
		/// <summary>
		/// Gets or sets the ConnectionString property for the 
		/// "SqlXcmSvcMonServiceTableProviderBase" instance.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure property for the 
		/// "SqlXcmSvcMonServiceTableProviderBase" instance.
		/// </summary>
		/// <remarks>
		/// true if stored procedures should be used by default; false if dynamic sql should be used by defalt.
		/// </remarks>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}
		
		/// <summary>
		/// Gets or sets the ProviderInvariantName property for the 
		/// "SqlXcmSvcMonServiceTableProviderBase" instance.
		/// </summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="primKey">Database column PrimKey int Primary Key</param>
		/// <returns>Returns a true or false value.</returns>
		/// <remarks>Deletes based on the primary key(s).</remarks>
		public override bool Delete(TransactionManager transactionManager, System.Int32 primKey)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(XcmSvcMonServiceTable), primKey));
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));

			if(results == 0)
			{
				return false;
			}

			commandWrapper = null;	
			
			return System.Convert.ToBoolean(results);
		}

		#endregion
		
		#region Find Methods
		
		#region FindWhere
		#region Find
		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply. A valid SQL where-clause with filters! Example: "VisitDate > '2007-09-01' and VisitDate < '2007-10-01'."</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table contains data that participates within a linaage relationship.</remarks>
		/// <exception cref="System.ArgumentException"/>		
		public override TList<XcmSvcMonServiceTable> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			
			if(!(whereClause.IndexOf(";") == -1))
			{
				return new TList<XcmSvcMonServiceTable>(); }
				
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Find", _useStoredProcedure);
			
			//create bool determining if OR needs to be used for sql
			bool useOR = false;
			
			//see if an OR search should be performed
			if (whereClause.IndexOf(" OR ") > 0)
			{
				//set bool flag to determin that OR search
				//will be performed
				useOR = true;
			}
			
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, useOR);
			
			//create database parameters for dynamic sql
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, System.DBNull.Value);
						
			// replace the passing " AND " and " OR " with "|"
			whereClause = whereClause.Replace(" AND ","|").Replace(" OR ","|");
			
			// parse where clauses
			string [] clauses;
			clauses = whereClause.ToLower().Split(Convert.ToChar("|")); 
			
			foreach (string clause in clauses)
			{
				char[] eq = {Convert.ToChar("=")};
				char[] singleQuote = {Convert.ToChar("\'")};
				
				//primKey
				if (
				(clause.Trim().IndexOf("primkey ") == 0)
				|| (clause.Trim().IndexOf("primkey=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@PrimKey", clause.Replace("primkey","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//discoveryDataFK
				else if (
				(clause.Trim().IndexOf("discoverydatafk ") == 0)
				|| (clause.Trim().IndexOf("discoverydatafk=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@DiscoveryDataFK", clause.Replace("discoverydatafk","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceIndex
				else if (
				(clause.Trim().IndexOf("xcmsvcmonserviceindex ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonserviceindex=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceIndex", clause.Replace("xcmsvcmonserviceindex","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceRowStatus
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicerowstatus ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicerowstatus=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceRowStatus", clause.Replace("xcmsvcmonservicerowstatus","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceName
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicename ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicename=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceName", clause.Replace("xcmsvcmonservicename","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceCurrentState
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicecurrentstate ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicecurrentstate=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceCurrentState", clause.Replace("xcmsvcmonservicecurrentstate","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServicePreviousState
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicepreviousstate ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicepreviousstate=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServicePreviousState", clause.Replace("xcmsvcmonservicepreviousstate","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceConditions
				else if (
				(clause.Trim().IndexOf("xcmsvcmonserviceconditions ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonserviceconditions=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceConditions", clause.Replace("xcmsvcmonserviceconditions","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceAvailability
				else if (
				(clause.Trim().IndexOf("xcmsvcmonserviceavailability ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonserviceavailability=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceAvailability", clause.Replace("xcmsvcmonserviceavailability","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceType
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicetype ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicetype=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceType", clause.Replace("xcmsvcmonservicetype","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//xcmSvcMonServiceStateDetail
				else if (
				(clause.Trim().IndexOf("xcmsvcmonservicestatedetail ") == 0)
				|| (clause.Trim().IndexOf("xcmsvcmonservicestatedetail=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@XcmSvcMonServiceStateDetail", clause.Replace("xcmsvcmonservicestatedetail","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//serviceStatus
				else if (
				(clause.Trim().IndexOf("servicestatus ") == 0)
				|| (clause.Trim().IndexOf("servicestatus=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@ServiceStatus", clause.Replace("servicestatus","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				//retrievalDate
				else if (
				(clause.Trim().IndexOf("retrievaldate ") == 0)
				|| (clause.Trim().IndexOf("retrievaldate=") == 0))
				{	
				// assign value to sql parameter
				database.SetParameterValue(commandWrapper, "@RetrievalDate", clause.Replace("retrievaldate","").Trim().TrimStart(eq).Trim().Trim(singleQuote));
				} 
				else
				{
					throw new System.ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
			}//end foreach
	
			IDataReader reader = null;
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				
				//with paging we need to execute another query to get the count
				//the stored proc for paging just sends back the records asked for and not the total count
				//we could query the number of rows first, retrieve the rows, 
				//but that would require 3 hits to the database, and we want to avoid that
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			return tmp;
		}
			#endregion
		#endregion

		#region Find with Parameters
		#region Find
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Dynamic filter building parameters. The parameters values will be concatenated with an AND. Valid filter EQUALS, BEGINS WITH, ENDS WITH or CONTAINS expressions.</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource. Format is "ColumnName [ASC | DESC], ...".</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table contains data that participates within a linaage relationship.</remarks>		
		public override TList<XcmSvcMonServiceTable> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Find_Dynamic", typeof(XcmSvcMonServiceTableColumn), parameters, orderBy, start , pageLength);
			
			if (parameters != null)
			{
				foreach (SqlFilterParameter p in parameters)
					database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			IDataReader reader = null;
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				
				count = tmp.Count;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);
					
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();		
				commandWrapper = null;
			}
			
			return tmp;
		}

			#endregion
		#endregion
		#endregion
		
		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Returns rows from the DataSource using the <c>XcmSvcMonServiceTable_FK_XcmDiscoveryService_Index_Data</c> foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="discoveryDataFK">Foreign Key Name of XcmDiscoveryDataTable</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table contains data that participates within a linaage relationship.</remarks>
		public override TList<XcmSvcMonServiceTable> GetByDiscoveryDataFK(TransactionManager transactionManager, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByDiscoveryDataFK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			IDataReader reader = null;
			
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", tmp));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				
				//with paging we need to execute another query to get the count
				//the stored proc for paging just sends back the records asked for and not the total count
				//we could query the number of rows first, retrieve the rows, 
				//but that would require 3 hits to the database, and we want to avoid that
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);	
									
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByDiscoveryDataFK", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		/// <summary>
		///	Returns rows from the DataSource using the <c>XcmSvcMonServiceTable_FK_XcmMonServiceIndex_Index</c> foreign key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="xcmSvcMonServiceIndex">Foreign Key Name of XcmMonServiceIndex</param>
		/// <param name="discoveryDataFK">Foreign Key Name of XcmDiscoveryDataTable</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table contains data that participates within a linaage relationship.</remarks>
		public override XcmSvcMonServiceTable GetByXcmSvcMonServiceIndexDiscoveryDataFK(TransactionManager transactionManager, System.Int32 xcmSvcMonServiceIndex, System.Int32 discoveryDataFK, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByXcmSvcMonServiceIndexDiscoveryDataFK", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, xcmSvcMonServiceIndex);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, discoveryDataFK);
			IDataReader reader = null;
			
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByXcmSvcMonServiceIndexDiscoveryDataFK", tmp));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				
				//with paging we need to execute another query to get the count
				//the stored proc for paging just sends back the records asked for and not the total count
				//we could query the number of rows first, retrieve the rows, 
				//but that would require 3 hits to the database, and we want to avoid that
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);	
									
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByXcmSvcMonServiceIndexDiscoveryDataFK", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}

			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		#endregion

		#region GetByPrimKey

		/// <summary>
		///	Returns rows from the DataSource using the <c>XcmSvcMonServiceTable_PK_PrimKey</c> primary key key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>		
		/// <param name="primKey">Unique ID for each row</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table does not participate within a linaage relationship.</remarks>
		public override XcmSvcMonServiceTable GetByPrimKey(TransactionManager transactionManager, System.Int32 primKey, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetByPrimKey", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, primKey);
			IDataReader reader = null;
			
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));
			
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				
				//with paging we need to execute another query to get the count
				//the stored proc for paging just sends back the records asked for and not the total count
				//we could query the number of rows first, retrieve the rows, 
				//but that would require 3 hits to the database, and we want to avoid that
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);	
									
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByPrimKey", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}

			if (tmp.Count == 1)
			{
				return tmp[0];
			}
			else if (tmp.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		#endregion
		
		#region Get Paged Methods
		
		/// <summary>
		/// Returns the rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply. A valid SQL where-clause with filters! Example: "VisitDate > '2007-09-01' and VisitDate < '2007-10-01'."</param>
		/// <param name="orderBy">Specifies the sort criteria for the rows in the DataSource. Format is "ColumnName [ASC | DESC], ...".</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>GetPaged must be used when paging large amounts of data. This uses the RowNumber in SQL Server to efficiently retrieve the correct rows for the page.</remarks>		
		public override TList<XcmSvcMonServiceTable> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_GetPaged", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			IDataReader reader = null;
			
			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmp));

				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, 0, int.MaxValue);
				
				count = tmp.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read()) //Skip the first result set 
					{
						count = reader.GetInt32(0); //Read the second result set
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmp));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		}
		
		
		#endregion

		#region Get All Method
		/// <summary>
		///	Returns all rows from the DataSource
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">The paging start index</param>
		/// <param name="pageLength">The paging page Length</param>
		/// <param name="count">The paging count</param>
		/// <returns>Returns a typed collection of XcmSvcMonServiceTable objects.</returns>
		/// <remarks>The table does not participate within a linaage relationship.</remarks>
		public override TList<XcmSvcMonServiceTable> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<XcmSvcMonServiceTable> tmp = new TList<XcmSvcMonServiceTable>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmp));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				XcmSvcMonServiceTableProviderBaseCore.Fill(reader, tmp, start, pageLength);
				count = -1;
				
				if (reader.NextResult() && reader.Read())
					count = reader.GetInt32(0);	
					
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmp));
			}
			finally
			{
				if(reader != null) reader.Close();
				
				commandWrapper = null;
			}
			
			return tmp;
		}
		#endregion
		
		#region BulkInsert
		/// <summary>
		/// Bulk Inserts all records in a TList of XcmSvcMonServiceTable into the database.
		/// </summary>
		/// <param name="entities">A <see cref="TList{XcmSvcMonServiceTable}"/> instance.</param>
		/// <remarks>
		/// This method uses the SqlBulkCopy object to load a DataTable into the database, and is the fastest way to 
		/// load many records. Use this when you need to directly load a TList, without any modifications.
		/// </remarks>
		public override void BulkInsert(TransactionManager transactionManager, TList<XcmSvcMonServiceTable> entities)
		{
			SqlBulkCopy bulkWorker = null;
			
			if(transactionManager != null && transactionManager.IsOpen)
			{
					SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
					SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
					bulkWorker = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkWorker = new SqlBulkCopy(
				 _connectionString, 
				 SqlBulkCopyOptions.CheckConstraints) ;
			}
			bulkWorker.BulkCopyTimeout = 360;
			// Set up the mapping between the two tables
			bulkWorker.DestinationTableName = "XcmSvcMonServiceTable";

			// Create a table with same no of columns as the source.
			DataTable dataTable = new DataTable();

			//create columns in datatable to hold the data
			DataColumn column;
			dataTable.Columns.Add("PrimKey", typeof(System.Int32));
			column = dataTable.Columns["PrimKey"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("DiscoveryDataFK", typeof(System.Int32));
			column = dataTable.Columns["DiscoveryDataFK"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceIndex", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceIndex"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceRowStatus", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceRowStatus"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceName", typeof(System.String));
			column = dataTable.Columns["XcmSvcMonServiceName"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceCurrentState", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceCurrentState"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServicePreviousState", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServicePreviousState"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceConditions", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceConditions"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceAvailability", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceAvailability"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceType", typeof(System.Int32));
			column = dataTable.Columns["XcmSvcMonServiceType"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("XcmSvcMonServiceStateDetail", typeof(System.Int64));
			column = dataTable.Columns["XcmSvcMonServiceStateDetail"];
			column.AllowDBNull = true;

			dataTable.Columns.Add("ServiceStatus", typeof(System.Int32));
			column = dataTable.Columns["ServiceStatus"];
			column.AllowDBNull = false;

			dataTable.Columns.Add("RetrievalDate", typeof(System.DateTime));
			column = dataTable.Columns["RetrievalDate"];
			column.AllowDBNull = true;

			
			bulkWorker.ColumnMappings.Add("PrimKey", "PrimKey");
			bulkWorker.ColumnMappings.Add("DiscoveryDataFK", "DiscoveryDataFK");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceIndex", "XcmSvcMonServiceIndex");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceRowStatus", "XcmSvcMonServiceRowStatus");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceName", "XcmSvcMonServiceName");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceCurrentState", "XcmSvcMonServiceCurrentState");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServicePreviousState", "XcmSvcMonServicePreviousState");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceConditions", "XcmSvcMonServiceConditions");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceAvailability", "XcmSvcMonServiceAvailability");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceType", "XcmSvcMonServiceType");
			bulkWorker.ColumnMappings.Add("XcmSvcMonServiceStateDetail", "XcmSvcMonServiceStateDetail");
			bulkWorker.ColumnMappings.Add("ServiceStatus", "ServiceStatus");
			bulkWorker.ColumnMappings.Add("RetrievalDate", "RetrievalDate");

			// Loop through the source and 
			// add new data rows to the table.
			// for each item in the collection
			foreach(XcmSvcMonServiceTable entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
				DataRow row;
				row= dataTable.NewRow();
				
				row["PrimKey"] = entity.PrimKey;
				row["DiscoveryDataFK"] = entity.DiscoveryDataFK;
				row["XcmSvcMonServiceIndex"] = entity.XcmSvcMonServiceIndex;
				row["XcmSvcMonServiceRowStatus"] = entity.XcmSvcMonServiceRowStatus;
				row["XcmSvcMonServiceName"] = entity.XcmSvcMonServiceName;
				row["XcmSvcMonServiceCurrentState"] = entity.XcmSvcMonServiceCurrentState;
				row["XcmSvcMonServicePreviousState"] = entity.XcmSvcMonServicePreviousState;
				row["XcmSvcMonServiceConditions"] = entity.XcmSvcMonServiceConditions;
				row["XcmSvcMonServiceAvailability"] = entity.XcmSvcMonServiceAvailability;
				row["XcmSvcMonServiceType"] = entity.XcmSvcMonServiceType;
				if (entity.XcmSvcMonServiceStateDetail == null)
					row["XcmSvcMonServiceStateDetail"] = System.DBNull.Value;		
				else
					row["XcmSvcMonServiceStateDetail"] = entity.XcmSvcMonServiceStateDetail;
				row["ServiceStatus"] = entity.ServiceStatus;
				if (entity.RetrievalDate == null)
					row["RetrievalDate"] = System.DBNull.Value;		
				else
					row["RetrievalDate"] = entity.RetrievalDate;
				
				dataTable.Rows.Add(row);
				}
			 }

			try
			{
				bulkWorker.WriteToServer(dataTable);
			}
			finally
			{
				bulkWorker.Close();
			}
			
			foreach(XcmSvcMonServiceTable entity in entities)
			{
				if (entity.EntityState == EntityState.Added)
				{
					entity.AcceptChanges();
				}
			}
		  }
		#endregion
		
		#region Insert Methods
	
		/// <summary>
		///	Inserts a XcmSvcMonServiceTable object into the database using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">XcmSvcMonServiceTable object to insert.</param>
		/// <returns>Returns a true or false value.</returns>
		/// <remarks>After inserting, if the entity's identity property is set then the <see cref="XcmSvcMonServiceTable"/> 
		/// instance will reflect its new identity after the insert.</remarks>
		public override bool Insert(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Insert", _useStoredProcedure);
			
			database.AddOutParameter(commandWrapper, "@PrimKey", DbType.Int32, 4); 
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, entity.XcmSvcMonServiceIndex);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, entity.XcmSvcMonServiceRowStatus);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, entity.XcmSvcMonServiceName);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, entity.XcmSvcMonServiceCurrentState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, entity.XcmSvcMonServicePreviousState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, entity.XcmSvcMonServiceConditions);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, entity.XcmSvcMonServiceAvailability);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, entity.XcmSvcMonServiceType);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, (entity.XcmSvcMonServiceStateDetail.HasValue ? (object) entity.XcmSvcMonServiceStateDetail  : System.DBNull.Value));
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, entity.ServiceStatus);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, (entity.RetrievalDate.HasValue ? (object) entity.RetrievalDate  : System.DBNull.Value));
						
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			
		entity.PrimKey = (int)database.GetParameterValue(commandWrapper, "@PrimKey"); 
		
		entity.AcceptChanges();
		this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion
		
		#region Update Methods
		
		/// <summary>
		///	Updates the values of a XcmSvcMonServiceTable object in the DataSource using a stored procedure.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">XcmSvcMonServiceTable object to update.</param>
		/// <returns>Returns a true or false value.</returns>
		public override bool Update(TransactionManager transactionManager, XcmSvcMonServiceTable entity)
		{
			Database database = new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(_connectionString);
			DbCommand commandWrapper = Obrefen.CWW.DiscoveryDb.Data.SqlClient.StoredProcedureProvider.GetCommandWrapper(database, "dbo.XcmSvcMonServiceTable_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@PrimKey", DbType.Int32, entity.PrimKey);
			database.AddInParameter(commandWrapper, "@DiscoveryDataFK", DbType.Int32, entity.DiscoveryDataFK);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceIndex", DbType.Int32, entity.XcmSvcMonServiceIndex);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceRowStatus", DbType.Int32, entity.XcmSvcMonServiceRowStatus);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceName", DbType.String, entity.XcmSvcMonServiceName);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceCurrentState", DbType.Int32, entity.XcmSvcMonServiceCurrentState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServicePreviousState", DbType.Int32, entity.XcmSvcMonServicePreviousState);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceConditions", DbType.Int32, entity.XcmSvcMonServiceConditions);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceAvailability", DbType.Int32, entity.XcmSvcMonServiceAvailability);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceType", DbType.Int32, entity.XcmSvcMonServiceType);
			database.AddInParameter(commandWrapper, "@XcmSvcMonServiceStateDetail", DbType.Int64, (entity.XcmSvcMonServiceStateDetail.HasValue ? (object) entity.XcmSvcMonServiceStateDetail : System.DBNull.Value) );
			database.AddInParameter(commandWrapper, "@ServiceStatus", DbType.Int32, entity.ServiceStatus);
			database.AddInParameter(commandWrapper, "@RetrievalDate", DbType.DateTime, (entity.RetrievalDate.HasValue ? (object) entity.RetrievalDate : System.DBNull.Value) );
			int results = 0;
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			if(DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
		entity.AcceptChanges();
		this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return System.Convert.ToBoolean(results);
		}
		#endregion
	}
}
