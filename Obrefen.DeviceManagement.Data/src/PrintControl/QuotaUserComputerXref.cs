using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data;
using System.Data.SqlTypes; 

namespace Obrefen.DeviceManagement.Data.PrintControl
{
    #region Model Classes

	/// <summary>
	/// Object representation of PrintControlQuotaUserComputerXref.
	/// 
	/// SOURCE: Table.
	/// </summary>
    [Serializable()]
    [DataContractAttribute(Name = "_DataQuotaUserComputerXref")]
    public class QuotaUserComputerXref: IQuotaUserComputerXref
    {
		#region Protected Field Declarations

		/// <summary>
		/// Works as in QuotaSettingsUser: only setters raise it, and Save does nothing while it and
		/// IsNew are false.
		/// </summary>
		protected bool	 _Changed;
		protected bool	 _IsNew	= true;
		/// <summary>
		/// -1 is the value when no row exists; a key of -1 is still sent as-is if saved.
		/// </summary>
		protected int	 _ComputerID	= -1;
		protected Guid	 _UserID;

        #endregion

		#region Constructors

		/// <summary>
		/// Public constructor initalizes privates
		/// </summary>
		public QuotaUserComputerXref()
		{
		}
		
		/// <summary>
		/// Public constructor initalizes privates to initial values
		/// and loads record based on parameters.
		/// </summary>
		public QuotaUserComputerXref(int computerid, Guid userid)
		{
			// Both key parts must be set before LoadFromDB, which looks up the row by the pair.
			this._UserID = userid;
			this._ComputerID = computerid;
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
		public virtual int ComputerID
		{
			get {return _ComputerID;}
			set {_Changed |= !value.Equals(_ComputerID); _ComputerID = value;}
		}
		
		[DataMemberAttribute()]
		public virtual Guid UserID
		{
			get {return _UserID;}
			set {_Changed |= !value.Equals(_UserID); _UserID = value;}
		}
		
        #endregion
 
        #region Methods

		protected virtual void LoadFromDB()
		{
			QuotaUserComputerXref tmp = QuotaUserComputerXref.GetByIdentities(this._ComputerID, this._UserID);

			// With no matching row, GetByIdentities returns an object holding the given keys with
			// IsNew true, so this copy keeps the keys and marks the record new.
			this._IsNew	= tmp._IsNew;
			this._ComputerID	= tmp._ComputerID;
			this._UserID	= tmp._UserID;

		}
		
		/// <summary>
		/// Constructs an instance of this datamodel based on an active
		/// IDataReader object.
		/// </summary>
		/// <param name="dr">
		/// An active IDataReader object
		/// </param>
		/// <returns>
		/// An instance of QuotaUserComputerXref 
		/// </returns>
		protected internal static QuotaUserComputerXref SetFromDataReader(IDataReader dr)
		{
			var tmp = new QuotaUserComputerXref();

			if (	dr["ComputerID"] != DBNull.Value	)
				tmp._ComputerID = (int) dr["ComputerID"];						

			if (	dr["UserID"] != DBNull.Value	)
				tmp._UserID = (Guid) dr["UserID"];						


			return tmp;
		}

		public virtual void Save()
		{
			if (_Changed || _IsNew)
			{
				SaveToDB(this);
			}

		}

		
		/// <summary>
		/// Stores the values of this QuotaUserComputerXref to the database.
		/// </summary>
		protected internal static void SaveToDB(QuotaUserComputerXref quotausercomputerxref)
		{
			var dbFactory = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			#region SQL CE
			bool bExists = false;

			if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection sqlCeConnection = dbFactory.CreateConnection())
				{
					sqlCeConnection.ConnectionString = sConnectionString;
					using (IDbCommand cmd = sqlCeConnection.CreateCommand())
					{
						// The pair of ComputerID and UserID identifies a link; a user can have
						// many computers and a computer many users.
						cmd.CommandText = "select COUNT(ComputerID) As CNT from [PrintControlQuotaUserComputerXref] where ComputerID = @ComputerID and UserID = @UserID";
						cmd.CommandType = CommandType.Text;

						IDbDataParameter param0 = cmd.CreateParameter();
						param0.ParameterName = "@ComputerID"; 
						param0.Value = quotausercomputerxref.ComputerID;
						cmd.Parameters.Add(param0);

						IDbDataParameter param1 = cmd.CreateParameter();
						param1.ParameterName = "@UserID"; 
						param1.Value = quotausercomputerxref.UserID;
						cmd.Parameters.Add(param1);

						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								// Any count above zero means the link exists, so the UPDATE path
								// is taken.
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

			sbloadstring.AppendLine("INSERT INTO [PrintControlQuotaUserComputerXref] (");
			sbloadstring.AppendLine("ComputerID,");
			sbloadstring.AppendLine("UserID");
			sbloadstring.AppendLine(") values (");
			sbloadstring.AppendLine("@ComputerID,");
			sbloadstring.AppendLine("@UserID");
			sbloadstring.AppendLine(")");

			// Every column is also part of the WHERE clause, so this update rewrites a row with
			// its own values and changes nothing; only the insert path adds data.
			sbstoredproc.AppendLine("UPDATE [PrintControlQuotaUserComputerXref] SET ");
			sbstoredproc.AppendLine("ComputerID = @ComputerID,");
			sbstoredproc.AppendLine("UserID = @UserID");
			sbstoredproc.AppendLine("WHERE");
			sbstoredproc.AppendLine("ComputerID = @ComputerID and ");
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
				// The insert runs only when the pair is absent, so saving an existing link twice
				// leaves one row.
				sbsqlqueryexec.AppendLine("if not exists(select ComputerID from [PrintControlQuotaUserComputerXref] where ComputerID = @ComputerID and UserID = @UserID)");
				sbsqlqueryexec.AppendLine("BEGIN");
				sbsqlqueryexec.AppendLine(sbloadstring.ToString());
				sbsqlqueryexec.AppendLine("END");
				sbsqlqueryexec.AppendLine("ELSE");
				sbsqlqueryexec.AppendLine("BEGIN");
				sbsqlqueryexec.AppendLine(sbstoredproc.ToString());
				sbsqlqueryexec.AppendLine("END");
			}

            string sBuildQuery = "";
			// What runs is the text returned here, not the built batch.
			SecurityCommonDMData.FormatString(out sBuildQuery, sbsqlqueryexec.ToString(), true, new string[]{});

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = sBuildQuery;
					cmd.CommandType = CommandType.Text;

					IDbDataParameter param0 = cmd.CreateParameter();
					param0.ParameterName = "@ComputerID"; 
					param0.Value = quotausercomputerxref.ComputerID;

					cmd.Parameters.Add(param0);

					param0 = cmd.CreateParameter();
					param0.ParameterName = "@UserID"; 
					param0.Value = quotausercomputerxref.UserID;

					cmd.Parameters.Add(param0);

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();

				} // cmd

			}// connection
		}
		
		
		/// <summary>
		/// Loads a collection of QuotaUserComputerXref objects from the database
		/// with conditioned matched on ComputerID. 
		/// </summary>
		/// <returns>
		/// Collection of QuotaUserComputerXref objects
		/// </returns>
		public static List<QuotaUserComputerXref> GetListByComputerID(int computerid)
		{

			var recordList = new List<QuotaUserComputerXref>();
				
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaUserComputerXref] where ComputerID = @ComputerID";

