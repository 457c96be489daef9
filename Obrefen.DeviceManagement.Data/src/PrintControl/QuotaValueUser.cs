using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Runtime.Serialization; 

namespace Obrefen.DeviceManagement.Data.PrintControl
{
	/// <summary>
	/// Each instance holds one row of PrintControlQuotaValueUser, keyed by UserID. IsNew tells
	/// whether a matching row was found when the object was loaded.
	/// </summary>
	[Serializable, DataContract(Name="_DataQuotaValueUser")]
	public class QuotaValueUser : IQuotaValueUser 
	{	
		/// <summary>
		/// Set by the property setters whenever a value actually differs. Save writes only when it
		/// is true. Loading code writes the fields directly, so a freshly loaded object starts
		/// unchanged.
		/// </summary>
		protected Boolean _Changed;
		protected bool _IsNew = true;
		
		protected Guid _UserID;	
		/// <summary>
		/// -1 marks a value that was never set. It is also kept when the database column holds
		/// NULL, because SetFromDataReader skips NULL columns.
		/// </summary>
		protected Int32 _TotalImpressions = -1;	
		protected Int32 _TotalImpressionsUsed = -1;	
		protected Int32 _ColorImpressions = -1;	
		protected Int32 _ColorImpressionsUsed = -1;	
        protected Double _Budget = (-1);
        protected Double _BudgetUsed = (-1);	
		protected Int32 _Status = -1;	
		protected DateTime _DateModified;
		protected Guid _ModifiedBy;
		protected DateTime _DateInserted;

		public QuotaValueUser()
		{
		}
	 
		/// <summary>
		/// Fills the object from the database at once. If no row exists, the fields keep their
		/// defaults and IsNew stays true.
		/// </summary>
		public QuotaValueUser(Guid userid)
		{
			_UserID = userid;
			
			LoadFromDB();
		}
		[DataMember]
		public virtual bool IsNew
		{	
			get{return _IsNew;}
			set{_IsNew = value;}
		}    
		[DataMember]
		public virtual Guid UserID
		{	
			get{return _UserID;}
			// OR-ing keeps the flag set once any property has changed. Setting a property back to
			// its old value does not clear it.
			set{_Changed |= value != this._UserID; _UserID = value;}
		}    
		[DataMember]
		public virtual Int32 TotalImpressions
		{	
			get{return _TotalImpressions;}
			set{_Changed |= value != this._TotalImpressions; _TotalImpressions = value;}
		}    
		[DataMember]
		public virtual Int32 TotalImpressionsUsed
		{	
			get{return _TotalImpressionsUsed;}
			set{_Changed |= value != this._TotalImpressionsUsed; _TotalImpressionsUsed = value;}
		}    
		[DataMember]
		public virtual Int32 ColorImpressions
		{	
			get{return _ColorImpressions;}
			set{_Changed |= value != this._ColorImpressions; _ColorImpressions = value;}
		}    
		[DataMember]
		public virtual Int32 ColorImpressionsUsed
		{	
			get{return _ColorImpressionsUsed;}
			set{_Changed |= value != this._ColorImpressionsUsed; _ColorImpressionsUsed = value;}
		}    
		[DataMember]
		public virtual Double Budget
		{	
			get{return _Budget;}
			// Equals is used rather than != so that NaN counts as equal to NaN. With != a NaN
			// budget would mark the object changed on every assignment.
			set{_Changed |= !value.Equals(this._Budget); _Budget = value;}
		}    
		[DataMember]
		public virtual Double BudgetUsed
		{	
			get{return _BudgetUsed;}
			set{_Changed |= !value.Equals(this._BudgetUsed); _BudgetUsed = value;}
		}    
		[DataMember]
		public virtual Int32 Status
		{	
			get{return _Status;}
			set{_Changed |= value != this._Status; _Status = value;}
		}    
		[DataMember]
		public virtual DateTime DateModified
		{	
			get{return _DateModified;}
			set{_Changed |= value != this._DateModified; _DateModified = value;}
		}    
		[DataMember]
		public virtual Guid ModifiedBy
		{	
			get{return _ModifiedBy;}
			set{_Changed |= value != this._ModifiedBy; _ModifiedBy = value;}
		}    
		[DataMember]
		public virtual DateTime DateInserted
		{	
			get{return _DateInserted;}
			set{_Changed |= value != this._DateInserted; _DateInserted = value;}
		}    
		/// <summary>
		/// Copies every field, including IsNew, from GetByIdentity. The fields are written
		/// directly, so loading does not raise _Changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// When no row matches, this returns a blank object carrying only the UserID, so the
			// defaults of -1 remain.
			QuotaValueUser quotavalueuser = QuotaValueUser.GetByIdentity( _UserID);
			_IsNew = quotavalueuser.IsNew;
			_UserID = quotavalueuser.UserID;
			_TotalImpressions = quotavalueuser.TotalImpressions;
			_TotalImpressionsUsed = quotavalueuser.TotalImpressionsUsed;
			_ColorImpressions = quotavalueuser.ColorImpressions;
			_ColorImpressionsUsed = quotavalueuser.ColorImpressionsUsed;
			_Budget = quotavalueuser.Budget;
			_BudgetUsed = quotavalueuser.BudgetUsed;
			_Status = quotavalueuser.Status;
			_DateModified = quotavalueuser.DateModified;
			_ModifiedBy = quotavalueuser.ModifiedBy;
			_DateInserted = quotavalueuser.DateInserted;
		}
		
