using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{

    /// <summary>
    /// Holds one proxy server configuration set; each setting is a pair of an "Enabled" flag and a
    /// "Value", and SaveToDB writes both for every setting regardless of the flag.
    /// </summary>
    public class EIPProxyServerBase : ConfigSetBase
    {

        #region "Data Fields"

        /// <summary>
        /// Set by any property setter whose value differs from the current one and never cleared in
        /// the shown code; Save does nothing while it is false, and loading writes the fields
        /// directly so a fresh load leaves it false.
        /// </summary>
        protected bool _Changed;
        protected Guid _EIPProxyServerID;	
		protected bool _ServerModeEnabled = false;
		/// <summary>
		/// -1 is the default for the int values and is what gets saved when neither the database
		/// nor a setter supplied one.
		/// </summary>
		protected int _ServerModeValue = -1;
		protected bool _HttpServerEnableEnabled = false;
		protected bool _HttpServerEnableValue = false;
		protected bool _HttpDnsEnabled = false;
		protected string _HttpDnsValue = "";
		protected bool _HttpPortEnabled = false;
		protected int _HttpPortValue = -1;
		protected bool _HttpsServerEnableEnabled = false;
		protected bool _HttpsServerEnableValue = false;
		protected bool _HttpsDnsEnabled = false;
		protected string _HttpsDnsValue = "";
		protected bool _HttpsPortEnabled = false;
		protected int _HttpsPortValue = -1;
		protected bool _BypassRulesEnabled = false;
		protected string _BypassRulesValue = "";
		protected bool _SetForBothProtocolsEnabled = false;
		protected bool _SetForBothProtocolsValue = false;

        #endregion
        #region "Constructors"
        public EIPProxyServerBase()
        {
        }
        /// <summary>
        /// Loads by record id; if no row matches, the id is kept and every other field keeps its
        /// default.
        /// </summary>
        public EIPProxyServerBase(System.Guid id)
        {
            _EIPProxyServerID = id;
            LoadFromDB();
        }
        /// <summary>
        /// Loads by policy; PolicyID must be above zero or LoadFromDB falls back to the record
        /// query with an empty id.
        /// </summary>
        public EIPProxyServerBase(int policyId)
        {
            PolicyID = policyId;
            LoadFromDB();
        }
        #endregion
        #region "Accessors"

        public virtual System.Guid EIPProxyServerID
        {
            get { return _EIPProxyServerID; }
            set
            {
                // Once set, the flag stays true even if a later assignment restores the original
                // value, so A -> B -> A still counts as a change.
                _Changed = (_Changed) ? _Changed : !value.Equals(_EIPProxyServerID);
                _EIPProxyServerID = value;
            }
        }
		
		public virtual bool ServerModeEnabled
		{
			get { return _ServerModeEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ServerModeEnabled);
				_ServerModeEnabled = value;
			}
		}

		
		public virtual int ServerModeValue
		{
			get { return _ServerModeValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ServerModeValue);
				_ServerModeValue = value;
			}
		}

		
		public virtual bool HttpServerEnableEnabled
		{
			get { return _HttpServerEnableEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpServerEnableEnabled);
				_HttpServerEnableEnabled = value;
			}
		}

		
		public virtual bool HttpServerEnableValue
		{
			get { return _HttpServerEnableValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpServerEnableValue);
				_HttpServerEnableValue = value;
			}
		}

		
		public virtual bool HttpDnsEnabled
		{
			get { return _HttpDnsEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpDnsEnabled);
				_HttpDnsEnabled = value;
			}
		}

		
		public virtual string HttpDnsValue
		{
			get { return _HttpDnsValue; }
			set
			{
				// value.Equals throws NullReferenceException when null is assigned; the string
				// setters expect a non-null string.
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpDnsValue);
				_HttpDnsValue = value;
			}
		}

		
		public virtual bool HttpPortEnabled
		{
			get { return _HttpPortEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpPortEnabled);
				_HttpPortEnabled = value;
			}
		}

		
		public virtual int HttpPortValue
		{
			get { return _HttpPortValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpPortValue);
				_HttpPortValue = value;
			}
		}

		
		public virtual bool HttpsServerEnableEnabled
		{
			get { return _HttpsServerEnableEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsServerEnableEnabled);
				_HttpsServerEnableEnabled = value;
			}
		}

		
		public virtual bool HttpsServerEnableValue
		{
			get { return _HttpsServerEnableValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsServerEnableValue);
				_HttpsServerEnableValue = value;
			}
		}

		
		public virtual bool HttpsDnsEnabled
		{
			get { return _HttpsDnsEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsDnsEnabled);
				_HttpsDnsEnabled = value;
			}
		}

		
		public virtual string HttpsDnsValue
		{
			get { return _HttpsDnsValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsDnsValue);
				_HttpsDnsValue = value;
			}
		}

		
		public virtual bool HttpsPortEnabled
		{
			get { return _HttpsPortEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsPortEnabled);
				_HttpsPortEnabled = value;
			}
		}

		
		public virtual int HttpsPortValue
		{
			get { return _HttpsPortValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_HttpsPortValue);
				_HttpsPortValue = value;
			}
		}

		
		public virtual bool BypassRulesEnabled
		{
			get { return _BypassRulesEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_BypassRulesEnabled);
				_BypassRulesEnabled = value;
			}
		}

		
		public virtual string BypassRulesValue
		{
			get { return _BypassRulesValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_BypassRulesValue);
				_BypassRulesValue = value;
			}
		}

		
		public virtual bool SetForBothProtocolsEnabled
		{
			get { return _SetForBothProtocolsEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_SetForBothProtocolsEnabled);
				_SetForBothProtocolsEnabled = value;
			}
		}

		
		public virtual bool SetForBothProtocolsValue
		{
			get { return _SetForBothProtocolsValue; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_SetForBothProtocolsValue);
				_SetForBothProtocolsValue = value;
			}
		}

        #endregion

        #region "Data Methods"
        /// <summary>
        /// Only one target is written: a live printer goes to the device, anything else to the
        /// database, and unchanged sets are skipped entirely.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                // SaveToDevice is an empty placeholder here, so on this base class a printer save
                // writes nothing unless a subclass overrides it.
                if (IsPrinter) SaveToDevice();
                else  SaveToDB();
            }
        }
        #region "LoadFromDB"
        protected virtual void LoadFromDB()
        {
            string sql = "SELECT * FROM NewCSAssetEIPProxyServer WHERE EIPProxyServerID = @EIPProxyServerID";
            // A positive PolicyID takes precedence over the record id; zero or negative means the
            // record id query is used.
            if (PolicyID > 0)
            {
                sql = "Policy_Get_NewCSAssetEIPProxyServerByPolicyID";
            }

            // The connection is created inline and is not in its own using block, so it is only
            // closed by the explicit Close call below; an exception before that call leaves it
            // open.
            using (SqlCommand sqlCmd = new SqlCommand(sql, new SqlConnection(Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.Parameters.Add("@EIPProxyServerID", SqlDbType.UniqueIdentifier).Value = _EIPProxyServerID;
                }
                sqlCmd.Connection.Open();

                using (SqlDataReader drAttributes = sqlCmd.ExecuteReader())
                {
                    // Only the first row is read; if the procedure returns several, the rest are
                    // ignored. No row leaves all fields unchanged.
                    if (drAttributes.Read())
                    {
                        // Each column is copied only when not NULL, so a NULL keeps the field's
                        // default or the value it already had. The casts assume bit, int and
                        // uniqueidentifier column types; any other type throws
                        // InvalidCastException.
                        if (!(drAttributes["EIPProxyServerID"] == System.DBNull.Value)) _EIPProxyServerID = (Guid)drAttributes["EIPProxyServerID"];
                        if (!(drAttributes["ServerModeEnabled"] == System.DBNull.Value)) _ServerModeEnabled = (bool)drAttributes["ServerModeEnabled"];
                        if (!(drAttributes["ServerModeValue"] == System.DBNull.Value)) _ServerModeValue = (int)drAttributes["ServerModeValue"];
                        if (!(drAttributes["HttpServerEnableEnabled"] == System.DBNull.Value)) _HttpServerEnableEnabled = (bool)drAttributes["HttpServerEnableEnabled"];
                        if (!(drAttributes["HttpServerEnableValue"] == System.DBNull.Value)) _HttpServerEnableValue = (bool)drAttributes["HttpServerEnableValue"];
                        if (!(drAttributes["HttpDnsEnabled"] == System.DBNull.Value)) _HttpDnsEnabled = (bool)drAttributes["HttpDnsEnabled"];
                        if (!(drAttributes["HttpDnsValue"] == System.DBNull.Value)) _HttpDnsValue = drAttributes["HttpDnsValue"].ToString();
                        if (!(drAttributes["HttpPortEnabled"] == System.DBNull.Value)) _HttpPortEnabled = (bool)drAttributes["HttpPortEnabled"];
                        if (!(drAttributes["HttpPortValue"] == System.DBNull.Value)) _HttpPortValue = (int)drAttributes["HttpPortValue"];
                        if (!(drAttributes["HttpsServerEnableEnabled"] == System.DBNull.Value)) _HttpsServerEnableEnabled = (bool)drAttributes["HttpsServerEnableEnabled"];
                        if (!(drAttributes["HttpsServerEnableValue"] == System.DBNull.Value)) _HttpsServerEnableValue = (bool)drAttributes["HttpsServerEnableValue"];
                        if (!(drAttributes["HttpsDnsEnabled"] == System.DBNull.Value)) _HttpsDnsEnabled = (bool)drAttributes["HttpsDnsEnabled"];
                        if (!(drAttributes["HttpsDnsValue"] == System.DBNull.Value)) _HttpsDnsValue = drAttributes["HttpsDnsValue"].ToString();
                        if (!(drAttributes["HttpsPortEnabled"] == System.DBNull.Value)) _HttpsPortEnabled = (bool)drAttributes["HttpsPortEnabled"];
                        if (!(drAttributes["HttpsPortValue"] == System.DBNull.Value)) _HttpsPortValue = (int)drAttributes["HttpsPortValue"];
                        if (!(drAttributes["BypassRulesEnabled"] == System.DBNull.Value)) _BypassRulesEnabled = (bool)drAttributes["BypassRulesEnabled"];
                        if (!(drAttributes["BypassRulesValue"] == System.DBNull.Value)) _BypassRulesValue = drAttributes["BypassRulesValue"].ToString();
                        if (!(drAttributes["SetForBothProtocolsEnabled"] == System.DBNull.Value)) _SetForBothProtocolsEnabled = (bool)drAttributes["SetForBothProtocolsEnabled"];
                        if (!(drAttributes["SetForBothProtocolsValue"] == System.DBNull.Value)) _SetForBothProtocolsValue = (bool)drAttributes["SetForBothProtocolsValue"];
                    }
                }

                sqlCmd.Connection.Close();
            }
        }
        #endregion
        #region "SaveToDB"
        /// <summary>
        /// Upsert keyed on EIPProxyServerID: inserts when no row has the id, otherwise updates
        /// every column of that row. An id never assigned is Guid.Empty and is written as such.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder sbQuery = new StringBuilder();

            sbQuery.AppendLine("if not exists(select EIPProxyServerID from dbo.NewCSAssetEIPProxyServer where EIPProxyServerID = @EIPProxyServerID)");
            sbQuery.AppendLine("BEGIN");
            sbQuery.AppendLine("  INSERT INTO dbo.NewCSAssetEIPProxyServer (");
            sbQuery.AppendLine("EIPProxyServerID,");
            sbQuery.AppendLine("ServerModeEnabled,");
            sbQuery.AppendLine("ServerModeValue,");
            sbQuery.AppendLine("HttpServerEnableEnabled,");
            sbQuery.AppendLine("HttpServerEnableValue,");
            sbQuery.AppendLine("HttpDnsEnabled,");
            sbQuery.AppendLine("HttpDnsValue,");
            sbQuery.AppendLine("HttpPortEnabled,");
            sbQuery.AppendLine("HttpPortValue,");
            sbQuery.AppendLine("HttpsServerEnableEnabled,");
            sbQuery.AppendLine("HttpsServerEnableValue,");
            sbQuery.AppendLine("HttpsDnsEnabled,");
            sbQuery.AppendLine("HttpsDnsValue,");
            sbQuery.AppendLine("HttpsPortEnabled,");
            sbQuery.AppendLine("HttpsPortValue,");
            sbQuery.AppendLine("BypassRulesEnabled,");
            sbQuery.AppendLine("BypassRulesValue,");
            sbQuery.AppendLine("SetForBothProtocolsEnabled,");
            sbQuery.AppendLine("SetForBothProtocolsValue");
            sbQuery.AppendLine(") values (");
            sbQuery.AppendLine("@EIPProxyServerID,");
            sbQuery.AppendLine("@ServerModeEnabled,");
            sbQuery.AppendLine("@ServerModeValue,");
            sbQuery.AppendLine("@HttpServerEnableEnabled,");
            sbQuery.AppendLine("@HttpServerEnableValue,");
            sbQuery.AppendLine("@HttpDnsEnabled,");
            sbQuery.AppendLine("@HttpDnsValue,");
            sbQuery.AppendLine("@HttpPortEnabled,");
            sbQuery.AppendLine("@HttpPortValue,");
            sbQuery.AppendLine("@HttpsServerEnableEnabled,");
            sbQuery.AppendLine("@HttpsServerEnableValue,");
            sbQuery.AppendLine("@HttpsDnsEnabled,");
            sbQuery.AppendLine("@HttpsDnsValue,");
            sbQuery.AppendLine("@HttpsPortEnabled,");
            sbQuery.AppendLine("@HttpsPortValue,");
            sbQuery.AppendLine("@BypassRulesEnabled,");
            sbQuery.AppendLine("@BypassRulesValue,");
            sbQuery.AppendLine("@SetForBothProtocolsEnabled,");
            sbQuery.AppendLine("@SetForBothProtocolsValue");
            sbQuery.AppendLine(")");
            sbQuery.AppendLine("END");
            sbQuery.AppendLine("ELSE");
            sbQuery.AppendLine("BEGIN");
            sbQuery.AppendLine("UPDATE dbo.NewCSAssetEIPProxyServer SET ");
            // Setting the key to itself is harmless because the WHERE clause matches the same id.
            sbQuery.AppendLine("EIPProxyServerID = @EIPProxyServerID,");
            sbQuery.AppendLine("ServerModeEnabled = @ServerModeEnabled,");
            sbQuery.AppendLine("ServerModeValue = @ServerModeValue,");
            sbQuery.AppendLine("HttpServerEnableEnabled = @HttpServerEnableEnabled,");
            sbQuery.AppendLine("HttpServerEnableValue = @HttpServerEnableValue,");
            sbQuery.AppendLine("HttpDnsEnabled = @HttpDnsEnabled,");
            sbQuery.AppendLine("HttpDnsValue = @HttpDnsValue,");
            sbQuery.AppendLine("HttpPortEnabled = @HttpPortEnabled,");
            sbQuery.AppendLine("HttpPortValue = @HttpPortValue,");
            sbQuery.AppendLine("HttpsServerEnableEnabled = @HttpsServerEnableEnabled,");
            sbQuery.AppendLine("HttpsServerEnableValue = @HttpsServerEnableValue,");
            sbQuery.AppendLine("HttpsDnsEnabled = @HttpsDnsEnabled,");
            sbQuery.AppendLine("HttpsDnsValue = @HttpsDnsValue,");
            sbQuery.AppendLine("HttpsPortEnabled = @HttpsPortEnabled,");
            sbQuery.AppendLine("HttpsPortValue = @HttpsPortValue,");
            sbQuery.AppendLine("BypassRulesEnabled = @BypassRulesEnabled,");
            sbQuery.AppendLine("BypassRulesValue = @BypassRulesValue,");
            sbQuery.AppendLine("SetForBothProtocolsEnabled = @SetForBothProtocolsEnabled,");
            sbQuery.AppendLine("SetForBothProtocolsValue = @SetForBothProtocolsValue");
            sbQuery.AppendLine("WHERE");
            sbQuery.AppendLine("	EIPProxyServerID = @EIPProxyServerID");
            sbQuery.AppendLine("END");
            // The id is a client-side GUID, so this result is not read; ExecuteNonQuery below
            // discards it.
            sbQuery.AppendLine("Select @@Identity");

            string sql = "";

            // The SQL text passes through SecurityCommonDb.FormatString before use; the command
            // runs the formatted output, not sbQuery directly.
            SecurityCommonDb.FormatString(out sql, sbQuery.ToString(), true);

            using (SqlCommand sqlCmd = new SqlCommand(sql, new SqlConnection(Common.getDSN())))
            {
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.Add("@EIPProxyServerID", SqlDbType.UniqueIdentifier).Value = _EIPProxyServerID;
                sqlCmd.Parameters.Add("@ServerModeEnabled", SqlDbType.Bit).Value = _ServerModeEnabled;
                sqlCmd.Parameters.Add("@ServerModeValue", SqlDbType.Int).Value = _ServerModeValue;
                sqlCmd.Parameters.Add("@HttpServerEnableEnabled", SqlDbType.Bit).Value = _HttpServerEnableEnabled;
                sqlCmd.Parameters.Add("@HttpServerEnableValue", SqlDbType.Bit).Value = _HttpServerEnableValue;
                sqlCmd.Parameters.Add("@HttpDnsEnabled", SqlDbType.Bit).Value = _HttpDnsEnabled;
                // NVarChar without a size takes its length from the value; a null string here
                // would be sent as a missing parameter and the command would fail.
                sqlCmd.Parameters.Add("@HttpDnsValue", SqlDbType.NVarChar).Value = _HttpDnsValue;
                sqlCmd.Parameters.Add("@HttpPortEnabled", SqlDbType.Bit).Value = _HttpPortEnabled;
                sqlCmd.Parameters.Add("@HttpPortValue", SqlDbType.Int).Value = _HttpPortValue;
                sqlCmd.Parameters.Add("@HttpsServerEnableEnabled", SqlDbType.Bit).Value = _HttpsServerEnableEnabled;
                sqlCmd.Parameters.Add("@HttpsServerEnableValue", SqlDbType.Bit).Value = _HttpsServerEnableValue;
                sqlCmd.Parameters.Add("@HttpsDnsEnabled", SqlDbType.Bit).Value = _HttpsDnsEnabled;
                sqlCmd.Parameters.Add("@HttpsDnsValue", SqlDbType.NVarChar).Value = _HttpsDnsValue;
                sqlCmd.Parameters.Add("@HttpsPortEnabled", SqlDbType.Bit).Value = _HttpsPortEnabled;
                sqlCmd.Parameters.Add("@HttpsPortValue", SqlDbType.Int).Value = _HttpsPortValue;
                sqlCmd.Parameters.Add("@BypassRulesEnabled", SqlDbType.Bit).Value = _BypassRulesEnabled;
                sqlCmd.Parameters.Add("@BypassRulesValue", SqlDbType.NVarChar).Value = _BypassRulesValue;
                sqlCmd.Parameters.Add("@SetForBothProtocolsEnabled", SqlDbType.Bit).Value = _SetForBothProtocolsEnabled;
                sqlCmd.Parameters.Add("@SetForBothProtocolsValue", SqlDbType.Bit).Value = _SetForBothProtocolsValue;

                sqlCmd.Connection.Open();
                sqlCmd.ExecuteNonQuery();
                sqlCmd.Connection.Close();
            }
        }
        #endregion

        #region "Device Methods"
        protected virtual void LoadFromDevice()
        {
            // place holder
        }
        protected virtual void SaveToDevice()
        {
            // place holder
        }
        #endregion
        #endregion
    }
}
