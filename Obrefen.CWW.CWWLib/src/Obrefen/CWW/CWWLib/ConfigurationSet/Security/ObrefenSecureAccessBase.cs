using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
	/// <summary>
	/// Settings record for a secure-access login server, persisted either to the database or to a
	/// printer depending on IsPrinter. Each setting pairs a value with an Enabled flag, and
	/// _Changed gates whether Save does anything.
	/// </summary>
	public class ObrefenSecureAccessBase : ConfigSetBase, IObrefenSecureAccessBase
	{
		protected bool _Changed = false;
		protected Guid _ObrefenSecureAccessID;
		protected Guid _AuthenticationID;
		protected string _ServerAddressValue = "";
		protected bool _ServerAddressEnabled = false;
		/// <summary>
		/// -1 marks an integer setting that was never loaded; a row with a NULL column keeps this
		/// default because SetFromDataReader skips DBNull.
		/// </summary>
		protected int _ServerPortValue = -1;
		protected bool _ServerPortEnabled = false;
		protected int _AccountingInformationValue = -1;
		protected bool _AccountingInformationEnabled = false;
		protected int _DeviceLoginOptionValue = -1;
		protected bool _DeviceLoginOptionEnabled = false;
		protected string _DeviceLoginTitleValue = "";
		protected bool _DeviceLoginTitleEnabled = false;
		protected string _DeviceLoginPromptValue = "";
		protected bool _DeviceLoginPromptEnabled = false;
		/// <summary>
		/// The connection string is captured once at construction, so later changes to the DSN do
		/// not reach an existing instance.
		/// </summary>
		protected string _ConnectionString = Common.getDSN();

		public ObrefenSecureAccessBase()
		{
			// A fresh ID means SaveToDB will take the INSERT branch the first time, since no row
			// with this ID exists yet.
			_ObrefenSecureAccessID = System.Guid.NewGuid();
		}

		/// <summary>
		/// Loads immediately; if no row matches the id, every field keeps its default and _Changed
		/// stays false.
		/// </summary>
		public ObrefenSecureAccessBase(System.Guid id)
		{
			_ObrefenSecureAccessID = id;
			LoadFromDB();
		}

		public virtual System.Guid ObrefenSecureAccessID
		{
			get
			{
				return _ObrefenSecureAccessID;
			}
			set
			{
				// Sticky dirty flag: once set it stays true, so assigning the original value back
				// does not clear it. Nothing shown here resets it after a save.
				_Changed = _Changed ? _Changed : !value.Equals(_ObrefenSecureAccessID);
				_ObrefenSecureAccessID = value;
			}
		}

		public virtual System.Guid AuthenticationID
		{
			get
			{
				return _AuthenticationID;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_AuthenticationID);
				_AuthenticationID = value;
			}
		}

		public virtual string ServerAddressValue
		{
			get
			{
				return _ServerAddressValue;
			}
			set
			{
				// Assigning null throws here because Equals is called on the incoming value.
				_Changed = _Changed ? _Changed : !value.Equals(_ServerAddressValue);
				_ServerAddressValue = value;
			}
		}

		public virtual bool ServerAddressEnabled
		{
			get
			{
				return _ServerAddressEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_ServerAddressEnabled);
				_ServerAddressEnabled = value;
			}
		}

		public virtual int ServerPortValue
		{
			get
			{
				return _ServerPortValue;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_ServerPortValue);
				_ServerPortValue = value;
			}
		}

		public virtual bool ServerPortEnabled
		{
			get
			{
				return _ServerPortEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_ServerPortEnabled);
				_ServerPortEnabled = value;
			}
		}

		public virtual int AccountingInformationValue
		{
			get
			{
				return _AccountingInformationValue;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_AccountingInformationValue);
				_AccountingInformationValue = value;
			}
		}

		public virtual bool AccountingInformationEnabled
		{
			get
			{
				return _AccountingInformationEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_AccountingInformationEnabled);
				_AccountingInformationEnabled = value;
			}
		}

		public virtual int DeviceLoginOptionValue
		{
			get
			{
				return _DeviceLoginOptionValue;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginOptionValue);
				_DeviceLoginOptionValue = value;
			}
		}

		public virtual bool DeviceLoginOptionEnabled
		{
			get
			{
				return _DeviceLoginOptionEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginOptionEnabled);
				_DeviceLoginOptionEnabled = value;
			}
		}

		public virtual string DeviceLoginTitleValue
		{
			get
			{
				return _DeviceLoginTitleValue;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginTitleValue);
				_DeviceLoginTitleValue = value;
			}
		}

		public virtual bool DeviceLoginTitleEnabled
		{
			get
			{
				return _DeviceLoginTitleEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginTitleEnabled);
				_DeviceLoginTitleEnabled = value;
			}
		}

		public virtual string DeviceLoginPromptValue
		{
			get
			{
				return _DeviceLoginPromptValue;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginPromptValue);
				_DeviceLoginPromptValue = value;
			}
		}

		public virtual bool DeviceLoginPromptEnabled
		{
			get
			{
				return _DeviceLoginPromptEnabled;
			}
			set
			{
				_Changed = _Changed ? _Changed : !value.Equals(_DeviceLoginPromptEnabled);
				_DeviceLoginPromptEnabled = value;
			}
		}

		/// <summary>
		/// Reads at most one row; any further rows with the same ID are ignored. Loading writes the
		/// backing fields directly, so it never marks the record as changed.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// The connection is created inline and only closed explicitly; disposing the command
			// does not dispose this connection object.
			using (SqlCommand cm = new SqlCommand(@"select * from NewCSSecurityObrefenSecureAccess where ObrefenSecureAccessID = @ObrefenSecureAccessID", new SqlConnection(_ConnectionString)))
			{
				cm.CommandType = CommandType.Text;
				cm.Parameters.Add("@ObrefenSecureAccessID", SqlDbType.UniqueIdentifier).Value = _ObrefenSecureAccessID;

				cm.Connection.Open();
				using (SqlDataReader dr = cm.ExecuteReader())
				{
					if (dr.Read())
						SetFromDataReader(dr);
					cm.Connection.Close();
				}
			}

		}

		/// <summary>
		/// Fills this instance and returns it. The local item is never used.
		/// </summary>
		protected virtual ObrefenSecureAccessBase SetFromDataReader(SqlDataReader dr)
		{
			ObrefenSecureAccessBase item = new ObrefenSecureAccessBase();
			// Casts assume the column types are uniqueidentifier, bit and int; any other column
			// type throws InvalidCastException.
			if (dr["ObrefenSecureAccessID"] != DBNull.Value) _ObrefenSecureAccessID = (System.Guid)dr["ObrefenSecureAccessID"];
			if (dr["AuthenticationID"] != DBNull.Value) _AuthenticationID = (System.Guid)dr["AuthenticationID"];
			if (dr["ServerAddressValue"] != DBNull.Value) _ServerAddressValue = dr["ServerAddressValue"].ToString();
			if (dr["ServerAddressEnabled"] != DBNull.Value) _ServerAddressEnabled = (bool)dr["ServerAddressEnabled"];
			if (dr["ServerPortValue"] != DBNull.Value) _ServerPortValue = (int)dr["ServerPortValue"];
			if (dr["ServerPortEnabled"] != DBNull.Value) _ServerPortEnabled = (bool)dr["ServerPortEnabled"];
			if (dr["AccountingInformationValue"] != DBNull.Value) _AccountingInformationValue = (int)dr["AccountingInformationValue"];
			if (dr["AccountingInformationEnabled"] != DBNull.Value) _AccountingInformationEnabled = (bool)dr["AccountingInformationEnabled"];
			if (dr["DeviceLoginOptionValue"] != DBNull.Value) _DeviceLoginOptionValue = (int)dr["DeviceLoginOptionValue"];
			if (dr["DeviceLoginOptionEnabled"] != DBNull.Value) _DeviceLoginOptionEnabled = (bool)dr["DeviceLoginOptionEnabled"];
			if (dr["DeviceLoginTitleValue"] != DBNull.Value) _DeviceLoginTitleValue = dr["DeviceLoginTitleValue"].ToString();
			if (dr["DeviceLoginTitleEnabled"] != DBNull.Value) _DeviceLoginTitleEnabled = (bool)dr["DeviceLoginTitleEnabled"];
			if (dr["DeviceLoginPromptValue"] != DBNull.Value) _DeviceLoginPromptValue = dr["DeviceLoginPromptValue"].ToString();
			if (dr["DeviceLoginPromptEnabled"] != DBNull.Value) _DeviceLoginPromptEnabled = (bool)dr["DeviceLoginPromptEnabled"];
			return this;
		}

		/// <summary>
		/// Nothing is written unless a property setter saw a different value, so a new record whose
		/// values all match their defaults is never saved.
		/// </summary>
		public virtual void Save()
		{
			// A record bound to a printer goes only to the device, never to the database, and the
			// reverse holds for the other case.
			if (_Changed)
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
		}

		protected virtual void SaveToDB()
		{
			StringBuilder qry = new StringBuilder();
			// Upsert in one batch: insert when no row has this ID, otherwise update every column.
			// Two concurrent saves of a new ID can both see no row and both attempt the insert.
			qry.AppendLine("if not exists(select ObrefenSecureAccessID from dbo.NewCSSecurityObrefenSecureAccess where ObrefenSecureAccessID = @ObrefenSecureAccessID)");
			qry.AppendLine("BEGIN");
			qry.AppendLine("  INSERT INTO dbo.NewCSSecurityObrefenSecureAccess (");
			qry.AppendLine("ObrefenSecureAccessID,");
			qry.AppendLine("AuthenticationID,");
			qry.AppendLine("ServerAddressValue,");
			qry.AppendLine("ServerAddressEnabled,");
			qry.AppendLine("ServerPortValue,");
			qry.AppendLine("ServerPortEnabled,");
			qry.AppendLine("AccountingInformationValue,");
			qry.AppendLine("AccountingInformationEnabled,");
			qry.AppendLine("DeviceLoginOptionValue,");
			qry.AppendLine("DeviceLoginOptionEnabled,");
			qry.AppendLine("DeviceLoginTitleValue,");
			qry.AppendLine("DeviceLoginTitleEnabled,");
			qry.AppendLine("DeviceLoginPromptValue,");
			qry.AppendLine("DeviceLoginPromptEnabled");
			qry.AppendLine(") values (");
			qry.AppendLine("@ObrefenSecureAccessID,");
			qry.AppendLine("@AuthenticationID,");
			qry.AppendLine("@ServerAddressValue,");
			qry.AppendLine("@ServerAddressEnabled,");
			qry.AppendLine("@ServerPortValue,");
			qry.AppendLine("@ServerPortEnabled,");
			qry.AppendLine("@AccountingInformationValue,");
			qry.AppendLine("@AccountingInformationEnabled,");
			qry.AppendLine("@DeviceLoginOptionValue,");
			qry.AppendLine("@DeviceLoginOptionEnabled,");
			qry.AppendLine("@DeviceLoginTitleValue,");
			qry.AppendLine("@DeviceLoginTitleEnabled,");
			qry.AppendLine("@DeviceLoginPromptValue,");
			qry.AppendLine("@DeviceLoginPromptEnabled");
			qry.AppendLine(")");
			qry.AppendLine("END");
			qry.AppendLine("ELSE");
			qry.AppendLine("BEGIN");
			qry.AppendLine("UPDATE dbo.NewCSSecurityObrefenSecureAccess SET ");
			// Setting the key column to its own value is a no-op, because the WHERE clause already
			// matches it.
			qry.AppendLine("ObrefenSecureAccessID = @ObrefenSecureAccessID,");
			qry.AppendLine("AuthenticationID = @AuthenticationID,");
			qry.AppendLine("ServerAddressValue = @ServerAddressValue,");
			qry.AppendLine("ServerAddressEnabled = @ServerAddressEnabled,");
			qry.AppendLine("ServerPortValue = @ServerPortValue,");
			qry.AppendLine("ServerPortEnabled = @ServerPortEnabled,");
			qry.AppendLine("AccountingInformationValue = @AccountingInformationValue,");
			qry.AppendLine("AccountingInformationEnabled = @AccountingInformationEnabled,");
			qry.AppendLine("DeviceLoginOptionValue = @DeviceLoginOptionValue,");
			qry.AppendLine("DeviceLoginOptionEnabled = @DeviceLoginOptionEnabled,");
			qry.AppendLine("DeviceLoginTitleValue = @DeviceLoginTitleValue,");
			qry.AppendLine("DeviceLoginTitleEnabled = @DeviceLoginTitleEnabled,");
			qry.AppendLine("DeviceLoginPromptValue = @DeviceLoginPromptValue,");
			qry.AppendLine("DeviceLoginPromptEnabled = @DeviceLoginPromptEnabled");
			qry.AppendLine("WHERE");
			qry.AppendLine("	ObrefenSecureAccessID = @ObrefenSecureAccessID");
			qry.AppendLine("END");
			string insertStatement = "";
			// The batch passes through FormatString before it runs, with an empty argument list
			// and the flag set to true.
			SecurityCommonDb.FormatString(out insertStatement, qry.ToString(), true, new string[] { });
			using (SqlCommand cm = new SqlCommand(insertStatement, new SqlConnection(_ConnectionString)))
			{
				cm.CommandType = CommandType.Text;
				cm.Parameters.Add("@ObrefenSecureAccessID", SqlDbType.UniqueIdentifier).Value = _ObrefenSecureAccessID;
				cm.Parameters.Add("@AuthenticationID", SqlDbType.UniqueIdentifier).Value = _AuthenticationID;
				// NVarChar parameters without a size are sized from the value, so each string's
				// length can change the parameter declaration.
				cm.Parameters.Add("@ServerAddressValue", SqlDbType.NVarChar).Value = _ServerAddressValue;
				cm.Parameters.Add("@ServerAddressEnabled", SqlDbType.Bit).Value = _ServerAddressEnabled;
				cm.Parameters.Add("@ServerPortValue", SqlDbType.Int).Value = _ServerPortValue;
				cm.Parameters.Add("@ServerPortEnabled", SqlDbType.Bit).Value = _ServerPortEnabled;
				cm.Parameters.Add("@AccountingInformationValue", SqlDbType.Int).Value = _AccountingInformationValue;
				cm.Parameters.Add("@AccountingInformationEnabled", SqlDbType.Bit).Value = _AccountingInformationEnabled;
				cm.Parameters.Add("@DeviceLoginOptionValue", SqlDbType.Int).Value = _DeviceLoginOptionValue;
				cm.Parameters.Add("@DeviceLoginOptionEnabled", SqlDbType.Bit).Value = _DeviceLoginOptionEnabled;
				cm.Parameters.Add("@DeviceLoginTitleValue", SqlDbType.NVarChar).Value = _DeviceLoginTitleValue;
				cm.Parameters.Add("@DeviceLoginTitleEnabled", SqlDbType.Bit).Value = _DeviceLoginTitleEnabled;
				cm.Parameters.Add("@DeviceLoginPromptValue", SqlDbType.NVarChar).Value = _DeviceLoginPromptValue;
				cm.Parameters.Add("@DeviceLoginPromptEnabled", SqlDbType.Bit).Value = _DeviceLoginPromptEnabled;

				cm.Connection.Open();
				cm.ExecuteNonQuery();
				cm.Connection.Close();
			}
		}

		/// <summary>
		/// Empty in this class, so for a printer-bound record the base Save has no effect on the
		/// device.
		/// </summary>
		protected virtual void LoadFromDevice()
		{
		}

		protected virtual void SaveToDevice()
		{
		}
	}
}
