/*
 * Holds the stored settings of one authentication server slot (domain, server, port, backup server
 * and port, NDS tree and context, each paired with an enabled flag) and moves them between memory
 * and the NewCSSecurityAuthServer table. The constructors decide how the row is found: by
 * AuthServerID through a text query, or by policy and slot index through a stored procedure when
 * PolicyID is positive. Loading writes the protected fields directly, while the public setters
 * raise the shared _Changed flag that Save checks before writing. The device load and save methods
 * are empty here; AuthServer overrides LoadFromDevice to fill the same fields from a device.
 */
using System;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data;


using Obrefen.CWW.Discovery.ConfigSet;



namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Owns the field storage, change tracking and database persistence for an authentication
    /// server slot. The device side is left to derived classes such as AuthServer.
    /// </summary>
    public class AuthServerBase : ConfigSetBase
    {
        #region Private Members        
        /// <summary>
        /// Set by the property setters and never cleared here, so once true it stays true; direct
        /// field writes during loading leave it false.
        /// </summary>
        protected bool _Changed = false;

        /// <summary>
        /// Key for the text-query load and for the insert-or-update decision in SaveToDB.
        /// </summary>
        protected Guid _AuthServerID;
        /// <summary>
        /// Only copied from and to the database row; nothing else in this class reads it.
        /// </summary>
        protected Guid _EntityID;
        
        /// <summary>
        /// -1 means no slot chosen; the device loaders match only 0 to 8.
        /// </summary>
        protected int _AuthServerIndex = -1;

        /// <summary>
        /// Each Enabled flag pairs with the value field after it. AuthServer's device loaders copy
        /// a value only when its flag is true, but LoadFromDB and SaveToDB read and write the flag
        /// and the value independently.
        /// </summary>
        protected bool _DomainEnabled = false;
        protected string _DomainValue = "";
        protected bool _ServerEnabled = false;
        protected string _ServerValue = "";
        protected bool _PortEnabled = false;
        /// <summary>
        /// -1 marks a port not yet loaded from the device or database.
        /// </summary>
        protected int _PortValue = -1;
        protected bool _BackupServerEnabled = false;
        protected string _BackupServerValue = "";
        protected bool _BackupServerPortEnabled = false;
        /// <summary>
        /// Uses the same -1 not-loaded marker as _PortValue.
        /// </summary>
        protected int _BackupServerPortValue = -1;
        /// <summary>
        /// The NDS fields are filled from a device only for slot indexes 0 to 2, because
        /// AuthServer's NDS loader matches no other index.
        /// </summary>
        protected bool _NDSTreeEnabled = false;
        protected string _NDSTreeValue = "";
        protected bool _NDSContextEnabled = false;
        protected string _NDSContextValue = "";


        #endregion

        #region Constructor
        /// <summary>
        /// Loads nothing, so every field keeps its default.
        /// </summary>
        public AuthServerBase() : base(){}        

        public AuthServerBase(Guid id) : base()
        {
            // Assigned to the field rather than the property, so the object does not start out
            // marked as changed.
            this._AuthServerID = id;            
            // LoadFromDB uses this ID only if PolicyID is not positive at this point; otherwise it
            // loads by policy and the still-unset index of -1.
            LoadFromDB();
        }

        /// <summary>
        /// A positive PolicyID makes LoadFromDB use the stored procedure keyed by policy and index
        /// instead of AuthServerID.
        /// </summary>
        public AuthServerBase(int policyID, int authServerIndex) : base()
        {
            this.PolicyID = policyID;
            // This goes through the property setter, so any index other than -1 sets _Changed. For
            // example, index 0 differs from -1 and marks the object changed before loading, and a
            // later Save will write it even if nothing else is edited.
            this.AuthServerIndex = authServerIndex;            
            // Must follow both assignments, because the stored procedure takes PolicyID and
            // _AuthServerIndex as parameters.
            LoadFromDB();
        }

        #endregion

        #region Public Properties
        #region DB Columns
        /// <summary>
        /// Database Record_key for the Authentication Servers
        /// </summary>
        public virtual Guid AuthServerID
        {
            get { return _AuthServerID; }
            // Marks the object changed only when the new value differs; a later assignment back to
            // the old value does not clear the flag.
            set { _Changed = (!_Changed ? !value.Equals(_AuthServerID) : _Changed); _AuthServerID = value; }
        }

        /// <summary>
        /// EntityID for the Authentication Servers
        /// </summary>
        public virtual Guid EntityID
        {
            get { return _EntityID; }
            set { _Changed = (!_Changed ? !value.Equals(_EntityID) : _Changed); _EntityID = value; }
        }
       

        public virtual int AuthServerIndex
        {
            get { return _AuthServerIndex; }
            // AuthServer's constructors assign _AuthServerIndex directly so that choosing a slot
            // does not set _Changed.
            set { _Changed = (!_Changed ? !value.Equals(_AuthServerIndex) : _Changed); _AuthServerIndex = value; }
        }

        public virtual bool DomainEnabled
        {
            get { return _DomainEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_DomainEnabled) : _Changed); _DomainEnabled = value; }
        }

        public virtual string DomainValue
        {
            get { return _DomainValue; }
            // The comparison calls Equals on the new value. Assigning null throws
            // NullReferenceException while _Changed is false, but once _Changed is true the check
            // is skipped and null is stored. The other string setters behave the same way.
            set { _Changed = (!_Changed ? !value.Equals(_DomainValue) : _Changed); _DomainValue = value; }
        }

        public virtual bool ServerEnabled
        {
            get { return _ServerEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_ServerEnabled) : _Changed); _ServerEnabled = value; }
        }

        public virtual string ServerValue
        {
            get { return _ServerValue; }
            set { _Changed = (!_Changed ? !value.Equals(_ServerValue) : _Changed); _ServerValue = value; }
        }

        public virtual bool PortEnabled
        {
            get { return _PortEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_PortEnabled) : _Changed); _PortEnabled = value; }
        }

        public virtual int PortValue
        {
            get { return _PortValue; }
            set { _Changed = (!_Changed ? !value.Equals(_PortValue) : _Changed); _PortValue = value; }
        }

        public virtual bool BackupServerEnabled
        {
            get { return _BackupServerEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_BackupServerEnabled) : _Changed); _BackupServerEnabled = value; }
        }

        public virtual string BackupServerValue
        {
            get { return _BackupServerValue; }
            set { _Changed = (!_Changed ? !value.Equals(_BackupServerValue) : _Changed); _BackupServerValue = value; }
        }

        public virtual bool BackupServerPortEnabled
        {
            get { return _BackupServerPortEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_BackupServerPortEnabled) : _Changed); _BackupServerPortEnabled = value; }
        }

        public virtual int BackupServerPortValue
        {
            get { return _BackupServerPortValue; }
            set { _Changed = (!_Changed ? !value.Equals(_BackupServerPortValue) : _Changed); _BackupServerPortValue = value; }
        }

        public virtual bool NDSTreeEnabled
        {
            get { return _NDSTreeEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_NDSTreeEnabled) : _Changed); _NDSTreeEnabled = value; }
        }

        public virtual string NDSTreeValue
        {
            get { return _NDSTreeValue; }
            set { _Changed = (!_Changed ? !value.Equals(_NDSTreeValue) : _Changed); _NDSTreeValue = value; }
        }

        public virtual bool NDSContextEnabled
        {
            get { return _NDSContextEnabled; }
            set { _Changed = (!_Changed ? !value.Equals(_NDSContextEnabled) : _Changed); _NDSContextEnabled = value; }
        }

        public virtual string NDSContextValue
        {
            get { return _NDSContextValue; }
            set { _Changed = (!_Changed ? !value.Equals(_NDSContextValue) : _Changed); _NDSContextValue = value; }
        }

        #endregion
        #endregion

        #region Public Commands
        /// <summary>
        /// Does nothing unless a property setter changed a value. Printers go to the device,
        /// everything else to the database.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                // Only IsPrinter picks the target, so a printer's settings are never written to
                // the database by Save.
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }

        }
        #endregion

        #region DB Methods

        protected virtual void LoadFromDB()
        {
            // The default text query finds the row by AuthServerID.
            string _sql = "select * from NewCSSecurityAuthServer where AuthServerID = @AuthServerID";

            // PolicyID must be positive to select the stored procedure; zero or negative falls
            // back to lookup by AuthServerID.
            if (this.PolicyID > 0)
                _sql = "Policy_Get_NewCSSecurityAuthServerByPolicyID";

            // Each call builds its own connection from Common.getDSN(), and the connection is
            // opened and closed around this one query.
            using (SqlCommand comm =
                new SqlCommand(_sql,
                    new SqlConnection(Common.getDSN())))
            {
                if (this.PolicyID > 0)
                {
                    comm.CommandType = CommandType.StoredProcedure;
                    comm.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                    // The index is read from the field, so it must already hold the wanted slot
                    // before loading; the policy constructor sets it first.
                    comm.Parameters.Add("@AuthServerIndex", SqlDbType.Int).Value = _AuthServerIndex;
                }
                else
                {
                    comm.CommandType = CommandType.Text;
                    comm.Parameters.Add("@AuthServerID", SqlDbType.UniqueIdentifier).Value = this._AuthServerID;
                }

                // The connection is opened only after the parameters are in place, just before the
                // command runs.
                comm.Connection.Open();
                using (SqlDataReader reader = comm.ExecuteReader())
                {
                    // Only the first row is read. With no row every field keeps its current value,
                    // and a NULL column likewise leaves its field unchanged.
                    if (reader.Read())
                    {
                        // Fields are written directly so loading does not set _Changed.
                        if (!(reader["AuthServerID"] == DBNull.Value)) this._AuthServerID = (Guid)reader["AuthServerID"];
                        if (!(reader["EntityID"] == DBNull.Value)) this._EntityID = (Guid)reader["EntityID"];

                        // The stored index overwrites the field here. The AuthServer constructor
                        // that loads by ID puts the caller's index back afterwards.
                        if (!(reader["AuthServerIndex"] == DBNull.Value)) this._AuthServerIndex = (int)reader["AuthServerIndex"];
                        // The casts expect bit, int and uniqueidentifier columns; any other stored
                        // type throws InvalidCastException while the row is read.
                        if (!(reader["DomainEnabled"] == DBNull.Value)) this._DomainEnabled = (bool)reader["DomainEnabled"];
                        
                        // String columns go through ToString, so any non-NULL column type is
                        // accepted.
                        if (!(reader["DomainValue"] == DBNull.Value)) this._DomainValue = reader["DomainValue"].ToString();
                        if (!(reader["ServerEnabled"] == DBNull.Value)) this._ServerEnabled = (bool)reader["ServerEnabled"];
                        if (!(reader["ServerValue"] == DBNull.Value)) this._ServerValue = reader["ServerValue"].ToString();
                        if (!(reader["PortEnabled"] == DBNull.Value)) this._PortEnabled = (bool)reader["PortEnabled"];
                        if (!(reader["PortValue"] == DBNull.Value)) this._PortValue = (int)reader["PortValue"];
                        if (!(reader["BackupServerEnabled"] == DBNull.Value)) this._BackupServerEnabled = (bool)reader["BackupServerEnabled"];
                        if (!(reader["BackupServerValue"] == DBNull.Value)) this._BackupServerValue = reader["BackupServerValue"].ToString();
                        if (!(reader["BackupServerPortEnabled"] == DBNull.Value)) this._BackupServerPortEnabled = (bool)reader["BackupServerPortEnabled"];
                        if (!(reader["BackupServerPortValue"] == DBNull.Value)) this._BackupServerPortValue = (int)reader["BackupServerPortValue"];
                        if (!(reader["NDSTreeEnabled"] == DBNull.Value)) this._NDSTreeEnabled = (bool)reader["NDSTreeEnabled"];
                        if (!(reader["NDSTreeValue"] == DBNull.Value)) this._NDSTreeValue = reader["NDSTreeValue"].ToString();
                        if (!(reader["NDSContextEnabled"] == DBNull.Value)) this._NDSContextEnabled = (bool)reader["NDSContextEnabled"];
                        if (!(reader["NDSContextValue"] == DBNull.Value)) this._NDSContextValue = reader["NDSContextValue"].ToString();

                    }
                }

                // Closing here returns the connection before the command is disposed at the end of
                // the using block.
                comm.Connection.Close();
            }
        }

        protected virtual void SaveToDB()
        {
            // Inserts when no row has this AuthServerID and otherwise updates it, so the same ID
            // always maps to one row. The trailing SELECT result is not read because the command
            // runs with ExecuteNonQuery.
            string _sql = "IF NOT EXISTS" +
                "(SELECT AuthServerID FROM dbo.NewCSSecurityAuthServer WHERE AuthServerID = @AuthServerID)" +
                " BEGIN " +
                "   INSERT INTO dbo.NewCSSecurityAuthServer (AuthServerID, EntityID, AuthServerIndex, DomainEnabled, DomainValue, ServerEnabled, ServerValue, PortEnabled," +
                "PortValue, BackupServerEnabled, BackupServerValue, BackupServerPortEnabled, BackupServerPortValue, NDSTreeEnabled, NDSTreeValue," +
                "NDSContextEnabled, NDSContextValue) VALUES (@AuthServerID, @EntityID, @AuthServerIndex, @DomainEnabled, @DomainValue, @ServerEnabled, @ServerValue, @PortEnabled," +
                "@PortValue, @BackupServerEnabled,@BackupServerValue, @BackupServerPortEnabled, @BackupServerPortValue, @NDSTreeEnabled, @NDSTreeValue," +
                "@NDSContextEnabled, @NDSContextValue)" +
                " END " +
                " ELSE " +
                " BEGIN " +
                "   UPDATE dbo.NewCSSecurityAuthServer SET AuthServerID = @AuthServerID, EntityID = @EntityID, AuthServerIndex = @AuthServerIndex, DomainEnabled = @DomainEnabled," +
                "DomainValue = @DomainValue, ServerEnabled = @ServerEnabled, ServerValue = @ServerValue, PortEnabled = @PortEnabled, PortValue = @PortValue," +
                "BackupServerEnabled = @BackupServerEnabled, BackupServerValue = @BackupServerValue, BackupServerPortEnabled = @BackupServerPortEnabled," +
                "BackupServerPortValue = @BackupServerPortValue, NDSTreeEnabled = @NDSTreeEnabled, NDSTreeValue = @NDSTreeValue, NDSContextEnabled = @NDSContextEnabled," +
                "NDSContextValue = @NDSContextValue WHERE AuthServerID = @AuthServerID" +
                " END " +
                " SELECT @@Identity";

            using (SqlCommand comm =
                new SqlCommand(_sql,
                    new SqlConnection(Common.getDSN())))
            {
                comm.CommandType = CommandType.Text;
                // The ID alone chooses between insert and update. After AuthServer.Copy gives the
                // object a new ID, the next save inserts a new row and leaves the original row
                // unchanged.
                comm.Parameters.Add("@AuthServerID", SqlDbType.UniqueIdentifier).Value = this._AuthServerID;
                comm.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = this._EntityID;
                
                // Saved as it stands, so a slot that was never chosen is stored with index -1.
                comm.Parameters.Add("@AuthServerIndex", SqlDbType.Int).Value = _AuthServerIndex;
                comm.Parameters.Add("@DomainEnabled", SqlDbType.Bit).Value = this._DomainEnabled;

                // Strings are sent as they are; a null field would leave the parameter without a
                // value and the command fails.
                comm.Parameters.Add("@DomainValue", SqlDbType.NVarChar).Value = this._DomainValue;
                comm.Parameters.Add("@ServerEnabled", SqlDbType.Bit).Value = this._ServerEnabled;
                comm.Parameters.Add("@ServerValue", SqlDbType.NVarChar).Value = this._ServerValue;
                comm.Parameters.Add("@PortEnabled", SqlDbType.Bit).Value = this._PortEnabled;
                // An unloaded port is stored as its -1 marker rather than as NULL.
                comm.Parameters.Add("@PortValue", SqlDbType.Int).Value = this._PortValue;

                comm.Parameters.Add("@BackupServerEnabled", SqlDbType.Bit).Value = this._BackupServerEnabled;
                comm.Parameters.Add("@BackupServerValue", SqlDbType.NVarChar).Value = this._BackupServerValue;
                comm.Parameters.Add("@BackupServerPortEnabled", SqlDbType.Bit).Value = this._BackupServerPortEnabled;
                comm.Parameters.Add("@BackupServerPortValue", SqlDbType.Int).Value = this._BackupServerPortValue;

                comm.Parameters.Add("@NDSTreeEnabled", SqlDbType.Bit).Value = this._NDSTreeEnabled;
                comm.Parameters.Add("@NDSTreeValue", SqlDbType.NVarChar).Value = this._NDSTreeValue;
                comm.Parameters.Add("@NDSContextEnabled", SqlDbType.Bit).Value = this._NDSContextEnabled;
                comm.Parameters.Add("@NDSContextValue", SqlDbType.NVarChar).Value = this._NDSContextValue;


                comm.Connection.Open();
                // The affected-row count returned here is discarded, so a save that changes no row
                // is not reported.
                comm.ExecuteNonQuery();
                comm.Connection.Close();
            }
        }
        
        #endregion

        #region Device Methods
        /// <summary>
        /// Empty here, and no constructor in this class calls it. AuthServer overrides it and calls
        /// it from its device constructor and from RefreshFromDevice.
        /// </summary>
        protected virtual void LoadFromDevice()
        {}

        protected virtual void SaveToDevice()
        {}
        #endregion
    }
}
