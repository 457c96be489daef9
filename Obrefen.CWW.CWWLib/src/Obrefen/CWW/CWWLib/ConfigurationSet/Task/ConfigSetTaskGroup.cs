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
	/// One row of ConfigSetTaskGroup, which links a configuration task to a device group. The
	/// defaults of -1 mark an unsaved link.
	/// </summary>
	public  class ConfigSetTaskGroup
	{
		#region Fields

		/// <summary>
		/// Set by any setter whose value changes and never reset, so Save() on a loaded and then
		/// edited object rewrites the row.
		/// </summary>
		protected bool _Changed;
		protected int _ConfigSetTaskGrpID  = -1;
		protected int _ConfigSetTaskID  = -1;
		protected int _GroupID  = -1;
		#endregion

		#region Constructors

		public ConfigSetTaskGroup()
		{
		}

		/// <summary>
		/// Loads the link with this id. If no row exists, the task and group ids stay at -1.
		/// </summary>
		public ConfigSetTaskGroup(int id)
		{
			this._ConfigSetTaskGrpID = id;
			LoadFromDB();
		}

		#endregion

		#region Public Methods and Properties
		public virtual int ConfigSetTaskGrpID
		{
			get { return _ConfigSetTaskGrpID; }
			set
			{
				if(this._ConfigSetTaskGrpID != (int) value)
					this._Changed = true;
				this._ConfigSetTaskGrpID = value;
			}
		}

		public virtual int ConfigSetTaskID
		{
			get { return _ConfigSetTaskID; }
			set
			{
				if(this._ConfigSetTaskID != (int) value)
					this._Changed = true;
				this._ConfigSetTaskID = value;
			}
		}

		public virtual int GroupID
		{
			get { return _GroupID; }
			set
			{
				if(this._GroupID != (int) value)
					this._Changed = true;
				this._GroupID = value;
			}
		}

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
			string query ="select * from ConfigSetTaskGroup where ConfigSetTaskGrpID = @ConfigSetTaskGrpID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@ConfigSetTaskGrpID", SqlDbType.Int).Value= this._ConfigSetTaskGrpID;

				command.Connection.Open();
				using(SqlDataReader reader = command.ExecuteReader())
				{
					if ( reader.Read() )
					{
						if ( reader["ConfigSetTaskGrpID"] != DBNull.Value )
							this._ConfigSetTaskGrpID = (int) reader["ConfigSetTaskGrpID"];

						if ( reader["ConfigSetTaskID"] != DBNull.Value )
							this._ConfigSetTaskID = (int) reader["ConfigSetTaskID"];

						if ( reader["GroupID"] != DBNull.Value )
							this._GroupID = (int) reader["GroupID"];
					}
				}
				command.Connection.Close();
			}
		}

		/// <summary>
		/// Insert when no row has ConfigSetTaskGrpID, otherwise update. With -1 a new row is
		/// inserted and its identity is taken.
		/// </summary>
		protected virtual void SaveToDB()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("if not exists(select ConfigSetTaskGrpID from dbo.ConfigSetTaskGroup where ConfigSetTaskGrpID = @ConfigSetTaskGrpID)");
			sb.AppendLine("BEGIN");
			sb.AppendLine("  INSERT INTO dbo.ConfigSetTaskGroup (");
			sb.AppendLine("ConfigSetTaskID,");
			sb.AppendLine("GroupID");
			sb.AppendLine(") values (");
			sb.AppendLine("@ConfigSetTaskID,");
			sb.AppendLine("@GroupID");
			sb.AppendLine(")");
			sb.AppendLine("END");
			sb.AppendLine("ELSE");
			sb.AppendLine("BEGIN");
			sb.AppendLine("UPDATE dbo.ConfigSetTaskGroup SET ");
			sb.AppendLine("ConfigSetTaskID = @ConfigSetTaskID,");
			sb.AppendLine("GroupID = @GroupID");
			sb.AppendLine("WHERE");
			sb.AppendLine("	ConfigSetTaskGrpID = @ConfigSetTaskGrpID");
			sb.AppendLine("END");
			// After the UPDATE branch this returns NULL, which becomes an empty string, so the id
			// is kept as it is.
			sb.AppendLine("Select @@Identity");
			string _formattedQuery = "";
			// The query text is passed through SecurityCommonDb.FormatString before it is run. The
			// parameter names below must still match.
			SecurityCommonDb.FormatString(out _formattedQuery, sb.ToString(), true);
			using (SqlCommand command = new SqlCommand(_formattedQuery, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@ConfigSetTaskGrpID", SqlDbType.Int).Value = this._ConfigSetTaskGrpID;
				command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = this._ConfigSetTaskID;
				command.Parameters.Add("@GroupID", SqlDbType.Int).Value = this._GroupID;

				command.Connection.Open();
				object ret = command.ExecuteScalar();
				if(ret.ToString().Length > 0)
					this._ConfigSetTaskGrpID = int.Parse(ret.ToString());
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

		internal static void DeleteByConfigSetTaskGrpID(int configsettaskgrpid)
		{
			string query = "delete from ConfigSetTaskGroup where ConfigSetTaskGrpID = @ConfigSetTaskGrpID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@ConfigSetTaskGrpID", SqlDbType.Int).Value = configsettaskgrpid;

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}


		/// <summary>
		/// Removes all group links of one task, for example before the task itself is removed.
		/// </summary>
		internal static void DeleteByConfigSetTaskID(int configsettaskid)
		{
			string query = "delete from ConfigSetTaskGroup where ConfigSetTaskID = @ConfigSetTaskID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configsettaskid;

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}


		/// <summary>
		/// Removes this group from every task that targets it.
		/// </summary>
		internal static void DeleteByGroupID(int groupID)
		{
			string query = "delete from ConfigSetTaskGroup where GroupID = @GroupID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@GroupID", SqlDbType.Int).Value = groupID;

				command.Connection.Open();
				command.ExecuteNonQuery();
				command.Connection.Close();
			}
		}


		/// <summary>
		/// Reads the whole table with no filter, so the cost grows with the number of rows.
		/// </summary>
		public static List<ConfigSetTaskGroup> ListAll()
		{
			List<ConfigSetTaskGroup> list = new List<ConfigSetTaskGroup>();

			string query = "select * from ConfigSetTaskGroup";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Connection.Open();
				using(SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						ConfigSetTaskGroup item = new ConfigSetTaskGroup();
						if ( reader["ConfigSetTaskGrpID"] != DBNull.Value )
							item.ConfigSetTaskGrpID = (int) reader["ConfigSetTaskGrpID"];

						if ( reader["ConfigSetTaskID"] != DBNull.Value )
							item.ConfigSetTaskID = (int) reader["ConfigSetTaskID"];

						if ( reader["GroupID"] != DBNull.Value )
							item.GroupID = (int) reader["GroupID"];

						list.Add(item);
					}
				}
				command.Connection.Close();
			}
			return list;
		}


		/// <summary>
		/// The inner joins drop links whose task or group row is missing. Each row also carries the
		/// group name and the task's two switches used in the filter below.
		/// </summary>
		public static List<ConfigSetTaskGroup> GetListByConfigSetTaskID(int configsettaskid)
		{
            List<ConfigSetTaskGroup> list = new List<ConfigSetTaskGroup>();

            string query = @"SELECT ConfigSetTaskGrpID,ConfigSetTaskID,GroupID,g_groupName,cst_groupsEnabled,cst_filterEnabled FROM ConfigSetTaskGroup 
                             INNER JOIN configSetTasks ON cst_id = ConfigSetTaskID INNER JOIN [group] ON g_groupID = GroupID WHERE ConfigSetTaskID = @ConfigSetTaskID";
            using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
            {
                command.CommandType = CommandType.Text;

                command.Parameters.Add("@ConfigSetTaskID", SqlDbType.Int).Value = configsettaskid;

                command.Connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ConfigSetTaskGroup item = new ConfigSetTaskGroup();
                        if (reader["ConfigSetTaskGrpID"] != DBNull.Value)
                            item.ConfigSetTaskGrpID = (int)reader["ConfigSetTaskGrpID"];

                        if (reader["ConfigSetTaskID"] != DBNull.Value)
                            item.ConfigSetTaskID = (int)reader["ConfigSetTaskID"];

                        if (reader["GroupID"] != DBNull.Value)
                            item.GroupID = (int)reader["GroupID"];

                        // A row is kept when one of these holds: the group is named exactly
                        // "CSTask Expression " (with trailing space) and filtering is on; it is
                        // any other group and groups are on; its name starts with
                        // "Policy_Assign_Group" and groups are on; or filtering is on, which keeps
                        // every group. Example: groups on and filter off keeps every group except
                        // the expression group. Filter on keeps all of them. NULL switch columns
                        // throw on the bool cast.
                        if (!(reader["g_groupName"].ToString() == "CSTask Expression " && (bool)reader["cst_filterEnabled"] == false) &&
                            !(reader["g_groupName"].ToString() != "CSTask Expression " && (bool)reader["cst_groupsEnabled"] == false) || 
                            (reader["g_groupName"].ToString().StartsWith("Policy_Assign_Group") && (bool)reader["cst_groupsEnabled"] == true) || (bool)reader["cst_filterEnabled"] == true)
                            list.Add(item);
                    }
                }
                command.Connection.Close();
            }
            return list;
		}


        /// <summary>
        /// Returns every task link for one group, with no filter by task switches.
        /// </summary>
        public static List<ConfigSetTaskGroup> GetListByGroupID(int groupid)
		{
			List<ConfigSetTaskGroup> list = new List<ConfigSetTaskGroup>();

			string query = "select * from ConfigSetTaskGroup where GroupID = @GroupID";
			using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
			{
				command.CommandType = CommandType.Text;

				command.Parameters.Add("@GroupID", SqlDbType.Int).Value = groupid;

				command.Connection.Open();
				using(SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						ConfigSetTaskGroup item = new ConfigSetTaskGroup();
						if ( reader["ConfigSetTaskGrpID"] != DBNull.Value )
							item.ConfigSetTaskGrpID = (int) reader["ConfigSetTaskGrpID"];

						if ( reader["ConfigSetTaskID"] != DBNull.Value )
							item.ConfigSetTaskID = (int) reader["ConfigSetTaskID"];

						if ( reader["GroupID"] != DBNull.Value )
							item.GroupID = (int) reader["GroupID"];

						list.Add(item);
					}
				}
				command.Connection.Close();
			}
			return list;
		}

        /// <summary>
        /// True only when the group exists and its g_parentGroupID equals 5. A missing group gives
        /// null and returns false.
        /// </summary>
        public static bool IsDefaultHiddenGroup(int groupid)
        {
            bool _ret = false;

            string query = "SELECT g_parentGroupID FROM [group] WHERE g_groupID = @g_groupID";
            using (SqlCommand command = new SqlCommand(query, new SqlConnection(Common.getDSN())))
            {
                command.CommandType = CommandType.Text;

                command.Parameters.Add("@g_groupID", SqlDbType.Int).Value = groupid;

                command.Connection.Open();
                object ret = command.ExecuteScalar();
                // A NULL parent comes back as DBNull, not null, and is skipped, so it also
                // returns false.
                if (ret != null && ret != DBNull.Value)
                    if (Convert.ToInt32(ret) == 5)
                        _ret = true;

                command.Connection.Close();
            }

            return _ret;
        }
	}
}
