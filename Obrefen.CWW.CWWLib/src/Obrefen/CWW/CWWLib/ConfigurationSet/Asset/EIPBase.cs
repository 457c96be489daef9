using System;
using System.Data;
using System.Data.SqlClient;
using MimeZo.SecurityProvider;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
	/// <summary>
	/// Embedded-platform options of a configuration set: the password, the action codes, the enable
	/// flags and ids for the weblets, proxy server and web services settings.
	/// </summary>
	public class EIPBase : ConfigSetBase, IEIPBase
	{
		protected bool		 _Changed;

        protected Guid _EIPID;
        protected Guid _EIPWebletsID;
        /// <summary>
        /// Starts as the global empty-string setting rather than a literal.
        /// </summary>
        protected string _PW = GlobalSettings.getInstance().gs_EmptyString;
        protected bool _IsEIPActionEnabled;
        protected bool _IsEIPWebletEnabled;
        /// <summary>
        /// -1 marks an action that was never loaded or set; a NULL column keeps it.
        /// </summary>
        protected int _EIPAction = -1;
        protected int _EIPActionWeblet = -1;
        protected Guid _EIPProxyServerID;
        protected Guid _EIPWSID;
        protected string _ConnectionString = Common.getDSN();

		public EIPBase()
		{
		}
		/// <summary>
		/// Loads by EIPID; PolicyID is presumably still at its default here, so LoadFromDB uses the
		/// text query.
		/// </summary>
		public EIPBase(Guid id)
		{
			_EIPID = id;
			LoadFromDB();
		}

        /// <summary>
        /// Any policy id above 0 selects the stored procedure path in LoadFromDB; 0 or less falls
        /// back to a query by an EIPID that is still empty.
        /// </summary>
        public EIPBase(int policyId)
        {
            PolicyID = policyId;
            LoadFromDB();
        }

        /// <summary>
        /// Id for the EIP settings
        /// </summary>
        public virtual Guid EIPID
        {
            get { return _EIPID; }
            set { _Changed |= !value.Equals(_EIPID); _EIPID = value; }

        }

        /// <summary>
        /// Id for the weblets settings
        /// </summary>
        public virtual Guid EIPWebletsID
        {
            get { return _EIPWebletsID; }
            set { _Changed |= !value.Equals(_EIPWebletsID); _EIPWebletsID = value; }

        }
        /// <summary>
        /// The password required to access the embedded device configuration.
        /// </summary>
        public virtual string Password
        {
            get { return _PW; }
            // Assigning a null password throws, because the setter calls value.Equals.
            set { _Changed = _Changed || !value.Equals(_PW); _PW = value; }
        }
        /// <summary>
        /// EIP action enabled?
        /// </summary>
        public virtual bool IsEIPActionEnabled
        {
            get { return _IsEIPActionEnabled; }
            set { _Changed |= !value.Equals(_IsEIPActionEnabled); _IsEIPActionEnabled = value; }
        }

        /// <summary>
        /// EIP weblet enabled?
        /// </summary>
        public virtual bool IsEIPWebletEnabled
        {
            get { return _IsEIPWebletEnabled; }
            set { _Changed |= !value.Equals(_IsEIPWebletEnabled); _IsEIPWebletEnabled = value; }
        }

        /// <summary>
        /// The action to take with the applications list.
        /// </summary>
        public virtual int EIPAction
        {
            get { return _EIPAction; }
            set { _Changed |= !value.Equals(_EIPAction); _EIPAction = value; }
        }

        /// <summary>
        /// The action to take with the weblets list.
        /// </summary>
        public virtual int EIPActionWeblet
        {
            get { return _EIPActionWeblet; }
            set { _Changed |= !value.Equals(_EIPActionWeblet); _EIPActionWeblet = value; }
        }

        /// <summary>
        /// Id for the proxy server settings
        /// </summary>
        public virtual Guid EIPProxyServerID
        {
            get { return _EIPProxyServerID; }
            set { _Changed |= !value.Equals(_EIPProxyServerID); _EIPProxyServerID = value; }

        }

        /// <summary>
        /// Id for the web services settings
        /// </summary>
        public virtual Guid EIPWSID
        {
            get { return _EIPWSID; }
            set { _Changed |= !value.Equals(_EIPWSID); _EIPWSID = value; }

        }

		/// <summary>
		/// PolicyID above 0 takes precedence over EIPID; the command text and parameter set must
		/// both switch together.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			string sqlQuery = "SELECT * FROM NewCSAssetEIP WHERE EIPID = @EIPID";
			if (PolicyID > 0)
			{
				sqlQuery = "Policy_Get_NewCSAssetEIPByPolicyID";
			}
			using (SqlCommand objCommand = new SqlCommand(sqlQuery, new SqlConnection(Common.getDSN())))
			{
				if (PolicyID > 0)
				{
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
				}
				else
				{
					objCommand.CommandType = CommandType.Text;
					objCommand.Parameters.Add("@EIPID", SqlDbType.UniqueIdentifier).Value = _EIPID;
				}
				
				objCommand.Connection.Open();
				using (SqlDataReader dr = objCommand.ExecuteReader())
				{
					// Only the first row is used; when none comes back, all fields keep their
					// defaults.
					if (dr.Read()) 
						SetFromDataReader(dr);
				}

				objCommand.Connection.Close();
			}
		}
		/// <summary>
		/// Fills this instance and returns it; objData is never used. The procedure result must
		/// expose every column read here, or the indexer throws.
		/// </summary>
		protected virtual EIPBase SetFromDataReader(SqlDataReader dr)
		{
			EIPBase objData = new EIPBase();

			if (dr["EIPID"]		!= DBNull.Value)  	_EIPID = (Guid)dr["EIPID"];
            if (dr["EIPWebletsID"] != DBNull.Value) _EIPWebletsID = (Guid)dr["EIPWebletsID"];
            if (dr["Password"] != DBNull.Value) _PW = dr["Password"].ToString();
            if (dr["EIPAction"] != DBNull.Value) _EIPAction = (int)dr["EIPAction"];
			if (dr["IsEIPActionEnabled"]		!= DBNull.Value)  	_IsEIPActionEnabled = (Boolean)dr["IsEIPActionEnabled"];
            if (dr["EIPActionWeblet"] != DBNull.Value) _EIPActionWeblet = (int)dr["EIPActionWeblet"];
            if (dr["IsEIPWebletEnabled"] != DBNull.Value) _IsEIPWebletEnabled = (Boolean)dr["IsEIPWebletEnabled"];
			if (dr["EIPProxyServerID"]		!= DBNull.Value)  	_EIPProxyServerID = (Guid)dr["EIPProxyServerID"];
			if (dr["EIPWSID"]		!= DBNull.Value)  	_EIPWSID = (Guid)dr["EIPWSID"];

			return this;
		}
			
		/// <summary>
		/// Writes only after a setter changed a value; for printers it calls SaveToDevice, which is
		/// empty here.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
			{
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}
		/// <summary>
		/// Upsert keyed by EIPID; a policy-loaded object with no EIPID row yet gets a new row under
		/// the loaded id.
		/// </summary>
		protected virtual void SaveToDB()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("if not exists(select EIPID from dbo.NewCSAssetEIP where EIPID = @EIPID)");
			sb.AppendLine("BEGIN");
			sb.AppendLine("  INSERT INTO dbo.NewCSAssetEIP (");
			sb.AppendLine("EIPID,");
			sb.AppendLine("EIPWebletsID,");
			sb.AppendLine("Password,");
			sb.AppendLine("EIPAction,");
			sb.AppendLine("EIPActionWeblet,");
			sb.AppendLine("EIPProxyServerID,");
			sb.AppendLine("EIPWSID,");
			sb.AppendLine("IsEIPActionEnabled,");
			sb.AppendLine("IsEIPWebletEnabled");
			sb.AppendLine(") values (");
			sb.AppendLine("@EIPID,");
			sb.AppendLine("@EIPWebletsID,");
			sb.AppendLine("@Password,");
			sb.AppendLine("@EIPAction,");
			sb.AppendLine("@EIPActionWeblet,");
			sb.AppendLine("@EIPProxyServerID,");
			sb.AppendLine("@EIPWSID,");
			sb.AppendLine("@IsEIPActionEnabled,");
			sb.AppendLine("@IsEIPWebletEnabled");
			sb.AppendLine(")");
			sb.AppendLine("END");
			sb.AppendLine("ELSE");
			sb.AppendLine("BEGIN");
			sb.AppendLine("UPDATE dbo.NewCSAssetEIP SET ");
			sb.AppendLine("EIPID = @EIPID,");
			sb.AppendLine("EIPWebletsID = @EIPWebletsID,");
			sb.AppendLine("Password = @Password,");
			sb.AppendLine("EIPAction = @EIPAction,");
			sb.AppendLine("EIPActionWeblet = @EIPActionWeblet,");
			sb.AppendLine("EIPProxyServerID = @EIPProxyServerID,");
			sb.AppendLine("EIPWSID = @EIPWSID,");
			sb.AppendLine("IsEIPActionEnabled = @IsEIPActionEnabled,");
			sb.AppendLine("IsEIPWebletEnabled = @IsEIPWebletEnabled");
			sb.AppendLine("WHERE");
			sb.AppendLine("	EIPID = @EIPID");
			sb.AppendLine("END");

			string safeCommandText = "";
			// The statement text is passed through FormatString before use; the field values are
			// sent as typed parameters.
			SecurityCommonDb.FormatString(out safeCommandText, sb.ToString(), true);
			using (SqlCommand objCommand = new SqlCommand(safeCommandText, new SqlConnection(_ConnectionString)))
			{
				objCommand.CommandType = CommandType.Text;
				objCommand.Parameters.Add("@EIPID", SqlDbType.UniqueIdentifier).Value = _EIPID;
				objCommand.Parameters.Add("@EIPWebletsID", SqlDbType.UniqueIdentifier).Value = _EIPWebletsID;
				objCommand.Parameters.Add("@Password", SqlDbType.NVarChar).Value = _PW;
				objCommand.Parameters.Add("@EIPAction", SqlDbType.Int).Value = _EIPAction;
				objCommand.Parameters.Add("@EIPActionWeblet", SqlDbType.Int).Value = _EIPActionWeblet;
				objCommand.Parameters.Add("@EIPProxyServerID", SqlDbType.UniqueIdentifier).Value = _EIPProxyServerID;
				objCommand.Parameters.Add("@EIPWSID", SqlDbType.UniqueIdentifier).Value = _EIPWSID;
				objCommand.Parameters.Add("@IsEIPActionEnabled", SqlDbType.Bit).Value = _IsEIPActionEnabled;
				objCommand.Parameters.Add("@IsEIPWebletEnabled", SqlDbType.Bit).Value = _IsEIPWebletEnabled;

				objCommand.Connection.Open();
				objCommand.ExecuteNonQuery();
				objCommand.Connection.Close();
			}
		}
		protected virtual void LoadFromDevice()
		{
		}
		protected virtual void SaveToDevice()
		{
		}
	}
}
