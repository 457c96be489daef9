using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	///<summary>
	/// SqlCeClient implementation of the manufacturer provider.
	///</summary>
	public class SqlManufacturerProviderBase : ManufacturerProviderBase
	{
		#region Private members
		private string _connectionString;

		private bool _useStoredProcedure;

		private string _providerInvariantName;		
		#endregion
		
		#region Constructors
		///<summary>
		/// Initializes a new instance of the <see cref="SqlManufacturerProviderBase"/> class.
		///</summary>
		public SqlManufacturerProviderBase()
		{
		}
		
		///<summary>
		/// Initializes a new instance of the <see cref="SqlManufacturerProviderBase"/> class.
		///</summary>
		public SqlManufacturerProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) 
		{ 
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		#endregion
		
		#region Properties

		///<summary>
		///	Gets or sets the underlying connection string.
		///</summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set {_connectionString = value; }
		}
		
		///<summary>
		///	Gets or sets the UseStoredProcedure property.
        ///  	Specifies the <see cref="UseStoredProcedure"/> property.
		///</summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set {_useStoredProcedure = value; }
		}
		
		///<summary>
		///	Gets or sets the ProviderInvariantName property.
        ///  	Specifies the <see cref="ProviderInvariantName"/> property.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}		

		#endregion
		
		#region Get/Fetch/Load Methods
		
		#region GetBym_manufacturerID
		
		///<summary>
		///	Gets a Manufacturer record from the datasource by its primary key.
		///</summary>
		///<param name="transactionManager">
		///	A <see cref="TransactionManager"/> object.
		///  </param>
		///<param name="m_manufacturerID">
		/// Primary Key.
		/// Specifies the field that identifies the manufacturer.
		///</param>
		///<param name="start"> 
		///  An item in the collection to return first.
		///</param>
		///<param name="pageLength">
		///  The number of items to return after the start item.
		///</param>
		///<param name="count">
		///  Output parameter. The total number of items without paging.
		///</param>
		public override Manufacturer GetByM_manufacturerID(TransactionManager transactionManager, int m_manufacturerID, int start, int pageLength, out int count)
		{
			TList<Manufacturer> tmp = new TList<Manufacturer>();
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			using(SqlCeCommand cmd = new SqlCeCommand("manufacturer") { CommandType = CommandType.TableDirect, IndexName = "PK_manufacturers_t" })
			{
				cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { m_manufacturerID }, null);
				
				if (transactionManager != null)
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader) 
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				else
				{
					using(SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
				count = tmp.Count;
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
		
		#region Find

		/// <summary>
		///		Retrieves a list of <see cref="Manufacturer"/> items.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">Specifies the condition to apply to the select statement.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search</param>
		/// <returns>Returns a list of <see cref="Manufacturer"/> class.</returns>		
		public override TList<Manufacturer> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{		
			string _sqlAndOr = " AND ";
			count = -1;
			
			if (whereClause.IndexOf(";") > -1)
			{
				return new TList<Manufacturer>();
			}
			
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);	
					    			
			#region Construct Text Command
    		DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM [manufacturer]");	
    				    		    
    		if (whereClause.IndexOf(" OR ") > 0)
    		{
    			_sqlAndOr = " OR ";		
    		}
    		
    		whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
    		string[] clauses = whereClause.ToLower().Split('|');
    		for (int i = 0; i < clauses.Length; i++)
   		    {
   		    	string clause = clauses[i];
   		    	
				if (i == 0)
		        {
		           dbCommand.CommandText += " WHERE ";
		        }
		        else
		        {		        
				   dbCommand.CommandText += _sqlAndOr;
				}
		        
		        if (clause.Trim().StartsWith("m_manufacturerid ") || clause.Trim().StartsWith("m_manufacturerid="))
				{
					dbCommand.CommandText += "m_manufacturerID = @m_manufacturerID";
					object param = clause.Replace("m_manufacturerid", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_manufacturerID", DbType.Int32, param);
				}
				else if (clause.Trim().StartsWith("m_manufacturername ") || clause.Trim().StartsWith("m_manufacturername="))
				{
					dbCommand.CommandText += "m_manufacturerName = @m_manufacturerName";
					object param = clause.Replace("m_manufacturername", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_manufacturerName", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref1name ") || clause.Trim().StartsWith("m_ref1name="))
				{
					dbCommand.CommandText += "m_ref1Name = @m_ref1Name";
					object param = clause.Replace("m_ref1name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref1Name", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref1url ") || clause.Trim().StartsWith("m_ref1url="))
				{
					dbCommand.CommandText += "m_ref1URL = @m_ref1URL";
					object param = clause.Replace("m_ref1url", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref1URL", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref1desc ") || clause.Trim().StartsWith("m_ref1desc="))
				{
					dbCommand.CommandText += "m_ref1Desc = @m_ref1Desc";
					object param = clause.Replace("m_ref1desc", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref1Desc", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref2name ") || clause.Trim().StartsWith("m_ref2name="))
				{
					dbCommand.CommandText += "m_ref2Name = @m_ref2Name";
					object param = clause.Replace("m_ref2name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref2Name", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref2url ") || clause.Trim().StartsWith("m_ref2url="))
				{
					dbCommand.CommandText += "m_ref2URL = @m_ref2URL";
					object param = clause.Replace("m_ref2url", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref2URL", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref2desc ") || clause.Trim().StartsWith("m_ref2desc="))
				{
					dbCommand.CommandText += "m_ref2Desc = @m_ref2Desc";
					object param = clause.Replace("m_ref2desc", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref2Desc", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref3name ") || clause.Trim().StartsWith("m_ref3name="))
				{
					dbCommand.CommandText += "m_ref3Name = @m_ref3Name";
					object param = clause.Replace("m_ref3name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref3Name", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref3url ") || clause.Trim().StartsWith("m_ref3url="))
				{
					dbCommand.CommandText += "m_ref3URL = @m_ref3URL";
					object param = clause.Replace("m_ref3url", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref3URL", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref3desc ") || clause.Trim().StartsWith("m_ref3desc="))
				{
					dbCommand.CommandText += "m_ref3Desc = @m_ref3Desc";
					object param = clause.Replace("m_ref3desc", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref3Desc", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref4name ") || clause.Trim().StartsWith("m_ref4name="))
				{
					dbCommand.CommandText += "m_ref4Name = @m_ref4Name";
					object param = clause.Replace("m_ref4name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref4Name", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref4url ") || clause.Trim().StartsWith("m_ref4url="))
				{
					dbCommand.CommandText += "m_ref4URL = @m_ref4URL";
					object param = clause.Replace("m_ref4url", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref4URL", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref4desc ") || clause.Trim().StartsWith("m_ref4desc="))
				{
					dbCommand.CommandText += "m_ref4Desc = @m_ref4Desc";
					object param = clause.Replace("m_ref4desc", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref4Desc", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref5name ") || clause.Trim().StartsWith("m_ref5name="))
				{
					dbCommand.CommandText += "m_ref5Name = @m_ref5Name";
					object param = clause.Replace("m_ref5name", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref5Name", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref5url ") || clause.Trim().StartsWith("m_ref5url="))
				{
					dbCommand.CommandText += "m_ref5URL = @m_ref5URL";
					object param = clause.Replace("m_ref5url", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref5URL", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_ref5desc ") || clause.Trim().StartsWith("m_ref5desc="))
				{
					dbCommand.CommandText += "m_ref5Desc = @m_ref5Desc";
					object param = clause.Replace("m_ref5desc", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_ref5Desc", DbType.String, param);
				}
				else if (clause.Trim().StartsWith("m_siteurl ") || clause.Trim().StartsWith("m_siteurl="))
				{
					dbCommand.CommandText += "m_siteURL = @m_siteURL";
					object param = clause.Replace("m_siteurl", String.Empty).Trim().TrimStart('=').Trim().Trim('\'');
					database.AddInParameter(dbCommand, "@m_siteURL", DbType.String, param);
				}
				else
				{
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + clause);
				}
   		    }
    		#endregion
    		
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			
			try 
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{				
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, rows, start, pageLength);
				
				if (reader.NextResult())
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			
			return rows;
		}
		
		
		/// <summary>
		///		Retrieves a list of <see cref="Manufacturer"/> items.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">Specifies the column filters to apply to the select statement.</param>
		/// <param name="orderBy">Qualifies how to sort these items.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the search</param>
		/// <returns>Returns a list of <see cref="Manufacturer"/> class.</returns>		
		public override TList<Manufacturer> Find(TransactionManager transactionManager, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);	
					    			
			#region Construct Text Command
    		SqlCeCommand dbCommand = (SqlCeCommand)database.GetSqlStringCommand("SELECT * FROM [manufacturer]");	
    				   
		    if ( parameters != null ) {
		        for ( int i=0; i < parameters.Count; i++ ) {
		           if (i == 0)
		           {
		              dbCommand.CommandText += " WHERE " + parameters[i].Column + " = " + parameters[i].Name;
		           }
		           else
		           {		           
					  dbCommand.CommandText += " AND " + parameters[i].Column + " = " + parameters[i].Name;
					}
					dbCommand.Parameters.AddWithValue(parameters[i].Name, parameters[i].Value);
				}
		    }
    		#endregion
    		
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			
			try 
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, dbCommand);
				}
				else
				{				
					reader = Utility.ExecuteReader(database, dbCommand);
				}
				
				Fill(reader, rows, 0, int.MaxValue);
				count = rows.Count;
				TList<Manufacturer> all = rows;
				rows = new TList<Manufacturer>();
				for (int i = start; i < all.Count && i - start < pageLength; i++)
				{
					rows.Add(all[i]);
				}
				
				if (reader.NextResult())
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null) reader.Close();
			}
			
			
			return rows;
		}
				
		  
		#endregion

		#region GetAll
		
		///<summary>
		///	Retrieves all rows from the underlying provider and fills them into a List.
        ///  
        /// </summary>
		///<remarks>
		///	The <see cref="DataRepository"/> will automatically fetch all results. For example:
		///<code>
		/// TransactionManager tm = new TransactionManager(yourConnectionString);     
		/// int count = DataRepository.GetAll(tm).Count;
		///</code>
		///
		///	The above code will iterate through all data in the datasource. 
		///</remarks>
		///<param name="transactionManager">A TransactionManager object used to execute this method.</param>
		///<returns>Returns a Generic List of Manufacturer objects.</returns>
        public override TList<Manufacturer> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
        {
		
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			
			string cmdText = "dbo.manufacturer_Get_List";
			DbCommand cmd = StoredProcedureProvider.GetCommandWrapper(database, cmdText, _useStoredProcedure);

			
	
			IDataReader reader = null;
			TList<Manufacturer> rows = new TList<Manufacturer>();
			
			try
			{
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, cmd);
				}
				else
				{
					reader = Utility.ExecuteReader(database, cmd);
				}
				Fill(reader, rows, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if ( reader.Read() )
					{
						count = reader.GetInt32(0);
					}
				}
			}
			finally
			{
				if (reader != null)  reader.Close();
			}
			
			return rows;
		}
        #endregion
				
		#region GetPaged
		
		
		///<summary>
		///	Gets all Manufacturer objects with paging.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="System.String"/>. This will be used as the WHERE clause in this method.  Default is <see cref="string.Empty"/>.</param>
		///<param name="orderBy">A <see cref="System.String"/>. This will be used as the ORDER BY clause in this method.  Default is <see cref="string.Empty"/>.</param>
		///<param name="start">An <see cref="System.Int32"/>. This is the record number to start on.</param>
		///<param name="pageLength">An <see cref="System.Int32"/>. This is the number of records to retrieve.</param>
		///<param name="count">An <see cref="System.Int32"/>. This is the total records in the entity (without paging applied). (This is an OUTPUT parameter.)</param>
		///<returns>An <see cref="IList"/> of Manufacturer objects.</returns>
		public override TList<Manufacturer> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString);
			TList<Manufacturer> tmp = new TList<Manufacturer>();
			
			using (SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM [manufacturer]"))
			{
				if (!String.IsNullOrEmpty(whereClause))
				{
					cmd.CommandText += " WHERE " + whereClause;
				}
				
				if (!String.IsNullOrEmpty(orderBy))
				{
					cmd.CommandText += " ORDER BY " + orderBy;
				}
				
				if (transactionManager != null)
				{	
					using(SqlCeDataReader reader = Utility.ExecuteReader(transactionManager, cmd) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}					
				}
				else
				{
					using (SqlCeDataReader reader = Utility.ExecuteReader(database, cmd) as SqlCeDataReader)
					{
						Fill(reader, tmp, start, pageLength);
					}
				}
			
				cmd.CommandText = "SELECT COUNT(*) FROM [manufacturer]" + (String.IsNullOrEmpty(whereClause) ? String.Empty : " WHERE " + whereClause);
				count = SqlCeUtility.ExecuteCount(transactionManager, database, cmd);
			}
			
			return tmp;
		}

		#endregion
		
		#region BulkInsert

		///<summary>
		/// Bulk inserts a set of <see cref="Manufacturer"/>s into the datasource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entities">The <see cref="Manufacturer"/>s to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<Manufacturer> entities)
		{
			throw new NotImplementedException("SQL Server Compact Edition does not support Bulk Copy operations.");		
		}
		#endregion
	
		#endregion
		
		#region Insert Methods
		#region Insert
		
		///<summary>
		///	Inserts a Manufacturer record. 
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">Manufacturer entity.</param>
		///<remarks>After insertion, the <see cref="Manufacturer"/> object is has AcceptChanges() called on it.</remarks>
		public override bool Insert(TransactionManager transactionManager, Manufacturer entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString); 			
			
			int rowsAffected = 0;
			
			
			using (SqlCeCommand cmd = new SqlCeCommand("manufacturer") { CommandType = CommandType.TableDirect, IndexName = "PK_manufacturers_t" })
			{
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
			    using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
				{
						SqlCeUpdatableRecord record = rs.CreateRecord();
								
								
						record.SetValue(rs.GetOrdinal("m_manufacturerID"), entity.M_manufacturerID);
								
								
						record.SetValue(rs.GetOrdinal("m_manufacturerName"), entity.M_manufacturerName);
								
								
						record.SetValue(rs.GetOrdinal("m_ref1Name"), entity.M_ref1Name);
								
								
						record.SetValue(rs.GetOrdinal("m_ref1URL"), entity.M_ref1URL);
								
								
						record.SetValue(rs.GetOrdinal("m_ref1Desc"), entity.M_ref1Desc);
								
								
						record.SetValue(rs.GetOrdinal("m_ref2Name"), entity.M_ref2Name);
								
								
						record.SetValue(rs.GetOrdinal("m_ref2URL"), entity.M_ref2URL);
								
								
						record.SetValue(rs.GetOrdinal("m_ref2Desc"), entity.M_ref2Desc);
								
								
						record.SetValue(rs.GetOrdinal("m_ref3Name"), entity.M_ref3Name);
								
								
						record.SetValue(rs.GetOrdinal("m_ref3URL"), entity.M_ref3URL);
								
								
						record.SetValue(rs.GetOrdinal("m_ref3Desc"), entity.M_ref3Desc);
								
								
						record.SetValue(rs.GetOrdinal("m_ref4Name"), entity.M_ref4Name);
								
								
						record.SetValue(rs.GetOrdinal("m_ref4URL"), entity.M_ref4URL);
								
								
						record.SetValue(rs.GetOrdinal("m_ref4Desc"), entity.M_ref4Desc);
								
								
						record.SetValue(rs.GetOrdinal("m_ref5Name"), entity.M_ref5Name);
								
								
						record.SetValue(rs.GetOrdinal("m_ref5URL"), entity.M_ref5URL);
								
								
						record.SetValue(rs.GetOrdinal("m_ref5Desc"), entity.M_ref5Desc);
								
								
						record.SetValue(rs.GetOrdinal("m_siteURL"), entity.M_siteURL);
									
						rs.Insert(record);
						rowsAffected++;
								
				}
				
			}

			entity.OriginalM_manufacturerID = entity.M_manufacturerID;
									
			
			entity.AcceptChanges();
			return (System.Convert.ToBoolean(rowsAffected));
		}
		
		#endregion
		
		#region Update
		
		///<summary>
		///	Updates an existing Manufacturer record. 
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity"><see cref="Manufacturer"/> entity.</param>
		///<remarks>After updating, the AcceptChanges method is called.</remarks>
		public override bool Update(TransactionManager transactionManager, Manufacturer entity)
		{
			SqlCeDatabase database = new SqlCeDatabase(_connectionString); 
			
			int rowsAffected = 0;
			
			
			using (SqlCeCommand cmd = new SqlCeCommand("manufacturer") { CommandType = CommandType.TableDirect, IndexName = "PK_manufacturers_t" })
			{
				cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { entity.OriginalM_manufacturerID }, null);
			
				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
			    using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
				{
					if (rs.Read())
						{	
													
						rs.SetValue(rs.GetOrdinal("m_manufacturerID"), entity.M_manufacturerID);
								
								
						rs.SetValue(rs.GetOrdinal("m_manufacturerName"), entity.M_manufacturerName);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref1Name"), entity.M_ref1Name);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref1URL"), entity.M_ref1URL);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref1Desc"), entity.M_ref1Desc);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref2Name"), entity.M_ref2Name);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref2URL"), entity.M_ref2URL);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref2Desc"), entity.M_ref2Desc);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref3Name"), entity.M_ref3Name);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref3URL"), entity.M_ref3URL);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref3Desc"), entity.M_ref3Desc);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref4Name"), entity.M_ref4Name);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref4URL"), entity.M_ref4URL);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref4Desc"), entity.M_ref4Desc);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref5Name"), entity.M_ref5Name);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref5URL"), entity.M_ref5URL);
								
								
						rs.SetValue(rs.GetOrdinal("m_ref5Desc"), entity.M_ref5Desc);
								
								
						rs.SetValue(rs.GetOrdinal("m_siteURL"), entity.M_siteURL);
									
						rs.Update();
						rowsAffected++;
								
						}				
				}
				
			}			
			
			if (DataRepository.Provider.EnableEntityTracking)
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			entity.OriginalM_manufacturerID = entity.M_manufacturerID;						
			
			entity.AcceptChanges();
			return (System.Convert.ToBoolean(rowsAffected));
		}
		
		#endregion
		
		#endregion Insert, Update Methods
		
		#region Delete Methods
		
		
		#region DeleteByM_manufacturerID
		
		///<summary>
		/// Deletes a row.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="m_manufacturerID">Primary Key.
		/// Specifies the field that identifies the manufacturer.</param>
		/// <remarks>Deletes based on primary key(s)- any parameters defined as primary keys are used in the where clause.</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int m_manufacturerID)
		{				
			SqlCeDatabase database = new SqlCeDatabase(_connectionString); 
			
			using (SqlCeCommand cmd = new SqlCeCommand("manufacturer") { CommandType = CommandType.TableDirect, IndexName = "PK_manufacturers_t" })
			{
				cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { m_manufacturerID }, null);

				
				int rowsAffected = 0;

				if (transactionManager != null)
				{
					database = new SqlCeDatabase(transactionManager.ConnectionString);
				}
				else
				{
					database = new SqlCeDatabase(_connectionString);
				}
				
			    using(SqlCeResultSet rs = SqlCeUtility.ExecuteResultSet(transactionManager, database, cmd, System.Data.SqlServerCe.ResultSetOptions.Scrollable | System.Data.SqlServerCe.ResultSetOptions.Updatable))
				{
					if (rs.Read())
					{
						rs.Delete();
						rowsAffected++;					
					}
				}

				if (DataRepository.Provider.EnableEntityTracking)
				{
					EntityManager.StopTracking(EntityLocator.ConstructKeyFromPkItems(typeof(Manufacturer), m_manufacturerID));
				}

				
				if (rowsAffected == 0)
				{
					return false;
				}
					
					return Convert.ToBoolean(rowsAffected);
			}
			
		}			
		
		
		#endregion DeleteByM_manufacturerID
		
		#endregion Delete Methods
		
    }
}
