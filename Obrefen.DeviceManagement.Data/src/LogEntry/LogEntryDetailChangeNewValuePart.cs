using System.Collections.Generic;
using System.Text;
using System.Data;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
		/// <summary>
		/// Implements the <see cref="ILogEntryDetailChangeNewValuePart">ILogEntryDetailChangeNewValuePart</see> interface.
		///	</summary>
		/// <remarks>
		///This is a non abstract class that might be instantiated. Specially useful for the backing of a Grid.<br/>
		/// Table: LogEntryDetailChangeNewValuePart
		///</remarks>
		[System.Runtime.Serialization.DataContract(Name = "_DataLogEntryDetailChangeNewValuePart")]
		[System.Serializable]
		public class LogEntryDetailChangeNewValuePart: ILogEntryDetailChangeNewValuePart {
#region Private variables
			/// <summary>
			/// This flag is sticky. It only ever goes from false to true through the setters, and
			/// nothing here resets it, so each Save after the first change writes the row again.
			/// </summary>
			protected bool _Changed = false;
			protected System.Guid _LogEntryDetailChangeNewValuePartID;
			protected System.Guid _LogEntryDetailChangeNewValueID;
			protected bool _IsNew = true;
			/// <summary>
			/// -1 marks an OrderIndex or ValueType that was never set or was NULL in the database.
			/// </summary>
			protected int _OrderIndex = -1;
			protected int _ValueType = -1;
			protected string _Value = "";
#endregion
#region Constructors
			/// <summary>
			/// Constructor, takes no arguments, all properties are defaulted
			/// </summary>
			public LogEntryDetailChangeNewValuePart() {
			}
			/// <param name="logentrydetailchangenewvaluepartid">LogEntryDetailChangeNewValuePartID (PK)</param>
			public LogEntryDetailChangeNewValuePart(System.Guid logentrydetailchangenewvaluepartid) {
				// The field is set directly, so _Changed stays false after the load. The part
				// saves only after a property is assigned a different value.
				_LogEntryDetailChangeNewValuePartID = logentrydetailchangenewvaluepartid;
				LoadFromDB();
			}
#endregion
#region Public Properties
			#region IsNew
			[System.Runtime.Serialization.DataMember]
			public virtual bool IsNew {
				get { return _IsNew; }
				set { _IsNew = value; }
			}
			#endregion
			#region LogEntryDetailChangeNewValuePartID
			[System.Runtime.Serialization.DataMember]
			public virtual System.Guid LogEntryDetailChangeNewValuePartID {
				get { return _LogEntryDetailChangeNewValuePartID; }
				set {
					// Assigning the current Guid again leaves the flag as it is.
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_LogEntryDetailChangeNewValuePartID);
					_LogEntryDetailChangeNewValuePartID = value;
				}
			}
			#endregion
			#region LogEntryDetailChangeNewValueID
			[System.Runtime.Serialization.DataMember]
			public virtual System.Guid LogEntryDetailChangeNewValueID {
				get { return _LogEntryDetailChangeNewValueID; }
				set {
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_LogEntryDetailChangeNewValueID);
					_LogEntryDetailChangeNewValueID = value;
				}
			}
			#endregion
			#region OrderIndex
			[System.Runtime.Serialization.DataMember]
			public virtual int OrderIndex {
				get { return _OrderIndex; }
				set {
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_OrderIndex);
					_OrderIndex = value;
				}
			}
			#endregion
			#region ValueType
			[System.Runtime.Serialization.DataMember]
			public virtual int ValueType {
				get { return _ValueType; }
				set {
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_ValueType);
					_ValueType = value;
				}
			}
			#endregion
			#region Value
			[System.Runtime.Serialization.DataMember]
			public virtual string Value {
				get { return _Value; }
				set {
					// The strings are compared with the static string.Equals, so null may be
					// assigned. Assigning an equal string does not mark the part changed.
					_Changed = (_Changed == true) ? _Changed : !string.Equals(value, _Value);
					_Value = value;
				}
			}
			#endregion