		/// <summary>
		/// Builds a fresh object, which is why IsNew is still true here; callers set it to false
		/// themselves. The casts unbox, so each column's database type must match exactly: int for
		/// the Int32 fields, float for the Double fields, uniqueidentifier for the Guids. Any other
		/// type throws InvalidCastException.
		/// </summary>
		protected internal static QuotaValueUser SetFromDataReader(IDataReader dr)
		{
			QuotaValueUser quotavalueuser = new QuotaValueUser();
			if (dr["UserID"] != DBNull.Value)
				quotavalueuser._UserID = (Guid) dr["UserID"];	
			
			if (dr["TotalImpressions"] != DBNull.Value)
				quotavalueuser._TotalImpressions = (Int32) dr["TotalImpressions"];	
			
			if (dr["TotalImpressionsUsed"] != DBNull.Value)
				quotavalueuser._TotalImpressionsUsed = (Int32) dr["TotalImpressionsUsed"];	
			
			if (dr["ColorImpressions"] != DBNull.Value)
				quotavalueuser._ColorImpressions = (Int32) dr["ColorImpressions"];	
			
			if (dr["ColorImpressionsUsed"] != DBNull.Value)
				quotavalueuser._ColorImpressionsUsed = (Int32) dr["ColorImpressionsUsed"];	
			
			if (dr["Budget"] != DBNull.Value)
				quotavalueuser._Budget = (Double) dr["Budget"];	
			
			if (dr["BudgetUsed"] != DBNull.Value)
				quotavalueuser._BudgetUsed = (Double) dr["BudgetUsed"];	
			
			if (dr["Status"] != DBNull.Value)
				quotavalueuser._Status = (Int32) dr["Status"];	
			
			if (dr["DateModified"] != DBNull.Value)
				quotavalueuser._DateModified = (DateTime) dr["DateModified"];	
			
			if (dr["ModifiedBy"] != DBNull.Value)
				quotavalueuser._ModifiedBy = (Guid) dr["ModifiedBy"];	
			
			if (dr["DateInserted"] != DBNull.Value)
				quotavalueuser._DateInserted = (DateTime) dr["DateInserted"];			
			
			return quotavalueuser;
		}

