using System;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// Persisted record of the paper paths a printer supports. It is keyed by a caller-supplied
	/// Guid, and the default constructor leaves that Guid empty.
	/// </summary>
	[Serializable()]
	[DataContract(Name = "_DataPrinterMediaPath")]
	public class PrinterMediaPath : IPrinterMediaPath
	{
		protected bool _Changed = false;
		protected Guid _PrinterMediaPathID;
		protected bool _LongEdgeBindingDuplexSupported;
		protected bool _ShortEdgeBindingDuplexSupported;
		protected bool _SimplexSupported;
		protected bool _Other;
		protected bool _Unknown;
		protected bool _IsNew = true;
		protected int _PrinterID = -1;

		public PrinterMediaPath() { }

		public PrinterMediaPath(Guid printermediapathid)
		{
			_PrinterMediaPathID = printermediapathid;
			LoadFromDB();
		}

		[DataMember]
		public virtual bool IsNew { get { return _IsNew; } set { _IsNew = value; } }
		[DataMember]
		public virtual Guid PrinterMediaPathID { get { return _PrinterMediaPathID; } set { _Changed = (!_Changed) ? !value.Equals(_PrinterMediaPathID) : _Changed; _PrinterMediaPathID = value; } }
		[DataMember]
		public virtual int PrinterID { get { return _PrinterID; } set { _Changed = (!_Changed) ? !value.Equals(_PrinterID) : _Changed; _PrinterID = value; } }
		[DataMember]
		public virtual bool LongEdgeBindingDuplexSupported { get { return _LongEdgeBindingDuplexSupported; } set { _Changed = (!_Changed) ? !value.Equals(_LongEdgeBindingDuplexSupported) : _Changed; _LongEdgeBindingDuplexSupported = value; } }
		[DataMember]
		public virtual bool ShortEdgeBindingDuplexSupported { get { return _ShortEdgeBindingDuplexSupported; } set { _Changed = (!_Changed) ? !value.Equals(_ShortEdgeBindingDuplexSupported) : _Changed; _ShortEdgeBindingDuplexSupported = value; } }
		[DataMember]
		public virtual bool SimplexSupported { get { return _SimplexSupported; } set { _Changed = (!_Changed) ? !value.Equals(_SimplexSupported) : _Changed; _SimplexSupported = value; } }
		[DataMember]
		public virtual bool Other { get { return _Other; } set { _Changed = (!_Changed) ? !value.Equals(_Other) : _Changed; _Other = value; } }
		[DataMember]
		public virtual bool Unknown { get { return _Unknown; } set { _Changed = (!_Changed) ? !value.Equals(_Unknown) : _Changed; _Unknown = value; } }

		/// <summary>
		/// A missing row leaves IsNew true and every path flag false, while the requested Guid is
		/// kept.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			PrinterMediaPath printermediapath = PrinterMediaPath.GetByIdentity(_PrinterMediaPathID);
			_IsNew = printermediapath.IsNew;
			_PrinterMediaPathID = printermediapath.PrinterMediaPathID;
			_PrinterID = printermediapath.PrinterID;
			_LongEdgeBindingDuplexSupported = printermediapath.LongEdgeBindingDuplexSupported;
			_ShortEdgeBindingDuplexSupported = printermediapath.ShortEdgeBindingDuplexSupported;
			_SimplexSupported = printermediapath.SimplexSupported;
			_Other = printermediapath.Other;
			_Unknown = printermediapath.Unknown;
		}

		/// <summary>
		/// Each column needs the exact CLR type named in its cast (Guid, int or bool); a provider
		/// returning another type throws InvalidCastException.
		/// </summary>
		protected internal static PrinterMediaPath SetFromDataReader(IDataReader dr)
		{
			PrinterMediaPath printermediapath = new PrinterMediaPath();
			if (dr["PrinterMediaPathID"] != DBNull.Value) { printermediapath._PrinterMediaPathID = (Guid)dr["PrinterMediaPathID"]; }
			if (dr["PrinterID"] != DBNull.Value) { printermediapath._PrinterID = (int)dr["PrinterID"]; }
			if (dr["LongEdgeBindingDuplexSupported"] != DBNull.Value) { printermediapath._LongEdgeBindingDuplexSupported = (bool)dr["LongEdgeBindingDuplexSupported"]; }
			if (dr["ShortEdgeBindingDuplexSupported"] != DBNull.Value) { printermediapath._ShortEdgeBindingDuplexSupported = (bool)dr["ShortEdgeBindingDuplexSupported"]; }
			if (dr["SimplexSupported"] != DBNull.Value) { printermediapath._SimplexSupported = (bool)dr["SimplexSupported"]; }
			if (dr["Other"] != DBNull.Value) { printermediapath._Other = (bool)dr["Other"]; }
			if (dr["Unknown"] != DBNull.Value) { printermediapath._Unknown = (bool)dr["Unknown"]; }
			return printermediapath;
		}

		public virtual void Save()
		{
			// Only dirty objects are written. A new instance whose properties still hold their
			// defaults is never inserted.
			if (_Changed) PrinterMediaPath.SaveToDB(this);
		}

		protected internal static void SaveToDB(PrinterMediaPath printermediapath)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			bool rowExists = false;
			// The embedded provider cannot run IF EXISTS scripts, so row existence is checked here
			// first, and a plain INSERT or UPDATE is chosen afterwards.
			if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection cn = factory.CreateConnection())
				{
					cn.ConnectionString = connectionString;
					using (IDbCommand cmd = cn.CreateCommand())
					{
						cmd.CommandText = "select COUNT(PrinterMediaPathID) As CNT from [PrinterMediaPath] where PrinterMediaPathID = @PrinterMediaPathID";
						cmd.CommandType = System.Data.CommandType.Text;
						IDbDataParameter param_PrinterMediaPathID = cmd.CreateParameter();
						param_PrinterMediaPathID.ParameterName = "@PrinterMediaPathID";
						param_PrinterMediaPathID.Value = printermediapath.PrinterMediaPathID;
						cmd.Parameters.Add(param_PrinterMediaPathID);
						cmd.Connection.Open();
						using (IDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								if (Convert.ToInt32(dr["CNT"]) > 0) { rowExists = true; }
							}
						}
						cmd.Connection.Close();
					}
				}
			}
			StringBuilder strScript = new StringBuilder();
			StringBuilder updateQueryString = new StringBuilder();
			StringBuilder insertQueryString = new StringBuilder();
			insertQueryString.AppendLine("INSERT INTO [PrinterMediaPath] (");
			// The primary key is inserted explicitly, because the Guid comes from the caller and
			// not from the database.
			insertQueryString.AppendLine("PrinterMediaPathID,");
			insertQueryString.AppendLine("PrinterID,");
			insertQueryString.AppendLine("LongEdgeBindingDuplexSupported,");
			insertQueryString.AppendLine("ShortEdgeBindingDuplexSupported,");
			insertQueryString.AppendLine("SimplexSupported,");
			insertQueryString.AppendLine("Other,");
			insertQueryString.AppendLine("Unknown");
			insertQueryString.AppendLine(") values (");
			insertQueryString.AppendLine("@PrinterMediaPathID,");
			insertQueryString.AppendLine("@PrinterID,");
			insertQueryString.AppendLine("@LongEdgeBindingDuplexSupported,");
			insertQueryString.AppendLine("@ShortEdgeBindingDuplexSupported,");
			insertQueryString.AppendLine("@SimplexSupported,");
			insertQueryString.AppendLine("@Other,");
			insertQueryString.AppendLine("@Unknown");
			insertQueryString.AppendLine(")");
			updateQueryString.AppendLine("UPDATE [PrinterMediaPath] SET ");
			// Setting the key to the same value used in WHERE leaves it unchanged; it only keeps
			// the parameter list the same for both statements.
			updateQueryString.AppendLine("PrinterMediaPathID = @PrinterMediaPathID,");
			updateQueryString.AppendLine("PrinterID = @PrinterID,");
			updateQueryString.AppendLine("LongEdgeBindingDuplexSupported = @LongEdgeBindingDuplexSupported,");
			updateQueryString.AppendLine("ShortEdgeBindingDuplexSupported = @ShortEdgeBindingDuplexSupported,");
			updateQueryString.AppendLine("SimplexSupported = @SimplexSupported,");
			updateQueryString.AppendLine("Other = @Other,");
			updateQueryString.AppendLine("Unknown = @Unknown");
			updateQueryString.AppendLine("WHERE");
			updateQueryString.AppendLine("PrinterMediaPathID = @PrinterMediaPathID");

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
				// Server path: one batch that inserts or updates by Guid. Unlike the interpreter
				// save, no duplicate cleanup is done and no key is read back.
				strScript.AppendLine("if not exists(select PrinterMediaPathID from [PrinterMediaPath] where PrinterMediaPathID = @PrinterMediaPathID)");
				strScript.AppendLine("BEGIN");
				strScript.AppendLine(insertQueryString.ToString());
				strScript.AppendLine("END");
				strScript.AppendLine("ELSE");
				strScript.AppendLine("BEGIN");
				strScript.AppendLine(updateQueryString.ToString());
				strScript.AppendLine("END");
			}
			string commandText = "";
			SecurityCommonDMData.FormatString(out commandText, strScript.ToString(), true);

			using (IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = commandText;
					cmd.CommandType = System.Data.CommandType.Text;
					IDbDataParameter param_PrinterMediaPathID = cmd.CreateParameter();
					param_PrinterMediaPathID.ParameterName = "@PrinterMediaPathID";
					param_PrinterMediaPathID.Value = printermediapath.PrinterMediaPathID;
					cmd.Parameters.Add(param_PrinterMediaPathID);
					IDbDataParameter param_PrinterID = cmd.CreateParameter();
					param_PrinterID.ParameterName = "@PrinterID";
					param_PrinterID.Value = printermediapath.PrinterID;
					cmd.Parameters.Add(param_PrinterID);
					IDbDataParameter param_LongEdgeBindingDuplexSupported = cmd.CreateParameter();
					param_LongEdgeBindingDuplexSupported.ParameterName = "@LongEdgeBindingDuplexSupported";
					param_LongEdgeBindingDuplexSupported.Value = printermediapath.LongEdgeBindingDuplexSupported;
					cmd.Parameters.Add(param_LongEdgeBindingDuplexSupported);
					IDbDataParameter param_ShortEdgeBindingDuplexSupported = cmd.CreateParameter();
					param_ShortEdgeBindingDuplexSupported.ParameterName = "@ShortEdgeBindingDuplexSupported";
					param_ShortEdgeBindingDuplexSupported.Value = printermediapath.ShortEdgeBindingDuplexSupported;
					cmd.Parameters.Add(param_ShortEdgeBindingDuplexSupported);
					IDbDataParameter param_SimplexSupported = cmd.CreateParameter();
					param_SimplexSupported.ParameterName = "@SimplexSupported";
					param_SimplexSupported.Value = printermediapath.SimplexSupported;
					cmd.Parameters.Add(param_SimplexSupported);
					IDbDataParameter param_Other = cmd.CreateParameter();
					param_Other.ParameterName = "@Other";
					param_Other.Value = printermediapath.Other;
					cmd.Parameters.Add(param_Other);
					IDbDataParameter param_Unknown = cmd.CreateParameter();
					param_Unknown.ParameterName = "@Unknown";
					param_Unknown.Value = printermediapath.Unknown;
					cmd.Parameters.Add(param_Unknown);
					cmd.Connection.Open();
					// No result is read, so the object's IsNew remains as it was after saving.
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}

		/// <summary>
		/// Returns a new instance carrying the requested Guid with IsNew true when no row matches.
		/// Assigning the Guid through its setter marks the instance changed, so a later Save would
		/// insert it.
		/// </summary>
		public static PrinterMediaPath GetByIdentity(Guid printermediapathid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			PrinterMediaPath printermediapath = new PrinterMediaPath();
			printermediapath.PrinterMediaPathID = printermediapathid;
			using (IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [PrinterMediaPath] where PrinterMediaPathID = @PrinterMediaPathID";
					cmd.CommandType = System.Data.CommandType.Text;
					IDbDataParameter param_PrinterMediaPathID = cmd.CreateParameter();
					param_PrinterMediaPathID.ParameterName = "@PrinterMediaPathID";
					param_PrinterMediaPathID.Value = printermediapathid;
					cmd.Parameters.Add(param_PrinterMediaPathID);
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							printermediapath = PrinterMediaPath.SetFromDataReader(dr);
							printermediapath._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return printermediapath;
		}

		/// <summary>
		/// Returns one record even when a printer has several rows: the last row read wins, in
		/// whatever order the query returns them. With no row, the result is new, holds the given
		/// PrinterID, and is marked changed unless that ID is -1.
		/// </summary>
		public static PrinterMediaPath GetByPrinterID(int printerid)
		{
			DbProviderFactory factory = DBManager.Instance.ProviderFactory;
			string connectionString = DBManager.Instance.ConnectionString;
			PrinterMediaPath printermediapath = new PrinterMediaPath();
			printermediapath.PrinterID = printerid;
			using (IDbConnection cn = factory.CreateConnection())
			{
				cn.ConnectionString = connectionString;
				using (IDbCommand cmd = cn.CreateCommand())
				{
					cmd.CommandText = "select * from [PrinterMediaPath] where PrinterID = @PrinterID";
					cmd.CommandType = System.Data.CommandType.Text;
					IDbDataParameter param_PrinterID = cmd.CreateParameter();
					param_PrinterID.ParameterName = "@PrinterID";
					param_PrinterID.Value = printerid;
					cmd.Parameters.Add(param_PrinterID);
					cmd.Connection.Open();
					using (IDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							printermediapath = PrinterMediaPath.SetFromDataReader(dr);
							printermediapath._IsNew = false;
						}
					}
					cmd.Connection.Close();
				}
			}
			return printermediapath;
		}
	}
}
