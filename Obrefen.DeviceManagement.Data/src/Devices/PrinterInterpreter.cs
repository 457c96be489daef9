using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// Persisted record of one language interpreter on a printer. A default-constructed instance is
	/// new with InterpreterID -1, and Save writes only after a property setter has seen a changed
	/// value.
	/// </summary>
	[Serializable()]
	[DataContract(Name = "_DataPrinterInterpreter")]
	[XmlRoot("PrinterInterpreter")]
	public class PrinterInterpreter : IPrinterInterpreter
	{
		private bool _Changed = false;
		private bool _IsNew = true;
		private int _InterpreterID = -1;
		private int _PrinterID = -1;
		private string _Description = string.Empty;
		private string _Level = string.Empty;
		private string _Version = string.Empty;
		private string _InterpreterVersion = string.Empty;

		public PrinterInterpreter() { }

		public PrinterInterpreter(int interpreterid)
		{
			_InterpreterID = interpreterid;
			LoadFromDB();
		}

		[DataMember]
		public virtual bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual int InterpreterID { get { return _InterpreterID; } set { _Changed = (!_Changed) ? !value.Equals(_InterpreterID) : _Changed; _InterpreterID = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual int PrinterID { get { return _PrinterID; } set { _Changed = (!_Changed) ? !value.Equals(_PrinterID) : _Changed; _PrinterID = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual string Description { get { return _Description; } set { if ((_Description != null) && (value != null)) { _Changed = (!_Changed) ? !value.Equals(_Description) : _Changed; } _Description = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual string Level { get { return _Level; } set { if ((_Level != null) && (value != null)) { _Changed = (!_Changed) ? !value.Equals(_Level) : _Changed; } _Level = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual string Version { get { return _Version; } set { if ((_Version != null) && (value != null)) { _Changed = (!_Changed) ? !value.Equals(_Version) : _Changed; } _Version = value; } }
		[DataMember]
		[XmlAttribute]
		public virtual string InterpreterVersion { get { return _InterpreterVersion; } set { if ((_InterpreterVersion != null) && (value != null)) { _Changed = (!_Changed) ? !value.Equals(_InterpreterVersion) : _Changed; } _InterpreterVersion = value; } }

		/// <summary>
		/// Copies every field from a fresh lookup. When no row matches, IsNew stays true and the
		/// remaining fields keep their defaults, while the requested ID is kept.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			PrinterInterpreter printerinterpreter = PrinterInterpreter.GetByIdentity(_InterpreterID);
			_IsNew = printerinterpreter.IsNew;
			_InterpreterID = printerinterpreter.InterpreterID;
			_PrinterID = printerinterpreter.PrinterID;
			_Description = printerinterpreter.Description;
			_Level = printerinterpreter.Level;
			_Version = printerinterpreter.Version;
			_InterpreterVersion = printerinterpreter.InterpreterVersion;
		}

		/// <summary>
		/// A DBNull column leaves the field at its default (-1 for IDs, empty string for text)
		/// rather than throwing.
		/// </summary>
		private static PrinterInterpreter SetFromDataReader(IDataReader dr)
		{
			PrinterInterpreter printerinterpreter = new PrinterInterpreter();
			// The direct cast to int requires the provider to return a 32-bit integer for this
			// column; another numeric type throws InvalidCastException.
			if (dr["InterpreterID"] != DBNull.Value) { printerinterpreter._InterpreterID = (int)dr["InterpreterID"]; }
			if (dr["PrinterID"] != DBNull.Value) { printerinterpreter._PrinterID = (int)dr["PrinterID"]; }
			if (dr["Description"] != DBNull.Value) { printerinterpreter._Description = dr["Description"].ToString(); }
			if (dr["Level"] != DBNull.Value) { printerinterpreter._Level = dr["Level"].ToString(); }
			if (dr["Version"] != DBNull.Value) { printerinterpreter._Version = dr["Version"].ToString(); }
			if (dr["InterpreterVersion"] != DBNull.Value) { printerinterpreter._InterpreterVersion = dr["InterpreterVersion"].ToString(); }
			return printerinterpreter;
		}

		public virtual void Save()
		{
			// Nothing is written while _Changed is false, including for a new object whose
			// properties were never set.
			if (_Changed) PrinterInterpreter.SaveToDB(this);
		}

		private static void SaveToDB(PrinterInterpreter printerinterpreter)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool rowExists = false;
			// The embedded provider is detected by its factory type name. It cannot run the
			// branching script below, so whether a row exists is checked with a separate query
			// first.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection cn = factory.CreateConnection())
				{
					cn.ConnectionString = connectionString;
					using (IDbCommand cmd = cn.CreateCommand())
					{
						cmd.CommandText = "SELECT COUNT([InterpreterID]) AS CNT FROM [PrinterInterpreter] WHERE [InterpreterID] = @InterpreterID";
						cmd.CommandType = System.Data.CommandType.Text;
						IDbDataParameter param_InterpreterID = cmd.CreateParameter();
						param_InterpreterID.ParameterName = "@InterpreterID";
						param_InterpreterID.Value = printerinterpreter.InterpreterID;
						cmd.Parameters.Add(param_InterpreterID);
						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								// A count above zero means a row with this InterpreterID exists,
								// so the update is chosen.
								if (Convert.ToInt32(dr["CNT"]) > 0) { rowExists = true; }
							}
						}
						cmd.Connection.Close();
					}
				}
			}
			StringBuilder strScript = new StringBuilder();
			StringBuilder insertQueryString = new StringBuilder();
			// The InterpreterID column is never listed, so the database must assign it on insert.
			insertQueryString.AppendLine("INSERT INTO [PrinterInterpreter] (");
			insertQueryString.AppendLine("[PrinterID],");
			insertQueryString.AppendLine("[Description],");
			insertQueryString.AppendLine("[Level],");
			insertQueryString.AppendLine("[Version],");
			insertQueryString.AppendLine("[InterpreterVersion]");
			insertQueryString.AppendLine(") VALUES (");
			insertQueryString.AppendLine("@PrinterID,");
			insertQueryString.AppendLine("@Description,");
			insertQueryString.AppendLine("@Level,");
			insertQueryString.AppendLine("@Version,");
			insertQueryString.AppendLine("@InterpreterVersion");
			insertQueryString.AppendLine(")");

			StringBuilder updateQueryString = new StringBuilder();
			updateQueryString.AppendLine("UPDATE [PrinterInterpreter] SET ");
			updateQueryString.AppendLine("[PrinterID] = @PrinterID,");
			updateQueryString.AppendLine("[Description] = @Description,");
			updateQueryString.AppendLine("[Level] = @Level,");
			updateQueryString.AppendLine("[Version] = @Version,");
			updateQueryString.AppendLine("[InterpreterVersion] = @InterpreterVersion");
			updateQueryString.AppendLine("WHERE");
			updateQueryString.AppendLine("[InterpreterID] = @InterpreterID");

			// Embedded provider: exactly one plain statement, INSERT or UPDATE. After an insert the
			// new ID is read back with a command of its own, below.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				if (rowExists == true)
				{
					strScript.AppendLine(updateQueryString.ToString());
				}
				else
				{
					strScript.AppendLine(insertQueryString.ToString());
				}
			}
			else
			{
				// The match here is by PrinterID and Description rather than by the caller's ID.
				// If a matching row exists, its ID overwrites @InterpreterID. If none matches, the
				// caller's value stays, so a positive ID with no match leads to an UPDATE rather
				// than an INSERT.
				strScript.AppendLine("SELECT @InterpreterID = [InterpreterID] FROM [PrinterInterpreter] WHERE ([PrinterID] = @PrinterID) AND ([Description] = @Description)");
				strScript.AppendLine("IF(@InterpreterID <= 0)");
				strScript.AppendLine("BEGIN");
				strScript.AppendLine(insertQueryString.ToString());
				// Returns the identity generated by the insert so ExecuteScalar can write it back
				// into the object.
				strScript.AppendLine("SELECT @@Identity");
				strScript.AppendLine("END");
				strScript.AppendLine("ELSE");
				strScript.AppendLine("BEGIN");
				// Removes duplicate rows for the same printer and description, keeping only the
				// row chosen above, before updating it.
				strScript.AppendLine("DELETE FROM [PrinterInterpreter] WHERE [PrinterID] = @PrinterID AND [Description] = @Description AND [InterpreterID] <> @InterpreterID ");
				strScript.AppendLine(updateQueryString.ToString());
				strScript.AppendLine("SELECT @InterpreterID");
				strScript.AppendLine("END");
			}

			string commandText = string.Empty;
			SecurityCommonDMData.FormatString(out commandText, strScript.ToString(), true);

			using (IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = commandText;
					cmd.CommandType = System.Data.CommandType.Text;
					IDbDataParameter param_InterpreterID = cmd.CreateParameter();
					param_InterpreterID.ParameterName = "@InterpreterID";
					param_InterpreterID.Value = printerinterpreter.InterpreterID;
					cmd.Parameters.Add(param_InterpreterID);

					IDbDataParameter param_PrinterID = cmd.CreateParameter();
					param_PrinterID.ParameterName = "@PrinterID";
					param_PrinterID.Value = printerinterpreter.PrinterID;
					cmd.Parameters.Add(param_PrinterID);

					IDbDataParameter param_Description = cmd.CreateParameter();
					param_Description.ParameterName = "@Description";
					param_Description.Value = printerinterpreter.Description;
					cmd.Parameters.Add(param_Description);

					IDbDataParameter param_Level = cmd.CreateParameter();
					param_Level.ParameterName = "@Level";
					param_Level.Value = printerinterpreter.Level;
					cmd.Parameters.Add(param_Level);

					IDbDataParameter param_Version = cmd.CreateParameter();
					param_Version.ParameterName = "@Version";
					param_Version.Value = printerinterpreter.Version;
					cmd.Parameters.Add(param_Version);

					IDbDataParameter param_InterpreterVersion = cmd.CreateParameter();
					param_InterpreterVersion.ParameterName = "@InterpreterVersion";
					param_InterpreterVersion.Value = printerinterpreter.InterpreterVersion;
					cmd.Parameters.Add(param_InterpreterVersion);

					cmd.Connection.Open();
					// The result is the new or matched ID on the server path. On the embedded path
					// neither INSERT nor UPDATE returns a row, so after an insert the identity is
					// selected on its own; after an update the ID is left unchanged.
					object newPKValue = cmd.ExecuteScalar();
					if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory" && !rowExists)
					{
						cmd.CommandText = "SELECT @@Identity";
						cmd.Parameters.Clear();
						newPKValue = cmd.ExecuteScalar();
					}
					if (newPKValue != null && newPKValue.ToString().Length > 0)
					{
						// Assigning through the property sets _Changed when the ID differs. That
						// flag is never cleared after a save, so a later Save writes again.
						printerinterpreter.InterpreterID = int.Parse(newPKValue.ToString());
					}
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns a new instance with IsNew true and the given ID when no row matches. If several
		/// rows match, the last one read wins.
		/// </summary>
		private static PrinterInterpreter GetByIdentity(int interpreterid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			PrinterInterpreter printerinterpreter = new PrinterInterpreter();
			printerinterpreter.InterpreterID = interpreterid;
			using (IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "SELECT * FROM [PrinterInterpreter] WHERE [InterpreterID] = @InterpreterID";
					cmd.CommandType = System.Data.CommandType.Text;
					IDbDataParameter param_InterpreterID = cmd.CreateParameter();
					param_InterpreterID.ParameterName = "@InterpreterID";
					param_InterpreterID.Value = interpreterid;
					cmd.Parameters.Add(param_InterpreterID);
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							printerinterpreter = PrinterInterpreter.SetFromDataReader(dr);
							printerinterpreter._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return printerinterpreter;
		}
	}
}
