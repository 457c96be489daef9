using System.Collections.Generic;
using System.Text;
using System.Data;

namespace Obrefen.DeviceManagement.Data.LogEntry
{
		/// <summary>
		/// Implements the <see cref="ILogEntryDetailChangeNewValue">ILogEntryDetailChangeNewValue</see> interface.
		///	</summary>
		/// <remarks>
		///This is a non abstract class that might be instantiated. Specially useful for the backing of a Grid.<br/>
		/// Table: LogEntryDetailChangeNewValue
		///</remarks>
		[System.Runtime.Serialization.DataContract(Name = "_DataLogEntryDetailChangeNewValue")]
		[System.Serializable]
		public class LogEntryDetailChangeNewValue: ILogEntryDetailChangeNewValue {
#region Private variables
			/// <summary>
			/// This flag is sticky. Each setter ORs its own comparison into it, so once it is true
			/// it stays true for the life of the instance. Save does not clear it, so every later
			/// Save writes the row again.
			/// </summary>
			protected bool _Changed = false;
			protected System.Guid _LogEntryDetailChangeNewValueID;
			protected System.Guid _LogEntryDetailChangeID;
			/// <summary>
			/// A fresh instance counts as new until a load routine finds a matching row. Save never
			/// reads this flag; it decides between insert and update by querying the database.
			/// </summary>
			protected bool _IsNew = true;
			protected string _FormatString = "";
			/// <summary>
			/// A value of -1 marks a number that was never set or was NULL in the database.
			/// SetFromDataReader leaves it in place when the column is DBNull.
			/// </summary>
			protected int _FormatStringType = -1;
			protected int _OrderIndex = -1;
#endregion
#region Constructors
			/// <summary>
			/// Constructor, takes no arguments, all properties are defaulted
			/// </summary>
			public LogEntryDetailChangeNewValue() {
			}
			/// <param name="logentrydetailchangenewvalueid">LogEntryDetailChangeNewValueID (PK)</param>
			public LogEntryDetailChangeNewValue(System.Guid logentrydetailchangenewvalueid) {
				// The field is assigned directly, not through the property, so _Changed stays
				// false. The loaded instance therefore will not save until a property is assigned.
				_LogEntryDetailChangeNewValueID = logentrydetailchangenewvalueid;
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
			#region LogEntryDetailChangeNewValueID
			[System.Runtime.Serialization.DataMember]
			public virtual System.Guid LogEntryDetailChangeNewValueID {
				get { return _LogEntryDetailChangeNewValueID; }
				set {
					// Equals is called on the incoming value. Assigning the same Guid again does
					// not mark the instance changed.
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_LogEntryDetailChangeNewValueID);
					_LogEntryDetailChangeNewValueID = value;
				}
			}
			#endregion
			#region LogEntryDetailChangeID
			[System.Runtime.Serialization.DataMember]
			public virtual System.Guid LogEntryDetailChangeID {
				get { return _LogEntryDetailChangeID; }
				set {
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_LogEntryDetailChangeID);
					_LogEntryDetailChangeID = value;
				}
			}
			#endregion
			#region FormatString
			[System.Runtime.Serialization.DataMember]
			public virtual string FormatString {
				get { return _FormatString; }
				set {
					// The static string.Equals is used, so assigning null is compared safely.
					_Changed = (_Changed == true) ? _Changed : !string.Equals(value, _FormatString);
					_FormatString = value;
				}
			}
			#endregion
			#region FormatStringType
			[System.Runtime.Serialization.DataMember]
			public virtual int FormatStringType {
				get { return _FormatStringType; }
				set {
					_Changed = (_Changed == true) ? _Changed : !value.Equals(_FormatStringType);
					_FormatStringType = value;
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
#endregion
#region Public Methods
			/// <summary>
			/// Refreshes the current instance with the LogEntryDetailChangeNewValue Type in the database.
			/// </summary>
			/// <remarks>
			/// The refresh is done based on the value of the PrimaryKey identified for the current instance.
			/// The properties are updated with the values in the database.
			/// </remarks>
			protected virtual void LoadFromDB() {
				// If no row matches, GetByIdentity returns a blank instance that carries only the
				// key. The copy below then leaves IsNew true and the other fields at their
				// defaults, "" and -1.
				LogEntryDetailChangeNewValue _tmp = LogEntryDetailChangeNewValue.GetByIdentity(_LogEntryDetailChangeNewValueID);
				// _Changed is not copied from _tmp. The instance keeps its own flag, which is
				// still false when called from the constructor.
				_IsNew = _tmp.IsNew;
				_LogEntryDetailChangeNewValueID = _tmp.LogEntryDetailChangeNewValueID;
				_LogEntryDetailChangeID = _tmp.LogEntryDetailChangeID;
				_FormatString = _tmp.FormatString;
				_FormatStringType = _tmp.FormatStringType;
				_OrderIndex = _tmp.OrderIndex;
			}
			/// <summary>
			/// Returns a typed <see cref="LogEntryDetailChangeNewValue"/> from the gives DataReader.
			/// </summary>
			/// <remarks>
			/// The convenience <see cref="SetFromDataReader"/> method returns a new instance that is initialized from the given <see cref="IDataReader"/>.
			/// </remarks>
			/// <param name="dr">The datareader that contains LogEntryDetailChangeNewValue type Data.</param>
			/// <returns>An instance of <see cref="LogEntryDetailChangeNewValue"/></returns>
			protected internal static LogEntryDetailChangeNewValue SetFromDataReader(IDataReader dr) {
				// The values below are written to the fields, not the properties, so the returned
				// instance has _Changed false. Any column that is DBNull keeps its default:
				// Guid.Empty, "" or -1.
				LogEntryDetailChangeNewValue _logentrydetailchangenewvalue = new LogEntryDetailChangeNewValue();
				if (dr["LogEntryDetailChangeNewValueID"] != System.DBNull.Value)
					_logentrydetailchangenewvalue._LogEntryDetailChangeNewValueID = (System.Guid)dr["LogEntryDetailChangeNewValueID"];
				if (dr["LogEntryDetailChangeID"] != System.DBNull.Value)
					_logentrydetailchangenewvalue._LogEntryDetailChangeID = (System.Guid)dr["LogEntryDetailChangeID"];
				if (dr["FormatString"] != System.DBNull.Value)
					_logentrydetailchangenewvalue._FormatString = dr["FormatString"].ToString();
				if (dr["FormatStringType"] != System.DBNull.Value)
					_logentrydetailchangenewvalue._FormatStringType = (int)dr["FormatStringType"];
				if (dr["OrderIndex"] != System.DBNull.Value)
					_logentrydetailchangenewvalue._OrderIndex = (int)dr["OrderIndex"];
				return _logentrydetailchangenewvalue;
			}
			/// <summary>
			/// Saves the current instance of LogEntryDetailChangeNewValue Type.
			/// </summary>
			/// <remarks>
			/// This is the convenience method to <see cref="SaveToDB">commit</see> the changes onto an existing row.
			/// </remarks>
			public virtual void Save() {
				// Nothing is written for an instance whose properties were never assigned a
				// different value. This includes a default-constructed instance, and one loaded
				// and left untouched.
				if (_Changed == true)
					SaveToDB(this);
			}
			/// <summary>
			/// Helper method that inserts the row or commits the changes onto an existing row.
			/// </summary>
			/// <remarks>
			/// Used by the instance method Save();
			/// </remarks>
			/// <param name="logentrydetailchangenewvalue">The instance of the <see cref="LogEntryDetailChangeNewValue"/> to be saved onto database.</param>
			protected internal static void SaveToDB(LogEntryDetailChangeNewValue logentrydetailchangenewvalue) {
				// SQL Server Compact cannot run the IF/BEGIN/END batch used for SQL Server. For
				// Compact, existence is therefore looked up first with a separate query, and a
				// plain INSERT or UPDATE is chosen on the client.
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				bool exist = false;
				// The provider is recognised by the type name of its factory. Any other factory
				// takes the SQL Server branch.
				if (_dbProviderFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
					using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
						cn.ConnectionString = _connectionString;
						using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
							cmd.CommandText = "select COUNT(LogEntryDetailChangeNewValueID) As CNT"
							+ " from [LogEntryDetailChangeNewValue] where LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID";
							cmd.CommandType = System.Data.CommandType.Text;
							System.Data.IDbDataParameter param_logentrydetailchangenewvalueid = cmd.CreateParameter();
							param_logentrydetailchangenewvalueid.ParameterName = "@LogEntryDetailChangeNewValueID";
							param_logentrydetailchangenewvalueid.Value = logentrydetailchangenewvalue.LogEntryDetailChangeNewValueID;
							cmd.Parameters.Add(param_logentrydetailchangenewvalueid);
							// This lookup and the later write run on two separate connections with
							// no transaction around them. A row inserted between them by another
							// writer makes the INSERT collide with the key.
							cmd.Connection.Open();
							using (System.Data.IDataReader dr = cmd.ExecuteReader())
								while (dr.Read()) {
									// COUNT always returns exactly one row. A count of 0 leaves
									// exist false, which leads to an INSERT.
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
				insert.AppendLine("INSERT INTO [LogEntryDetailChangeNewValue] (");
				insert.AppendLine("LogEntryDetailChangeNewValueID,");
				insert.AppendLine("LogEntryDetailChangeID,");
				insert.AppendLine("FormatString,");
				insert.AppendLine("FormatStringType,");
				insert.AppendLine("OrderIndex");
				insert.AppendLine(") values (");
				insert.AppendLine("@LogEntryDetailChangeNewValueID,");
				insert.AppendLine("@LogEntryDetailChangeID,");
				insert.AppendLine("@FormatString,");
				insert.AppendLine("@FormatStringType,");
				insert.AppendLine("@OrderIndex");
				insert.AppendLine(")");
				update.AppendLine("UPDATE [LogEntryDetailChangeNewValue] SET ");
				// Setting the key to its own value leaves the row unchanged. It lets the INSERT
				// and UPDATE share one parameter set.
				update.AppendLine("LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID,");
				update.AppendLine("LogEntryDetailChangeID = @LogEntryDetailChangeID,");
				update.AppendLine("FormatString = @FormatString,");
				update.AppendLine("FormatStringType = @FormatStringType,");
				update.AppendLine("OrderIndex = @OrderIndex");
				update.AppendLine("WHERE");
				update.AppendLine("LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID");
				if (_dbProviderFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory") {
					if (exist) {
						command.AppendLine(update.ToString());
					} else {
						command.AppendLine(insert.ToString());
					}
				} else {
					// On SQL Server the existence check and the write go out in one batch. A
					// single round trip inserts or updates.
					command.AppendLine("if not exists(select LogEntryDetailChangeNewValueID from [LogEntryDetailChangeNewValue] where LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID)");
					command.AppendLine("BEGIN");
					command.AppendLine(insert.ToString());
					command.AppendLine("END");
					command.AppendLine("ELSE");
					command.AppendLine("BEGIN");
					command.AppendLine(update.ToString());
					command.AppendLine("END");
				}
				string sqlCommand = "";
				// The command that runs is the output of this call, not the built text. Any change
				// to the SQL above reaches the database only through it.
				SecurityCommonDMData.FormatString(out sqlCommand, command.ToString(), true);
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						cmd.CommandText = sqlCommand;
						cmd.CommandType = System.Data.CommandType.Text;
						System.Data.IDbDataParameter param_logentrydetailchangenewvalueid = cmd.CreateParameter();
						param_logentrydetailchangenewvalueid.ParameterName = "@LogEntryDetailChangeNewValueID";
						// The property values are read at the moment the command runs, not when
						// Save was called.
						param_logentrydetailchangenewvalueid.Value = logentrydetailchangenewvalue.LogEntryDetailChangeNewValueID;
						cmd.Parameters.Add(param_logentrydetailchangenewvalueid);
						System.Data.IDbDataParameter param_logentrydetailchangeid = cmd.CreateParameter();
						param_logentrydetailchangeid.ParameterName = "@LogEntryDetailChangeID";
						param_logentrydetailchangeid.Value = logentrydetailchangenewvalue.LogEntryDetailChangeID;
						cmd.Parameters.Add(param_logentrydetailchangeid);
						System.Data.IDbDataParameter param_formatstring = cmd.CreateParameter();
						param_formatstring.ParameterName = "@FormatString";
						// A null FormatString is passed as a null parameter value, not DBNull.
						param_formatstring.Value = logentrydetailchangenewvalue.FormatString;
						cmd.Parameters.Add(param_formatstring);
						System.Data.IDbDataParameter param_formatstringtype = cmd.CreateParameter();
						param_formatstringtype.ParameterName = "@FormatStringType";
						param_formatstringtype.Value = logentrydetailchangenewvalue.FormatStringType;
						cmd.Parameters.Add(param_formatstringtype);
						System.Data.IDbDataParameter param_orderindex = cmd.CreateParameter();
						param_orderindex.ParameterName = "@OrderIndex";
						param_orderindex.Value = logentrydetailchangenewvalue.OrderIndex;
						cmd.Parameters.Add(param_orderindex);
						cmd.Connection.Open();
						cmd.ExecuteNonQuery();
						cmd.Connection.Close();
					}
				}
			}
			#endregion
#region Public Static Methods
			/// <summary>
			/// Returns an instance of a constructed List of type of <see cref="LogEntryDetailChangeNewValue"/>
			/// </summary>
			/// <remarks>
			/// This method may return large amount of rows.
			/// </remarks>
			public static List<LogEntryDetailChangeNewValue> ListAll() {
				// Every row is marked not new, because it came from the table.
				List<LogEntryDetailChangeNewValue> logentrydetailchangenewvaluelist = new List<LogEntryDetailChangeNewValue>();
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()){
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						// There is no ORDER BY, so the list order is whatever the database
						// returns. Callers that need OrderIndex order must sort the list
						// themselves.
						cmd.CommandText = "select * from [LogEntryDetailChangeNewValue]";
						cmd.CommandType = System.Data.CommandType.Text;
						cmd.Connection.Open();
						using (System.Data.IDataReader dr = cmd.ExecuteReader())
							while (dr.Read()) {
								LogEntryDetailChangeNewValue _logentrydetailchangenewvalue = SetFromDataReader(dr);
								_logentrydetailchangenewvalue._IsNew = false;
								logentrydetailchangenewvaluelist.Add(_logentrydetailchangenewvalue);
							}
						cmd.Connection.Close();
					}
				}
				return logentrydetailchangenewvaluelist;
			}
			/// <summary>
			/// Returns an Instance of <see cref="LogEntryDetailChangeNewValue"/>.
			/// </summary>
			/// <param name="logentrydetailchangenewvalueid">LogEntryDetailChangeNewValueID (PK)</param>
			public static LogEntryDetailChangeNewValue GetByIdentity(System.Guid logentrydetailchangenewvalueid) {
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				LogEntryDetailChangeNewValue _LogEntryDetailChangeNewValue = new LogEntryDetailChangeNewValue();
				// The key is assigned through the setter. For any Guid other than Empty this sets
				// _Changed, so saving a not-found result inserts a row with default values.
				_LogEntryDetailChangeNewValue.LogEntryDetailChangeNewValueID = logentrydetailchangenewvalueid;
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						cmd.CommandText = "select * from [LogEntryDetailChangeNewValue] where LogEntryDetailChangeNewValueID = @LogEntryDetailChangeNewValueID";
						cmd.CommandType = System.Data.CommandType.Text;
						System.Data.IDbDataParameter param_logentrydetailchangenewvalueid = cmd.CreateParameter();
						param_logentrydetailchangenewvalueid.ParameterName = "@LogEntryDetailChangeNewValueID";
						param_logentrydetailchangenewvalueid.Value = logentrydetailchangenewvalueid;
						cmd.Parameters.Add(param_logentrydetailchangenewvalueid);
						cmd.Connection.Open();
						using (System.Data.IDataReader dr = cmd.ExecuteReader())
							while (dr.Read()) {
								// This replaces the instance built above, so on a hit the returned
								// object has _Changed false.
								_LogEntryDetailChangeNewValue = SetFromDataReader(dr);
								_LogEntryDetailChangeNewValue.IsNew = false;
							}
						cmd.Connection.Close();
					}
				}
				return _LogEntryDetailChangeNewValue;
			}