#endregion
#region Public Methods
			/// <summary>
			/// Refreshes the current instance with the LogEntryDetailChangeNewValuePart Type in the database.
			/// </summary>
			/// <remarks>
			/// The refresh is done based on the value of the PrimaryKey identified for the current instance.
			/// The properties are updated with the values in the database.
			/// </remarks>
			protected virtual void LoadFromDB() {
				// A missing row yields a blank instance with only the key set. IsNew then stays
				// true, and the other fields take the defaults "", -1 and Guid.Empty.
				LogEntryDetailChangeNewValuePart _tmp = LogEntryDetailChangeNewValuePart.GetByIdentity(_LogEntryDetailChangeNewValuePartID);
				// _Changed is left alone, so a part built by the constructor is unchanged after
				// the load.
				_IsNew = _tmp.IsNew;
				_LogEntryDetailChangeNewValuePartID = _tmp.LogEntryDetailChangeNewValuePartID;
				_LogEntryDetailChangeNewValueID = _tmp.LogEntryDetailChangeNewValueID;
				_OrderIndex = _tmp.OrderIndex;
				_ValueType = _tmp.ValueType;
				_Value = _tmp.Value;
			}
			/// <summary>
			/// Returns a typed <see cref="LogEntryDetailChangeNewValuePart"/> from the gives DataReader.
			/// </summary>
			/// <remarks>
			/// The convenience <see cref="SetFromDataReader"/> method returns a new instance that is initialized from the given <see cref="IDataReader"/>.
			/// </remarks>
			/// <param name="dr">The datareader that contains LogEntryDetailChangeNewValuePart type Data.</param>
			/// <returns>An instance of <see cref="LogEntryDetailChangeNewValuePart"/></returns>
			protected internal static LogEntryDetailChangeNewValuePart SetFromDataReader(IDataReader dr) {
				// The fields are filled directly, bypassing the setters, so a part read from the
				// database starts unchanged. DBNull columns keep the defaults.
				LogEntryDetailChangeNewValuePart _logentrydetailchangenewvaluepart = new LogEntryDetailChangeNewValuePart();
				if (dr["LogEntryDetailChangeNewValuePartID"] != System.DBNull.Value)
					_logentrydetailchangenewvaluepart._LogEntryDetailChangeNewValuePartID = (System.Guid)dr["LogEntryDetailChangeNewValuePartID"];
				if (dr["LogEntryDetailChangeNewValueID"] != System.DBNull.Value)
					_logentrydetailchangenewvaluepart._LogEntryDetailChangeNewValueID = (System.Guid)dr["LogEntryDetailChangeNewValueID"];
				if (dr["OrderIndex"] != System.DBNull.Value)
					_logentrydetailchangenewvaluepart._OrderIndex = (int)dr["OrderIndex"];
				if (dr["ValueType"] != System.DBNull.Value)
					_logentrydetailchangenewvaluepart._ValueType = (int)dr["ValueType"];
				if (dr["Value"] != System.DBNull.Value)
					_logentrydetailchangenewvaluepart._Value = dr["Value"].ToString();
				return _logentrydetailchangenewvaluepart;
			}
			/// <summary>
			/// Saves the current instance of LogEntryDetailChangeNewValuePart Type.
			/// </summary>
			/// <remarks>
			/// This is the convenience method to <see cref="SaveToDB">commit</see> the changes onto an existing row.
			/// </remarks>
			public virtual void Save() {
				// Without a property change nothing is sent, including for new parts that still
				// hold only their defaults.
				if (_Changed == true)
					SaveToDB(this);
			}
			/// <summary>
			/// Helper method that inserts the row or commits the changes onto an existing row.
			/// </summary>
			/// <remarks>
			/// Used by the instance method Save();
			/// </remarks>
			/// <param name="logentrydetailchangenewvaluepart">The instance of the <see cref="LogEntryDetailChangeNewValuePart"/> to be saved onto database.</param>
			protected internal static void SaveToDB(LogEntryDetailChangeNewValuePart logentrydetailchangenewvaluepart) {
				// SQL Server Compact cannot run the conditional batch used for SQL Server. For
				// Compact, the key is looked up first and the client picks INSERT or UPDATE.
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				bool exist = false;
				// The provider is told apart by the factory type name. Every other factory uses
				// the SQL Server batch.
				if (_dbProviderFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
					using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
						cn.ConnectionString = _connectionString;
						using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
							cmd.CommandText = "select COUNT(LogEntryDetailChangeNewValuePartID) As CNT"
							+ " from [LogEntryDetailChangeNewValuePart] where LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID";
							cmd.CommandType = System.Data.CommandType.Text;
							System.Data.IDbDataParameter param_logentrydetailchangenewvaluepartid = cmd.CreateParameter();
							param_logentrydetailchangenewvaluepartid.ParameterName = "@LogEntryDetailChangeNewValuePartID";
							param_logentrydetailchangenewvaluepartid.Value = logentrydetailchangenewvaluepart.LogEntryDetailChangeNewValuePartID;
							cmd.Parameters.Add(param_logentrydetailchangenewvaluepartid);
							// The check runs on its own connection before the write, with no
							// transaction spanning both. A concurrent insert of the same key
							// between them makes the INSERT fail.
							cmd.Connection.Open();
							using (System.Data.IDataReader dr = cmd.ExecuteReader())
								while (dr.Read()) {
									// A COUNT query returns one row, and 0 means the part is
									// inserted.
									int cnt = System.Convert.ToInt32(dr["CNT"]);
									if (cnt > 0) {
										exist = true;
									}
								}
							cmd.Connection.Close();
						}
					}
				}
				StringBuilder insert = new StringBuilder();
				StringBuilder update = new StringBuilder();
				StringBuilder command = new StringBuilder();
				insert.AppendLine("INSERT INTO [LogEntryDetailChangeNewValuePart] (");
				insert.AppendLine("LogEntryDetailChangeNewValuePartID,");
				insert.AppendLine("LogEntryDetailChangeNewValueID,");
				insert.AppendLine("OrderIndex,");
				insert.AppendLine("ValueType,");
				insert.AppendLine("Value");
				insert.AppendLine(") values (");
				insert.AppendLine("@LogEntryDetailChangeNewValuePartID,");
				insert.AppendLine("@LogEntryDetailChangeNewValueID,");
				insert.AppendLine("@OrderIndex,");
				insert.AppendLine("@ValueType,");
				insert.AppendLine("@Value");
				insert.AppendLine(")");
				update.AppendLine("UPDATE [LogEntryDetailChangeNewValuePart] SET ");
				// The key is rewritten with its own value, so both statements can use the same
				// five parameters.
				update.AppendLine("LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID,");
				update.AppendLine("LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID,");
				update.AppendLine("OrderIndex = @OrderIndex,");
				update.AppendLine("ValueType = @ValueType,");
				update.AppendLine("Value = @Value");
				update.AppendLine("WHERE");
				update.AppendLine("LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID");
				if (_dbProviderFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
					if (exist) {
						command.AppendLine(update.ToString());
					} else {
						command.AppendLine(insert.ToString());
					}
				} else {
					// On SQL Server the existence check and the insert or update run in one batch.
					command.AppendLine("if not exists(select LogEntryDetailChangeNewValuePartID from [LogEntryDetailChangeNewValuePart] where LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID)");
					command.AppendLine("BEGIN");
					command.AppendLine(insert.ToString());
					command.AppendLine("END");
					command.AppendLine("ELSE");
					command.AppendLine("BEGIN");
					command.AppendLine(update.ToString());
					command.AppendLine("END");
				}
				string sqlCommand = "";
				// The statement that executes is the output of this call. Changes to the text
				// built above take effect only through it.
				SecurityCommonDMData.FormatString(out sqlCommand, command.ToString(), true);
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						cmd.CommandText = sqlCommand;
						cmd.CommandType = System.Data.CommandType.Text;
						System.Data.IDbDataParameter param_logentrydetailchangenewvaluepartid = cmd.CreateParameter();
						param_logentrydetailchangenewvaluepartid.ParameterName = "@LogEntryDetailChangeNewValuePartID";
						param_logentrydetailchangenewvaluepartid.Value = logentrydetailchangenewvaluepart.LogEntryDetailChangeNewValuePartID;
						cmd.Parameters.Add(param_logentrydetailchangenewvaluepartid);
						System.Data.IDbDataParameter param_logentrydetailchangenewvalueid = cmd.CreateParameter();
						param_logentrydetailchangenewvalueid.ParameterName = "@LogEntryDetailChangeNewValueID";
						param_logentrydetailchangenewvalueid.Value = logentrydetailchangenewvaluepart.LogEntryDetailChangeNewValueID;
						cmd.Parameters.Add(param_logentrydetailchangenewvalueid);
						System.Data.IDbDataParameter param_orderindex = cmd.CreateParameter();
						param_orderindex.ParameterName = "@OrderIndex";
						param_orderindex.Value = logentrydetailchangenewvaluepart.OrderIndex;
						cmd.Parameters.Add(param_orderindex);
						System.Data.IDbDataParameter param_valuetype = cmd.CreateParameter();
						param_valuetype.ParameterName = "@ValueType";
						param_valuetype.Value = logentrydetailchangenewvaluepart.ValueType;
						cmd.Parameters.Add(param_valuetype);
						System.Data.IDbDataParameter param_value = cmd.CreateParameter();
						param_value.ParameterName = "@Value";
						// A null Value set through the setter is passed to the provider as it is.
						param_value.Value = logentrydetailchangenewvaluepart.Value;
						cmd.Parameters.Add(param_value);
						cmd.Connection.Open();
						cmd.ExecuteNonQuery();
						cmd.Connection.Close();
					}
				}
			}
			#endregion
