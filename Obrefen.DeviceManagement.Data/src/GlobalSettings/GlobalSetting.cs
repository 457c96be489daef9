using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Obrefen.DeviceManagement.Data.GlobalSettings
{
	/// <summary>
	/// Record for one row of the GlobalSettings table. Saving is an upsert keyed on gs_id, and
	/// tracking changes lets Save skip the database when nothing differs.
	/// </summary>
	[System.Serializable]
	[DataContract(Name = "_DataGlobalSetting")]
	public class GlobalSetting : IGlobalSetting
	{
		#region Fields
		/// <summary>
		/// Set by the property setters only. Assigning the private fields directly, as the loaders
		/// do, leaves a record that Save will not write.
		/// </summary>
		protected bool _Changed = false;
		protected int _gs_id = -1;
		protected string _gs_name =  "";
		protected string _gs_value =  "";
		protected string _gs_type =  "";
		protected bool _gs_restorable =  false;
		#endregion

		#region Properties
		/// <summary>
		/// Stays true until a load finds a matching row. It does not decide between insert and
		/// update; SaveToDB checks the database for that.
		/// </summary>
		protected bool _IsNew = true;
		[DataMember]
		public virtual bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
		[DataMember]
		public virtual int gs_id { get { return _gs_id; } set { _Changed = !_Changed ? !value.Equals(_gs_id) : _Changed; _gs_id = value; } }
		[DataMember]
		public virtual string gs_name { get { return _gs_name; } set { _Changed = !_Changed ? !string.Equals(value, _gs_name) : _Changed; _gs_name = value; } }
		[DataMember]
		public virtual string gs_value { get { return _gs_value; } set { _Changed = !_Changed ? !string.Equals(value, _gs_value) : _Changed; _gs_value = value; } }
		[DataMember]
		public virtual string gs_type { get { return _gs_type; } set { _Changed = !_Changed ? !string.Equals(value, _gs_type) : _Changed; _gs_type = value; } }
		[DataMember]
		public virtual bool gs_restorable { get { return _gs_restorable; } set { _Changed = !_Changed ? !value.Equals(_gs_restorable) : _Changed; _gs_restorable = value; } }
		#endregion

		#region ctor
		public GlobalSetting()
		{
		}

		/// <summary>
		/// Loads by id. If no row matches, the record keeps the id, the empty defaults and IsNew
		/// true.
		/// </summary>
		public GlobalSetting(int gs_id)
		{
			this._gs_id = gs_id;
			this.LoadFromDB();
		}
		#endregion

		#region internals
		/// <summary>
		/// Copies field by field from a freshly fetched record so that _Changed stays false after a
		/// load.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			var tmp = GlobalSetting.GetByIdentity(_gs_id);
			this._IsNew = tmp.IsNew;
			this._gs_id = tmp.gs_id;
			this._gs_name = tmp.gs_name;
			this._gs_value = tmp.gs_value;
			this._gs_type = tmp.gs_type;
			this._gs_restorable = tmp.gs_restorable;
		}

		/// <summary>
		/// Builds a record from the current reader row. A column holding DBNull keeps its default
		/// ("" for strings, -1 for gs_id, false for gs_restorable). The casts need gs_id to be an
		/// int column and gs_restorable a bit column.
		/// </summary>
		protected internal static GlobalSetting SetFromDataReader(IDataReader dr)
		{
			GlobalSetting item = new GlobalSetting();
			if (dr["gs_id"] != DBNull.Value) { item._gs_id = (int)dr["gs_id"];}
			if (dr["gs_name"] != DBNull.Value) 
			{
				item._gs_name = dr["gs_name"].ToString();
			}
			if (dr["gs_value"] != DBNull.Value) 
			{
				item._gs_value = dr["gs_value"].ToString();
			}
			if (dr["gs_type"] != DBNull.Value) 
			{
				item._gs_type = dr["gs_type"].ToString();
			}
			if (dr["gs_restorable"] != DBNull.Value) { item._gs_restorable = (bool)dr["gs_restorable"];}
			
			return item;
		}

		/// <summary>
		/// Writes only when a setter changed a value. A new record whose values all equal the
		/// defaults is never inserted.
		/// </summary>
		public virtual void Save()
		{
			if(_Changed){	SaveToDB(this);}
		}

		/// <summary>
		/// On the compact edition, which lacks the T-SQL IF/BEGIN batch, existence is checked in a
		/// separate query before choosing INSERT or UPDATE. On full SQL Server a single batch
		/// decides on the server. The check and the write use separate connections with no
		/// transaction between them.
		/// </summary>
		protected internal static void SaveToDB(GlobalSetting globalsetting)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool isExist = false;

			// Identifies the compact edition by the factory's type name, so this must match the
			// provider's full type name exactly.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection conn = factory.CreateConnection())
				{
					conn.ConnectionString = connectionString;
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = @"select COUNT(gs_id) As CNT from [GlobalSettings] where gs_id = @gs_id";
						cmd.CommandType = CommandType.Text;

						IDbDataParameter p0 = cmd.CreateParameter();
						p0.ParameterName = "@gs_id";
						p0.Value = globalsetting.gs_id;
						cmd.Parameters.Add(p0);
						

						cmd.Connection.Open();

						using (IDataReader dr = cmd.ExecuteReader())
						{
							while(dr.Read())
							{
								// COUNT returns one row, so a count of 1 or more means the row
								// already exists.
								if(Convert.ToInt32(dr["CNT"]) > 0)
								{
									isExist = true;
								}
							}
						}
						cmd.Connection.Close();
					}
				}
			}

			StringBuilder insert = new StringBuilder();
			StringBuilder update = new StringBuilder();
			StringBuilder sql = new StringBuilder();

