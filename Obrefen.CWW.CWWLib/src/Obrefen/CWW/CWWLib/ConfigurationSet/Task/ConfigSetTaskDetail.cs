using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
	/// <summary>
	/// One row of ConfigSetTasksDetail: the outcome of a task for a single device. Every id and
	/// status starts at -1, so -1 means not loaded or not yet set.
	/// </summary>
	public  class ConfigSetTaskDetail
	{
		#region Fields

		/// <summary>
		/// Set by any property setter whose value differs from the current one. Save() checks it,
		/// and it is never cleared here, so after one save every later Save() writes again.
		/// </summary>
		protected bool _Changed;
		protected int _cstd_id  = -1;
		protected int _cstd_configSetTasksID  = -1;
		protected int _cstd_printerID  = -1;
		protected string _OldValue = "";
		protected string _NewValue = "";
		protected int _ResponseStatus  = -1;
		protected int _ResultStatus  = -1;
		protected int _SnmpErrorStatus  = -1;
		protected DateTime _TransactionDate = new DateTime();
		protected int _DevicePropertyID  = -1;
		#endregion

		#region Constructors

		public ConfigSetTaskDetail()
		{
		}

		/// <summary>
		/// Loads the row with this id. If no row matches, the fields keep their defaults except
		/// cstd_id, which keeps the id passed in.
		/// </summary>
		public ConfigSetTaskDetail(int id)
		{
			this._cstd_id = id;
			LoadFromDB();
		}

		#endregion

		#region Public Methods and Properties
		public virtual int cstd_id
		{
			get { return _cstd_id; }
			set
			{
				if(this._cstd_id != (int) value)
					this._Changed = true;
				this._cstd_id = value;
			}
		}

		public virtual int cstd_configSetTasksID
		{
			get { return _cstd_configSetTasksID; }
			set
			{
				if(this._cstd_configSetTasksID != (int) value)
					this._Changed = true;
				this._cstd_configSetTasksID = value;
			}
		}

		public virtual int cstd_printerID
		{
			get { return _cstd_printerID; }
			set
			{
				if(this._cstd_printerID != (int) value)
					this._Changed = true;
				this._cstd_printerID = value;
			}
		}

		public virtual string OldValue
		{
			get { return _OldValue; }
			set
			{
				if(this._OldValue != value)
					this._Changed = true;
				this._OldValue = value;
			}
		}

		public virtual string NewValue
		{
			get { return _NewValue; }
			set
			{
				if(this._NewValue != value)
					this._Changed = true;
				this._NewValue = value;
			}
		}

		public virtual int ResponseStatus
		{
			get { return _ResponseStatus; }
			set
			{
				if(this._ResponseStatus != (int) value)
					this._Changed = true;
				this._ResponseStatus = value;
			}
		}

		public virtual int ResultStatus
		{
			get { return _ResultStatus; }
			set
			{
				if(this._ResultStatus != (int) value)
					this._Changed = true;
				this._ResultStatus = value;
			}
		}

		public virtual int SnmpErrorStatus
		{
			get { return _SnmpErrorStatus; }
			set
			{
				if(this._SnmpErrorStatus != (int) value)
					this._Changed = true;
				this._SnmpErrorStatus = value;
			}
		}

		public virtual DateTime TransactionDate
		{
			get { return _TransactionDate; }
			set
			{
				if(this._TransactionDate != (DateTime) value)
					this._Changed = true;
				this._TransactionDate = value;
			}
		}

		public virtual int DevicePropertyID
		{
			get { return _DevicePropertyID; }
			set
			{
				if(this._DevicePropertyID != (int) value)
					this._Changed = true;
				this._DevicePropertyID = value;
			}
		}

		/// <summary>
		/// Writes only when a setter changed a value. A new object that had no setters called is
		/// never saved.
		/// </summary>
		public virtual void Save()
		{
			if (this._Changed)
			{
				SaveToDB();
			}
		}
		#endregion

		#region Protected Methods

		protected virtual void LoadFromDB()
		{
			string query ="select * from ConfigSetTasksDetail where cstd_id = @cstd_id";
			// Each call opens its own connection from Common.getDSN(). The using block disposes
			// the command, and the connection is closed explicitly after the reader.
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@cstd_id", SqlDbType.Int).Value= this._cstd_id;

				command.Connection.Open();
				using(SqlDataReader reader = command.ExecuteReader())
				{
					// Only the first matching row is read. A column that is NULL leaves the field
					// at its default, so a NULL status reads back as -1.
					if ( reader.Read() )
					{
						if ( reader["cstd_id"] != DBNull.Value )
							this._cstd_id = (int) reader["cstd_id"];

						if ( reader["cstd_configSetTasksID"] != DBNull.Value )
							this._cstd_configSetTasksID = (int) reader["cstd_configSetTasksID"];

						if ( reader["cstd_printerID"] != DBNull.Value )
							this._cstd_printerID = (int) reader["cstd_printerID"];

						if ( reader["OldValue"] != DBNull.Value )
							this._OldValue = reader["OldValue"].ToString();

						if ( reader["NewValue"] != DBNull.Value )
							this._NewValue = reader["NewValue"].ToString();

						if ( reader["ResponseStatus"] != DBNull.Value )
							this._ResponseStatus = (int) reader["ResponseStatus"];

						if ( reader["ResultStatus"] != DBNull.Value )
							this._ResultStatus = (int) reader["ResultStatus"];

						if ( reader["SnmpErrorStatus"] != DBNull.Value )
							this._SnmpErrorStatus = (int) reader["SnmpErrorStatus"];

						if ( reader["TransactionDate"] != DBNull.Value )
							this._TransactionDate = (DateTime) reader["TransactionDate"];

						if ( reader["DevicePropertyID"] != DBNull.Value )
							this._DevicePropertyID = (int) reader["DevicePropertyID"];
					}
				}
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Upsert keyed on cstd_id. With the default -1 no row matches, so a new row is inserted
		/// and its identity is read back into cstd_id.
		/// </summary>
		protected virtual void SaveToDB()
		{
			StringBuilder sb = new StringBuilder();
			// The existence check and the insert or update run as separate statements in one batch
			// with no lock between them. Two saves of the same new object at once can both insert.
			sb.AppendLine("if not exists(select cstd_id from dbo.ConfigSetTasksDetail where cstd_id = @cstd_id)");
			sb.AppendLine("BEGIN");
			sb.AppendLine("  INSERT INTO dbo.ConfigSetTasksDetail (");
			sb.AppendLine("cstd_configSetTasksID,");
			sb.AppendLine("cstd_printerID,");
			sb.AppendLine("OldValue,");
			sb.AppendLine("NewValue,");
			sb.AppendLine("ResponseStatus,");
			sb.AppendLine("ResultStatus,");
			sb.AppendLine("SnmpErrorStatus,");
			sb.AppendLine("TransactionDate,");
			sb.AppendLine("DevicePropertyID");
			sb.AppendLine(") values (");
			sb.AppendLine("@cstd_configSetTasksID,");
			sb.AppendLine("@cstd_printerID,");
			sb.AppendLine("@OldValue,");
			sb.AppendLine("@NewValue,");
			sb.AppendLine("@ResponseStatus,");
			sb.AppendLine("@ResultStatus,");
			sb.AppendLine("@SnmpErrorStatus,");
			sb.AppendLine("@TransactionDate,");
			sb.AppendLine("@DevicePropertyID");
			sb.AppendLine(")");
			sb.AppendLine("END");
			sb.AppendLine("ELSE");
			sb.AppendLine("BEGIN");
			sb.AppendLine("UPDATE dbo.ConfigSetTasksDetail SET ");
			sb.AppendLine("cstd_configSetTasksID = @cstd_configSetTasksID,");
			sb.AppendLine("cstd_printerID = @cstd_printerID,");
			sb.AppendLine("OldValue = @OldValue,");
			sb.AppendLine("NewValue = @NewValue,");
			sb.AppendLine("ResponseStatus = @ResponseStatus,");
			sb.AppendLine("ResultStatus = @ResultStatus,");
			sb.AppendLine("SnmpErrorStatus = @SnmpErrorStatus,");
			sb.AppendLine("TransactionDate = @TransactionDate,");
			sb.AppendLine("DevicePropertyID = @DevicePropertyID");
			sb.AppendLine("WHERE");
			sb.AppendLine("	cstd_id = @cstd_id");
			sb.AppendLine("END");
			// After an UPDATE there is no new identity in the session, so this returns NULL.
			// NULL.ToString() on a DBNull gives "", and then cstd_id is left unchanged.
			sb.AppendLine("Select @@Identity");
			string _formattedQuery = "";
			// The SQL batch goes through SecurityCommonDb.FormatString before it runs. The
			// parameter names it contains must still match those added below.
			SecurityCommonDb.FormatString(out _formattedQuery, sb.ToString(), true);
			using (SqlCommand command = new SqlCommand(_formattedQuery, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@cstd_id", SqlDbType.Int).Value = this._cstd_id;
				command.Parameters.Add("@cstd_configSetTasksID", SqlDbType.Int).Value = this._cstd_configSetTasksID;
				command.Parameters.Add("@cstd_printerID", SqlDbType.Int).Value = this._cstd_printerID;
				command.Parameters.Add("@OldValue", SqlDbType.NVarChar).Value = this._OldValue;
				command.Parameters.Add("@NewValue", SqlDbType.NVarChar).Value = this._NewValue;
				command.Parameters.Add("@ResponseStatus", SqlDbType.Int).Value = this._ResponseStatus;
				command.Parameters.Add("@ResultStatus", SqlDbType.Int).Value = this._ResultStatus;
				command.Parameters.Add("@SnmpErrorStatus", SqlDbType.Int).Value = this._SnmpErrorStatus;
				// SQL datetime cannot hold dates before 1753-01-01. The default new DateTime()
				// (year 1) is raised to SqlDateTime.MinValue so the insert does not fail.
				command.Parameters.Add("@TransactionDate", SqlDbType.DateTime).Value = this._TransactionDate <= System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : this._TransactionDate;
				command.Parameters.Add("@DevicePropertyID", SqlDbType.Int).Value = this._DevicePropertyID;

				command.Connection.Open();
				object ret = command.ExecuteScalar();
				// When the result is non-empty it must parse as an int, otherwise int.Parse
				// throws.
				if(ret.ToString().Length > 0)
					this._cstd_id = int.Parse(ret.ToString());
				command.Connection.Close();
			}
		}

		protected virtual void LoadFromDevice()
		{
		}

		protected virtual void SaveToDevice()
		{
		}

		#endregion

		/// <summary>
		/// Deletes every detail row of a task in one statement. It does nothing if the task has
		/// none.
		/// </summary>
		internal static void DeleteBycstd_configSetTasksID(int cstd_configsettasksid)
		{
			string query = "delete from ConfigSetTasksDetail where cstd_configSetTasksID = @cstd_configSetTasksID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@cstd_configSetTasksID", SqlDbType.Int).Value = cstd_configsettasksid;

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}


		/// <summary>
		/// Returns the task's rows in whatever order the server gives, or an empty list if there
		/// are none. The items are filled through the setters, so each comes back with _Changed
		/// set.
		/// </summary>
		public static List<ConfigSetTaskDetail> GetListBycstd_configSetTasksID(int cstd_configsettasksid)
		{
			List<ConfigSetTaskDetail> list = new List<ConfigSetTaskDetail>();

			string query = "select * from ConfigSetTasksDetail where cstd_configSetTasksID = @cstd_configSetTasksID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@cstd_configSetTasksID", SqlDbType.Int).Value = cstd_configsettasksid;

				command.Connection.Open();
				using(SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// A new item starts at -1 for every id, so any column read that differs
						// from that marks it changed.
						ConfigSetTaskDetail item = new ConfigSetTaskDetail();
						if ( reader["cstd_id"] != DBNull.Value )
							item.cstd_id = (int) reader["cstd_id"];

						if ( reader["cstd_configSetTasksID"] != DBNull.Value )
							item.cstd_configSetTasksID = (int) reader["cstd_configSetTasksID"];

						if ( reader["cstd_printerID"] != DBNull.Value )
							item.cstd_printerID = (int) reader["cstd_printerID"];

						if ( reader["OldValue"] != DBNull.Value )
							item.OldValue = reader["OldValue"].ToString();

						if ( reader["NewValue"] != DBNull.Value )
							item.NewValue = reader["NewValue"].ToString();

						if ( reader["ResponseStatus"] != DBNull.Value )
							item.ResponseStatus = (int) reader["ResponseStatus"];

						if ( reader["ResultStatus"] != DBNull.Value )
							item.ResultStatus = (int) reader["ResultStatus"];

						if ( reader["SnmpErrorStatus"] != DBNull.Value )
							item.SnmpErrorStatus = (int) reader["SnmpErrorStatus"];

						if ( reader["TransactionDate"] != DBNull.Value )
							item.TransactionDate = (DateTime) reader["TransactionDate"];

						if ( reader["DevicePropertyID"] != DBNull.Value )
							item.DevicePropertyID = (int) reader["DevicePropertyID"];

						list.Add(item);
					}
				}
				command.Connection.Close();
			}
			return list;
		}
	}
}
