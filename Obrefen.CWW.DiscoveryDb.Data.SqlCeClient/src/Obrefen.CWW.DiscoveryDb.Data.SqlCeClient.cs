using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{	
	///<summary>
	/// This class is the datasource for ModelCapabilityDataXfer.
	///</summary>
	public class SqlModelCapabilityDataXferProviderBase : ModelCapabilityDataXferProviderBase
	{
		#region Private Fields
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Contructors

		/// <summary>
		/// Initializes a new instance of the SqlModelCapabilityDataXferProviderBase class.
		/// </summary>
		public SqlModelCapabilityDataXferProviderBase()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SqlModelCapabilityDataXferProviderBase class.
		/// </summary>
		/// <param name="connectionString"></param>
		/// <param name="useStoredProcedure"></param>
		/// <param name="providerInvariantName"></param>
		public SqlModelCapabilityDataXferProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{		
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the ConnectionString
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the UseStoredProcedure
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the Name of the Database as registered in web.config.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set {_providerInvariantName = value; }
		}
		
		#endregion

		
		#region Methods

		#region GetByModelIDFromModelCapabilityXref
		
		/// <summary>
		///		Retrieves a row from the DataSource based on its foreign key PK_ModelCapabilityXref_M_MCD_Xfer key.
		///		
		///		Table: ModelCapabilityXref
		///		Primary Key: ModelID, ModelCapabilityDataXferID
		/// </summary>
		/// <param name="transactionManager"></param>
		/// <param name="modelID"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override TList<ModelCapabilityDataXfer> GetByModelIDFromModelCapabilityXref(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapabilityDataXfer_GetByModelIDFromModelCapabilityXref", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ModelID", DbType.Int32, modelID);
			IDataReader reader = null;
			
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) { count = reader.GetInt32(0); }
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
		
		#endregion

		#region Delete Methods

		/// <summary>
		///		Deletes a row from the <see cref="ModelCapabilityDataXfer"/> object from the database using SQL Server.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="modelCapabilityDataXferID">. Primary Key.</param>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelCapabilityDataXferID)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityDataXfer");
			// PK
			commandWrapper.CommandType = CommandType.TableDirect;
			commandWrapper.IndexName = "ModelCapabilityDataXfer_PK";
			commandWrapper.SetRange(DbRangeOptions.Match, new object[] { modelCapabilityDataXferID }, null);
			
			int results = 0;
			if (transactionManager != null)
			{
				database = new SqlCeDatabase(transactionManager.ConnectionString);
				using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, transactionManager.TransactionObject, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.Delete();
						results++;
					}
				}
			}
			else
			{
				database = new SqlCeDatabase(_connectionString);
				using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
				{
					if (rs.Read())
					{
						rs.Delete();
					results++;
					}
				}
			}
			
			// remove the item from the cache 
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityDataXfer), modelCapabilityDataXferID));
			}
			
			return (results == 0)? false : Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods
	
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.<br/>
		/// </summary>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="whereClause">Contains the where clause statements.</param>
		/// <param name="start">Retieves row starting from.</param>
		/// <param name="pageLength">Number of rows to retrieve.</param>
		/// <param name="count">number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityDataXfer}"/> class instance.</returns>
		public override TList<ModelCapabilityDataXfer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
		    string qualifiedWord = " AND ";
		    
			count = -1;
                        if (whereClause.IndexOf(";") > -1)
                        {
                                return new TList<ModelCapabilityDataXfer>();
                        }
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = database.GetSqlStringCommand("SELECT * FROM [ModelCapabilityDataXfer]");
			
			if ((whereClause.IndexOf(" OR ") > 0))
			{
			    qualifiedWord = " OR ";
			}
				        
		     // split where clause by each qualified words to get individual segment
            string[] segments = whereClause.Replace(" AND ", "|").Replace(" OR ", "|").ToLower().Split('|');

            char[] equalSignTrims = {'='};

            char[] qoutationTrims = {'\''};

            for (int i = 0; i < segments.Length; i++)
            {

                string segment = segments[i];
                if (i == 0)
                {
                    commandWrapper.CommandText += " WHERE ";
                }
                else
                {
                    commandWrapper.CommandText += qualifiedWord;
                }

                if (segment.Trim().StartsWith("modelcapabilitydataxferid ") || segment.Trim().StartsWith("modelcapabilitydataxferid="))
                {
                    commandWrapper.CommandText += "ModelCapabilityDataXferID = @ModelCapabilityDataXferID";
                    object parameterValue = segment.Replace("modelcapabilitydataxferid", string.Empty).Trim().TrimStart(equalSignTrims).Trim().Trim(qoutationTrims);
                    database.AddInParameter(commandWrapper, "@ModelCapabilityDataXferID", DbType.Int32, parameterValue);
                }
                else if (segment.Trim().StartsWith("modelcapabilityid ") || segment.Trim().StartsWith("modelcapabilityid="))
                {
                    commandWrapper.CommandText += "ModelCapabilityID = @ModelCapabilityID";
                    object parameterValue = segment.Replace("modelcapabilityid", string.Empty).Trim().TrimStart(equalSignTrims).Trim().Trim(qoutationTrims);
                    database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, parameterValue);
                }
                else if (segment.Trim().StartsWith("operation ") || segment.Trim().StartsWith("operation="))
                {
                    commandWrapper.CommandText += "Operation = @Operation";
                    object parameterValue = segment.Replace("operation", string.Empty).Trim().TrimStart(equalSignTrims).Trim().Trim(qoutationTrims);
                    database.AddInParameter(commandWrapper, "@Operation", DbType.String, parameterValue);
                }
                else if (segment.Trim().StartsWith("snmpoperation ") || segment.Trim().StartsWith("snmpoperation="))
                {
                    commandWrapper.CommandText += "SNMPOperation = @SNMPOperation";
                    object parameterValue = segment.Replace("snmpoperation", string.Empty).Trim().TrimStart(equalSignTrims).Trim().Trim(qoutationTrims);
                    database.AddInParameter(commandWrapper, "@SNMPOperation", DbType.String, parameterValue);
                }
                else
                {
                    throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + segment);
                }
            } 
            
			IDataReader reader = null;
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
				
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				if (reader.NextResult())
				{
					if (reader.Read()) { count = reader.GetInt32(0); }
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			return rows;
		}

		
		/// <summary>
		/// Returns rows meeting the whereclause condition from the DataSource.<br/>
		/// </summary>
		/// <param name="transactionManager">The transaction manager object</param>
		/// <param name='parameters'>A <see cref="Obrefen.CWW.DiscoveryDb.Data.SqlFilterParameterCollection"/> instance to apply pass to the Query.</param>
		/// <param name='orderBy'>A <see langword="string"/> that represents the order by clause of the query.</param>
		/// <param name="count">number of rows in the DataSource.</param>
		/// <returns>A <see cref="TList{ModelCapabilityDataXfer}"/> class instance.</returns>
		public override TList<ModelCapabilityDataXfer> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			// Create the SqlCommand
			SqlCeCommand commandWrapper = (SqlCeCommand) database.GetSqlStringCommand("SELECT * FROM [ModelCapabilityDataXfer]");
			
			if (parameters != null)
			{
				
				for (int i=0; i<parameters.Count; i++)
				{								
					SqlFilterParameter param = parameters[i];
					
					// Add an initial WHERE operator if there is at least
					// one filter parameter
					
					if (i == 0)
					{
					    commandWrapper.CommandText += " WHERE " + param.Column + " = " + param.Name;
					}
					else
					{
						commandWrapper.CommandText += " AND " + param.Column + " = " + param.Name;
					}

					commandWrapper.Parameters.AddWithValue(param.Name, param.Value);
				}
			}
			
			IDataReader reader = null;
			
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}

				TList<ModelCapabilityDataXfer> all = new TList<ModelCapabilityDataXfer>();
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, all, 0, Int32.MaxValue);
				count = all.Count;
				for (int i = start; i < all.Count && i - start < pageLength; i++)
					rows.Add(all[i]);
				if (reader.NextResult())
				{
					if (reader.Read()) { count = reader.GetInt32(0); }
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}

			return rows;
		}
		
		#endregion

        #region Get By Index Functions

		/// <summary>
		/// 	Gets rows from the datasource based on the Fill method implemented by Entities class for IDataReader.
		///		A limit of pageLength records take from the starting record of the <c>start</c> parameter, given the <c>whereClause</c> parameter.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object</param>
		/// <param name="modelCapabilityDataXferID"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="ModelCapabilityDataXfer"/> instance.</returns>
		public override ModelCapabilityDataXfer GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityDataXfer"))
			{
				// PK
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "ModelCapabilityDataXfer_PK";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { modelCapabilityDataXferID }, null);
				
				if (transactionManager != null)
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
					{
						ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
					}
				}
				
				count = rows.Count;
			} // using

			return (rows.Count == 1)? rows[0] : (rows.Count == 0)? null : throw new DataException("Cannot find the unique instance of the class.");
		}