#region GetByLogEntryDetailChangeID
			/// <summary>
			/// Returns an Instance of <see cref="LogEntryDetailChangeNewValue"/>.
			/// </summary>
			/// <param name="logentrydetailchangeid">LogEntryDetailChangeID (FK to LogEntryDetailChange.LogEntryDetailChangeID)</param>

			public static LogEntryDetailChangeNewValue GetByLogEntryDetailChangeID(System.Guid logentrydetailchangeid) {
				System.Data.Common.DbProviderFactory _dbProviderFactory = DBManager.Instance.ProviderFactory;
				string _connectionString = DBManager.Instance.ConnectionString;
				LogEntryDetailChangeNewValue _LogEntryDetailChangeNewValue = new LogEntryDetailChangeNewValue();
				// The foreign key is assigned through the setter. A not-found result therefore
				// returns IsNew true and _Changed true, and carries this LogEntryDetailChangeID.
				_LogEntryDetailChangeNewValue.LogEntryDetailChangeID = logentrydetailchangeid;
				using (System.Data.IDbConnection cn = _dbProviderFactory.CreateConnection()) {
					cn.ConnectionString = _connectionString;
					using (System.Data.IDbCommand cmd = cn.CreateCommand()) {
						// Several values can share one LogEntryDetailChangeID. With no ORDER BY,
						// only the last row read is kept, and which row that is can vary.
						cmd.CommandText = "select * from [LogEntryDetailChangeNewValue] where LogEntryDetailChangeID = @LogEntryDetailChangeID";
						cmd.CommandType = System.Data.CommandType.Text;
						System.Data.IDbDataParameter param_logentrydetailchangeid = cmd.CreateParameter();
						param_logentrydetailchangeid.ParameterName = "@LogEntryDetailChangeID";
						param_logentrydetailchangeid.Value = logentrydetailchangeid;
						cmd.Parameters.Add(param_logentrydetailchangeid);
						cmd.Connection.Open();
						using (System.Data.IDataReader dr = cmd.ExecuteReader())
							while (dr.Read()) {
								_LogEntryDetailChangeNewValue = SetFromDataReader(dr);
								_LogEntryDetailChangeNewValue.IsNew = false;
							}
						cmd.Connection.Close();
					}
				}
				return _LogEntryDetailChangeNewValue;
			}

#endregion
#endregion
		}
}
