#region Using Directives

using System;
using System.Data;

// Core 
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

// SqlCe 
using System.Data.SqlServerCe;

// Enterprise Library 
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using System.Data.Common;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// This class is the Class for SQL Server CE 4.0 based data access methods that handle data operations with the ModelCapabilityXref table.
	///</summary>
	public class SqlModelCapabilityXrefProviderBase : ModelCapabilityXrefProviderBase
	{
		#region Declarations

		string _connectionString;
		bool _useStoredProcedure = false;
		string _providerInvariantName;
		#endregion
		
		#region Contructors
		/// <summary>
		///	Creates a new <see cref="SqlModelCapabilityXrefProviderBase"></see> instance.
		/// </summary>
		public SqlModelCapabilityXrefProviderBase() {}

		/// <summary>
		///	Creates a new <see cref="SqlModelCapabilityXrefProviderBase"></see> instance.
		///	"ConnectionString based Constructor".
		/// </summary>
		public SqlModelCapabilityXrefProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
            _connectionString	= connectionString;
			_useStoredProcedure	= useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties
	
		///<summary>
		/// Gets or sets the ConnectionString property.
		///</summary>
        public string ConnectionString
        {
            get{ return _connectionString; }
            set{ _connectionString = value; }
        }
		
		///<summary>
		/// Gets or sets the UseStoredProcedure property.
		///</summary>
		public bool UseStoredProcedure
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName property.
		///</summary>
		public string ProviderInvariantName
		{
			get{ return _providerInvariantName; }
			set{ _providerInvariantName = value; }
		}
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the ModelCapabilityXref table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"> A <c>System.Int32</c> instance that is the pkModelCapabilityXref_ModelID column value. </param>
		/// <param name="modelCapabilityDataXferID"> A <c>System.Int32</c> instance that is the pkModelCapabilityXref_ModelCapabilityDataXferID column value. </param>
		/// <returns>Returns true if operation suceeded else false.</returns>
		public override bool Delete(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID)
		{
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);

			SqlCeCommand cmd = new SqlCeCommand("ModelCapabilityXref");
			cmd.CommandType = System.Data.CommandType.TableDirect;
			
			cmd.IndexName = "PK_ModelCapabilityXref";
            cmd.SetRange(DbRangeOptions.Match, new object[]{ modelID, modelCapabilityDataXferID }, null);

			int results = 0;
			if ( transactionManager != null)
			{
				_db = new SqlCeDatabase(transactionManager.ConnectionString);
			}
			else
			{
				_db = new SqlCeDatabase(_connectionString);
			}

			using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
			{
				if (rs.Read())
				{
					rs.Delete();
					results++;
				}
			}

			#region ENABLE ENTITY TRACKING
			if (DataRepository.Provider.EnableEntityTracking)
			{
			    EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(ModelCapabilityXref), new object[] { modelID, modelCapabilityDataXferID }));
			}
			#endregion
			
			if ( results == 0 )
			{
				return false;
			}
			return Convert.ToBoolean(results);
		}
		
		#endregion	
		
		#region Find Methods

		/// <summary>
		///	Returns rows meeting the whereclause condition from the ModelCapabilityXref table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specify the WHERE Clause. WHERE clause cannot include TEXT or IMAGE fields.</param>
		/// <remarks>
		///		Operators must be capitalized (OR, AND)
		///  		String values must be included in single-quotation marks: 'phrase'
		///			Columns/Operators are: ModelID, ModelCapabilityDataXferID
		///   	Example: "CustomerId=100 AND OrderDate&gt;'12/12/2001'"
		/// </remarks>
        /// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>TList&lt;ModelCapabilityXref&gt;</returns>
		public override TList<ModelCapabilityXref> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			string u = " AND ";
			count = -1;

			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<ModelCapabilityXref>();
			}

			//build the query
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			DbCommand cmd = _db.GetSqlStringCommand("SELECT * FROM [ModelCapabilityXref]");
			
			if (whereClause.IndexOf(" OR ") > 0)
			{
				u = " OR ";
			}
			
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			string[] whereNames = whereClause.ToLower().Split('|');

			char[] arrSplitEqual = new char[]{'='};
			char[] arrSplitQuote = new char[]{'\''};
			
			for(int i = 0; i < whereNames.Length; i++)
			{
				string w = whereNames[i];
				if (i == 0)
				{
					cmd.CommandText += " WHERE ";
				}
				else
				{
					cmd.CommandText += u;
				}
				if (w.Trim().StartsWith("modelid ") || w.Trim().StartsWith("modelid="))
				{
					
					cmd.CommandText += "ModelID = @ModelID";
					object p_modelID = w.Replace("modelid", string.Empty).Trim().TrimStart(arrSplitEqual).Trim().Trim(arrSplitQuote);
					_db.AddInParameter(cmd, "@ModelID", DbType.Int32, p_modelID);
				}
				
				else if (w.Trim().StartsWith("modelcapabilitydataxferid ") || w.Trim().StartsWith("modelcapabilitydataxferid="))
				{
					
					cmd.CommandText += "ModelCapabilityDataXferID = @ModelCapabilityDataXferID";
					object p_modelCapabilityDataXferID = w.Replace("modelcapabilitydataxferid", string.Empty).Trim().TrimStart(arrSplitEqual).Trim().Trim(arrSplitQuote);
					_db.AddInParameter(cmd, "@ModelCapabilityDataXferID", DbType.Int32, p_modelCapabilityDataXferID);
				}
				
				else
				{					
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + w);
				}
			}
				
			IDataReader reader = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
			
			try
			{
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, cmd);
				}
                
				Fill(reader, rows, start, pageLength);
                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
			}
			finally
			{	
				if (reader != null) reader.Close();
			}

			return rows;
		}
		
		/// <summary>
		///	Returns all rows from the ModelCapabilityXref table that match the criteria of the sqlFilter.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A collection of <see cref="SqlFilterParameter"/> objects.</param>
		/// <param name="orderBy">A comma separated list of column names to order by, optionally containing the ASC | DESC indicator.</param>
		/// <returns>Returns a typed collection of ModelCapabilityXref objects.</returns>
		/// <param name="start">Row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <remarks>All searches are case insensitive. There cannot be a single quotation mark character in the string (this will cause an error).</remarks>
		public override TList<ModelCapabilityXref> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			// Actually build the query
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			SqlCeCommand cmd = (SqlCeCommand)_db.GetSqlStringCommand("SELECT * FROM [ModelCapabilityXref]");

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					SqlFilterParameter field = parameters[i];
					if (i == 0)
					{
						cmd.CommandText += " WHERE " + field.Column + " = " + field.Name;
					}
					else
					{
						cmd.CommandText += " AND " + field.Column + " = " + field.Name;
					}
					cmd.Parameters.AddWithValue(field.Name, field.Value);
				}
			}
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
			
			IDataReader reader = null;
			try
			{
				if ( transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(_db, cmd);
				}

				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				rows = Page(rows, start, pageLength);
                if (reader.NextResult() && reader.Read())
                    count = reader.GetInt32(0);
			}
			finally
			{	
				if (reader != null) reader.Close();
			}
			
			return rows;
		}
		#endregion
		
		#region Get Methods

		/// <summary>
		///	Returns all rows from the ModelCapabilityXref table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Skip the first 'n' rows. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="pageLength">Retrieve 'n' rows. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>A <see cref="TList{ModelCapabilityXref}"/> instance</returns>
		public override TList<ModelCapabilityXref> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);

			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_db, "dbo.ModelCapabilityXref_Get_List", _useStoredProcedure);
			IDataReader rdr = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();			
			
			try
			{
				if ( transactionManager != null)
				{
					rdr = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					rdr = Utility.ExecuteReader(_db, cmd);
				}

				Fill(rdr, rows, start, pageLength);

				count = -1;
				if (rdr.NextResult() && rdr.Read())
					count = rdr.GetInt32(0);
			}
			finally
			{	
				if (rdr != null) rdr.Close();
			}
		
			return rows;
		}
		
		/// <summary>
		/// 	Returns a ModelCapabilityXref object from the ModelCapabilityXref table using SQL That allows paging.
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="whereClause">You can specify filtering conditions in the where clause.</param>
		/// <param name="orderBy">The columns to sort by.</param>
		/// <param name="start">Use to specify the index in the dataset to start paging.</param>
		/// <param name="pageLength">Use to specify how many rows to return in the dataset.</param>		
		/// <param name="count">Returns the number of rows in the full dataset.</param>
		/// <returns>Returns an instance of the <see cref="TList{ModelCapabilityXref}"/> class.</returns>
        public override TList<ModelCapabilityXref> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();

			using (SqlCeCommand cmd = new SqlCeCommand ("SELECT * FROM [ModelCapabilityXref]"))
			{
				if (!string.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}

				if ( transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(rdr, rows, 0, int.MaxValue);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(_db, cmd) as SqlCeDataReader)
					{
						Fill(rdr, rows, 0, int.MaxValue);
					}
				}
				count = rows.Count;
				rows = Page(rows, start, pageLength);
			}
			return rows;
		}
		
		/// <summary>
		///	Returns rows from the internal data collection of the ModelCapabilityXref table based on the values passed in.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"> A <see cref="System.Int32"/> instance that is the pkModelCapabilityXref_ModelID column value.</param>
		/// <param name="start">Skip the first 'n' rows from the top. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="pageLength">Retrieve 'n' rows. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>Returns a typed collection of ModelCapabilityXref objects.</returns>
		public override TList<ModelCapabilityXref> GetByModelID(TransactionManager transactionManager, int modelID, int start, int pageLength, out int count)
		{
		SqlCeDatabase _db = new SqlCeDatabase(_connectionString);

			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_db, "dbo.ModelCapabilityXref_GetByModelID", _useStoredProcedure);
			_db.AddInParameter(cmd, "@ModelID", DbType.Int32, modelID);
			IDataReader rdr = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();			
			
			try
			{
				if ( transactionManager != null)
				{
					rdr = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					rdr = Utility.ExecuteReader(_db, cmd);
				}

				Fill(rdr, rows, start, pageLength);

				count = -1;
				if (rdr.NextResult() && rdr.Read())
					count = rdr.GetInt32(0);
			}
			finally
			{	
				if (rdr != null) rdr.Close();
			}
		
			return rows;
		}
		
		/// <summary>
		///	Returns rows from the internal data collection of the ModelCapabilityXref table based on the values passed in.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelCapabilityDataXferID"> A <see cref="System.Int32"/> instance that is the pkModelCapabilityXref_ModelCapabilityDataXferID column value.</param>
		/// <param name="start">Skip the first 'n' rows from the top. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="pageLength">Retrieve 'n' rows. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		/// <returns>Returns a typed collection of ModelCapabilityXref objects.</returns>
		public override TList<ModelCapabilityXref> GetByModelCapabilityDataXferID(TransactionManager transactionManager, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
		SqlCeDatabase _db = new SqlCeDatabase(_connectionString);

			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(_db, "dbo.ModelCapabilityXref_GetByModelCapabilityDataXferID", _useStoredProcedure);
			_db.AddInParameter(cmd, "@ModelCapabilityDataXferID", DbType.Int32, modelCapabilityDataXferID);
			IDataReader rdr = null;
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();			
			
			try
			{
				if ( transactionManager != null)
				{
					rdr = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					rdr = Utility.ExecuteReader(_db, cmd);
				}

				Fill(rdr, rows, start, pageLength);

				count = -1;
				if (rdr.NextResult() && rdr.Read())
					count = rdr.GetInt32(0);
			}
			finally
			{	
				if (rdr != null) rdr.Close();
			}
		
			return rows;
		}
		
		/// <summary>
		///	Returns an instance of the <see cref="ModelCapabilityXref"/> class based on the specified values.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="modelID"> A <see cref="System.Int32"/> instance that is the pkModelCapabilityXref_ModelID column value.</param>
		/// <param name="modelCapabilityDataXferID"> A <see cref="System.Int32"/> instance that is the pkModelCapabilityXref_ModelCapabilityDataXferID column value.</param>
		/// <param name="start">Skip the first 'n' rows from the top. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="pageLength">Retrieve 'n' rows. This parameter is ignored when using the SqlClient provider.</param>
		/// <param name="count">out. The number of rows that match this query.</param>
		public override ModelCapabilityXref GetByModelIDModelCapabilityDataXferID(TransactionManager transactionManager, int modelID, int modelCapabilityDataXferID, int start, int pageLength, out int count)
		{
			TList<ModelCapabilityXref> rows = new TList<ModelCapabilityXref>();
			
			SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			
			using (SqlCeCommand cmd = new SqlCeCommand ("ModelCapabilityXref"))
			{

				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.IndexName = "PK_ModelCapabilityXref";
				cmd.SetRange(DbRangeOptions.Match, new object[]{ modelID, modelCapabilityDataXferID }, null);
				
				if ( transactionManager != null)
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				else
				{
					using (SqlCeDataReader rdr = Utility.ExecuteReader(_db, cmd) as SqlCeDataReader)
					{
						Fill(rdr, rows, start, pageLength);
					}
				}
				count = rows.Count;
			}
			
			if (rows.Count == 1)
				return rows[ 0 ];
			else if (rows.Count == 0)
				return null;
			else
				throw new DataException( "Cannot find the unique instance of the class." );
		}

		#endregion
		
		#region Custom Methods

		/// <summary>
		///	Method for bulk insert.
		/// </summary>
		public override void BulkInsert(TransactionManager transactionManager, TList<ModelCapabilityXref> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");
		}
		#endregion

        #region Insert Methods

		/// <summary>
		///	Inserts a ModelCapabilityXref object into the datasource using it's underlying SQL.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> object.</param>
		/// <returns>Returns true if operation suceeded else false.</returns>
		public override bool Insert(TransactionManager transactionManager, ModelCapabilityXref entity)
		{
		SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand cmd = new SqlCeCommand("ModelCapabilityXref"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;

				cmd.IndexName = "PK_ModelCapabilityXref";

				if ( transactionManager != null)
				{
					_db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					_db = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{
					SqlCeUpdatableRecord record = rs.CreateRecord();
					record.SetValue(rs.GetOrdinal("ModelID"), entity.ModelID);
					record.SetValue(rs.GetOrdinal("ModelCapabilityDataXferID"), entity.ModelCapabilityDataXferID);
					rs.Insert(record);
					results++;
				}
			}
			
			entity.OriginalModelID = entity.ModelID;
			entity.OriginalModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}

        #endregion
        
        #region Update Methods

		/// <summary>
		///	Updates an existing row in the ModelCapabilityXref table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="ModelCapabilityXref"/> instance that the orginal value will based on.</param>
		/// <returns>Returns true if operation suceeded else false.</returns>
		public override bool Update(TransactionManager transactionManager, ModelCapabilityXref entity)
		{
		SqlCeDatabase _db = new SqlCeDatabase(_connectionString);
			int results = 0;

			using (SqlCeCommand cmd = new SqlCeCommand("ModelCapabilityXref"))
			{
				cmd.CommandType = System.Data.CommandType.TableDirect;
				
				cmd.IndexName = "PK_ModelCapabilityXref";
				cmd.SetRange(DbRangeOptions.Match, new object[]{ entity.OriginalModelID, entity.OriginalModelCapabilityDataXferID }, null);

				if ( transactionManager != null)
				{
					_db = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					_db = new SqlCeDatabase(_connectionString);
				}

				using (SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, _db, cmd, ResultSetOptions.Scrollable | ResultSetOptions.Updatable))
				{	
					if (rs.Read())
					{
						rs.SetValue(rs.GetOrdinal("ModelID"), entity.ModelID);
						rs.SetValue(rs.GetOrdinal("ModelCapabilityDataXferID"), entity.ModelCapabilityDataXferID);
						rs.Update();

						results++;
					}
				}
			}

			#region ENABLE ENTITY TRACKING
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			#endregion

			entity.OriginalModelID = entity.ModelID;
			entity.OriginalModelCapabilityDataXferID = entity.ModelCapabilityDataXferID;

			entity.AcceptChanges();
			return Convert.ToBoolean(results);
		}
		#endregion

		private static TList<ModelCapabilityXref> Page(TList<ModelCapabilityXref> all, int start, int pageLength)
		{
			TList<ModelCapabilityXref> page = new TList<ModelCapabilityXref>();
			int s = Math.Max(start, 0);
			for (int i = s; i < all.Count && i - s < pageLength; i++)
				page.Add(all[i]);
			return page;
		}
	} // End Class
} // End Namespace