#endregion


		#region GetByModelCapabilityID

		/// <summary>
		///		Retrieves a row from the DataSource based on its foreign key FK_ModelCapabilityDataXfer_ModelCapability key.
		///		
		///		Table: ModelCapabilityDataXfer
		///		Primary Key: ModelCapabilityDataXferID
		/// </summary>
		/// <param name="transactionManager"></param>
		/// <param name="modelCapabilityID"></param>
		/// <param name="start"></param>
		/// <param name="pageLength"></param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override TList<ModelCapabilityDataXfer> GetByModelCapabilityID(TransactionManager transactionManager, int modelCapabilityID, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapabilityDataXfer_GetByModelCapabilityID", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@ModelCapabilityID", DbType.Int32, modelCapabilityID);
			IDataReader reader = null;
			
			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) { count = reader.GetInt32(0); }
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
		
		#endregion

		#region GetAll Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the Fill method implemented by Entities class for IDataReader.
		///		A limit of pageLength records take from the starting record of the <c>start</c> parameter, using temporary tables.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A <see cref="TList"/> instance.</returns>
		public override TList<ModelCapabilityDataXfer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.ModelCapabilityDataXfer_Get_List", _useStoredProcedure);
			IDataReader reader = null;

			TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
			
			try
			{
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);
				ModelCapabilityDataXferProviderBaseCore.Fill(reader, rows, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read()) { count = reader.GetInt32(0); }
				}
			}
			finally
			{
				if (reader != null)
					reader.Close();
			}
			
			return rows;
		}
        
		#endregion 
		
		#region GetPaged Methods
		
		/// <summary>
		///	Gets rows from the DataSource using paging parameters.
		/// </summary>
		/// <param name='transactionManager'>A <see cref="TransactionManager"/> instance.</param>
		/// <param name='whereClause'>A <see langword="string"/> representing the WHERE condition.</param>
		/// <param name='orderBy'>A <see langword="string"/> representing the order by condition.</param>
		/// <param name="count">Number of total rows in the datasource.</param>
		/// <param name='start'>Row number at which to start reading.</param>
		/// <param name='pageLength'>Gets the number of rows to return.</param>
		/// <returns>A <see cref="TList{ModelCapabilityDataXfer}"/> instance.</returns>
		public override TList<ModelCapabilityDataXfer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			using ( SqlCeCommand commandWrapper = new SqlCeCommand("SELECT * FROM [ModelCapabilityDataXfer]") )
			{

				if (!String.IsNullOrEmpty(whereClause)) 
					commandWrapper.CommandText += " WHERE " + whereClause;
				if (!String.IsNullOrEmpty(orderBy)) 
					commandWrapper.CommandText += " ORDER BY " + orderBy;
				TList<ModelCapabilityDataXfer> rows = new TList<ModelCapabilityDataXfer>();
				TList<ModelCapabilityDataXfer> all = new TList<ModelCapabilityDataXfer>();
				
				if (transactionManager != null)
				{
			        using (SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, commandWrapper) as SqlCeDataReader)
			        {
				        ModelCapabilityDataXferProviderBaseCore.Fill(reader, all, 0, Int32.MaxValue);
					}
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, commandWrapper) as SqlCeDataReader)
				    {
					    ModelCapabilityDataXferProviderBaseCore.Fill(reader, all, 0, Int32.MaxValue);
					}
				}

				count = all.Count;
				for (int i = start; i < all.Count && i - start < pageLength; i++)
					rows.Add(all[i]);
				return rows;
			}
		}
		#endregion
		
		#endregion
		
		#region Custom Methods
		
		#region BulkInsert
		/// <summary>
		/// BulkInserts a set of ModelCapabilityDataXfer records.
		/// This function is currently not supported and if you'd like to perform a faster Bulk Insert then use the MODEs Provided.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityDataXfer> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion
		
		
		#region Insert Methods
	
		/// <summary>
		///		Inserts a <see cref="ModelCapabilityDataXfer"/> object into the database using a st
		///		SQL Server SqlCeDatabase.Insert stored procedure.
		///		
		///		An exception is thrown if the record is not saved successfully.
		///		
		///		Use the <see cref="ModelCapabilityDataXferBase.ModelCapabilityDataXferID"/> property of <paramref name="entity"/> to determine 
		///		the new identity.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="entity">A unique instance of entity bee being saved.</param>
		/// <returns>true if Entity inserted successfully, false if otherwise</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityDataXfer entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityDataXfer"))
			{
				// Table Direct
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "ModelCapabilityDataXfer_PK";
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
					using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, transactionManager.TransactionObject, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
					{
						SqlCeUpdatableRecord record = rs.CreateRecord();
						// NOTE: We can't specify the IDENTITY columnvalue
						record.SetValue(rs.GetOrdinal("ModelCapabilityID"), entity.ModelCapabilityID);
						record.SetValue(rs.GetOrdinal("Operation"), entity.Operation);
						record.SetValue(rs.GetOrdinal("SNMPOperation"), entity.SNMPOperation);
						rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
						entity.ModelCapabilityDataXferID = (int)rs.GetValue(rs.GetOrdinal("ModelCapabilityDataXferID"));
						results += 1;
					}
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
					using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
					{
						SqlCeUpdatableRecord record = rs.CreateRecord();
						// NOTE: We can't specify the IDENTITY columnvalue
						record.SetValue(rs.GetOrdinal("ModelCapabilityID"), entity.ModelCapabilityID);
						record.SetValue(rs.GetOrdinal("Operation"), entity.Operation);
						record.SetValue(rs.GetOrdinal("SNMPOperation"), entity.SNMPOperation);
						rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
						entity.ModelCapabilityDataXferID = (int)rs.GetValue(rs.GetOrdinal("ModelCapabilityDataXferID"));
						results += 1;
					}
				}
				
				
			} // using
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}	
		#endregion
		
		#region Update Methods
		
		/// <summary>
		/// 	Update an existing row in the datasource.
		/// </summary>
		/// <param name="transactionManager">The transaction manager object.</param>
		/// <param name="entity"><see cref="ModelCapabilityDataXfer"/> object to update. The <see cref="ModelCapabilityDataXferBase.ModelCapabilityDataXferID"/> property must be specified.</param>
		/// <returns>true if operation suceeded.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityDataXfer entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			int results = 0;
			
			using (SqlCeCommand commandWrapper = new SqlCeCommand("ModelCapabilityDataXfer"))
			{
				// PK: ModelCapabilityDataXferID
				commandWrapper.CommandType = CommandType.TableDirect;
				commandWrapper.IndexName = "ModelCapabilityDataXfer_PK";
				commandWrapper.SetRange(DbRangeOptions.Match, new object[] { entity.ModelCapabilityDataXferID }, null);

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
					using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, transactionManager.TransactionObject, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
					{
						if (rs.Read())
						{
							rs.SetValue(rs.GetOrdinal("ModelCapabilityID"), entity.ModelCapabilityID);
							rs.SetValue(rs.GetOrdinal("Operation"), entity.Operation);
							rs.SetValue(rs.GetOrdinal("SNMPOperation"), entity.SNMPOperation);
							rs.Update();
							results++;
						}
					}
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
					using (SqlCeResultSet rs = database.ExecuteResultSet(commandWrapper, ResultSetOptions.Updatable | ResultSetOptions.Scrollable))
					{
						if (rs.Read())
						{
							rs.SetValue(rs.GetOrdinal("ModelCapabilityID"), entity.ModelCapabilityID);
							rs.SetValue(rs.GetOrdinal("Operation"), entity.Operation);
							rs.SetValue(rs.GetOrdinal("SNMPOperation"), entity.SNMPOperation);
							rs.Update();
							results++;
						}
					}
				}
			}
			
			// remove the item from the cache 
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion
		#endregion
	}
	
	///<summary>
	/// This class is the datasource for ModelCapabilityXref.
	///</summary>
	[DataObject, CLSCompliant(true)]
	public class SqlModelCapabilityXrefProvider : SqlModelCapabilityXrefProviderBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlModelCapabilityXrefProvider"/> class.
		/// </summary>
		/// <param name="connectionString">Specifies the connectionString to the database.</param>
		/// <param name="useStoredProcedure">Indicates whether to use Stored Procedures of inline query.</param>
		/// <param name="providerInvariantName">Name of the Database connection.</param>
		public SqlModelCapabilityXrefProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base(connectionString, useStoredProcedure, providerInvariantName){}		
		
		#region InsertWithIdentityData
		
		/// <summary>
		/// Saves a row to the database.  This overrides the base class insert method so that
		/// it will always insert the primary key generated by the database.
		/// </summary>
		public override void InsertWithIdentityData(NetTiersProvider dataProvider, TransactionManager transactionManager, TList<ModelCapabilityXref> entityList)
		{
			foreach ( ModelCapabilityXref entity in entityList )
			{
				// Append all the field names to the command that we need to execute.
				StringBuilder sql = new StringBuilder();
				

				sql.Append("INSERT INTO [ModelCapabilityXref] ([ModelID],[ModelCapabilityDataXferID])");
				sql.Append(" VALUES (");
				sql.Append(entity.ModelID);		sql.Append(", ");
 				sql.Append(entity.ModelCapabilityDataXferID);		sql.Append(") ");
				
				dataProvider.ExecuteNonQuery(transactionManager, CommandType.Text, 
					sql.ToString());
			}


        }//End InsertWithIdentityData method
		#endregion
	}
}