					var param0 = cmd.CreateParameter();
					param0.ParameterName = "@ComputerID"; 
					param0.Value = computerid;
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
		/// Loads a collection of QuotaUserComputerXref objects from the database
		/// with conditioned matched on UserID. 
		/// </summary>
		/// <returns>
		/// Collection of QuotaUserComputerXref objects
		/// </returns>
		public static List<QuotaUserComputerXref> GetListByUserID(Guid userid)
		{

			var recordList = new List<QuotaUserComputerXref>();
				
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaUserComputerXref] where UserID = @UserID";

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
		/// Loads an instance of QuotaUserComputerXref from the database
		/// with conditioned matched on ComputerID, UserID.
		/// </summary>
		/// <returns>
		/// An instance of QuotaUserComputerXref.
		/// </returns>
		public static QuotaUserComputerXref GetByIdentities(int computerid, Guid userid)
		{
			var dbFactory  = DBManager.Instance.ProviderFactory;
			var sConnectionString = DBManager.Instance.ConnectionString;

			var tmp = new QuotaUserComputerXref();

			// Properties are used here, so _Changed is raised on this placeholder; once a row is
			// found it is replaced by an object whose flag is false.
			tmp.ComputerID	= computerid;
			tmp.UserID	= userid;

			using (IDbConnection sqlconnection = dbFactory.CreateConnection())
			{
				sqlconnection.ConnectionString = sConnectionString;
				using (IDbCommand cmd = sqlconnection.CreateCommand())
				{
					cmd.CommandText = "select * from [PrintControlQuotaUserComputerXref] where ComputerID= @ComputerID and UserID= @UserID";
					cmd.CommandType = CommandType.Text;
					
					var param0 = cmd.CreateParameter();
					param0.ParameterName = "@ComputerID"; 
					param0.Value = computerid;

					cmd.Parameters.Add(param0);

					var param1 = cmd.CreateParameter();
					param1.ParameterName = "@UserID"; 
					param1.Value = userid;

					cmd.Parameters.Add(param1);


					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						// With no matching row the placeholder returns with IsNew true; with
						// several, the last one read is kept.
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
