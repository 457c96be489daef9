using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Obrefen.DeviceManagement.Data.ExternalServices
{
	/// <summary>
	/// Record for one row of the ExternalService table, keyed by a Guid. Change tracking and upsert
	/// behaviour match GlobalSetting.
	/// </summary>
	[System.Serializable]
	[DataContract(Name = "_DataExternalService")]
	public class ExternalService : IExternalService
	{
		#region Fields
		/// <summary>
		/// Set only through the property setters. Loaders write the fields directly, so a freshly
		/// loaded record is not marked changed.
		/// </summary>
		protected bool _Changed = false;
		protected Guid _ExternalServiceID;
		protected string _Name =  "";
		protected string _Description =  "";
		protected bool _IsEnabled =  false;
		#endregion

		#region Properties
		protected bool _IsNew = true;
		[DataMember]
		public virtual bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
		[DataMember]
		public virtual Guid ExternalServiceID { get { return _ExternalServiceID; } set { _Changed = !_Changed ? !value.Equals(_ExternalServiceID) : _Changed; _ExternalServiceID = value; } }
		[DataMember]
		public virtual string Name { get { return _Name; } set { _Changed = !_Changed ? !string.Equals(value, _Name) : _Changed; _Name = value; } }
		[DataMember]
		public virtual string Description { get { return _Description; } set { _Changed = !_Changed ? !string.Equals(value, _Description) : _Changed; _Description = value; } }
		[DataMember]
		public virtual bool IsEnabled { get { return _IsEnabled; } set { _Changed = !_Changed ? !value.Equals(_IsEnabled) : _Changed; _IsEnabled = value; } }
		#endregion

		#region ctor
		public ExternalService()
		{
		}

		/// <summary>
		/// When no row matches, the record keeps the given id, the empty defaults and IsNew true.
		/// </summary>
		public ExternalService(Guid externalserviceid)
		{
			this._ExternalServiceID = externalserviceid;
			this.LoadFromDB();
		}
		#endregion

		#region internals
		protected virtual void LoadFromDB()
		{
			var tmp = ExternalService.GetByIdentity(_ExternalServiceID);
			this._IsNew = tmp.IsNew;
			this._ExternalServiceID = tmp.ExternalServiceID;
			this._Name = tmp.Name;
			this._Description = tmp.Description;
			this._IsEnabled = tmp.IsEnabled;
		}

		protected internal static ExternalService SetFromDataReader(IDataReader dr)
		{
			ExternalService item = new ExternalService();
			// The cast requires a uniqueidentifier column. A DBNull id leaves Guid.Empty.
			if (dr["ExternalServiceID"] != DBNull.Value) { item._ExternalServiceID = (Guid)dr["ExternalServiceID"];}
			if (dr["Name"] != DBNull.Value) { item._Name = dr["Name"].ToString();}
			if (dr["Description"] != DBNull.Value) { item._Description = dr["Description"].ToString();}
			if (dr["IsEnabled"] != DBNull.Value) { item._IsEnabled = (bool)dr["IsEnabled"];}
			
			return item;
		}

		/// <summary>
		/// A record is written only after a setter changed something. A new record built with
		/// default values and an empty Guid is skipped.
		/// </summary>
		public virtual void Save()
		{
			if(_Changed){	SaveToDB(this);}
		}

		protected internal static void SaveToDB(ExternalService externalservice)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool isExist = false;

			// The compact edition gets a separate existence query, because it cannot run the IF
			// NOT EXISTS batch used below. No transaction spans the check and the write.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{

				using (IDbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connectionString;
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = @"select COUNT(ExternalServiceID) As CNT from [ExternalService] where ExternalServiceID = @ExternalServiceID";
						cmd.CommandType = CommandType.Text;

						IDbDataParameter p0 = cmd.CreateParameter();
						p0.ParameterName = "@ExternalServiceID";
						p0.Value = externalservice.ExternalServiceID;
						cmd.Parameters.Add(p0);


						cmd.Connection.Open();

						// The reader is closed in finally so the connection can be closed after
						// it, even if Read or the conversion throws.
						IDataReader dr = cmd.ExecuteReader();
						try
						{
							while (dr.Read())
							{
								if (Convert.ToInt32(dr["CNT"]) > 0)
								{
									isExist = true;
								}
							}
						}
						finally
						{
							dr.Close();
						}
						cmd.Connection.Close();
					}
				}
			}

			StringBuilder insert = new StringBuilder();
			StringBuilder update = new StringBuilder();
			StringBuilder sql = new StringBuilder();

