using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Holds one device security configuration set, keyed by SecurityIDFK or loaded by PolicyID,
    /// and tracks edits through _Changed so that Save writes only when something differs. The same
    /// members are exposed to DataContract and XmlSerializer, so renaming a property changes both
    /// serialized forms.
    /// </summary>
    [Serializable]
    [DataContract(Name = "_DataMcAfeeBase")]
    [XmlRoot("McAfeeBase")]
    public class McAfeeBase : ConfigSetBase , IMcAfeeBase
    {

        #region January 2016 - Add new code
        /// <summary>
        /// This is a sticky dirty flag. Setters only ever raise it, and nothing in this class
        /// lowers it, so one real edit followed by a revert still saves.
        /// </summary>
        protected bool _Changed;
        #endregion January 2016 - Add new code
        protected Guid _SecurityIDFK;
        /// <summary>
        /// This stays true until a row is actually read from the database.
        /// </summary>
        protected bool _IsNew = true;
        protected bool _SecurityLevelEnabled = false;
        /// <summary>
        /// -1 is the default for "not loaded". A row with a NULL in this column leaves it at -1.
        /// </summary>
        protected int _SecurityLevelValue = -1;
        protected bool _AuditLogOnEnabled = false;
        protected bool _AuditLogOnValue = false;
        protected bool _RegisteredServerEnabled = false;
        protected string _RegisteredServerValue = "";
        protected bool _AuditLogRemoteTransferEnabled = false;

        protected bool _AuditLogRemoteTransferEnabledValue = false;
        protected bool _HostNameandPortEnabled = false;
        protected string _HostNameandPortValue = "";
        protected bool _IPAddressandPortEnabled = false;
        protected string _IPAddressandPortValue = "";
        protected bool _PathEnabled = false;
        protected string _PathValue = "";
        protected bool _LoginNameEnabled = false;
        protected string _LoginNameValue = "";
        protected bool _CodewordEnabled = false;
        protected string _CodewordValue = "";
        protected bool _AuditLogTransferScheduleEnabled = false;
        protected bool _AuditLogTransferScheduleEnabledValue = false;
        protected bool _AuditLogTransferScheduleTimeEnabled = false;
        /// <summary>
        /// This uses the same -1 default as SecurityLevelValue, and SetFromDataReader keeps it when
        /// the column is NULL.
        /// </summary>
        protected int _AuditLogTransferScheduleTimeValue = -1;


        /// <summary>
        /// Needed by both serializers. It performs no database access and leaves every field at its
        /// declared default.
        /// </summary>
        public McAfeeBase() {}


        /// <summary>
        /// This constructor hits the database immediately through LoadFromDB. PolicyID is left at
        /// whatever the base class initialises it to, and a value above zero there would switch the
        /// lookup to policy.
        /// </summary>
        public McAfeeBase(Guid securityidfk) 
        {
            _SecurityIDFK = securityidfk;
            
            this.LoadFromDB();
        }

   
        /// <summary>
        /// This also loads at once. A policyId of zero or less makes LoadFromDB fall back to the
        /// Guid key instead.
        /// </summary>
        public McAfeeBase(int policyId)
        {
            this.PolicyID = policyId;

         
            this.LoadFromDB();
        }


        #region Property Accessor
        /// <summary>
        /// IsNew is not change-tracked. Setting it never causes Save to write.
        /// </summary>
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual Guid SecurityIDFK
        {
            get { return _SecurityIDFK; }
            // The flag is raised only when the new value differs, and once raised it stays raised.
            // For example, setting false to true and then back to false leaves _Changed true.
            set { _Changed = !_Changed ? !value.Equals(_SecurityIDFK) : _Changed; _SecurityIDFK = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool SecurityLevelEnabled
        {
            get { return _SecurityLevelEnabled; }
            set { _Changed = !_Changed ? !value.Equals(_SecurityLevelEnabled) : _Changed; _SecurityLevelEnabled = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual int SecurityLevelValue
        {
            get { return _SecurityLevelValue; }
            set { _Changed = !_Changed ? !value.Equals(_SecurityLevelValue) : _Changed; _SecurityLevelValue = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogOnEnabled
        {
            get { return _AuditLogOnEnabled; }
            set { _Changed = !_Changed ? !value.Equals(_AuditLogOnEnabled) : _Changed; _AuditLogOnEnabled = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogOnValue
        {
            get { return _AuditLogOnValue; }
            set { _Changed = !_Changed ? !value.Equals(_AuditLogOnValue) : _Changed; _AuditLogOnValue = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool RegisteredServerEnabled
        {
            get { return _RegisteredServerEnabled; }
            set { _Changed = !_Changed ? !value.Equals(_RegisteredServerEnabled) : _Changed; _RegisteredServerEnabled = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual string RegisteredServerValue
        {
            get { return _RegisteredServerValue; }
            set 
            { 
                // Setting null, or replacing a null, also marks the object as changed.
                _Changed = !_Changed ? !string.Equals(value, _RegisteredServerValue) : _Changed;
                _RegisteredServerValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogRemoteTransferEnabled
        {
            get 
            {
                return _AuditLogRemoteTransferEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_AuditLogRemoteTransferEnabled) : _Changed; _AuditLogRemoteTransferEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogRemoteTransferEnabledValue
        {
            get 
            {
                return _AuditLogRemoteTransferEnabledValue; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_AuditLogRemoteTransferEnabledValue) : _Changed; _AuditLogRemoteTransferEnabledValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool HostNameandPortEnabled
        {
            get 
            {
                return _HostNameandPortEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_HostNameandPortEnabled) : _Changed; _HostNameandPortEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual string HostNameandPortValue
        {
            get { return _HostNameandPortValue; }
            set 
            {
                _Changed = !_Changed ? !string.Equals(value, _HostNameandPortValue) : _Changed;
                _HostNameandPortValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool IPAddressandPortEnabled
        {
            get 
            {
                return _IPAddressandPortEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_IPAddressandPortEnabled) : _Changed; _IPAddressandPortEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual string IPAddressandPortValue
        {
            get { return _IPAddressandPortValue; }
            set 
            {
                _Changed = !_Changed ? !string.Equals(value, _IPAddressandPortValue) : _Changed;
                _IPAddressandPortValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool PathEnabled
        {
            get 
            {
                return _PathEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_PathEnabled) : _Changed; _PathEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual string PathValue
        {
            get { return _PathValue; }
            set 
            {
                _Changed = !_Changed ? !string.Equals(value, _PathValue) : _Changed;
                _PathValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool LoginNameEnabled
        {
            get 
            {
                return _LoginNameEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_LoginNameEnabled) : _Changed; _LoginNameEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual string LoginNameValue
        {
            get { return _LoginNameValue; }
            set 
            {
                _Changed = !_Changed ? !string.Equals(value, _LoginNameValue) : _Changed;
                _LoginNameValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool CodewordEnabled
        {
            get 
            {
                return _CodewordEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_CodewordEnabled) : _Changed; _CodewordEnabled = value; 
            }
        }
        [XmlIgnore]
        public virtual string CodewordValue
        {
            get { return _CodewordValue; }
            set
            {
                // The incoming plaintext is encrypted before it is compared and stored, so the
                // getter and the database always see the encrypted form. If either the stored
                // value or the new value is null, nothing is assigned at all, unlike the other
                // string setters, and the old ciphertext is kept.
                if (_CodewordValue != null && value != null)
                {
                    string temp = Crypt.encryptString(value);
                    // The comparison is between ciphertexts. Assigning the same plaintext twice
                    // counts as unchanged only when encryptString gives the same output for the
                    // same input.
                    _Changed = !_Changed ? !temp.Equals(_CodewordValue) : _Changed; _CodewordValue = temp;
                }
            }
        }
        /// <summary>
        /// Carries the stored, already encrypted codeword through both serializers as is.
        /// </summary>
        [DataMember(Name = "CodewordValue")]
        [XmlAttribute("CodewordValue")]
        public string CodewordValueStored
        {
            get { return _CodewordValue; }
            set { _CodewordValue = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogTransferScheduleEnabled
        {
            get 
            {
                return _AuditLogTransferScheduleEnabled; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_AuditLogTransferScheduleEnabled) : _Changed; _AuditLogTransferScheduleEnabled = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogTransferScheduleEnabledValue
        {
            get { return _AuditLogTransferScheduleEnabledValue; }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_AuditLogTransferScheduleEnabledValue) : _Changed; _AuditLogTransferScheduleEnabledValue = value; 
            }
        }
        [DataMember]
        [XmlAttribute]
        public virtual bool AuditLogTransferScheduleTimeEnabled
        {
            get 
            {
                return _AuditLogTransferScheduleTimeEnabled; 
            }
            set { _Changed = !_Changed ? !value.Equals(_AuditLogTransferScheduleTimeEnabled) : _Changed; _AuditLogTransferScheduleTimeEnabled = value; }
        }
        [DataMember]
        [XmlAttribute]
        public virtual int AuditLogTransferScheduleTimeValue
        {
            get 
            {
                return _AuditLogTransferScheduleTimeValue; 
            }
            set 
            {
                _Changed = !_Changed ? !value.Equals(_AuditLogTransferScheduleTimeValue) : _Changed; _AuditLogTransferScheduleTimeValue = value; 
            }
        }
        #endregion


        /// <summary>
        /// PolicyID takes precedence over the Guid key. Any PolicyID greater than zero loads by
        /// policy, and zero or a negative value falls back to _SecurityIDFK.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            McAfeeBase iOppcc = null;

            if (PolicyID > 0)
                iOppcc = GetByIdentity(PolicyID);
            else
                iOppcc = GetByIdentity(this._SecurityIDFK);

            // GetByIdentity as shown always returns an object, so this copy always runs. When no
            // row matched, every field is reset to the defaults of a fresh instance and _IsNew
            // comes back true.
            if (iOppcc != null)
            {
                // Backing fields are written directly so that loading never raises _Changed. Going
                // through the setters would mark a freshly loaded object as edited, and
                // CodewordValue would encrypt an already encrypted value a second time.
                this._IsNew = iOppcc.IsNew;
                this._SecurityIDFK = iOppcc.SecurityIDFK;
                this._SecurityLevelEnabled = iOppcc.SecurityLevelEnabled;
                this._SecurityLevelValue = iOppcc.SecurityLevelValue;
                this._AuditLogOnEnabled = iOppcc.AuditLogOnEnabled;
                this._AuditLogOnValue = iOppcc.AuditLogOnValue;
                this._RegisteredServerEnabled = iOppcc.RegisteredServerEnabled;
                this._RegisteredServerValue = iOppcc.RegisteredServerValue;
                this._AuditLogRemoteTransferEnabled = iOppcc.AuditLogRemoteTransferEnabled;
                this._AuditLogRemoteTransferEnabledValue = iOppcc.AuditLogRemoteTransferEnabledValue;
                this._HostNameandPortEnabled = iOppcc.HostNameandPortEnabled;
                this._HostNameandPortValue = iOppcc.HostNameandPortValue;
                this._IPAddressandPortEnabled = iOppcc.IPAddressandPortEnabled;
                this._IPAddressandPortValue = iOppcc.IPAddressandPortValue;
                this._LoginNameEnabled = iOppcc.LoginNameEnabled;
                this._LoginNameValue = iOppcc.LoginNameValue;
                this._PathEnabled = iOppcc.PathEnabled;
                this._PathValue = iOppcc.PathValue;
                this._CodewordEnabled = iOppcc.CodewordEnabled;
                // The codeword is copied in its stored, already encrypted form. This must stay a
                // field assignment and not go through the CodewordValue setter.
                this._CodewordValue = iOppcc.CodewordValue;
                this._AuditLogTransferScheduleEnabled = iOppcc.AuditLogTransferScheduleEnabled;
                this._AuditLogTransferScheduleEnabledValue = iOppcc.AuditLogTransferScheduleEnabledValue;
                this._AuditLogTransferScheduleTimeEnabled = iOppcc.AuditLogTransferScheduleTimeEnabled;
                this._AuditLogTransferScheduleTimeValue = iOppcc.AuditLogTransferScheduleTimeValue;
            }
        }

        /// <summary>
        /// Maps one row to a new instance. A DBNull column leaves the field at its declared
        /// default, so a null SecurityLevelValue stays -1 and a null string stays "". _IsNew is not
        /// touched here; callers set it.
        /// </summary>
        protected internal static McAfeeBase SetFromDataReader(IDataReader dr)
        {
            McAfeeBase entity = new McAfeeBase();
            if (dr["SecurityIDFK"] != DBNull.Value) entity._SecurityIDFK = (Guid)dr["SecurityIDFK"];
            if (dr["SecurityLevelEnabled"] != DBNull.Value) entity._SecurityLevelEnabled = (Boolean)dr["SecurityLevelEnabled"];
            // Direct casts require the column's runtime type to match exactly, for example bit to
            // Boolean and int to Int32. Any other type throws InvalidCastException.
            if (dr["SecurityLevelValue"] != DBNull.Value) entity._SecurityLevelValue = (Int32)dr["SecurityLevelValue"];
            if (dr["AuditLogOnEnabled"] != DBNull.Value) entity._AuditLogOnEnabled = (Boolean)dr["AuditLogOnEnabled"];
            if (dr["AuditLogOnValue"] != DBNull.Value) entity._AuditLogOnValue = (Boolean)dr["AuditLogOnValue"];
            if (dr["RegisteredServerEnabled"] != DBNull.Value) entity._RegisteredServerEnabled = (Boolean)dr["RegisteredServerEnabled"];
            if (dr["RegisteredServerValue"] != DBNull.Value) entity._RegisteredServerValue = dr["RegisteredServerValue"].ToString();
            if (dr["AuditLogRemoteTransferEnabled"] != DBNull.Value) entity._AuditLogRemoteTransferEnabled = (Boolean)dr["AuditLogRemoteTransferEnabled"];
            if (dr["AuditLogRemoteTransferEnabledValue"] != DBNull.Value) entity._AuditLogRemoteTransferEnabledValue = (Boolean)dr["AuditLogRemoteTransferEnabledValue"];
            // The column name uses "AndPort" while the field uses "andPort". Name lookup on the
            // reader must match the column name as the schema has it.
            if (dr["HostNameAndPortEnabled"] != DBNull.Value) entity._HostNameandPortEnabled = (Boolean)dr["HostNameAndPortEnabled"];
            if (dr["HostNameAndPortValue"] != DBNull.Value) entity._HostNameandPortValue = dr["HostNameAndPortValue"].ToString();
            if (dr["IPAddressandPortEnabled"] != DBNull.Value) entity._IPAddressandPortEnabled = (Boolean)dr["IPAddressandPortEnabled"];
            if (dr["IPAddressandPortValue"] != DBNull.Value) entity._IPAddressandPortValue = dr["IPAddressandPortValue"].ToString();
            if (dr["PathEnabled"] != DBNull.Value) entity._PathEnabled = (Boolean)dr["PathEnabled"];
            if (dr["PathValue"] != DBNull.Value) entity._PathValue = dr["PathValue"].ToString();
            if (dr["LoginNameEnabled"] != DBNull.Value) entity._LoginNameEnabled = (Boolean)dr["LoginNameEnabled"];
            if (dr["LoginNameValue"] != DBNull.Value) entity._LoginNameValue = dr["LoginNameValue"].ToString();
            // The database columns are named Password*, and they map onto the Codeword* members.
            if (dr["PasswordEnabled"] != DBNull.Value) entity._CodewordEnabled = (Boolean)dr["PasswordEnabled"];
            // The value is stored as read and is not passed through Crypt, because the column
            // already holds the encrypted text written by SaveToDB.
            if (dr["PasswordValue"] != DBNull.Value) entity._CodewordValue = dr["PasswordValue"].ToString();
            if (dr["AuditLogTransferScheduleEnabled"] != DBNull.Value) entity._AuditLogTransferScheduleEnabled = (Boolean)dr["AuditLogTransferScheduleEnabled"];
            if (dr["AuditLogTransferScheduleEnabledValue"] != DBNull.Value) entity._AuditLogTransferScheduleEnabledValue = (Boolean)dr["AuditLogTransferScheduleEnabledValue"];
            if (dr["AuditLogTransferScheduleTimeEnabled"] != DBNull.Value) entity._AuditLogTransferScheduleTimeEnabled = (Boolean)dr["AuditLogTransferScheduleTimeEnabled"];
            // Unlike the other columns, this one goes through Convert.ToInt32, so a smallint,
            // bigint or numeric column is accepted. A value outside the Int32 range throws
            // OverflowException.
            if (dr["AuditLogTransferScheduleTimeValue"] != DBNull.Value) entity._AuditLogTransferScheduleTimeValue = Convert.ToInt32(dr["AuditLogTransferScheduleTimeValue"]);
            return entity;
        }


        /// <summary>
        /// Nothing is written unless a setter actually changed a value. An object built and filled
        /// only through LoadFromDB or SetFromDataReader is skipped.
        /// </summary>
        public virtual void Save()
        {
            if (this._Changed)
            {
                // When IsPrinter is set, the target is the device. SaveToDevice is empty here, so
                // only a subclass override does any work on that path.
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB(this);
            }
        }

        /// <summary>
        /// Upserts one row in NewCSSecurityMcAfee keyed by SecurityIDFK. SQL Server Compact cannot
        /// run IF/BEGIN/END batches, so for that provider existence is checked first in a separate
        /// round trip. Other providers do the check inside one T-SQL batch.
        /// </summary>
        protected internal static void SaveToDB(McAfeeBase mcafeebase)
        {
            DbProviderFactory factory = Common.GetFactoryProvider();
            string strDesc = Common.getDSN();
            bool isExist = false;
            StringBuilder strInsertSql = new StringBuilder();
            StringBuilder strUpdateSql = new StringBuilder();
            StringBuilder strFinalsql = new StringBuilder();
            string sqlExe = "";

            // The provider is recognised by the factory's type name. A wrapped or renamed factory
            // falls through to the T-SQL batch path.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {

                using (IDbConnection conn = factory.CreateConnection())
                {
                    conn.ConnectionString = strDesc;
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select COUNT([SecurityIDFK]) As CNT from [NewCSSecurityMcAfee] where [SecurityIDFK] = @SecurityIDFK";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter parSecurityIDFK = cmd.CreateParameter();
                        parSecurityIDFK.ParameterName = "@SecurityIDFK";
                        parSecurityIDFK.Value = mcafeebase.SecurityIDFK;
                        cmd.Parameters.Add(parSecurityIDFK);

                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            // COUNT returns exactly one row, so this loop body runs once. isExist
                            // becomes true for any count of one or more.
                            while (dr.Read())
                            {
                                if (Convert.ToInt32(dr["CNT"]) > 0)
                                    isExist = true;
                            }
                        }
                        cmd.Connection.Close();
                    }
                }
            }

            strInsertSql.AppendLine("INSERT INTO [NewCSSecurityMcAfee] (");
            strInsertSql.AppendLine("[SecurityIDFK],");
            strInsertSql.AppendLine("[SecurityLevelEnabled],");
            strInsertSql.AppendLine("[SecurityLevelValue],");
            strInsertSql.AppendLine("[AuditLogOnEnabled],");
            strInsertSql.AppendLine("[AuditLogOnValue],");
            strInsertSql.AppendLine("[RegisteredServerEnabled],");
            strInsertSql.AppendLine("[RegisteredServerValue],");
            strInsertSql.AppendLine("[AuditLogRemoteTransferEnabled],");
            strInsertSql.AppendLine("[AuditLogRemoteTransferEnabledValue],");
            strInsertSql.AppendLine("[HostNameAndPortEnabled],");
            strInsertSql.AppendLine("[HostNameAndPortValue],");
            strInsertSql.AppendLine("[IPAddressandPortEnabled],");
            strInsertSql.AppendLine("[IPAddressandPortValue],");
            strInsertSql.AppendLine("[PathEnabled],");
            strInsertSql.AppendLine("[PathValue],");
            strInsertSql.AppendLine("[LoginNameEnabled],");
            strInsertSql.AppendLine("[LoginNameValue],");
            strInsertSql.AppendLine("[PasswordEnabled],");
            strInsertSql.AppendLine("[PasswordValue],");
            strInsertSql.AppendLine("[AuditLogTransferScheduleEnabled],");
            strInsertSql.AppendLine("[AuditLogTransferScheduleEnabledValue],");
            strInsertSql.AppendLine("[AuditLogTransferScheduleTimeEnabled],");
            strInsertSql.AppendLine("[AuditLogTransferScheduleTimeValue]");
            strInsertSql.AppendLine(") values (");
            strInsertSql.AppendLine("@SecurityIDFK,");
            strInsertSql.AppendLine("@SecurityLevelEnabled,");
            strInsertSql.AppendLine("@SecurityLevelValue,");
            strInsertSql.AppendLine("@AuditLogOnEnabled,");
            strInsertSql.AppendLine("@AuditLogOnValue,");
            strInsertSql.AppendLine("@RegisteredServerEnabled,");
            strInsertSql.AppendLine("@RegisteredServerValue,");
            strInsertSql.AppendLine("@AuditLogRemoteTransferEnabled,");
            strInsertSql.AppendLine("@AuditLogRemoteTransferEnabledValue,");
            strInsertSql.AppendLine("@HostNameAndPortEnabled,");
            strInsertSql.AppendLine("@HostNameAndPortValue,");
            strInsertSql.AppendLine("@IPAddressandPortEnabled,");
            strInsertSql.AppendLine("@IPAddressandPortValue,");
            strInsertSql.AppendLine("@PathEnabled,");
            strInsertSql.AppendLine("@PathValue,");
            strInsertSql.AppendLine("@LoginNameEnabled,");
            strInsertSql.AppendLine("@LoginNameValue,");
            strInsertSql.AppendLine("@PasswordEnabled,");
            strInsertSql.AppendLine("@PasswordValue,");
            strInsertSql.AppendLine("@AuditLogTransferScheduleEnabled,");
            strInsertSql.AppendLine("@AuditLogTransferScheduleEnabledValue,");
            strInsertSql.AppendLine("@AuditLogTransferScheduleTimeEnabled,");
            strInsertSql.AppendLine("@AuditLogTransferScheduleTimeValue");
            strInsertSql.AppendLine(")");


            // SecurityIDFK is reassigned to the value it is matched on, so the key column is never
            // actually altered by this statement.
            strUpdateSql.AppendLine("UPDATE [NewCSSecurityMcAfee] SET ");
            strUpdateSql.AppendLine("[SecurityIDFK] = @SecurityIDFK,");
            strUpdateSql.AppendLine("[SecurityLevelEnabled] = @SecurityLevelEnabled,");
            strUpdateSql.AppendLine("[SecurityLevelValue] = @SecurityLevelValue,");
            strUpdateSql.AppendLine("[AuditLogOnEnabled] = @AuditLogOnEnabled,");
            strUpdateSql.AppendLine("[AuditLogOnValue] = @AuditLogOnValue,");
            strUpdateSql.AppendLine("[RegisteredServerEnabled] = @RegisteredServerEnabled,");
            strUpdateSql.AppendLine("[RegisteredServerValue] = @RegisteredServerValue,");
            strUpdateSql.AppendLine("[AuditLogRemoteTransferEnabled] = @AuditLogRemoteTransferEnabled,");
            strUpdateSql.AppendLine("[AuditLogRemoteTransferEnabledValue] = @AuditLogRemoteTransferEnabledValue,");
            strUpdateSql.AppendLine("[HostNameAndPortEnabled] = @HostNameAndPortEnabled,");
            strUpdateSql.AppendLine("[HostNameAndPortValue] = @HostNameAndPortValue,");
            strUpdateSql.AppendLine("[IPAddressandPortEnabled] = @IPAddressandPortEnabled,");
            strUpdateSql.AppendLine("[IPAddressandPortValue] = @IPAddressandPortValue,");
            strUpdateSql.AppendLine("[PathEnabled] = @PathEnabled,");
            strUpdateSql.AppendLine("[PathValue] = @PathValue,");
            strUpdateSql.AppendLine("[LoginNameEnabled] = @LoginNameEnabled,");
            strUpdateSql.AppendLine("[LoginNameValue] = @LoginNameValue,");
            strUpdateSql.AppendLine("[PasswordEnabled] = @PasswordEnabled,");
            strUpdateSql.AppendLine("[PasswordValue] = @PasswordValue,");
            strUpdateSql.AppendLine("[AuditLogTransferScheduleEnabled] = @AuditLogTransferScheduleEnabled,");
            strUpdateSql.AppendLine("[AuditLogTransferScheduleEnabledValue] = @AuditLogTransferScheduleEnabledValue,");
            strUpdateSql.AppendLine("[AuditLogTransferScheduleTimeEnabled] = @AuditLogTransferScheduleTimeEnabled,");
            strUpdateSql.AppendLine("[AuditLogTransferScheduleTimeValue] = @AuditLogTransferScheduleTimeValue");
            strUpdateSql.AppendLine("WHERE");
            strUpdateSql.AppendLine("[SecurityIDFK] = @SecurityIDFK");

            // For SQL Server Compact, the choice between UPDATE and INSERT rests on the count
            // taken earlier on another connection. A row inserted in between is not seen.
            if (factory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
            {
                if (isExist)
                {
                    strFinalsql.AppendLine(strUpdateSql.ToString());
                }
                else
                {
                    strFinalsql.AppendLine(strInsertSql.ToString());
                }
            }
            else
            {
                // On SQL Server, the existence test and the write run in one batch, so there is a
                // single round trip per save.
                strFinalsql.AppendLine("if not exists(select [SecurityIDFK] from [NewCSSecurityMcAfee] where [SecurityIDFK] = @SecurityIDFK)");
                strFinalsql.AppendLine("BEGIN");
                strFinalsql.AppendLine(strInsertSql.ToString());
                strFinalsql.AppendLine("END");
                strFinalsql.AppendLine("ELSE");
                strFinalsql.AppendLine("BEGIN");
                strFinalsql.AppendLine(strUpdateSql.ToString());
                strFinalsql.AppendLine("END");
            }

            sqlExe = "";
            // The final text comes back through the out parameter, and sqlExe is what gets
            // executed, not strFinalsql.
            SecurityCommonDb.FormatString(out sqlExe, strFinalsql.ToString(), true);

            using (IDbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = strDesc;
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    // Every placeholder used in either the INSERT or the UPDATE must get a
                    // parameter here with a matching name. The CE path runs only one of the two
                    // statements, but both take the same set.
                    cmd.CommandText = sqlExe;
                    cmd.CommandType = CommandType.Text;
                    IDbDataParameter parSecurityIDFK = cmd.CreateParameter();
                    parSecurityIDFK.ParameterName = "@SecurityIDFK";
                    parSecurityIDFK.Value = mcafeebase.SecurityIDFK;
                    cmd.Parameters.Add(parSecurityIDFK);
                    IDbDataParameter parSecurityLevelEnabled = cmd.CreateParameter();
                    parSecurityLevelEnabled.ParameterName = "@SecurityLevelEnabled";
                    parSecurityLevelEnabled.Value = mcafeebase.SecurityLevelEnabled;
                    cmd.Parameters.Add(parSecurityLevelEnabled);
                    IDbDataParameter parSecurityLevelValue = cmd.CreateParameter();
                    parSecurityLevelValue.ParameterName = "@SecurityLevelValue";
                    parSecurityLevelValue.Value = mcafeebase.SecurityLevelValue;
                    cmd.Parameters.Add(parSecurityLevelValue);
                    IDbDataParameter parAuditLogOnEnabled = cmd.CreateParameter();
                    parAuditLogOnEnabled.ParameterName = "@AuditLogOnEnabled";
                    parAuditLogOnEnabled.Value = mcafeebase.AuditLogOnEnabled;
                    cmd.Parameters.Add(parAuditLogOnEnabled);
                    IDbDataParameter parAuditLogOnValue = cmd.CreateParameter();
                    parAuditLogOnValue.ParameterName = "@AuditLogOnValue";
                    parAuditLogOnValue.Value = mcafeebase.AuditLogOnValue;
                    cmd.Parameters.Add(parAuditLogOnValue);
                    IDbDataParameter parRegisteredServerEnabled = cmd.CreateParameter();
                    parRegisteredServerEnabled.ParameterName = "@RegisteredServerEnabled";
                    parRegisteredServerEnabled.Value = mcafeebase.RegisteredServerEnabled;
                    cmd.Parameters.Add(parRegisteredServerEnabled);
                    IDbDataParameter parRegisteredServerValue = cmd.CreateParameter();
                    parRegisteredServerValue.ParameterName = "@RegisteredServerValue";
                    parRegisteredServerValue.Value = (object)mcafeebase.RegisteredServerValue ?? DBNull.Value;
                    cmd.Parameters.Add(parRegisteredServerValue);
                    IDbDataParameter parAuditLogRemoteTransferEnabled = cmd.CreateParameter();
                    parAuditLogRemoteTransferEnabled.ParameterName = "@AuditLogRemoteTransferEnabled";
                    parAuditLogRemoteTransferEnabled.Value = mcafeebase.AuditLogRemoteTransferEnabled;
                    cmd.Parameters.Add(parAuditLogRemoteTransferEnabled);
                    IDbDataParameter parAuditLogRemoteTransferEnabledValue = cmd.CreateParameter();
                    parAuditLogRemoteTransferEnabledValue.ParameterName = "@AuditLogRemoteTransferEnabledValue";
                    parAuditLogRemoteTransferEnabledValue.Value = mcafeebase.AuditLogRemoteTransferEnabledValue;
                    cmd.Parameters.Add(parAuditLogRemoteTransferEnabledValue);
                    IDbDataParameter parHostNameandPortEnabled = cmd.CreateParameter();
                    parHostNameandPortEnabled.ParameterName = "@HostNameAndPortEnabled";
                    parHostNameandPortEnabled.Value = mcafeebase.HostNameandPortEnabled;
                    cmd.Parameters.Add(parHostNameandPortEnabled);
                    IDbDataParameter parHostNameandPortValue = cmd.CreateParameter();
                    parHostNameandPortValue.ParameterName = "@HostNameAndPortValue";
                    parHostNameandPortValue.Value = (object)mcafeebase.HostNameandPortValue ?? DBNull.Value;
                    cmd.Parameters.Add(parHostNameandPortValue);
                    IDbDataParameter parIPAddressandPortEnabled = cmd.CreateParameter();
                    parIPAddressandPortEnabled.ParameterName = "@IPAddressandPortEnabled";
                    parIPAddressandPortEnabled.Value = mcafeebase.IPAddressandPortEnabled;
                    cmd.Parameters.Add(parIPAddressandPortEnabled);
                    IDbDataParameter parIPAddressandPortValue = cmd.CreateParameter();
                    parIPAddressandPortValue.ParameterName = "@IPAddressandPortValue";
                    parIPAddressandPortValue.Value = (object)mcafeebase.IPAddressandPortValue ?? DBNull.Value;
                    cmd.Parameters.Add(parIPAddressandPortValue);
                    IDbDataParameter parPathEnabled = cmd.CreateParameter();
                    parPathEnabled.ParameterName = "@PathEnabled";
                    parPathEnabled.Value = mcafeebase.PathEnabled;
                    cmd.Parameters.Add(parPathEnabled);
                    IDbDataParameter parPathValue = cmd.CreateParameter();
                    parPathValue.ParameterName = "@PathValue";
                    parPathValue.Value = (object)mcafeebase.PathValue ?? DBNull.Value;
                    cmd.Parameters.Add(parPathValue);
                    IDbDataParameter parLoginNameEnabled = cmd.CreateParameter();
                    parLoginNameEnabled.ParameterName = "@LoginNameEnabled";
                    parLoginNameEnabled.Value = mcafeebase.LoginNameEnabled;
                    cmd.Parameters.Add(parLoginNameEnabled);
                    IDbDataParameter parLoginNameValue = cmd.CreateParameter();
                    parLoginNameValue.ParameterName = "@LoginNameValue";
                    parLoginNameValue.Value = (object)mcafeebase.LoginNameValue ?? DBNull.Value;
                    cmd.Parameters.Add(parLoginNameValue);
                    IDbDataParameter parCodewordEnabled = cmd.CreateParameter();
                    parCodewordEnabled.ParameterName = "@PasswordEnabled";
                    parCodewordEnabled.Value = mcafeebase.CodewordEnabled;
                    cmd.Parameters.Add(parCodewordEnabled);
                    // The encrypted codeword is sent as held. The database never receives the
                    // plaintext from this class.
                    IDbDataParameter parCodewordValue = cmd.CreateParameter();
                    parCodewordValue.ParameterName = "@PasswordValue";
                    parCodewordValue.Value = mcafeebase.CodewordValue;
                    cmd.Parameters.Add(parCodewordValue);
                    IDbDataParameter parAuditLogTransferScheduleEnabled = cmd.CreateParameter();
                    parAuditLogTransferScheduleEnabled.ParameterName = "@AuditLogTransferScheduleEnabled";
                    parAuditLogTransferScheduleEnabled.Value = mcafeebase.AuditLogTransferScheduleEnabled;
                    cmd.Parameters.Add(parAuditLogTransferScheduleEnabled);
                    IDbDataParameter parAuditLogTransferScheduleEnabledValue = cmd.CreateParameter();
                    parAuditLogTransferScheduleEnabledValue.ParameterName = "@AuditLogTransferScheduleEnabledValue";
                    parAuditLogTransferScheduleEnabledValue.Value = mcafeebase.AuditLogTransferScheduleEnabledValue;
                    cmd.Parameters.Add(parAuditLogTransferScheduleEnabledValue);
                    IDbDataParameter parAuditLogTransferScheduleTimeEnabled = cmd.CreateParameter();
                    parAuditLogTransferScheduleTimeEnabled.ParameterName = "@AuditLogTransferScheduleTimeEnabled";
                    parAuditLogTransferScheduleTimeEnabled.Value = mcafeebase.AuditLogTransferScheduleTimeEnabled;
                    cmd.Parameters.Add(parAuditLogTransferScheduleTimeEnabled);
                    IDbDataParameter parAuditLogTransferScheduleTimeValue = cmd.CreateParameter();
                    parAuditLogTransferScheduleTimeValue.ParameterName = "@AuditLogTransferScheduleTimeValue";
                    parAuditLogTransferScheduleTimeValue.Value = mcafeebase.AuditLogTransferScheduleTimeValue;
                    cmd.Parameters.Add(parAuditLogTransferScheduleTimeValue);
                    // The connection opens only after all parameters are attached, so a failure
                    // while building them never leaves an open connection. The using blocks close
                    // it if ExecuteNonQuery throws.
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                    cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// These are hooks for device-backed subclasses. The base class does nothing on these
        /// paths.
        /// </summary>
        protected virtual void LoadFromDevice()
        {}

        protected virtual void SaveToDevice()
        {}

        /// <summary>
        /// This method never returns null. With no matching row, the result is a fresh instance
        /// with IsNew true and only SecurityIDFK set. If several rows match, the last one read
        /// wins.
        /// </summary>
        public static McAfeeBase GetByIdentity(Guid securityidfk)
        {
            DbProviderFactory factory = Common.GetFactoryProvider();
            string strDesc = Common.getDSN();
            McAfeeBase newMcAfeeBase = new McAfeeBase();
            // This goes through the property setter, so the placeholder's _Changed becomes true
            // whenever the key differs from the default Guid. LoadFromDB does not copy _Changed,
            // so that flag stays on the placeholder.
            newMcAfeeBase.SecurityIDFK = securityidfk;

                using (IDbConnection conn = factory.CreateConnection())
                {
                    conn.ConnectionString = strDesc;
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "select * from [NewCSSecurityMcAfee] where [SecurityIDFK] = @SecurityIDFK";
                        cmd.CommandType = CommandType.Text;
                        IDbDataParameter parSecurityIDFK = cmd.CreateParameter();
                        parSecurityIDFK.ParameterName = "@SecurityIDFK";
                        parSecurityIDFK.Value = securityidfk;
                        cmd.Parameters.Add(parSecurityIDFK);
                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                newMcAfeeBase = SetFromDataReader(dr);
                                // This is set after SetFromDataReader, which leaves IsNew at its
                                // initial true.
                                newMcAfeeBase._IsNew = false;
                            }
                        }
                        cmd.Connection.Close();
                    }
                }

            return newMcAfeeBase;
        }

        /// <summary>
        /// Loads through a stored procedure keyed by policy. As with the Guid overload, the result
        /// is never null and the last row read wins.
        /// </summary>
        public static McAfeeBase GetByIdentity(int policyId)
        {
            DbProviderFactory factory = Common.GetFactoryProvider();
            string strDesc = Common.getDSN();
            McAfeeBase newMcAfeeBase = new McAfeeBase();
            // Only the placeholder carries PolicyID. An instance built from a row by
            // SetFromDataReader does not have PolicyID set.
            newMcAfeeBase.PolicyID = policyId;

                using (IDbConnection conn = factory.CreateConnection())
                {
                    conn.ConnectionString = strDesc;
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "Policy_Get_NewCSSecurityMcAfeeByPolicyID";
                        cmd.CommandType = CommandType.StoredProcedure;
                        IDbDataParameter parPolicyID = cmd.CreateParameter();
                        parPolicyID.ParameterName = "@PolicyID";
                        parPolicyID.Value = newMcAfeeBase.PolicyID;
                        cmd.Parameters.Add(parPolicyID);
                        cmd.Connection.Open();
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                newMcAfeeBase = SetFromDataReader(dr);
                                newMcAfeeBase._IsNew = false;
                            }
                        }
                        cmd.Connection.Close();
                    }
                }

            return newMcAfeeBase;
        }
    }
}
