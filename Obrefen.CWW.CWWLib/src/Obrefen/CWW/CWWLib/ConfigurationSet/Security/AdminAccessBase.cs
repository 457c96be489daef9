using System;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Settings are buffered in fields and marked through _Changed; Save writes them to the device
    /// or the database only when something changed.
    /// </summary>
    public class AdminAccessBase : ConfigSetBase, IAdminAccessBase
    {
        /// <summary>
        /// How the admin password is set (UserAccessMode): left as it is (0, the value a loaded set falls back to),
        /// the new password entered, the current one committed, or a random one.
        /// </summary>
        public enum AdminAccessModeType
        {
            Auto = 0,
            UserSpecified = 1,
            CommitSpecified = 2,
            RandomPwd = 3,
        }

        /// <summary>
        /// Sticky dirty flag: every setter may turn it on, and nothing in this class turns it off
        /// again.
        /// </summary>
        protected bool _Changed = false;

        protected Guid _AdminAccessID;
        /// <summary>
        /// -1 marks a mode that was not loaded; the derived constructors replace it with 0.
        /// </summary>
        protected int _UserAccessMode = -1;
        protected string _AdminUserName = "";
        protected string _AdminCodeword = "";
        protected string _CurrentAdminPW = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_EmptyString;
        protected bool _PassResetEnabled = false;
        protected bool _PassResetValue = false;
        protected bool _DisablePromptToChangeDefaultAdminEnabled = false;
        protected bool _DisablePromptToChangeDefaultAdminValue = false;
        protected bool _MinPasswordLengthEnabled = false;
        /// <summary>
        /// Used until a database row or the device gives a value.
        /// </summary>
        protected int _MinPasswordLengthValue = 4;

        public AdminAccessBase()
        {
        }

        public AdminAccessBase(Guid id)
        {
            _AdminAccessID = id;
            // The ID must be set before LoadFromDB, since the query filters on it.
            LoadFromDB();
        }
        public AdminAccessBase(int policyId)
        {
            // A positive PolicyID makes LoadFromDB use the policy stored procedure instead of the
            // ID query.
            PolicyID = policyId;
            LoadFromDB();
        }

        public virtual Guid AdminAccessID
        {
            get { return _AdminAccessID; }
            set { _Changed = _Changed != true ? !value.Equals(_AdminAccessID) : _Changed; _AdminAccessID = value; }
        }
        public virtual int UserAccessMode
        {
            get { return _UserAccessMode; }
            set { _Changed = _Changed != true ? !value.Equals(_UserAccessMode) : _Changed; _UserAccessMode = value; }
        }
        public virtual string AdminUserName
        {
            get { return _AdminUserName; }
            set { _Changed = _Changed != true ? !value.Equals(_AdminUserName) : _Changed; _AdminUserName = value; }
        }
        public virtual string AdminCodeword
        {
            get { return _AdminCodeword; }
            set { _Changed = _Changed != true ? !value.Equals(_AdminCodeword) : _Changed; _AdminCodeword = value; }
        }
        public virtual string CurrentAdminPassword
        {
            get { return _CurrentAdminPW; }
            set { _Changed = _Changed != true ? !value.Equals(_CurrentAdminPW) : _Changed; _CurrentAdminPW = value; }
        }
        public virtual bool PassResetEnabled
        {
            get { return _PassResetEnabled; }
            set { _Changed = _Changed != true ? !value.Equals(_PassResetEnabled) : _Changed; _PassResetEnabled = value; }
        }
        public virtual bool PassResetValue
        {
            get { return _PassResetValue; }
            set { _Changed = _Changed != true ? !value.Equals(_PassResetValue) : _Changed; _PassResetValue = value; }
        }
        public virtual bool DisablePromptToChangeDefaultAdminEnabled
        {
            get { return _DisablePromptToChangeDefaultAdminEnabled; }
            set { _Changed = _Changed != true ? !value.Equals(_DisablePromptToChangeDefaultAdminEnabled) : _Changed; _DisablePromptToChangeDefaultAdminEnabled = value; }
        }
        public virtual bool DisablePromptToChangeDefaultAdminValue
        {
            get { return _DisablePromptToChangeDefaultAdminValue; }
            set { _Changed = _Changed != true ? !value.Equals(_DisablePromptToChangeDefaultAdminValue) : _Changed; _DisablePromptToChangeDefaultAdminValue = value; }
        }
        public virtual bool MinPasswordLengthEnabled
        {
            get { return _MinPasswordLengthEnabled; }
            set { _Changed = _Changed != true ? !value.Equals(_MinPasswordLengthEnabled) : _Changed; _MinPasswordLengthEnabled = value; }
        }
        public virtual int MinPasswordLengthValue
        {
            get { return _MinPasswordLengthValue; }
            set { _Changed = _Changed != true ? !value.Equals(_MinPasswordLengthValue) : _Changed; _MinPasswordLengthValue = value; }
        }

        protected virtual void LoadFromDB()
        {
            string mSql = "select * from NewCSSecurityAdminAccess where AdminAccessID = @AdminAccessID";
            // PolicyID decides both the command text and its type: above 0 a stored procedure by
            // policy, otherwise a text query by AdminAccessID.
            if (PolicyID > 0) mSql = "Policy_Get_NewCSSecurityAdminAccessByPolicyID";

            using (SqlCommand mSqlCmd = new SqlCommand(mSql, new SqlConnection(Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    mSqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    mSqlCmd.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    mSqlCmd.CommandType = System.Data.CommandType.Text;
                    mSqlCmd.Parameters.Add("@AdminAccessID", System.Data.SqlDbType.UniqueIdentifier).Value = _AdminAccessID;
                }

                mSqlCmd.Connection.Open();
                using (SqlDataReader dr = mSqlCmd.ExecuteReader())
                {
                    // Only the first row is used; with no row all fields keep their defaults.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                mSqlCmd.Connection.Close();
            }
            // Runs after the row is applied, so a history entry for PrinterID overrides the user
            // name and codeword read here.
            GetHistoryFromDB();
        }

        protected virtual AdminAccessBase SetFromDataReader(SqlDataReader dr)
        {
            // Values go into this instance's fields and this is returned; the new object is left
            // unused.
            AdminAccessBase admin = new AdminAccessBase();

            // Each column is applied only when it is not null and passes validation; otherwise the
            // field keeps its value.
            if (dr["AdminAccessID"] != System.DBNull.Value)
            {
                Guid a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["AdminAccessID"].ToString()))
                {
                    _AdminAccessID = a;
                }
            }

            if (dr["UserAccessMode"] != System.DBNull.Value)
            {
                int a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["UserAccessMode"].ToString()))
                {
                    _UserAccessMode = a;
                }
            }

            if (dr["AdminUserName"] != System.DBNull.Value)
            {
                string a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["AdminUserName"]))
                {
                    _AdminUserName = a;
                }
            }

            if (dr["AdminPassword"] != System.DBNull.Value)
            {
                string a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["AdminPassword"]))
                {
                    // The stored value is taken as it is, so it stays in the encrypted form the
                    // setters produce.
                    _AdminCodeword = a;
                }
            }

            if (dr["CurrentAdminPassword"] != System.DBNull.Value)
            {
                string a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["CurrentAdminPassword"]))
                {
                    _CurrentAdminPW = a;
                }
            }

            if (dr["PassResetEnabled"] != System.DBNull.Value)
            {
                bool a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["PassResetEnabled"].ToString()))
                {
                    _PassResetEnabled = a;
                }
            }

            if (dr["PassResetValue"] != System.DBNull.Value)
            {
                bool a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["PassResetValue"].ToString()))
                {
                    _PassResetValue = a;
                }
            }

            if (dr["DisablePromptToChangeDfltAdPwdEnabled"] != System.DBNull.Value)
            {
                bool a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["DisablePromptToChangeDfltAdPwdEnabled"].ToString()))
                {
                    _DisablePromptToChangeDefaultAdminEnabled = a;
                }
            }

            if (dr["DisablePromptToChangeDfltAdPwdValue"] != System.DBNull.Value)
            {
                bool a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["DisablePromptToChangeDfltAdPwdValue"].ToString()))
                {
                    _DisablePromptToChangeDefaultAdminValue = a;
                }
            }

            if (dr["PasswordMinLengthEnabled"] != System.DBNull.Value)
            {
                bool a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["PasswordMinLengthEnabled"].ToString()))
                {
                    _MinPasswordLengthEnabled = a;
                }
            }

            if (dr["PasswordMinLengthValue"] != System.DBNull.Value)
            {
                int a;
                if (SecurityCommonDb.ValidateDatabaseValue(out a, dr["PasswordMinLengthValue"].ToString()))
                {
                    _MinPasswordLengthValue = a;
                }
            }
            return this;
        }

        public virtual void Save()
        {
            // Nothing is written unless a setter saw a change.
            if (_Changed)
            {
                // A printer set goes to the device; any other set goes to the database.
                if (IsPrinter) SaveToDevice();
                else SaveToDB();
            }
        }

        protected virtual void SaveToDB()
        {
            // One batch does an upsert: insert when no row has this AdminAccessID, otherwise
            // update that row.
            string mSql = "" +
                            "IF NOT EXISTS(SELECT AdminAccessID FROM dbo.NewCSSecurityAdminAccess WHERE AdminAccessID = @AdminAccessID) \r\n" +
                            " BEGIN \r\n" +
                            " INSERT INTO dbo.NewCSSecurityAdminAccess (AdminAccessID, UserAccessMode, AdminUserName, AdminPassword, CurrentAdminPassword, PassResetEnabled, PassResetValue, DisablePromptToChangeDfltAdPwdEnabled, DisablePromptToChangeDfltAdPwdValue,PasswordMinLengthEnabled, PasswordMinLengthValue)  VALUES (@AdminAccessID, @UserAccessMode, @AdminUserName, @AdminPassword, @CurrentAdminPassword, @PassResetEnabled, @PassResetValue, @DisablePromptPwdEnabled, @DisablePromptPwdValue,@PasswordMinLengthEnabled, @PasswordMinLengthValue )\r\n" +
                            " END \r\n" +
                            " ELSE \r\n" +
                            " BEGIN \r\n" +
                            " UPDATE dbo.NewCSSecurityAdminAccess SET AdminAccessID = @AdminAccessID, UserAccessMode = @UserAccessMode, AdminUserName = @AdminUserName, AdminPassword = @AdminPassword, CurrentAdminPassword = @CurrentAdminPassword, PassResetEnabled = @PassResetEnabled, PassResetValue = @PassResetValue, DisablePromptToChangeDfltAdPwdEnabled = @DisablePromptPwdEnabled, DisablePromptToChangeDfltAdPwdValue = @DisablePromptPwdValue ,PasswordMinLengthEnabled = @PasswordMinLengthEnabled, PasswordMinLengthValue = @PasswordMinLengthValue WHERE AdminAccessID = @AdminAccessID\r\n" +
                            " END ";
            using (SqlCommand mSqlCmd = new SqlCommand(mSql, new SqlConnection(Common.getDSN())))
            {
                mSqlCmd.CommandType = System.Data.CommandType.Text;
                mSqlCmd.Parameters.Add("@AdminAccessID", System.Data.SqlDbType.UniqueIdentifier).Value = _AdminAccessID;
                mSqlCmd.Parameters.Add("@UserAccessMode", System.Data.SqlDbType.Int).Value = _UserAccessMode;
                mSqlCmd.Parameters.Add("@AdminUserName", System.Data.SqlDbType.NVarChar).Value = _AdminUserName;
                // The codeword field already holds the encrypted value, so it is written without
                // encrypting again.
                mSqlCmd.Parameters.Add("@AdminPassword", System.Data.SqlDbType.NVarChar).Value = _AdminCodeword;
                mSqlCmd.Parameters.Add("@CurrentAdminPassword", System.Data.SqlDbType.NVarChar).Value = _CurrentAdminPW;
                mSqlCmd.Parameters.Add("@PassResetEnabled", System.Data.SqlDbType.Bit).Value = _PassResetEnabled;
                mSqlCmd.Parameters.Add("@PassResetValue", System.Data.SqlDbType.Bit).Value = _PassResetValue;
                mSqlCmd.Parameters.Add("@DisablePromptPwdEnabled", System.Data.SqlDbType.Bit).Value = _DisablePromptToChangeDefaultAdminEnabled;
                mSqlCmd.Parameters.Add("@DisablePromptPwdValue", System.Data.SqlDbType.Bit).Value = _DisablePromptToChangeDefaultAdminValue;
                mSqlCmd.Parameters.Add("@PasswordMinLengthEnabled", System.Data.SqlDbType.Bit).Value = _MinPasswordLengthEnabled;
                mSqlCmd.Parameters.Add("@PasswordMinLengthValue", System.Data.SqlDbType.Int).Value = _MinPasswordLengthValue;

                mSqlCmd.Connection.Open();
                mSqlCmd.ExecuteNonQuery();
                mSqlCmd.Connection.Close();
            }
        }

        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }

        protected virtual void SaveHistoryToDB()
        {
            try
            {
                using (SqlCommand mSqlCmd = new SqlCommand("NewCSSecurityAdminAccessHistory_Create", new SqlConnection(Common.getDSN())))
                {
                    mSqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    mSqlCmd.Parameters.Add("@P_PrinterId", System.Data.SqlDbType.Int).Value = PrinterID;
                    mSqlCmd.Parameters.Add("@P_AdminAccessID", System.Data.SqlDbType.UniqueIdentifier).Value = _AdminAccessID;
                    mSqlCmd.Parameters.Add("@P_AdminUserName", System.Data.SqlDbType.NVarChar).Value = _AdminUserName;
                    // The field is encrypted once more here, so the history gets an encrypted form
                    // of the already encrypted field; CheckPreviousPasswords encrypts it the same
                    // way, so matches still line up.
                    mSqlCmd.Parameters.Add("@P_AdminPassword", System.Data.SqlDbType.NVarChar).Value = Common.Encrypt(_AdminCodeword);
                    // The procedure receives a fixed limit of 7.
                    mSqlCmd.Parameters.Add("@P_HistoryLimit", System.Data.SqlDbType.Int).Value = 7;

                    mSqlCmd.Connection.Open();
                    mSqlCmd.ExecuteNonQuery();
                    mSqlCmd.Connection.Close();
                }
            }
            catch (SqlException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidCastException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (ObjectDisposedException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidOperationException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (System.Configuration.ConfigurationErrorsException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (IOException e) { ErrorLog.getInstance().logError(e.Message); }
        }

        /// <summary>
        /// Returns true when the procedure reports the current codeword among recent history
        /// entries; validatedRecordsCount tells how many entries were checked.
        /// </summary>
        protected virtual bool CheckPreviousPasswords(out int validatedRecordsCount)
        {
            validatedRecordsCount = 0;
            bool alreadyUsed = false;

            try
            {
                // getting the limits and changing appropriately
                int historyCheckLimit = GlobalSettings.getInstance().gs_DevicePasswordHistoryCheckLimit;
                int historyLimit = GlobalSettings.getInstance().gs_DevicePasswordHistoryLimit;
                // The check limit is clamped to 0..25 and then to the history limit. Example:
                // check 30, history 10 gives 25, then 10; check -3 gives 0.
                if (historyCheckLimit < 0)
                {
                    historyCheckLimit = 0;
                }
                else if (historyCheckLimit > 25)
                {
                    historyCheckLimit = 25;
                }
                if (historyCheckLimit > historyLimit)
                {
                    historyCheckLimit = historyLimit;
                }
                // Set before the database call, so the count is reported even if the query then
                // fails.
                validatedRecordsCount = historyCheckLimit;

                using (SqlCommand mSqlCmd = new SqlCommand("NewCSSecurityAdminAccessHistory_CheckPreviousPwd", new SqlConnection(Common.getDSN())))
                {
                    mSqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    mSqlCmd.Parameters.Add("@P_PrinterId", System.Data.SqlDbType.Int).Value = PrinterID;
                    mSqlCmd.Parameters.Add("@P_AdminAccessID", System.Data.SqlDbType.UniqueIdentifier).Value = _AdminAccessID;
                    mSqlCmd.Parameters.Add("@P_AdminUserName", System.Data.SqlDbType.NVarChar).Value = _AdminUserName;
                    // Encrypted the same way as in SaveHistoryToDB, so values compare equal.
                    mSqlCmd.Parameters.Add("@P_AdminPassword", System.Data.SqlDbType.NVarChar).Value = Common.Encrypt(_AdminCodeword);
                    mSqlCmd.Parameters.Add("@P_HistoryLimit", System.Data.SqlDbType.Int).Value = historyCheckLimit;

                    mSqlCmd.Connection.Open();
                    using (SqlDataReader dr = mSqlCmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            // Only the first column of the first row counts; no row or a null
                            // keeps the result false.
                            if (dr[0] != System.DBNull.Value)
                                alreadyUsed = (bool)dr[0];
                        }
                    }
                    mSqlCmd.Connection.Close();
                }
            }
            catch (ObjectDisposedException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidCastException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidOperationException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (SqlException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (System.Configuration.ConfigurationErrorsException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (IOException e) { ErrorLog.getInstance().logError(e.Message); }

            return alreadyUsed;
        }

        protected virtual void GetHistoryFromDB()
        {
            try
            {
                using (SqlCommand mSqlCmd = new SqlCommand("NewCSSecurityAdminAccessHistory_Get", new SqlConnection(Common.getDSN())))
                {
                    mSqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    mSqlCmd.Parameters.Add("@P_PrinterID", System.Data.SqlDbType.Int).Value = PrinterID;

                    mSqlCmd.Connection.Open();
                    using (SqlDataReader dr = mSqlCmd.ExecuteReader())
                    {
                        // Only the first row returned for PrinterID is applied, and only to
                        // non-null columns.
                        if (dr.Read())
                        {
                            if (dr["AdminUserName"] != System.DBNull.Value)
                                _AdminUserName = dr["AdminUserName"].ToString();
                            if (dr["AdminPassword"] != System.DBNull.Value)
                                _AdminCodeword = dr["AdminPassword"].ToString();
                        }
                    }
                    mSqlCmd.Connection.Close();
                }
            }
            catch (ObjectDisposedException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidCastException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (InvalidOperationException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (SqlException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (System.Configuration.ConfigurationErrorsException e) { ErrorLog.getInstance().logError(e.Message); }
            catch (IOException e) { ErrorLog.getInstance().logError(e.Message); }
        }

        public string GetAdminAccessPassword(string printerIP)
        {
            PrinterAdminDB printerAdmin = new PrinterAdminDB(Common.getDSN());
            string pwd = "";
            // The lookup is by printer IP only, with no use of this instance's fields.
            pwd = printerAdmin.getCodeWord(printerIP);
            return pwd;
        }
    }
}
