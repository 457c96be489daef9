using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// Serialized both by DataContract (under the contract name "_DataConfigSet") and as XML, where
	/// every ID and cs_ field becomes an attribute of the ConfigSet element.
	/// </summary>
	[DataContract(Name = "_DataConfigSet")]
	[XmlRoot("ConfigSet")]
	[Serializable()]
	public class ConfigSet : ConfigSetBase, IConfigSet
	{
		// Fields ===============================================
		protected bool _Changed;
		/// <summary>
		/// Stays true until a database read finds a matching row; the Get methods and LoadFromDB
		/// copy that state.
		/// </summary>
		protected bool _IsNew = true;

		protected Guid _ConfigSetID;
		protected Guid _IdentityID;
		protected Guid _AssetID;
		protected Guid _DefaultID;
		protected Guid _ProtocolID;
		protected Guid _ScanServicesID;
		protected Guid _SecurityID;
		protected Guid _JobAccountingID;
		protected Guid _OtherID;

		protected bool _cs_active = false;
		/// <summary>
		/// -1 marks "not set"; for cs_types, Save writes DB NULL in its place.
		/// </summary>
		protected int _cs_configsetID = -1;
		protected int _cs_types = -1;
		
		// Constructors ========================================
		public ConfigSet()
		{
		}

		/// <summary>
		/// Loads immediately; if no row matches, the object keeps this ID, stays IsNew, and all
		/// other fields stay at their defaults.
		/// </summary>
		public ConfigSet(Guid configsetid)
		{
			this._ConfigSetID = configsetid;
			this.LoadFromDB();
		}

		public ConfigSet(int policyID)
		{
			PolicyID = policyID;
		}

		[DataMember]
		public virtual bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
		
		[DataMember]
		[XmlAttribute()]
		public virtual Guid ConfigSetID
		{
			get
			{
				return this._ConfigSetID;
			}
			set
			{
				// _Changed latches: once true it stays true, even if a later assignment restores
				// the original value. Assigning an equal value never sets it.
				this._Changed = !this._Changed ? !value.Equals(this._ConfigSetID) : this._Changed;
				this._ConfigSetID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid IdentityID
		{
			get
			{
				return this._IdentityID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._IdentityID) : this._Changed;
				this._IdentityID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid AssetID
		{
			get
			{
				return this._AssetID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._AssetID) : this._Changed;
				this._AssetID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid DefaultID
		{
			get
			{
				return this._DefaultID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._DefaultID) : this._Changed;
				this._DefaultID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid ProtocolID
		{
			get
			{
				return this._ProtocolID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._ProtocolID) : this._Changed;
				this._ProtocolID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid ScanServicesID
		{
			get
			{
				return this._ScanServicesID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._ScanServicesID) : this._Changed;
				this._ScanServicesID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid SecurityID
		{
			get
			{
				return this._SecurityID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._SecurityID) : this._Changed;
				this._SecurityID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid JobAccountingID
		{
			get
			{
				return this._JobAccountingID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._JobAccountingID) : this._Changed;
				this._JobAccountingID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual Guid OtherID
		{
			get
			{
				return this._OtherID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._OtherID) : this._Changed;
				this._OtherID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual bool cs_active
		{
			get
			{
				return this._cs_active;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._cs_active) : this._Changed;
				this._cs_active = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual int cs_configsetID
		{
			get
			{
				return this._cs_configsetID;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._cs_configsetID) : this._Changed;
				this._cs_configsetID = value;
			}
		}

		[DataMember]
		[XmlAttribute()]
		public virtual int cs_types
		{
			get
			{
				return this._cs_types;
			}
			set
			{
				this._Changed = !this._Changed ? !value.Equals(this._cs_types) : this._Changed;
				this._cs_types = value;
			}
		}
		
		

		//=======================================================
		// Methods
		//=======================================================

		//-------------------------------------------------------
		//   Load Database values
		//-------------------------------------------------------
		protected virtual void LoadFromDB()
		{
			// Fields are copied into backing fields directly, so loading does not raise _Changed.
			ConfigSet newobj = GetByIdentity(_ConfigSetID);
			this._IsNew = newobj.IsNew;
			this._ConfigSetID = newobj.ConfigSetID;
			this._IdentityID = newobj.IdentityID;
			this._AssetID = newobj.AssetID;
			this._DefaultID = newobj.DefaultID;
			this._ProtocolID = newobj.ProtocolID;
			this._ScanServicesID = newobj.ScanServicesID;
			this._SecurityID = newobj.SecurityID;
			this._JobAccountingID = newobj.JobAccountingID;
			this._OtherID = newobj.OtherID;
			this._cs_active = newobj.cs_active;
			this._cs_configsetID = newobj.cs_configsetID;
			this._cs_types = newobj.cs_types;			
		}
		
		//=======================================================
		// New from data reader
		//=======================================================
		protected internal static ConfigSet SetFromDataReader(IDataReader dr)
		{
			ConfigSet obj = new ConfigSet();
			Guid tmpguid;
			if (dr["ConfigSetID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["ConfigSetID"].ToString()))
				{
					obj._ConfigSetID = tmpguid;
				}
			}

			if (dr["IdentityID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["IdentityID"].ToString()))
				{
					obj._IdentityID = tmpguid;
				}
			}

			if (dr["AssetID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["AssetID"].ToString()))
				{
					obj._AssetID = tmpguid;
				}
			}

			if (dr["DefaultID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["DefaultID"].ToString()))
				{
					obj._DefaultID = tmpguid;
				}
			}

			if (dr["ProtocolID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["ProtocolID"].ToString()))
				{
					obj._ProtocolID = tmpguid;
				}
			}

			if (dr["ScanServicesID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["ScanServicesID"].ToString()))
				{
					obj._ScanServicesID = tmpguid;
				}
			}

			if (dr["SecurityID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["SecurityID"].ToString()))
				{
					obj._SecurityID = tmpguid;
				}
			}

			if (dr["JobAccountingID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["JobAccountingID"].ToString()))
				{
					obj._JobAccountingID = tmpguid;
				}
			}

			if (dr["OtherID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpguid, dr["OtherID"].ToString()))
				{
					obj._OtherID = tmpguid;
				}
			}

			bool tmpbool;
			if (dr["cs_active"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpbool, dr["cs_active"].ToString()))
				{
					obj._cs_active = tmpbool;
				}
			}

			int tmpint;
			if (dr["cs_configsetID"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpint, dr["cs_configsetID"].ToString()))
				{
					obj._cs_configsetID = tmpint;
				}
			}

			if (dr["cs_types"] != DBNull.Value)
			{
				if (SecurityCommonDb.ValidateDatabaseValue(out tmpint, dr["cs_types"].ToString()))
				{
					obj._cs_types = tmpint;
				}
			}
			
			return obj;
		}

		/// <summary>
		/// Does nothing unless a property setter recorded a change. Objects filled only from the
		/// database have _Changed false, so they are not written back until a property is assigned.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
			{
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB(this);
			}
		}


		//=======================================================
		// Save NewConfigurationSet table
		//=======================================================
		protected internal static void SaveToDB(ConfigSet configset)
		{
			DbProviderFactory dbFactory = Common.GetFactoryProvider();
			string DataSource = Common.getDSN();
			
			bool insertit = false;
			// The provider is recognised by the factory's type name string, so a differently named
			// CE provider would take the T-SQL path.
			if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection conn = dbFactory.CreateConnection())
				{
					conn.ConnectionString = DataSource;
					using (IDbCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = "select COUNT([ConfigSetID]) As CNT from [NewConfigurationSet] where [ConfigSetID] = @ConfigSetID";
						cmd.CommandType = CommandType.Text;
						IDbDataParameter tmpparam = cmd.CreateParameter();
						tmpparam.ParameterName = "@ConfigSetID";
						tmpparam.Value = configset.ConfigSetID;
						cmd.Parameters.Add(tmpparam);
						cmd.Connection.Open();
						using(IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								// Despite its name, insertit being true means the row already
								// exists, and it selects the UPDATE below.
								if(Convert.ToInt32(dr["CNT"])>0)
									insertit = true;
							}
						}
						cmd.Connection.Close();
					}
				}
			}

			StringBuilder insert_SQL = new StringBuilder();
			StringBuilder update_SQL = new StringBuilder();
			StringBuilder SQL = new StringBuilder();
			insert_SQL.AppendLine("INSERT INTO [NewConfigurationSet] (");
			insert_SQL.AppendLine("[ConfigSetID],");
			insert_SQL.AppendLine("[IdentityID],");
			insert_SQL.AppendLine("[AssetID],");
			insert_SQL.AppendLine("[DefaultID],");
			insert_SQL.AppendLine("[ProtocolID],");
			insert_SQL.AppendLine("[ScanServicesID],");
			insert_SQL.AppendLine("[SecurityID],");
			insert_SQL.AppendLine("[JobAccountingID],");
			insert_SQL.AppendLine("[OtherID],");
			// cs_active and cs_configsetID are absent from both statements, so Save never persists
			// them even though loading reads them.
			insert_SQL.AppendLine("[cs_types]");
			insert_SQL.AppendLine(") values (");
			insert_SQL.AppendLine("@ConfigSetID,");
			insert_SQL.AppendLine("@IdentityID,");
			insert_SQL.AppendLine("@AssetID,");
			insert_SQL.AppendLine("@DefaultID,");
			insert_SQL.AppendLine("@ProtocolID,");
			insert_SQL.AppendLine("@ScanServicesID,");
			insert_SQL.AppendLine("@SecurityID,");
			insert_SQL.AppendLine("@JobAccountingID,");
			insert_SQL.AppendLine("@OtherID,");
			insert_SQL.AppendLine("@cs_types");
			insert_SQL.AppendLine(")");

			update_SQL.AppendLine("UPDATE [NewConfigurationSet] SET ");
			update_SQL.AppendLine("[ConfigSetID] = @ConfigSetID,");
			update_SQL.AppendLine("[IdentityID] = @IdentityID,");
			update_SQL.AppendLine("[AssetID] = @AssetID,");
			update_SQL.AppendLine("[DefaultID] = @DefaultID,");
			update_SQL.AppendLine("[ProtocolID] = @ProtocolID,");
			update_SQL.AppendLine("[ScanServicesID] = @ScanServicesID,");
			update_SQL.AppendLine("[SecurityID] = @SecurityID,");
			update_SQL.AppendLine("[JobAccountingID] = @JobAccountingID,");
			update_SQL.AppendLine("[OtherID] = @OtherID,");
			update_SQL.AppendLine("[cs_types] = @cs_types");
			update_SQL.AppendLine("WHERE");
			update_SQL.AppendLine("[ConfigSetID] = @ConfigSetID");

			if (dbFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (insertit)
				{
					SQL.AppendLine(update_SQL.ToString());
				}
				else
				{
					SQL.AppendLine(insert_SQL.ToString());
				}
			}
			else
			{
				// The existence check and the write go out in one batch. The other path uses two
				// separate connections with no transaction between the count and the write.
				SQL.AppendLine("if not exists(select [ConfigSetID] from [NewConfigurationSet] where [ConfigSetID] = @ConfigSetID)");
				SQL.AppendLine("BEGIN");
				SQL.AppendLine(insert_SQL.ToString());
				SQL.AppendLine("END");
				SQL.AppendLine("ELSE");
				SQL.AppendLine("BEGIN");
				SQL.AppendLine(update_SQL.ToString());
				SQL.AppendLine("END");
			}

			string sqlcommand = "";
			// The command text is formatted before execution, and the @ parameters it contains
			// must keep the names added below.
			MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out sqlcommand, SQL.ToString(), true, new string[] { });
			using (IDbConnection conn = dbFactory.CreateConnection())
			{
				conn.ConnectionString = DataSource;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = sqlcommand;
					cmd.CommandType = CommandType.Text;

					IDbDataParameter tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@ConfigSetID";
					tmpparam.Value = configset.ConfigSetID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@IdentityID";
					tmpparam.Value = configset.IdentityID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@AssetID";
					tmpparam.Value = configset.AssetID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@DefaultID";
					tmpparam.Value = configset.DefaultID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@ProtocolID";
					tmpparam.Value = configset.ProtocolID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@ScanServicesID";
					tmpparam.Value = configset.ScanServicesID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@SecurityID";
					tmpparam.Value = configset.SecurityID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@JobAccountingID";
					tmpparam.Value = configset.JobAccountingID;
					cmd.Parameters.Add(tmpparam);

					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@OtherID";
					tmpparam.Value = configset.OtherID;
					cmd.Parameters.Add(tmpparam);
					
					tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@cs_types";
					// -1 is the "unset" sentinel and is stored as NULL, which SetFromDataReader
					// skips, so the value reads back as -1.
					tmpparam.Value = (configset.cs_types == -1)?DBNull.Value:(object)configset.cs_types;
					cmd.Parameters.Add(tmpparam);

					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		protected virtual void LoadFromDevice() { }
		protected virtual void SaveToDevice() { }

		//=======================================================
		// List by cs_configsetID
		//=======================================================
		public static List<ConfigSet> GetListBycs_configsetID(int cs_configsetid)
		{
			List<ConfigSet> list = new List<ConfigSet>();
			DbProviderFactory dbFactory = Common.GetFactoryProvider();
			string DataSource = Common.getDSN();

			using (IDbConnection conn = dbFactory.CreateConnection())
			{
				conn.ConnectionString = DataSource;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [NewConfigurationSet] where [cs_configsetID] = @cs_configsetID";
					IDbDataParameter tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@cs_configsetID";
					tmpparam.Value = cs_configsetid;
					cmd.Parameters.Add(tmpparam);
					cmd.CommandType = CommandType.Text;
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							ConfigSet tmpconfigset = ConfigSet.SetFromDataReader(dr);
							tmpconfigset._IsNew = false;
							list.Add(tmpconfigset);
						}
					}
					cmd.Connection.Close();
				}
			}
			
			return list;
		}

		//=======================================================
		// Load by indentity
		//=======================================================
		public static ConfigSet GetByIdentity(Guid configsetid)
		{
			DbProviderFactory dbFactory = Common.GetFactoryProvider();
			string DataSource = Common.getDSN();
			// Going through the setter sets _Changed on the placeholder when the ID is non-empty,
			// so saving that placeholder would insert a row.
			ConfigSet configset = new ConfigSet();
			configset.ConfigSetID = configsetid;

			using (IDbConnection conn = dbFactory.CreateConnection())
			{
				conn.ConnectionString = DataSource;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [NewConfigurationSet] where [ConfigSetID] = @ConfigSetID";
					cmd.CommandType = CommandType.Text;
					IDbDataParameter tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@ConfigSetID";
					tmpparam.Value = configsetid;
					cmd.Parameters.Add(tmpparam);
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							configset = ConfigSet.SetFromDataReader(dr);
							configset._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return configset;
		}

		/// <summary>
		/// Works like GetByIdentity but matches on cs_types: when several rows share a type, only
		/// the last one read is returned.
		/// </summary>
		public static ConfigSet GetBycs_types(int cs_types)
		{
			DbProviderFactory dbFactory = Common.GetFactoryProvider();
			string DataSource = Common.getDSN();
			ConfigSet configset = new ConfigSet();
			configset.cs_types = cs_types;
			using (IDbConnection conn = dbFactory.CreateConnection())
			{
				conn.ConnectionString = DataSource;
				using (IDbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "select * from [NewConfigurationSet] where [cs_types] = @cs_types";
					cmd.CommandType = CommandType.Text;
					IDbDataParameter tmpparam = cmd.CreateParameter();
					tmpparam.ParameterName = "@cs_types";
					tmpparam.Value = cs_types;
					cmd.Parameters.Add(tmpparam);
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							configset = ConfigSet.SetFromDataReader(dr);
							configset._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return configset;
		}
	}
}
