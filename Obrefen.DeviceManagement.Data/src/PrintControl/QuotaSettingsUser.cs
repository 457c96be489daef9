using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data;
using System.Data.SqlTypes; 

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    #region Model Classes

	/// <summary>
	/// Object representation of PrintControlQuotaSettingsUser.
	/// 
	/// SOURCE: Table.
	/// </summary>
    [Serializable()]
    [DataContractAttribute(Name = "_DataQuotaSettingsUser")]
    public class QuotaSettingsUser: IQuotaSettingsUser
    {
		#region Protected Field Declarations

		/// <summary>
		/// Set by property setters when a value differs from the current one; Save writes only when
		/// this is true. Field writes inside the class, as in LoadFromDB and SetFromDataReader,
		/// leave it untouched.
		/// </summary>
		protected bool	 _Changed;
		/// <summary>
		/// Starts true and is cleared only when a matching row is read, so a lookup that finds
		/// nothing still returns an object marked new.
		/// </summary>
		protected bool	 _IsNew	= true;
		protected Guid	 _UserID;
		/// <summary>
		/// -1 is the value kept when no row exists or the column is NULL; the paired Specified
		/// flag, not this number, records whether a limit was set.
		/// </summary>
		protected int	 _TotalImpressions	= -1;
		protected bool	 _TotalImpressionsSpecified;
		protected int	 _ColorImpressions	= -1;
		protected bool	 _ColorImpressionsSpecified;
		/// <summary>
		/// Same -1 convention as the impression limits: a NULL Budget column loads as -1, not 0.
		/// </summary>
		protected double	 _Budget	= -1D;
		protected bool	 _BudgetSpecified;
		protected bool	 _UseQuotaSpecified;
		protected DateTime	 _DateModified;
		protected Guid	 _ModifiedBy;
		protected DateTime	 _DateInserted;

        #endregion

		#region Constructors

		/// <summary>
		/// Public constructor initalizes privates
		/// </summary>
		public QuotaSettingsUser()
		{
		}
		
		/// <summary>
		/// Public constructor initalizes privates to initial values
		/// and loads record based on parameters.
		/// </summary>
		public QuotaSettingsUser(Guid userid)
		{
			// The key must be set before LoadFromDB, which looks up the row by this field.
			this._UserID = userid;
			this.LoadFromDB();
		}

		#endregion

		#region Public Properties

		[DataMemberAttribute()]
		public virtual bool IsNew
		{
			get {return _IsNew;}
			set {_IsNew = value;}
		}
		
		[DataMemberAttribute()]
		public virtual Guid UserID
		{
			get {return _UserID;}
			// Compound assignment keeps _Changed true once set; setting a value back to its
			// original does not clear it.
			set {_Changed |= !value.Equals(_UserID); _UserID = value;}
		}
		
		[DataMemberAttribute()]
		public virtual int TotalImpressions
		{
			get {return _TotalImpressions;}
			set {_Changed |= !value.Equals(_TotalImpressions); _TotalImpressions = value;}
		}
		
		[DataMemberAttribute()]
		public virtual bool TotalImpressionsSpecified
		{
			get {return _TotalImpressionsSpecified;}
			set {_Changed |= !value.Equals(_TotalImpressionsSpecified); _TotalImpressionsSpecified = value;}
		}
		
		[DataMemberAttribute()]
		public virtual int ColorImpressions
		{
			get {return _ColorImpressions;}
			set {_Changed |= !value.Equals(_ColorImpressions); _ColorImpressions = value;}
		}
		
		[DataMemberAttribute()]
		public virtual bool ColorImpressionsSpecified
		{
			get {return _ColorImpressionsSpecified;}
			set {_Changed |= !value.Equals(_ColorImpressionsSpecified); _ColorImpressionsSpecified = value;}
		}
		
		[DataMemberAttribute()]
		public virtual double Budget
		{
			get {return _Budget;}
			set {_Changed |= !value.Equals(_Budget); _Budget = value;}
		}
		
		[DataMemberAttribute()]
		public virtual bool BudgetSpecified
		{
			get {return _BudgetSpecified;}
			set {_Changed |= !value.Equals(_BudgetSpecified); _BudgetSpecified = value;}
		}
		
		[DataMemberAttribute()]
		public virtual bool UseQuotaSpecified
		{
			get {return _UseQuotaSpecified;}
			set {_Changed |= !value.Equals(_UseQuotaSpecified); _UseQuotaSpecified = value;}
		}
		
		[DataMemberAttribute()]
		public virtual DateTime DateModified
		{
			get {return _DateModified;}
			set {_Changed |= !value.Equals(_DateModified); _DateModified = value;}
		}
		
		[DataMemberAttribute()]
		public virtual Guid ModifiedBy
		{
			get {return _ModifiedBy;}
			set {_Changed |= !value.Equals(_ModifiedBy); _ModifiedBy = value;}
		}
		
		[DataMemberAttribute()]
		public virtual DateTime DateInserted
		{
			get {return _DateInserted;}
			set {_Changed |= !value.Equals(_DateInserted); _DateInserted = value;}
		}
		
        #endregion
 
        #region Methods

		protected virtual void LoadFromDB()
		{
			// GetByIdentity never returns null: with no matching row it returns a fresh object
			// holding only the key, so the copy below resets the other fields to their defaults
			// and IsNew to true.
			QuotaSettingsUser tmp = QuotaSettingsUser.GetByIdentity(this._UserID);

			// Fields are copied one by one because a constructor cannot replace this; any new
			// field must be added here or it keeps its default after loading.
			this._IsNew	= tmp._IsNew;
			this._UserID	= tmp._UserID;
			this._TotalImpressions	= tmp._TotalImpressions;
			this._ColorImpressions	= tmp._ColorImpressions;
			this._Budget	= tmp._Budget;
			this._TotalImpressionsSpecified	= tmp._TotalImpressionsSpecified;
			this._ColorImpressionsSpecified	= tmp._ColorImpressionsSpecified;
			this._BudgetSpecified	= tmp._BudgetSpecified;
			this._UseQuotaSpecified	= tmp._UseQuotaSpecified;
			this._DateModified	= tmp._DateModified;
			this._ModifiedBy	= tmp._ModifiedBy;
			this._DateInserted	= tmp._DateInserted;

		}
		
		/// <summary>
		/// Constructs an instance of this datamodel based on an active
		/// IDataReader object.
		/// </summary>
		/// <param name="dr">
		/// An active IDataReader object
		/// </param>
		/// <returns>
		/// An instance of QuotaSettingsUser 
		/// </returns>
		protected internal static QuotaSettingsUser SetFromDataReader(IDataReader dr)
		{
			// Every column named below must exist in the reader, even if NULL; a missing column
			// fails on lookup. A NULL column keeps the field default, for example -1 for the
			// limits.
			var tmp = new QuotaSettingsUser();

			if (	dr["UserID"] != DBNull.Value	)
				tmp._UserID = (Guid) dr["UserID"];						

			if (	dr["TotalImpressions"] != DBNull.Value	)
				tmp._TotalImpressions = (int) dr["TotalImpressions"];						

			if (	dr["ColorImpressions"] != DBNull.Value	)
				tmp._ColorImpressions = (int) dr["ColorImpressions"];						

			// The direct cast needs the column to come back as a double; another numeric type
			// fails the unboxing cast rather than converting.
			if (	dr["Budget"] != DBNull.Value	)
				tmp._Budget = (double) dr["Budget"];						

			if (	dr["TotalImpressionsSpecified"] != DBNull.Value	)
				tmp._TotalImpressionsSpecified = (bool) dr["TotalImpressionsSpecified"];						

			if (	dr["ColorImpressionsSpecified"] != DBNull.Value	)
				tmp._ColorImpressionsSpecified = (bool) dr["ColorImpressionsSpecified"];						

			if (	dr["BudgetSpecified"] != DBNull.Value	)
				tmp._BudgetSpecified = (bool) dr["BudgetSpecified"];						

			if (	dr["UseQuotaSpecified"] != DBNull.Value	)
				tmp._UseQuotaSpecified = (bool) dr["UseQuotaSpecified"];						

			if (	dr["DateModified"] != DBNull.Value	)
				tmp._DateModified = (DateTime) dr["DateModified"];						

			if (	dr["ModifiedBy"] != DBNull.Value	)
				tmp._ModifiedBy = (Guid) dr["ModifiedBy"];						

			if (	dr["DateInserted"] != DBNull.Value	)
				tmp._DateInserted = (DateTime) dr["DateInserted"];						


			return tmp;
		}

		public virtual void Save()
		{
			// A freshly constructed or loaded object is never written until a property actually
			// changes, so calling Save on an untouched record does nothing.
			if (_Changed)
			{
				SaveToDB(this);
			}

		}

		
		/// <summary>
		/// Stores the values of this QuotaSettingsUser to the database.
		/// </summary>
		protected internal static void SaveToDB(QuotaSettingsUser quotasettingsuser)
		{
			// Both the provider and the connection string come from the shared DBManager, so every
			// save targets the same database as the loads.
			var dbFactory = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			#region SQL CE
			// Only used on the embedded provider; on SQL Server the exists check runs inside the
			// batch itself.
			bool bExists = false;

			// The provider is detected by its type name as text; any other factory, including a
			// wrapper around the embedded one, takes the SQL Server path.
			if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection sqlCeConnection = dbFactory.CreateConnection())
				{
					sqlCeConnection.ConnectionString = sConnectionString;
					using (IDbCommand cmd = sqlCeConnection.CreateCommand())
					{
						// The embedded database cannot run an IF EXISTS batch, so existence is
						// checked in a separate round trip first. Another writer between this
						// check and the write can still cause a duplicate insert or a lost update.
						cmd.CommandText = "select COUNT(UserID) As CNT from [PrintControlQuotaSettingsUser] where UserID = @UserID";
						cmd.CommandType = CommandType.Text;

						IDbDataParameter param0 = cmd.CreateParameter();
						param0.ParameterName = "@UserID"; 
						param0.Value = quotasettingsuser.UserID;
						cmd.Parameters.Add(param0);

						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								// Convert handles whatever numeric type the COUNT comes back as;
								// any count above zero chooses UPDATE.
								if (Convert.ToInt32(dr["CNT"]) > 0)
									bExists = true;
							}
						}
						cmd.Connection.Close();
					} // pc cmd
				} // pc connection
			} // if sqlce

			#endregion

			var sbloadstring				= new System.Text.StringBuilder();
			var sbstoredproc			    = new System.Text.StringBuilder();
			var sbsqlqueryexec			    = new System.Text.StringBuilder();

			// Column order here must match the value list below one for one; parameters bind by
			// name, not position.
			sbloadstring.AppendLine("INSERT INTO [PrintControlQuotaSettingsUser] (");
			sbloadstring.AppendLine("UserID,");
			sbloadstring.AppendLine("TotalImpressions,");
			sbloadstring.AppendLine("ColorImpressions,");
			sbloadstring.AppendLine("Budget,");
			sbloadstring.AppendLine("TotalImpressionsSpecified,");
			sbloadstring.AppendLine("ColorImpressionsSpecified,");
			sbloadstring.AppendLine("BudgetSpecified,");
			sbloadstring.AppendLine("UseQuotaSpecified,");
			sbloadstring.AppendLine("DateModified,");
			sbloadstring.AppendLine("ModifiedBy,");
			sbloadstring.AppendLine("DateInserted");
			sbloadstring.AppendLine(") values (");
			sbloadstring.AppendLine("@UserID,");
			sbloadstring.AppendLine("@TotalImpressions,");
			sbloadstring.AppendLine("@ColorImpressions,");
			sbloadstring.AppendLine("@Budget,");
			sbloadstring.AppendLine("@TotalImpressionsSpecified,");
			sbloadstring.AppendLine("@ColorImpressionsSpecified,");
			sbloadstring.AppendLine("@BudgetSpecified,");
			sbloadstring.AppendLine("@UseQuotaSpecified,");
			sbloadstring.AppendLine("@DateModified,");
			sbloadstring.AppendLine("@ModifiedBy,");
			sbloadstring.AppendLine("@DateInserted");
			sbloadstring.AppendLine(")");

			sbstoredproc.AppendLine("UPDATE [PrintControlQuotaSettingsUser] SET ");
			// Writing UserID back to itself leaves the key unchanged, because the WHERE clause
			// matches on the same parameter.
			sbstoredproc.AppendLine("UserID = @UserID,");
			sbstoredproc.AppendLine("TotalImpressions = @TotalImpressions,");
			sbstoredproc.AppendLine("ColorImpressions = @ColorImpressions,");
			sbstoredproc.AppendLine("Budget = @Budget,");
			sbstoredproc.AppendLine("TotalImpressionsSpecified = @TotalImpressionsSpecified,");
			sbstoredproc.AppendLine("ColorImpressionsSpecified = @ColorImpressionsSpecified,");
			sbstoredproc.AppendLine("BudgetSpecified = @BudgetSpecified,");
			sbstoredproc.AppendLine("UseQuotaSpecified = @UseQuotaSpecified,");
			sbstoredproc.AppendLine("DateModified = @DateModified,");
			sbstoredproc.AppendLine("ModifiedBy = @ModifiedBy,");
			// DateInserted is overwritten on every update with whatever the object holds, so a
			// record saved without loading keeps no earlier insert date.
			sbstoredproc.AppendLine("DateInserted = @DateInserted");
			sbstoredproc.AppendLine("WHERE");
			sbstoredproc.AppendLine("UserID = @UserID");

			if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (bExists)
					sbsqlqueryexec.AppendLine(sbstoredproc.ToString());
				else
					sbsqlqueryexec.AppendLine(sbloadstring.ToString());
			}
			else
			{
				// On SQL Server a single batch chooses INSERT or UPDATE, so one command and one
				// parameter set serve both branches.
				sbsqlqueryexec.AppendLine("if not exists(select UserID from [PrintControlQuotaSettingsUser] where UserID = @UserID)");
				sbsqlqueryexec.AppendLine("BEGIN");
				sbsqlqueryexec.AppendLine(sbloadstring.ToString());
				sbsqlqueryexec.AppendLine("END");
				sbsqlqueryexec.AppendLine("ELSE");
				sbsqlqueryexec.AppendLine("BEGIN");
				sbsqlqueryexec.AppendLine(sbstoredproc.ToString());
				sbsqlqueryexec.AppendLine("END");
			}

            string sBuildQuery = "";
			// The result of this helper is what runs, not the built text itself, so the SQL
			// depends on what FormatString does to it.
			SecurityCommonDMData.FormatString(out sBuildQuery, sbsqlqueryexec.ToString(), true, new string[]{});

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = sBuildQuery;
					cmd.CommandType = CommandType.Text;

					// Every parameter is added on both paths, since the INSERT and UPDATE text use
					// the same names.
					IDbDataParameter param0 = cmd.CreateParameter();
					param0.ParameterName = "@UserID"; 
					param0.Value = quotasettingsuser.UserID;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@TotalImpressions"; 
					param0.Value = quotasettingsuser.TotalImpressions;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@ColorImpressions"; 
					param0.Value = quotasettingsuser.ColorImpressions;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@Budget"; 
					param0.Value = quotasettingsuser.Budget;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@TotalImpressionsSpecified"; 
					param0.Value = quotasettingsuser.TotalImpressionsSpecified;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@ColorImpressionsSpecified"; 
					param0.Value = quotasettingsuser.ColorImpressionsSpecified;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@BudgetSpecified"; 
					param0.Value = quotasettingsuser.BudgetSpecified;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@UseQuotaSpecified"; 
					param0.Value = quotasettingsuser.UseQuotaSpecified;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@DateModified"; 
					// DateTime.MinValue, the default for an unset date, is below the SQL datetime
					// floor of 1753-01-01 and would be rejected, so anything at or below that
					// floor is sent as the floor. For example 0001-01-01 is stored as 1753-01-01.
					param0.Value = quotasettingsuser.DateModified <= SqlDateTime.MinValue.Value ?
                                                                        SqlDateTime.MinValue.Value : quotasettingsuser.DateModified;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@ModifiedBy"; 
					param0.Value = quotasettingsuser.ModifiedBy;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@DateInserted"; 
					param0.Value = quotasettingsuser.DateInserted <= SqlDateTime.MinValue.Value ?
                                                                        SqlDateTime.MinValue.Value : quotasettingsuser.DateInserted;

					cmd.Parameters.Add(param0);

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();

				} // cmd

			}// connection
		}
		
		
		/// <summary>
		/// Loads a collection of QuotaSettingsUser objects from the database
		/// with conditioned matched on UserID. 
		/// </summary>
		/// <returns>
		/// Collection of QuotaSettingsUser objects
		/// </returns>
		public static List<QuotaSettingsUser> GetListByUserID(Guid userid)
		{

			var recordList = new List<QuotaSettingsUser>();
				
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					// UserID is the key used by SaveToDB, so at most one row is expected; the list
					// holds whatever the table returns.
					cmd.CommandText = "select * from [PrintControlQuotaSettingsUser] where UserID = @UserID";

					var param0 = cmd.CreateParameter();
					param0.ParameterName = "@UserID"; 
					param0.Value = userid;
					cmd.Parameters.Add(param0);

					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read()) 
						{ 
							var tmp = SetFromDataReader(dr); 
							tmp._IsNew = false;
							recordList.Add(tmp);
						}					
					}
					cmd.Connection.Close();
				}// pc cmd
			}// pc connection

			return recordList;
		}
		
		
		/// <summary>
		/// Loads an instance of QuotaSettingsUser from the database
		/// with conditioned matched on UserID.
		/// </summary>
		/// <returns>
		/// An instance of QuotaSettingsUser.
		/// </returns>
		public static QuotaSettingsUser GetByIdentity(Guid userid)
		{
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			var tmp = new QuotaSettingsUser();

			tmp.UserID	= userid;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaSettingsUser] where UserID= @UserID";
					cmd.CommandType = CommandType.Text;
					
					var param0 = cmd.CreateParameter();
					param0.ParameterName = "@UserID"; 
					param0.Value = userid;

					cmd.Parameters.Add(param0);


					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						// If more than one row matches, the last one read wins; with none, the
						// object built above is returned still marked new.
						while (dr.Read()) 
						{ 
							tmp = SetFromDataReader(dr); 
							tmp._IsNew = false;
						}					
					}
					cmd.Connection.Close();
				}// pc cmd
			}// pc connection

			return tmp;
		}
		
		/// <summary>
		/// Loads an instance of QuotaSettingsUser from the database
		/// with conditioned matched on UserID.
		/// </summary>
		/// <returns>
		/// An instance of QuotaSettingsUser.
		/// </returns>
		public static QuotaSettingsUser GetByUserID(Guid userid)
		{
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			var tmp = new QuotaSettingsUser();

			tmp.UserID	= userid;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaSettingsUser] where UserID= @UserID";
					cmd.CommandType = CommandType.Text;
					
					var param0 = cmd.CreateParameter();
					param0.ParameterName = "@UserID"; 
					param0.Value = userid;

					cmd.Parameters.Add(param0);


					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read()) 
						{ 
							tmp = SetFromDataReader(dr); 
							tmp._IsNew = false;
						}					
					}
					cmd.Connection.Close();
				}// pc cmd
			}// pc connection

			return tmp;
		}

        #endregion
    }

    #endregion
}