#region StringBuilder

			insert.AppendLine( "INSERT INTO [GlobalSettings] (");
			insert.AppendLine( "gs_id," );
			insert.AppendLine( "gs_name," );
			insert.AppendLine( "gs_value," );
			insert.AppendLine( "gs_type," );
			insert.AppendLine( "gs_restorable" );
			insert.AppendLine( ") values (" );
			insert.AppendLine( "@gs_id," );
			insert.AppendLine( "@gs_name," );
			insert.AppendLine( "@gs_value," );
			insert.AppendLine( "@gs_type," );
			insert.AppendLine( "@gs_restorable" );
			insert.AppendLine( ")" );
			update.AppendLine( "UPDATE [GlobalSettings] SET " );
			// Setting gs_id to the same value it is matched on makes this column a no-op. The
			// WHERE clause uses the current gs_id, so a record whose id was changed updates the
			// row with the new id, or none.
			update.AppendLine( "gs_id = @gs_id," );
			update.AppendLine( "gs_name = @gs_name," );
			update.AppendLine( "gs_value = @gs_value," );
			update.AppendLine( "gs_type = @gs_type," );
			update.AppendLine( "gs_restorable = @gs_restorable" );
			update.AppendLine( "WHERE" );
			update.AppendLine( "gs_id = @gs_id" );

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
				sql.AppendLine( "if not exists(select gs_id from [GlobalSettings] where gs_id = @gs_id)" );
				sql.AppendLine( "BEGIN" );
				sql.AppendLine(insert.ToString());
				sql.AppendLine( "END" );
				sql.AppendLine( "ELSE" );
				sql.AppendLine( "BEGIN" );
				sql.AppendLine(update.ToString());
				sql.AppendLine( "END" );
			}
			
			
			string fmtstr = "";
			// The command runs the text produced here, not sql directly, so any change to the SQL
			// must also hold up after FormatString.
			Obrefen.DeviceManagement.Data.SecurityCommonDMData.FormatString(out fmtstr,sql.ToString(), true);
#endregion

			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = fmtstr;
					cmd.CommandType = CommandType.Text;

					// Every parameter is added on both paths. The INSERT and UPDATE branches each
					// use all five names.
					IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@gs_id";
					p0.Value = globalsetting.gs_id;
					cmd.Parameters.Add(p0);
					
					IDbDataParameter p1 = cmd.CreateParameter();
					p1.ParameterName = "@gs_name";
					p1.Value = globalsetting.gs_name;
					cmd.Parameters.Add(p1);
					
					IDbDataParameter p2 = cmd.CreateParameter();
					p2.ParameterName = "@gs_value";
					p2.Value = globalsetting.gs_value;
					cmd.Parameters.Add(p2);
					
					IDbDataParameter p3 = cmd.CreateParameter();
					p3.ParameterName = "@gs_type";
					p3.Value = globalsetting.gs_type;
					cmd.Parameters.Add(p3);
					
					IDbDataParameter p4 = cmd.CreateParameter();
					p4.ParameterName = "@gs_restorable";
					p4.Value = globalsetting.gs_restorable;
					cmd.Parameters.Add(p4);
					

					cmd.Connection.Open();

					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns an empty list when the table has no rows. Every item is marked not new.
		/// </summary>
		public static List<GlobalSetting> ListAll()
		{
			List<GlobalSetting> res = new List<GlobalSetting>();

			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [GlobalSettings]";
					cmd.CommandType = CommandType.Text;

					cmd.Connection.Open();

					using (IDataReader dr = cmd.ExecuteReader())
					{
						while(dr.Read())
						{
							var item = SetFromDataReader(dr);
							item._IsNew = false;
							res.Add(item);
						}
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}

		/// <summary>
		/// Never returns null. When no row matches, the result is a new record carrying gs_id with
		/// IsNew true. Because the id goes through the setter, that record is already marked
		/// changed unless gs_id is -1. If rows repeat, the last one read wins.
		/// </summary>
		public static GlobalSetting GetByIdentity(int gs_id)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			GlobalSetting res = new GlobalSetting();
			res.gs_id = gs_id;
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [GlobalSettings] where gs_id = @gs_id";
					cmd.CommandType = CommandType.Text;
						IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@gs_id";
					p0.Value = gs_id;
					cmd.Parameters.Add(p0);
					
					cmd.Connection.Open();

					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							res = SetFromDataReader(dr);
							res._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}
		
		
		/// <summary>
		/// Same contract as GetByIdentity, keyed on gs_name. Names are not shown to be unique, so
		/// with duplicates the last row read is returned. A null name is passed to the query as
		/// it is.
		/// </summary>
		public static GlobalSetting GetBygs_name(string gs_name)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			GlobalSetting res = new GlobalSetting();
			res.gs_name = gs_name;
			using (IDbConnection conn = factory.CreateConnection())
			{
				conn.ConnectionString = connectionString;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [GlobalSettings] where gs_name = @gs_name";
					cmd.CommandType = CommandType.Text;
						IDbDataParameter p0 = cmd.CreateParameter();
					p0.ParameterName = "@gs_name";
					p0.Value = gs_name;
					cmd.Parameters.Add(p0);
					
					cmd.Connection.Open();

					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							res = SetFromDataReader(dr);
							res._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return res;
		}
		
		#endregion

	} //End of class GlobalSetting

} //End of namespace