#region Public Static Methods
			/// <summary>
			/// Returns an instance of a constructed List of type of <see cref="LogEntryDetailChangeNewValuePart"/>
			/// </summary>
			/// <remarks>
			/// This method may return large amount of rows.
			/// </remarks>
			public static List<LogEntryDetailChangeNewValuePart> ListAll() {
				List<LogEntryDetailChangeNewValuePart> logentrydetailchangenewvaluepartlist = new List<LogEntryDetailChangeNewValuePart>();
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()){
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						// Rows come back in no defined order. Parts must be sorted by OrderIndex
						// to rebuild a value.
						cmd.CommandText = "select * from [LogEntryDetailChangeNewValuePart]";
						cmd.CommandType = System.Data.CommandType.Text;
						cmd.Connection.Open();
						using (System.Data.IDataReader dr = cmd.ExecuteReader())
							while (dr.Read()) {
								LogEntryDetailChangeNewValuePart _logentrydetailchangenewvaluepart = SetFromDataReader(dr);
								// Rows read from the table are marked as not new.
								_logentrydetailchangenewvaluepart._IsNew = false;
								logentrydetailchangenewvaluepartlist.Add(_logentrydetailchangenewvaluepart);
							}
						cmd.Connection.Close();
					}
				}
				return logentrydetailchangenewvaluepartlist;
			}
			/// <summary>
			/// Returns an Instance of <see cref="LogEntryDetailChangeNewValuePart"/>.
			/// </summary>
			/// <param name="logentrydetailchangenewvaluepartid">LogEntryDetailChangeNewValuePartID (PK)</param>
			public static LogEntryDetailChangeNewValuePart GetByIdentity(System.Guid logentrydetailchangenewvaluepartid) {
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				LogEntryDetailChangeNewValuePart _LogEntryDetailChangeNewValuePart = new LogEntryDetailChangeNewValuePart();
				// The setter marks the blank instance changed for any non-empty Guid. If no row is
				// found, saving it inserts a part with the default values.
				_LogEntryDetailChangeNewValuePart.LogEntryDetailChangeNewValuePartID = logentrydetailchangenewvaluepartid;
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						cmd.CommandText = "select * from [LogEntryDetailChangeNewValuePart] where LogEntryDetailChangeNewValuePartID = @LogEntryDetailChangeNewValuePartID";
						cmd.CommandType = System.Data.CommandType.Text;
						System.Data.IDbDataParameter param_logentrydetailchangenewvaluepartid = cmd.CreateParameter();
						param_logentrydetailchangenewvaluepartid.ParameterName = "@LogEntryDetailChangeNewValuePartID";
						param_logentrydetailchangenewvaluepartid.Value = logentrydetailchangenewvaluepartid;
						cmd.Parameters.Add(param_logentrydetailchangenewvaluepartid);
						cmd.Connection.Open();
						using (System.Data.IDataReader dr = cmd.ExecuteReader())
							while (dr.Read()) {
								_LogEntryDetailChangeNewValuePart = SetFromDataReader(dr);
								_LogEntryDetailChangeNewValuePart.IsNew = false;
							}
						cmd.Connection.Close();
					}
				}
				return _LogEntryDetailChangeNewValuePart;
			}
#endregion
		}
}