#region StringBuilder

			insert.AppendLine( "INSERT INTO [ExternalService] (");
			insert.AppendLine( "ExternalServiceID," );
			insert.AppendLine( "Name," );
			insert.AppendLine( "Description," );
			insert.AppendLine( "IsEnabled" );
			insert.AppendLine( ") values (" );
			insert.AppendLine( "@ExternalServiceID," );
			insert.AppendLine( "@Name," );
			insert.AppendLine( "@Description," );
			insert.AppendLine( "@IsEnabled" );
			insert.AppendLine( ")" );
			update.AppendLine( "UPDATE [ExternalService] SET " );
			// Assigns the key to itself. Rows are matched by the record's current
			// ExternalServiceID, so changing the id retargets the update.
			update.AppendLine( "ExternalServiceID = @ExternalServiceID," );
			update.AppendLine( "Name = @Name," );
			update.AppendLine( "Description = @Description," );
			update.AppendLine( "IsEnabled = @IsEnabled" );
			update.AppendLine( "WHERE" );
			update.AppendLine( "ExternalServiceID = @ExternalServiceID" );

			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (isExist)
				{
					sql.AppendLine(update.ToString());
				}
				else
				{
					sql.AppendLine(insert.ToString());
				}	
			}
			else
			{
				sql.AppendLine( "if not exists(select ExternalServiceID from [ExternalService] where ExternalServiceID = @ExternalServiceID)" );
				sql.AppendLine( "BEGIN" );
				sql.AppendLine(insert.ToString());
				sql.AppendLine( "END" );
				sql.AppendLine( "ELSE" );
				sql.AppendLine( "BEGIN" );
				sql.AppendLine(update.ToString());
				sql.AppendLine( "END" );
			}
			
			
			string fmtstr = "";
			// FormatString's output is what executes, so edits to the SQL text must survive it.
			Obrefen.DeviceManagement.Data.SecurityCommonDMData.FormatString(out fmtstr,sql.ToString(), true);
#endregion

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = fmtstr;
					cmd.CommandType = CommandType.Text;

					IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@ExternalServiceID";
					p0.Value = externalservice.ExternalServiceID;
					cmd.Parameters.Add(p0);
					
					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@Name";
					p1.Value = externalservice.Name;
					cmd.Parameters.Add(p1);
					
					IDbDataParameter p2 = cmd.CreateParameter();
					p2.ParameterName = "@Description";
					p2.Value = externalservice.Description;
					cmd.Parameters.Add(p2);
					
					IDbDataParameter p3 = cmd.CreateParameter();
					p3.ParameterName = "@IsEnabled";
					p3.Value = externalservice.IsEnabled;
					cmd.Parameters.Add(p3);
					

					cmd.Connection.Open();

					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		public static List<ExternalService> ListAll()
		{
			List<ExternalService> res = new List<ExternalService>();

			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [ExternalService]";
					cmd.CommandType = CommandType.Text;

					cmd.Connection.Open();

					IDataReader dr = cmd.ExecuteReader();
					try
					{
						while (dr.Read())
						{
							var item = SetFromDataReader(dr);
							item._IsNew = false;
							res.Add(item);
						}
					}
					finally
					{
						dr.Close();
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}

		/// <summary>
		/// Always returns a record. When nothing matches, the record carries the id, IsNew true
		/// and, for a non-empty Guid, _Changed true from the setter, so Save would insert it.
		/// </summary>
		public static ExternalService GetByIdentity(Guid externalserviceid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			ExternalService res = new ExternalService();
			res.ExternalServiceID = externalserviceid;

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [ExternalService] where ExternalServiceID = @ExternalServiceID";
					cmd.CommandType = CommandType.Text;
						IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@ExternalServiceID";
					p0.Value = externalserviceid;
					cmd.Parameters.Add(p0);
					
					cmd.Connection.Open();

					IDataReader dr = cmd.ExecuteReader();
					try
					{
						while (dr.Read())
						{
							res = SetFromDataReader(dr);
							res._IsNew = false;
						}
					}
					finally
					{
						dr.Close();
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}

		/// <summary>
		/// Same query and result as GetByIdentity, including the not-found behaviour.
		/// </summary>
		public static ExternalService GetByExternalServiceID(Guid externalserviceid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			ExternalService res = new ExternalService();
			res.ExternalServiceID = externalserviceid;
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [ExternalService] where ExternalServiceID = @ExternalServiceID";
					cmd.CommandType = CommandType.Text;
						IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@ExternalServiceID";
					p0.Value = externalserviceid;
					cmd.Parameters.Add(p0);
					
					cmd.Connection.Open();

					IDataReader dr = cmd.ExecuteReader();
					try
					{
						while (dr.Read())
						{
							res = SetFromDataReader(dr);
							res._IsNew = false;
						}
					}
					finally
					{
						dr.Close();
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}
		#endregion

	} //End of class ExternalService

} //End of namespace