		/// <summary>
		/// Does nothing when no property was changed through its setter. An object filled only by
		/// loading is never written.
		/// </summary>
		public virtual void Save()
		{	
			if (_Changed)
			{
				QuotaValueUser.SaveToDB(this);
			}
		}
		/// <summary>
		/// Inserts the row when no row with this UserID exists, otherwise updates it. Which SQL is
		/// sent depends on the provider.
		/// </summary>
		protected internal static void SaveToDB(QuotaValueUser quotavalueuser)
		{
			System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;
			bool recordexists = false;

			// The provider is recognised by its type name, so this test only works if that exact
			// string is returned. SQL Server Compact cannot run the IF/BEGIN/END batch used for
			// full SQL Server. Instead, existence is checked here with a separate query before the
			// statement is built.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection conn1 = factory.CreateConnection())
				{
					conn1.ConnectionString = connString;
					using (IDbCommand cmd1 = conn1.CreateCommand())
					{
						cmd1.CommandText = "select COUNT(UserID) As CNT from [PrintControlQuotaValueUser] where UserID = @UserID";
						cmd1.CommandType = CommandType.Text;

						IDbDataParameter param1 = cmd1.CreateParameter();
						param1.ParameterName = "@UserID"; 							
						param1.Value = quotavalueuser.UserID; 
						cmd1.Parameters.Add(param1);							

						cmd1.Connection.Open();						
						using(IDataReader reader = cmd1.ExecuteReader())
						{	
							while(reader.Read())
							{
								// A COUNT query returns a single row, so the loop sets the flag at
								// most once.
								if(Convert.ToInt32(reader["CNT"]) > 0)
								{
									recordexists = true;
								}
							}
						}
						cmd1.Connection.Close();
					}
				}
			}

			System.Text.StringBuilder SQLInsert = new System.Text.StringBuilder();			
			System.Text.StringBuilder SQLUpdate = new System.Text.StringBuilder();			
			System.Text.StringBuilder SQLQuery = new System.Text.StringBuilder();


			SQLInsert.AppendLine("INSERT INTO [PrintControlQuotaValueUser] (");
			SQLInsert.AppendLine("UserID,");			
			SQLInsert.AppendLine("TotalImpressions,");			
			SQLInsert.AppendLine("TotalImpressionsUsed,");			
			SQLInsert.AppendLine("ColorImpressions,");			
			SQLInsert.AppendLine("ColorImpressionsUsed,");			
			SQLInsert.AppendLine("Budget,");			
			SQLInsert.AppendLine("BudgetUsed,");			
			SQLInsert.AppendLine("Status,");			
			SQLInsert.AppendLine("DateModified,");			
			SQLInsert.AppendLine("ModifiedBy,");			
			SQLInsert.AppendLine("DateInserted");
			SQLInsert.AppendLine(") values (");			
			SQLInsert.AppendLine("@UserID,");			
			SQLInsert.AppendLine("@TotalImpressions,");			
			SQLInsert.AppendLine("@TotalImpressionsUsed,");			
			SQLInsert.AppendLine("@ColorImpressions,");			
			SQLInsert.AppendLine("@ColorImpressionsUsed,");			
			SQLInsert.AppendLine("@Budget,");			
			SQLInsert.AppendLine("@BudgetUsed,");			
			SQLInsert.AppendLine("@Status,");			
			SQLInsert.AppendLine("@DateModified,");			
			SQLInsert.AppendLine("@ModifiedBy,");			
			SQLInsert.AppendLine("@DateInserted");		
			SQLInsert.AppendLine(")");	

