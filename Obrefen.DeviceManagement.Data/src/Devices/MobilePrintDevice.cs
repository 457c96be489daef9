using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Data;

namespace Obrefen.DeviceManagement.Data.Devices
{
	[Serializable]
	[DataContract(Name = "_DataMobilePrintDevice")]
	[System.Xml.Serialization.XmlRoot("MobilePrintDevice")]
	public class MobilePrintDevice : IMobilePrintDevice
	{


		#region Class Members
		protected bool _Changed;
		protected Guid _MobilePrintDeviceID;
		/// <summary>
		/// -1 marks a settings object that has no printer assigned, including one read from a row
		/// whose PrinterID is NULL.
		/// </summary>
		protected int _PrinterID = -1;
		protected bool _IsMobilePrint;
		protected string _Alias = "";
		protected string _IncomingEmailAddress = "";
		protected string _OutgoingEmailAddress = "";
		protected Guid _DocumentConversionEngineID;
		protected bool _LoggingEnabled;
		protected bool _EmbedFonts;
		/// <summary>
		/// This is true until the object is filled from a stored row. The Get and List methods set
		/// it to false for each row they return.
		/// </summary>
		protected bool _IsNew = true;
		#endregion
		#region Constructors
		public MobilePrintDevice() {}
		
		
		/// <summary>
		/// This loads the stored row for the id. If none exists, the object keeps the id and IsNew
		/// stays true.
		/// </summary>
		public MobilePrintDevice(Guid mobileprintdeviceid)
		{
			_MobilePrintDeviceID = mobileprintdeviceid;
			this.LoadFromDB();
		}
		#endregion
		#region Public Properties

        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual Guid MobilePrintDeviceID
		{
			get { return _MobilePrintDeviceID; }
			set
			{
				// Once _Changed is true it stays true, and no setter clears it. Each setter only
				// raises the flag when the new value differs from the stored one, so setting a
				// property back to its current value does not mark the object dirty.
				_Changed = !_Changed ? !value.Equals(this._MobilePrintDeviceID) : _Changed;
				_MobilePrintDeviceID = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual int PrinterID
		{
			get { return _PrinterID; }
			set
			{
				_Changed = !_Changed ? !value.Equals(this._PrinterID) : _Changed;
				_PrinterID = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual bool IsMobilePrint
		{
			get { return _IsMobilePrint; }
			set
			{
				_Changed = !_Changed ? !value.Equals(this._IsMobilePrint) : _Changed;
				_IsMobilePrint = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual string Alias
		{
			get { return _Alias; }
			set
			{
				// Changing "a" to null, or null to "a", also marks the object dirty.
				_Changed = !_Changed ? !string.Equals(value, this._Alias) : _Changed;
				_Alias = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual string IncomingEmailAddress
		{
			get { return _IncomingEmailAddress; }
			set
			{
				_Changed = !_Changed ? !string.Equals(value, this._IncomingEmailAddress) : _Changed;
				_IncomingEmailAddress = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual string OutgoingEmailAddress
		{
			get { return _OutgoingEmailAddress; }
			set
			{
				_Changed = !_Changed ? !string.Equals(value, this._OutgoingEmailAddress) : _Changed;
				_OutgoingEmailAddress = value;
			}
		}

        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual Guid DocumentConversionEngineID
		{
			get { return _DocumentConversionEngineID; }
			set
			{
				_Changed = !_Changed ? !value.Equals(this._DocumentConversionEngineID) : _Changed;
				_DocumentConversionEngineID = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual bool LoggingEnabled
		{
			get { return _LoggingEnabled; }
			set
			{
				_Changed = !_Changed ? !value.Equals(this._LoggingEnabled) : _Changed;
				_LoggingEnabled = value;
			}
		}
        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public virtual bool EmbedFonts
		{
			get { return _EmbedFonts; }
			set
			{
				_Changed = !_Changed ? !value.Equals(this._EmbedFonts) : _Changed;
				_EmbedFonts = value;
			}
		}
		#endregion
		#region Public Methods
		protected virtual void LoadFromDB()
		{
			// When no row matches, GetByIdentity returns a blank object with IsNew still true. The
			// copied fields then keep their defaults. _Changed is not touched here, so loading
			// never marks the object dirty.
			MobilePrintDevice d = MobilePrintDevice.GetByIdentity(this._MobilePrintDeviceID);
            this._IsNew = d.IsNew;
			this._MobilePrintDeviceID = d.MobilePrintDeviceID;
			this._PrinterID = d.PrinterID;
			this._IsMobilePrint = d.IsMobilePrint;
			this._Alias = d.Alias;
			this._IncomingEmailAddress = d.IncomingEmailAddress;
			this._OutgoingEmailAddress = d.OutgoingEmailAddress;
			this._DocumentConversionEngineID = d.DocumentConversionEngineID;
			this._LoggingEnabled = d.LoggingEnabled;
			this._EmbedFonts = d.EmbedFonts;
		}
		/// <summary>
		/// This builds an object from the current reader row. Any column that is DBNull keeps the
		/// field default, so PrinterID stays -1, the strings stay "", the Guids stay Guid.Empty and
		/// the flags stay false. Fields are set directly, so _Changed stays false. Callers set
		/// _IsNew themselves.
		/// </summary>
		protected internal static MobilePrintDevice SetFromDataReader(IDataReader dr)
        {
			MobilePrintDevice d = new MobilePrintDevice();
			if (dr["MobilePrintDeviceID"] != System.DBNull.Value)
			{
				// These casts assume the column types are uniqueidentifier, int and bit. A
				// different column type throws InvalidCastException.
				d._MobilePrintDeviceID = (System.Guid)dr["MobilePrintDeviceID"];
			}
			if (dr["PrinterID"] != System.DBNull.Value)
			{
				d._PrinterID = (System.Int32)dr["PrinterID"];
			}
			if (dr["IsMobilePrint"] != System.DBNull.Value)
			{
				d._IsMobilePrint = (System.Boolean)dr["IsMobilePrint"];
			}
			if (dr["Alias"] != System.DBNull.Value)
			{
				d._Alias = dr["Alias"].ToString();
			}
			if (dr["IncomingEmailAddress"] != System.DBNull.Value)
			{
				d._IncomingEmailAddress = dr["IncomingEmailAddress"].ToString();
			}
			if (dr["OutgoingEmailAddress"] != System.DBNull.Value)
			{
				d._OutgoingEmailAddress = dr["OutgoingEmailAddress"].ToString();
			}
			if (dr["DocumentConversionEngineID"] != System.DBNull.Value)
			{
				d._DocumentConversionEngineID = (System.Guid)dr["DocumentConversionEngineID"];
			}
			if (dr["LoggingEnabled"] != System.DBNull.Value)
			{
				d._LoggingEnabled = (System.Boolean)dr["LoggingEnabled"];
			}
			if (dr["EmbedFonts"] != System.DBNull.Value)
			{
				d._EmbedFonts = (System.Boolean)dr["EmbedFonts"];
			}
			return d;
		}



		/// <summary>
		/// Save does not change IsNew or _Changed. After a write the same object still reports the
		/// state it had before saving.
		/// </summary>
		public virtual void Save()
		{
				// Only a changed object is written. An object whose fields were only set directly,
				// as LoadFromDB and SetFromDataReader do, is not written until a property setter
				// sees a different value. That includes a fresh object that still holds only its
				// defaults.
				if (_Changed)
				{
					SaveToDB(this);
				}
		}


		
		/// <summary>
		/// This is static and writes whichever object it is given, whatever its _Changed or IsNew
		/// state. The row is identified only by MobilePrintDeviceID.
		/// </summary>
		protected internal static void SaveToDB(MobilePrintDevice mobileprintdevice)
		{
			DbProviderFactory dbFractory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool found = false;
			// With the compact provider, a separate count query decides beforehand whether to
			// update or insert. Other providers make that choice inside the single batch built
			// further down.
			if (dbFractory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection connection = dbFractory.CreateConnection())
				{
					connection.ConnectionString = connectionString;
					using (IDbCommand command = connection.CreateCommand())
					{
						command.CommandText = "select COUNT([MobilePrintDeviceID]) As CNT from [MobilePrintDevice] where [MobilePrintDeviceID] = @MobilePrintDeviceID";
						command.CommandType = CommandType.Text;
						IDbDataParameter param;
						param = command.CreateParameter();
						param.ParameterName = "@MobilePrintDeviceID";
						param.Value = mobileprintdevice.MobilePrintDeviceID;
						command.Parameters.Add(param);
						command.Connection.Open();
						using (IDataReader dr = command.ExecuteReader())
						{
							while (dr.Read())
							{
								// found becomes true for any count above zero. Zero rows, or a
								// null count row, leave it false, and an insert follows.
								if (Convert.ToInt32(dr["CNT"]) > 0)
								{
									found = true;
								}
							}
						}
						command.Connection.Close();
					}
				}
			}
			System.Text.StringBuilder insertSQL = new System.Text.StringBuilder();
			System.Text.StringBuilder updateSQL = new System.Text.StringBuilder();
			System.Text.StringBuilder mySQL = new System.Text.StringBuilder();
			insertSQL.AppendLine("INSERT INTO [MobilePrintDevice] (");
			insertSQL.AppendLine("[MobilePrintDeviceID],");
			insertSQL.AppendLine("[PrinterID],");
			insertSQL.AppendLine("[IsMobilePrint],");
			insertSQL.AppendLine("[Alias],");
			insertSQL.AppendLine("[IncomingEmailAddress],");
			insertSQL.AppendLine("[OutgoingEmailAddress],");
			insertSQL.AppendLine("[DocumentConversionEngineID],");
			insertSQL.AppendLine("[LoggingEnabled],");
			insertSQL.AppendLine("[EmbedFonts]");
			insertSQL.AppendLine(") values (");
			insertSQL.AppendLine("@MobilePrintDeviceID,");
			insertSQL.AppendLine("@PrinterID,");
			insertSQL.AppendLine("@IsMobilePrint,");
			insertSQL.AppendLine("@Alias,");
			insertSQL.AppendLine("@IncomingEmailAddress,");
			insertSQL.AppendLine("@OutgoingEmailAddress,");
			insertSQL.AppendLine("@DocumentConversionEngineID,");
			insertSQL.AppendLine("@LoggingEnabled,");
			insertSQL.AppendLine("@EmbedFonts");
			insertSQL.AppendLine(")");
			updateSQL.AppendLine("UPDATE [MobilePrintDevice] SET ");
			// Setting the key to itself leaves the row where it is. The WHERE clause uses the same
			// parameter value.
			updateSQL.AppendLine("[MobilePrintDeviceID] = @MobilePrintDeviceID,");
			updateSQL.AppendLine("[PrinterID] = @PrinterID,");
			updateSQL.AppendLine("[IsMobilePrint] = @IsMobilePrint,");
			updateSQL.AppendLine("[Alias] = @Alias,");
			updateSQL.AppendLine("[IncomingEmailAddress] = @IncomingEmailAddress,");
			updateSQL.AppendLine("[OutgoingEmailAddress] = @OutgoingEmailAddress,");
			updateSQL.AppendLine("[DocumentConversionEngineID] = @DocumentConversionEngineID,");
			updateSQL.AppendLine("[LoggingEnabled] = @LoggingEnabled,");
			updateSQL.AppendLine("[EmbedFonts] = @EmbedFonts");
			updateSQL.AppendLine("WHERE");
			updateSQL.AppendLine("[MobilePrintDeviceID] = @MobilePrintDeviceID");
			// found is only computed for the compact provider, so it is read only in that branch.
			if (dbFractory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (found == true)
				{
					mySQL.AppendLine(updateSQL.ToString());
				}
				else
				{ 
					mySQL.AppendLine(insertSQL.ToString());
				}
			}
			else 
			{
				// The batch inserts when no row has this id and otherwise updates that row. Both
				// statements share the same parameter set, which is added once below.
				mySQL.AppendLine("if not exists(select [MobilePrintDeviceID] from [MobilePrintDevice] where [MobilePrintDeviceID] = @MobilePrintDeviceID)");
				mySQL.AppendLine("BEGIN");
				mySQL.AppendLine(insertSQL.ToString());
				mySQL.AppendLine("END");
				mySQL.AppendLine("ELSE");
				mySQL.AppendLine("BEGIN");
				mySQL.AppendLine(updateSQL.ToString());
				mySQL.AppendLine("END");
			}
			string myCmd = "";
			SecurityCommonDMData.FormatString(out myCmd, mySQL.ToString(), true);
			using (IDbConnection connection = dbFractory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = myCmd;
					command.CommandType = CommandType.Text;
                        IDbDataParameter param = command.CreateParameter();
						param.ParameterName = "@MobilePrintDeviceID";
						param.Value = mobileprintdevice.MobilePrintDeviceID;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@PrinterID";
						param.Value = mobileprintdevice.PrinterID;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@IsMobilePrint";
						param.Value = mobileprintdevice.IsMobilePrint;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@Alias";
						// Alias and both addresses are passed as they are. Values read back from
						// NULL columns are "" rather than null, because the reader leaves the
						// defaults in place.
						param.Value = mobileprintdevice.Alias;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@IncomingEmailAddress";
						param.Value = mobileprintdevice.IncomingEmailAddress;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@OutgoingEmailAddress";
						param.Value = mobileprintdevice.OutgoingEmailAddress;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@DocumentConversionEngineID";
						// An empty engine id is stored as NULL. Reading NULL back leaves the field
						// at Guid.Empty, so the value survives a round trip: Guid.Empty saves as
						// NULL and loads as Guid.Empty again.
						param.Value = mobileprintdevice.DocumentConversionEngineID == Guid.Empty ? DBNull.Value : (object)mobileprintdevice.DocumentConversionEngineID;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@LoggingEnabled";
						param.Value = mobileprintdevice.LoggingEnabled;
						command.Parameters.Add(param);
                        param = command.CreateParameter();
						param.ParameterName = "@EmbedFonts";
						param.Value = mobileprintdevice.EmbedFonts;
						command.Parameters.Add(param);
					// The connection is opened only after every parameter has been added. The
					// using blocks dispose the connection and the command even when
					// ExecuteNonQuery throws.
					command.Connection.Open();
					command.ExecuteNonQuery();
					command.Connection.Close();
				}
			}
		}
		#endregion
		#region Static Methods
		/// <summary>
		/// This returns every stored row, each marked as not new. An empty table gives an empty
		/// list, not null.
		/// </summary>
		public static List<MobilePrintDevice> ListAll()
		{
			List<MobilePrintDevice> ret = new List<MobilePrintDevice>();
			DbProviderFactory dbFractory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			using (IDbConnection connection = dbFractory.CreateConnection())
			{
				connection.ConnectionString = connectionString;
				using (IDbCommand command = connection.CreateCommand())
				{
					command.CommandText = "select * from [MobilePrintDevice]";
					command.CommandType = CommandType.Text;
					command.Connection.Open();
					using (IDataReader dr = command.ExecuteReader())
					{
						while (dr.Read())
						{
							MobilePrintDevice d = MobilePrintDevice.SetFromDataReader(dr);
							d._IsNew = false;
							ret.Add(d);
						}
					}
					command.Connection.Close();
				}
			}
			return ret;
		}

        /// <summary>
        /// The id is assigned through the property, so the placeholder returned for a missing row
        /// has _Changed true whenever the id is not Guid.Empty. Saving that placeholder would then
        /// insert it. If several rows match, the last one read is returned.
        /// </summary>
        public static MobilePrintDevice GetByIdentity(Guid mobileprintdeviceid) {
            DbProviderFactory dbFractory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            MobilePrintDevice ret = new MobilePrintDevice();
            ret.MobilePrintDeviceID = mobileprintdeviceid;
            using (IDbConnection connection = dbFractory.CreateConnection()) {
                connection.ConnectionString = connectionString;
                using (IDbCommand command = connection.CreateCommand()) {
                    command.CommandText = "select * from [MobilePrintDevice] where [MobilePrintDeviceID] = @MobilePrintDeviceID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = command.CreateParameter();
                    param.ParameterName = "@MobilePrintDeviceID";
                    param.Value = mobileprintdeviceid;
                    command.Parameters.Add(param);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader()) {
                        while (dr.Read()) {
                            ret = MobilePrintDevice.SetFromDataReader(dr);
                            ret._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return ret;
        }
        /// <summary>
        /// This has the same query and the same result rules as GetByIdentity.
        /// </summary>
        public static MobilePrintDevice GetByMobilePrintDeviceID(Guid mobileprintdeviceid) {
            DbProviderFactory dbFractory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            MobilePrintDevice ret = new MobilePrintDevice();
            ret.MobilePrintDeviceID = mobileprintdeviceid;
            using (IDbConnection connection = dbFractory.CreateConnection()) {
                connection.ConnectionString = connectionString;
                using (IDbCommand command = connection.CreateCommand()) {
                    command.CommandText = "select * from [MobilePrintDevice] where [MobilePrintDeviceID] = @MobilePrintDeviceID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = command.CreateParameter();
                    param.ParameterName = "@MobilePrintDeviceID";
                    param.Value = mobileprintdeviceid;
                    command.Parameters.Add(param);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader()) {
                        while (dr.Read()) {
                            ret = MobilePrintDevice.SetFromDataReader(dr);
                            ret._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return ret;
        }
        /// <summary>
        /// When no row matches, the result carries the requested PrinterID with IsNew true, and
        /// _Changed is true unless printerid is -1. If several rows share the printer, the last one
        /// read wins, and the order is whatever the database returns.
        /// </summary>
        public static MobilePrintDevice GetByPrinterID(int printerid) {
            DbProviderFactory dbFractory = DBManager.Instance.ProviderFactory;
            string connectionString = DBManager.Instance.ConnectionString;
            MobilePrintDevice ret = new MobilePrintDevice();
            ret.PrinterID = printerid;
            using (IDbConnection connection = dbFractory.CreateConnection()) {
                connection.ConnectionString = connectionString;
                using (IDbCommand command = connection.CreateCommand()) {
                    command.CommandText = "select * from [MobilePrintDevice] where [PrinterID] = @PrinterID";
                    command.CommandType = CommandType.Text;
                    IDbDataParameter param;
                    param = command.CreateParameter();
                    param.ParameterName = "@PrinterID";
                    param.Value = printerid;
                    command.Parameters.Add(param);
                    command.Connection.Open();
                    using (IDataReader dr = command.ExecuteReader()) {
                        while (dr.Read()) {
                            ret = MobilePrintDevice.SetFromDataReader(dr);
                            ret._IsNew = false;
                        }
                    }
                    command.Connection.Close();
                }
            }
            return ret;
        }

        #endregion
    }
}