			SQLUpdate.AppendLine("UPDATE [PrintControlQuotaValueUser] SET ");
			// Writing UserID back with the same value leaves the key unchanged. It keeps the
			// UPDATE's parameter list identical to the INSERT's.
			SQLUpdate.AppendLine("UserID = @UserID,");			
			SQLUpdate.AppendLine("TotalImpressions = @TotalImpressions,");			
			SQLUpdate.AppendLine("TotalImpressionsUsed = @TotalImpressionsUsed,");			
			SQLUpdate.AppendLine("ColorImpressions = @ColorImpressions,");			
			SQLUpdate.AppendLine("ColorImpressionsUsed = @ColorImpressionsUsed,");			
			SQLUpdate.AppendLine("Budget = @Budget,");			
			SQLUpdate.AppendLine("BudgetUsed = @BudgetUsed,");			
			SQLUpdate.AppendLine("Status = @Status,");			
			SQLUpdate.AppendLine("DateModified = @DateModified,");			
			SQLUpdate.AppendLine("ModifiedBy = @ModifiedBy,");			
			// DateInserted is rewritten on update too, taking whatever value the object currently
			// holds.
			SQLUpdate.AppendLine("DateInserted = @DateInserted");
			SQLUpdate.AppendLine("WHERE");			
			SQLUpdate.AppendLine("UserID = @UserID");

			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (recordexists == true)
				{
					SQLQuery.AppendLine(SQLUpdate.ToString());
				}
				else
				{
					SQLQuery.AppendLine(SQLInsert.ToString());
				}
			}
			else
			{
				// On full SQL Server the existence check and the write run as one batch, in a
				// single round trip.
				SQLQuery.AppendLine("if not exists(select UserID from [PrintControlQuotaValueUser] where UserID = @UserID)");
				SQLQuery.AppendLine("BEGIN");
				SQLQuery.AppendLine(SQLInsert.ToString());
				SQLQuery.AppendLine("END");
				SQLQuery.AppendLine("ELSE");
				SQLQuery.AppendLine("BEGIN");
				SQLQuery.AppendLine(SQLUpdate.ToString());
				SQLQuery.AppendLine("END");
			}

			string SQL = "";
			// The batch text passes through FormatString before it runs. The empty array means no
			// values are substituted into it.
			SecurityCommonDMData.FormatString(out SQL, SQLQuery.ToString(), true, new String[] {});

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = SQL;
					cmd.CommandType = CommandType.Text;
					
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@UserID"; 							
					param1.Value = quotavalueuser.UserID; 
					cmd.Parameters.Add(param1);							
					IDbDataParameter param2 = cmd.CreateParameter();
					param2.ParameterName = "@TotalImpressions"; 							
					param2.Value = quotavalueuser.TotalImpressions; 
					cmd.Parameters.Add(param2);							
					IDbDataParameter param3 = cmd.CreateParameter();
					param3.ParameterName = "@TotalImpressionsUsed"; 							
					param3.Value = quotavalueuser.TotalImpressionsUsed; 
					cmd.Parameters.Add(param3);							
					IDbDataParameter param4 = cmd.CreateParameter();
					param4.ParameterName = "@ColorImpressions"; 							
					param4.Value = quotavalueuser.ColorImpressions; 
					cmd.Parameters.Add(param4);							
					IDbDataParameter param5 = cmd.CreateParameter();
					param5.ParameterName = "@ColorImpressionsUsed"; 							
					param5.Value = quotavalueuser.ColorImpressionsUsed; 
					cmd.Parameters.Add(param5);							
					IDbDataParameter param6 = cmd.CreateParameter();
					param6.ParameterName = "@Budget"; 							
					param6.Value = quotavalueuser.Budget; 
					cmd.Parameters.Add(param6);							
					IDbDataParameter param7 = cmd.CreateParameter();
					param7.ParameterName = "@BudgetUsed"; 							
					param7.Value = quotavalueuser.BudgetUsed; 
					cmd.Parameters.Add(param7);							
					IDbDataParameter param8 = cmd.CreateParameter();
					param8.ParameterName = "@Status"; 							
					param8.Value = quotavalueuser.Status; 
					cmd.Parameters.Add(param8);							
					IDbDataParameter param9 = cmd.CreateParameter();
					param9.ParameterName = "@DateModified"; 							
					// SQL datetime cannot hold dates before 1753-01-01 (SqlDateTime.MinValue). An
					// unset DateTime is 0001-01-01, which would make the command fail, so earlier
					// values are raised to that minimum.
					param9.Value = (quotavalueuser.DateModified <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : quotavalueuser.DateModified; 
					cmd.Parameters.Add(param9);							
					IDbDataParameter param10 = cmd.CreateParameter();
					param10.ParameterName = "@ModifiedBy"; 							
					param10.Value = quotavalueuser.ModifiedBy; 
					cmd.Parameters.Add(param10);							
					IDbDataParameter param11 = cmd.CreateParameter();
					param11.ParameterName = "@DateInserted"; 							
					param11.Value = (quotavalueuser.DateInserted <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : quotavalueuser.DateInserted; 
					cmd.Parameters.Add(param11);							

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}
		
		/// <summary>
		/// Get a list of all QuotaValueUser objects.
		/// </summary>
		public static List<QuotaValueUser> ListAll()
		{			
			List<QuotaValueUser> quotavalueuserCol = new List<QuotaValueUser>();
			System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					// Columns are read by name in SetFromDataReader, so select * works regardless
					// of column order. Every column named there must still exist in the table.
					cmd.CommandText = "select * from [PrintControlQuotaValueUser]";					
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();			
					using(IDataReader reader = cmd.ExecuteReader())
					{	
						while(reader.Read())
						{
							QuotaValueUser quotavalueuser = SetFromDataReader(reader);
							// Marks each object as coming from an existing row. Without this,
							// every object would report IsNew true.
							quotavalueuser._IsNew = false;
							quotavalueuserCol.Add(quotavalueuser);
						}
					}
					cmd.Connection.Close();
				}
			}
			return quotavalueuserCol;
		}


		/// <summary>
		/// Get a list of QuotaValueUser objects matching the given user ID.
		/// </summary>
		public static List<QuotaValueUser> GetListByUserID( Guid userid)
		{			
			// Returns an empty list when no row matches.
			List<QuotaValueUser> quotavalueuserCol = new List<QuotaValueUser>();

			System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaValueUser] where UserID = @UserID";

					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@UserID"; 							
					param1.Value = userid; 
					cmd.Parameters.Add(param1);							
					
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();			
					using(IDataReader reader = cmd.ExecuteReader())
					{	
						while(reader.Read())
						{
							QuotaValueUser quotavalueuser = SetFromDataReader(reader);
							quotavalueuser._IsNew = false;
							quotavalueuserCol.Add(quotavalueuser);
						}
					}
					cmd.Connection.Close();
				}
			}
			return quotavalueuserCol;
		}


		/// <summary>
		/// Get an QuotaValueUser object based on all of its identity fields.
		/// </summary>
		public static QuotaValueUser GetByIdentity( Guid userid)
		{			
			System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;
			
			QuotaValueUser quotavalueuser = new QuotaValueUser();
			// Set through the property, so for any non-empty Guid the blank object is marked
			// changed. When no row exists, calling Save on the returned object inserts it.
			quotavalueuser.UserID = userid;
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaValueUser] where UserID= @UserID";
					cmd.CommandType = CommandType.Text;
					
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@UserID"; 							
					param1.Value = userid; 
					cmd.Parameters.Add(param1);
					cmd.Connection.Open();			
					using(IDataReader reader = cmd.ExecuteReader())
					{	
						// If more than one row matches, the last row read wins.
						while(reader.Read())
						{
							// Replaces the blank object entirely. The loaded copy has _Changed
							// false.
							quotavalueuser = SetFromDataReader(reader);
							quotavalueuser._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return quotavalueuser;
		}


		/// <summary>
		/// Get an QuotaValueUser object based on all of its identity fields.
		/// </summary>
		public static QuotaValueUser GetByUserID( Guid userid)
		{			
			System.Data.Common.DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connString = DBManager.Instance.ConnectionString;
			
			QuotaValueUser quotavalueuser = new QuotaValueUser();
			quotavalueuser.UserID = userid;
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaValueUser] where UserID= @UserID";
					cmd.CommandType = CommandType.Text;
					
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@UserID"; 							
					param1.Value = userid; 
					cmd.Parameters.Add(param1);
					cmd.Connection.Open();			
					using(IDataReader reader = cmd.ExecuteReader())
					{	
						while(reader.Read())
						{
							quotavalueuser = SetFromDataReader(reader);
							quotavalueuser._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return quotavalueuser;
		}

	}
}
