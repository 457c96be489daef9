using System;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    #region ScanToHome
    /// <summary>
    /// This is the device-facing form of the scan to home settings. Depending on the constructor,
    /// it is filled from the printer through the scan services, loaded from the database by ID or
    /// policy, or left at its defaults.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(ScanToHome))]
    public class ScanToHome : ScanToHomeBase
    {
        /// <summary>
        /// The values mirror the two folder layouts described below, with the subdirectory placed
        /// either before or after the user folder.
        /// </summary>
        public enum DirectoryOrder
        {
            /// <summary>
            /// \\scanserver\network files\&lt;subdirectory&gt;\&lt;network user id&gt;
            /// </summary>
            NetworkSubdirectoryUser = 0,
            /// <summary>
            /// \\scanserver\network files\&lt;network user id&gt;\&lt;subdirectory&gt;
            /// </summary>
            NetworkUserSubdirectory = 1
        }
        public enum LDAPQuery
        {
            DontUse = 0,
            Use = 1
        }

        private Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices _ScanServiceServices;

        /// <summary>
        /// This is true only after a successful load from the device with services available.
        /// Objects built from the database or a policy always report false.
        /// </summary>
        public bool IsSupported { get { return _IsSupported; } }

        private bool _IsSupported = false;

        #region Constructors

        public ScanToHome(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// The order matters. The communication system and services must be set before
        /// LoadFromDevice, because loading reads the services right away.
        /// </summary>
        public ScanToHome(long printerID, Obrefen.CWW.Discovery.ConfigSet.ScanServiceServices scanserviceServices, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            ScanServiceServices = scanserviceServices;
            LoadFromDevice();
        }
        /// <summary>
        /// The base constructor runs first and loads from the database by ID. That load happens
        /// before mCommunicationSystem is assigned on the next line.
        /// </summary>
        public ScanToHome(Guid scanToHomeID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(scanToHomeID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// As above, the base constructor loads by policy before the communication system is
        /// assigned.
        /// </summary>
        public ScanToHome(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        #endregion

        public override void Save()
        {
            // This forces the flag on, so a Save on this type always writes, even when no property
            // setter reported a change. Without it, values loaded from a device or database and
            // saved unchanged would be skipped by the base check.
            _Changed = true;
            base.Save();
        }

        public override void Copy()
        {
            // A fresh ID makes the later upsert find no matching row, so the copy is inserted as a
            // new row. Keeping the old ID would overwrite the source record instead.
            ScanToHomeID = Guid.NewGuid();
            base.Copy();
        }

        protected override void SaveToDevice()
        {
            // The backing field is filled from the ScanServiceServices property only on first use.
            // A value already held, for example one replaced by an earlier update call, is kept.
            if (_ScanServiceServices == null) _ScanServiceServices = ScanServiceServices;
            // The services object is passed by reference, so the manager may hand back a different
            // instance. It is stored in the field for later calls, and the outcome goes to
            // ConfigSetApplyResult.
            ConfigSetApplyResult = ScanServiceManager.ScanToHomeUpdateDevice(this, ref _ScanServiceServices, false, false);
        }

        private void LoadFromDevice()
        {
            // The same lazy fill as in SaveToDevice. If neither the field nor the property holds
            // services, loading stops here. IsSupported then stays false and every setting keeps
            // its default.
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;
            if (_ScanServiceServices == null)
                return;

            _IsSupported = _ScanServiceServices.ScanToHomeService.IsSupported;

            // Each Enabled flag records whether the device supports that setting. The matching
            // value is read only when it is supported; otherwise the default from the base class
            // remains, such as false, an empty string or -1.
            _ScanToHomeStatusEnabled = _ScanServiceServices.ScanToHomeService.EnabledIsSupported;
            if (_ScanToHomeStatusEnabled)
                _ScanToHomeStatusValue = _ScanServiceServices.ScanToHomeService.Enabled;

            _FriendlyNameEnabled = _ScanServiceServices.ScanToHomeService.FriendlyNameIsSupported;
            if (_FriendlyNameEnabled)
                _FriendlyNameValue = _ScanServiceServices.ScanToHomeService.FriendlyName;

            _TemplateNameEnabled = _ScanServiceServices.ScanToHomeService.TemplateNameIsSupported;
            if (_TemplateNameEnabled)
                _TemplateNameValue = _ScanServiceServices.ScanToHomeService.TemplateName;

            _HomeDirectoryDeterminationEnabled = _ScanServiceServices.ScanToHomeService.DirectoryDeterminationIsSupported;
            if (_HomeDirectoryDeterminationEnabled)
                _HomeDirectoryDeterminationValue = _ScanServiceServices.ScanToHomeService.DirectoryDetermination ? 1 : 0;

            _HomeDirectoryEnabled = _ScanServiceServices.ScanToHomeService.NetworkHomePathIsSupported;
            if (_HomeDirectoryEnabled)
                _HomeDirectoryValue = _ScanServiceServices.ScanToHomeService.NetworkHomePath;

            _AutoSubdirectoryCreationEnabled = _ScanServiceServices.ScanToHomeService.AutoCreateSubDirIsSupported;
            if (_AutoSubdirectoryCreationEnabled)
                _AutoSubdirectoryCreationValue = _ScanServiceServices.ScanToHomeService.AutoCreateSubDir;

            _SubdirectoryEnabled = _ScanServiceServices.ScanToHomeService.subDirectoryNameIsSupported;
            if (_SubdirectoryEnabled)
                _SubdirectoryValue = _ScanServiceServices.ScanToHomeService.subDirectoryName;

            _AppendUserNameEnabled = _ScanServiceServices.ScanToHomeService.AppendPrivateDirToPathIsSupported;
            if (_AppendUserNameEnabled)
                _AppendUserNameValue = _ScanServiceServices.ScanToHomeService.AppendPrivateDirToPath;

            _AutoUsernameDirectoryCreationEnabled = _ScanServiceServices.ScanToHomeService.CreateUserPrivateDirIsSupported;
            if (_AutoUsernameDirectoryCreationEnabled)
                _AutoUsernameDirectoryCreationValue = _ScanServiceServices.ScanToHomeService.CreateUserPrivateDir;

            _DirectoryStructureEnabled = _ScanServiceServices.ScanToHomeService.DisableUIDAfterDirIsSupported;
            if (_DirectoryStructureEnabled)
                _DirectoryStructureValue = _ScanServiceServices.ScanToHomeService.DisableUIDAfterDir ? 1 : 0;
        }
    }
    #endregion
    #region ScanToHomeBase
    /// <summary>
    /// Holds each scan to home setting as a pair: an Enabled flag telling whether the setting
    /// applies or is supported, and its Value. It tracks changes so that Save writes only when
    /// something differs. Device access is a no-op here, and persistence goes to the
    /// NewCSScanServiceScanToHome table.
    /// </summary>
    public class ScanToHomeBase : ConfigSetBase
    {
        protected bool _Changed;
        protected Guid _ScanToHomeID;

        protected bool _ScanToHomeStatusEnabled = false;
        protected bool _ScanToHomeStatusValue = false;
        protected bool _FriendlyNameEnabled = false;
        protected string _FriendlyNameValue = "";
        protected bool _TemplateNameEnabled = false;
        protected string _TemplateNameValue = "";
        protected bool _HomeDirectoryDeterminationEnabled = false;
        /// <summary>
        /// -1 marks a value that has not been loaded. Loaded values are 0 or 1 from a device, or
        /// whatever integer the database holds.
        /// </summary>
        protected int _HomeDirectoryDeterminationValue = -1;
        protected bool _AutoSubdirectoryCreationEnabled = false;
        protected bool _AutoSubdirectoryCreationValue = false;
        protected bool _SubdirectoryEnabled = false;
        protected string _SubdirectoryValue = "";
        protected bool _AppendUserNameEnabled = false;
        protected bool _AppendUserNameValue = false;
        protected bool _AutoUsernameDirectoryCreationEnabled = false;
        protected bool _AutoUsernameDirectoryCreationValue = false;
        protected bool _DirectoryStructureEnabled = false;
        /// <summary>
        /// Uses the same -1 sentinel as HomeDirectoryDeterminationValue.
        /// </summary>
        protected int _DirectoryStructureValue = -1;
        protected bool _HomeDirectoryEnabled = false;
        protected string _HomeDirectoryValue = "";

        public ScanToHomeBase()
        {
        }

        public ScanToHomeBase(Guid id)
        {
            _ScanToHomeID = id;
            LoadFromDB();
        }

        public ScanToHomeBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }

        public virtual Guid ScanToHomeID
        {
            get
            {
                return _ScanToHomeID;
            }
            set
            {
                // The change flag is sticky. Once it is true it stays true until the object is
                // discarded. While it is false it becomes true only when the new value differs
                // from the stored one, so assigning the same ID again does not mark the object
                // dirty. Every setter below follows this same pattern.
                _Changed = !_Changed ? !value.Equals(_ScanToHomeID) : _Changed;
                _ScanToHomeID = value;
            }
        }

        public virtual bool ScanToHomeStatusEnabled
        {
            get
            {
                return _ScanToHomeStatusEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ScanToHomeStatusEnabled) : _Changed;
                _ScanToHomeStatusEnabled = value;
            }
        }

        public virtual bool ScanToHomeStatusValue
        {
            get
            {
                return _ScanToHomeStatusValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_ScanToHomeStatusValue) : _Changed;
                _ScanToHomeStatusValue = value;
            }
        }


        public virtual bool FriendlyNameEnabled
        {
            get
            {
                return _FriendlyNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_FriendlyNameEnabled) : _Changed;
                _FriendlyNameEnabled = value;
            }
        }

        public virtual string FriendlyNameValue
        {
            get
            {
                return _FriendlyNameValue;
            }
            set
            {
                // The comparison calls Equals on the incoming value. Assigning null to a string
                // property therefore throws NullReferenceException, so callers must pass an empty
                // string instead of null. The same holds for the other string setters.
                _Changed = !_Changed ? !value.Equals(_FriendlyNameValue) : _Changed;
                _FriendlyNameValue = value;
            }
        }

        public virtual bool TemplateNameEnabled
        {
            get
            {
                return _TemplateNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_TemplateNameEnabled) : _Changed;
                _TemplateNameEnabled = value;
            }
        }

        public virtual string TemplateNameValue
        {
            get
            {
                return _TemplateNameValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_TemplateNameValue) : _Changed;
                _TemplateNameValue = value;
            }
        }

        public virtual bool HomeDirectoryDeterminationEnabled
        {
            get
            {
                return _HomeDirectoryDeterminationEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HomeDirectoryDeterminationEnabled) : _Changed;
                _HomeDirectoryDeterminationEnabled = value;
            }
        }

        public virtual int HomeDirectoryDeterminationValue
        {
            get
            {
                return _HomeDirectoryDeterminationValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HomeDirectoryDeterminationValue) : _Changed;
                _HomeDirectoryDeterminationValue = value;
            }
        }

        public virtual bool AutoSubdirectoryCreationEnabled
        {
            get
            {
                return _AutoSubdirectoryCreationEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AutoSubdirectoryCreationEnabled) : _Changed;
                _AutoSubdirectoryCreationEnabled = value;
            }
        }

        public virtual bool AutoSubdirectoryCreationValue
        {
            get
            {
                return _AutoSubdirectoryCreationValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AutoSubdirectoryCreationValue) : _Changed;
                _AutoSubdirectoryCreationValue = value;
            }
        }

        public virtual bool SubdirectoryEnabled
        {
            get
            {
                return _SubdirectoryEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SubdirectoryEnabled) : _Changed;
                _SubdirectoryEnabled = value;
            }
        }

        public virtual string SubdirectoryValue
        {
            get
            {
                return _SubdirectoryValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_SubdirectoryValue) : _Changed;
                _SubdirectoryValue = value;
            }
        }

        public virtual bool AppendUserNameEnabled
        {
            get
            {
                return _AppendUserNameEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AppendUserNameEnabled) : _Changed;
                _AppendUserNameEnabled = value;
            }
        }

        public virtual bool AppendUserNameValue
        {
            get
            {
                return _AppendUserNameValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AppendUserNameValue) : _Changed;
                _AppendUserNameValue = value;
            }
        }

        public virtual bool AutoUsernameDirectoryCreationEnabled
        {
            get
            {
                return _AutoUsernameDirectoryCreationEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AutoUsernameDirectoryCreationEnabled) : _Changed;
                _AutoUsernameDirectoryCreationEnabled = value;
            }
        }

        public virtual bool AutoUsernameDirectoryCreationValue
        {
            get
            {
                return _AutoUsernameDirectoryCreationValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_AutoUsernameDirectoryCreationValue) : _Changed;
                _AutoUsernameDirectoryCreationValue = value;
            }
        }

        public virtual bool DirectoryStructureEnabled
        {
            get
            {
                return _DirectoryStructureEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DirectoryStructureEnabled) : _Changed;
                _DirectoryStructureEnabled = value;
            }
        }

        public virtual int DirectoryStructureValue
        {
            get
            {
                return _DirectoryStructureValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_DirectoryStructureValue) : _Changed;
                _DirectoryStructureValue = value;
            }
        }

        public virtual bool HomeDirectoryEnabled
        {
            get
            {
                return _HomeDirectoryEnabled;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HomeDirectoryEnabled) : _Changed;
                _HomeDirectoryEnabled = value;
            }
        }

        public virtual string HomeDirectoryValue
        {
            get
            {
                return _HomeDirectoryValue;
            }
            set
            {
                _Changed = !_Changed ? !value.Equals(_HomeDirectoryValue) : _Changed;
                _HomeDirectoryValue = value;
            }
        }


        public virtual void Save()
        {
            // Nothing is written unless a setter or the derived Save marked the object as changed.
            // IsPrinter chooses the target: the device for a printer, the policy database
            // otherwise.
            if (_Changed)
            {
                if (IsPrinter)
                    SaveToDevice();
                else
                    SaveToDB();
            }
        }

        /// <summary>
        /// Opens its own connection for each call. A missing row is not treated as an error.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            string SQLStmt = "select * from NewCSScanServiceScanToHome where ScanToHomeID = @ScanToHomeID";

            // A PolicyID greater than zero switches to the stored procedure keyed by policy. Zero
            // or a negative value falls back to the text query keyed by _ScanToHomeID.
            if (PolicyID > 0)
                SQLStmt = "Policy_Get_NewCSScanServiceScanToHomeByPolicyID";

            using (System.Data.SqlClient.SqlCommand oSqlCmd = new System.Data.SqlClient.SqlCommand(SQLStmt, new System.Data.SqlClient.SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN())))
            {
                if (PolicyID > 0)
                {
                    oSqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    oSqlCmd.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    oSqlCmd.CommandType = System.Data.CommandType.Text;
                    oSqlCmd.Parameters.Add("@ScanToHomeID", System.Data.SqlDbType.UniqueIdentifier).Value = _ScanToHomeID;
                }

                oSqlCmd.Connection.Open();
                using (System.Data.SqlClient.SqlDataReader oReader = oSqlCmd.ExecuteReader())
                {
                    // Only the first row is read. If no row matches, every field keeps its default
                    // and _ScanToHomeID keeps the value it was given.
                    if (oReader.Read())
                    {
                        // A NULL column leaves the field at its current value instead of
                        // overwriting it, so defaults survive partial rows.
                        if (oReader["ScanToHomeID"] != DBNull.Value)
                            _ScanToHomeID = (Guid)oReader["ScanToHomeID"];
                        if (oReader["ScanToHomeStatusEnabled"] != DBNull.Value)
                            _ScanToHomeStatusEnabled = (bool)oReader["ScanToHomeStatusEnabled"];
                        if (oReader["ScanToHomeStatusValue"] != DBNull.Value)
                            _ScanToHomeStatusValue = (bool)oReader["ScanToHomeStatusValue"];
                        if (oReader["FriendlyNameEnabled"] != DBNull.Value)
                            _FriendlyNameEnabled = (bool)oReader["FriendlyNameEnabled"];
                        if (oReader["FriendlyNameValue"] != DBNull.Value)
                            _FriendlyNameValue = oReader["FriendlyNameValue"].ToString();
                        if (oReader["TemplateNameEnabled"] != DBNull.Value)
                            _TemplateNameEnabled = (bool)oReader["TemplateNameEnabled"];
                        if (oReader["TemplateNameValue"] != DBNull.Value)
                            _TemplateNameValue = oReader["TemplateNameValue"].ToString();
                        if (oReader["HomeDirectoryDeterminationEnabled"] != DBNull.Value)
                            _HomeDirectoryDeterminationEnabled = (bool)oReader["HomeDirectoryDeterminationEnabled"];
                        // The direct cast needs the column to come back as an int. A column of
                        // another numeric type would fail the cast at run time.
                        if (oReader["HomeDirectoryDeterminationValue"] != DBNull.Value)
                            _HomeDirectoryDeterminationValue = (int)oReader["HomeDirectoryDeterminationValue"];
                        if (oReader["AutoSubdirectoryCreationEnabled"] != DBNull.Value)
                            _AutoSubdirectoryCreationEnabled = (bool)oReader["AutoSubdirectoryCreationEnabled"];
                        if (oReader["AutoSubdirectoryCreationValue"] != DBNull.Value)
                            _AutoSubdirectoryCreationValue = (bool)oReader["AutoSubdirectoryCreationValue"];
                        if (oReader["SubdirectoryEnabled"] != DBNull.Value)
                            _SubdirectoryEnabled = (bool)oReader["SubdirectoryEnabled"];
                        if (oReader["SubdirectoryValue"] != DBNull.Value)
                            _SubdirectoryValue = oReader["SubdirectoryValue"].ToString();
                        if (oReader["AppendUserNameEnabled"] != DBNull.Value)
                            _AppendUserNameEnabled = (bool)oReader["AppendUserNameEnabled"];
                        if (oReader["AppendUserNameValue"] != DBNull.Value)
                            _AppendUserNameValue = (bool)oReader["AppendUserNameValue"];
                        if (oReader["AutoUsernameDirectoryCreationEnabled"] != DBNull.Value)
                            _AutoUsernameDirectoryCreationEnabled = (bool)oReader["AutoUsernameDirectoryCreationEnabled"];
                        if (oReader["AutoUsernameDirectoryCreationValue"] != DBNull.Value)
                            _AutoUsernameDirectoryCreationValue = (bool)oReader["AutoUsernameDirectoryCreationValue"];
                        if (oReader["DirectoryStructureEnabled"] != DBNull.Value)
                            _DirectoryStructureEnabled = (bool)oReader["DirectoryStructureEnabled"];
                        if (oReader["DirectoryStructureValue"] != DBNull.Value)
                            _DirectoryStructureValue = (int)oReader["DirectoryStructureValue"];
                        if (oReader["HomeDirectoryEnabled"] != DBNull.Value)
                            _HomeDirectoryEnabled = (bool)oReader["HomeDirectoryEnabled"];
                        if (oReader["HomeDirectoryValue"] != DBNull.Value)
                            _HomeDirectoryValue = oReader["HomeDirectoryValue"].ToString();
                    }
                }
                oSqlCmd.Connection.Close();
            }
        }

        /// <summary>
        /// Writes all twenty settings in a single statement, so the insert and update column lists
        /// must stay in step with the parameters added below.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder SQLStmt = new StringBuilder();

            // This is an upsert keyed on ScanToHomeID. A missing row is inserted with every
            // column; an existing row has every column overwritten, including the ID with its own
            // value.
            SQLStmt.AppendLine("if not exists(select ScanToHomeID from dbo.NewCSScanServiceScanToHome where ScanToHomeID = @ScanToHomeID)");
            SQLStmt.AppendLine("BEGIN");
            SQLStmt.AppendLine("  INSERT INTO dbo.NewCSScanServiceScanToHome (");
            SQLStmt.AppendLine("ScanToHomeID,");
            SQLStmt.AppendLine("ScanToHomeStatusEnabled,");
            SQLStmt.AppendLine("ScanToHomeStatusValue,");
            SQLStmt.AppendLine("FriendlyNameEnabled,");
            SQLStmt.AppendLine("FriendlyNameValue,");
            SQLStmt.AppendLine("TemplateNameEnabled,");
            SQLStmt.AppendLine("TemplateNameValue,");
            SQLStmt.AppendLine("HomeDirectoryDeterminationEnabled,");
            SQLStmt.AppendLine("HomeDirectoryDeterminationValue,");
            SQLStmt.AppendLine("AutoSubdirectoryCreationEnabled,");
            SQLStmt.AppendLine("AutoSubdirectoryCreationValue,");
            SQLStmt.AppendLine("SubdirectoryEnabled,");
            SQLStmt.AppendLine("SubdirectoryValue,");
            SQLStmt.AppendLine("AppendUserNameEnabled,");
            SQLStmt.AppendLine("AppendUserNameValue,");
            SQLStmt.AppendLine("AutoUsernameDirectoryCreationEnabled,");
            SQLStmt.AppendLine("AutoUsernameDirectoryCreationValue,");
            SQLStmt.AppendLine("DirectoryStructureEnabled,");
            SQLStmt.AppendLine("DirectoryStructureValue,");
            SQLStmt.AppendLine("HomeDirectoryEnabled,");
            SQLStmt.AppendLine("HomeDirectoryValue");
            SQLStmt.AppendLine(") values (");
            SQLStmt.AppendLine("@ScanToHomeID,");
            SQLStmt.AppendLine("@ScanToHomeStatusEnabled,");
            SQLStmt.AppendLine("@ScanToHomeStatusValue,");
            SQLStmt.AppendLine("@FriendlyNameEnabled,");
            SQLStmt.AppendLine("@FriendlyNameValue,");
            SQLStmt.AppendLine("@TemplateNameEnabled,");
            SQLStmt.AppendLine("@TemplateNameValue,");
            SQLStmt.AppendLine("@HomeDirectoryDeterminationEnabled,");
            SQLStmt.AppendLine("@HomeDirectoryDeterminationValue,");
            SQLStmt.AppendLine("@AutoSubdirectoryCreationEnabled,");
            SQLStmt.AppendLine("@AutoSubdirectoryCreationValue,");
            SQLStmt.AppendLine("@SubdirectoryEnabled,");
            SQLStmt.AppendLine("@SubdirectoryValue,");
            SQLStmt.AppendLine("@AppendUserNameEnabled,");
            SQLStmt.AppendLine("@AppendUserNameValue,");
            SQLStmt.AppendLine("@AutoUsernameDirectoryCreationEnabled,");
            SQLStmt.AppendLine("@AutoUsernameDirectoryCreationValue,");
            SQLStmt.AppendLine("@DirectoryStructureEnabled,");
            SQLStmt.AppendLine("@DirectoryStructureValue,");
            SQLStmt.AppendLine("@HomeDirectoryEnabled,");
            SQLStmt.AppendLine("@HomeDirectoryValue");
            SQLStmt.AppendLine(")");
            SQLStmt.AppendLine("END");
            SQLStmt.AppendLine("ELSE");
            SQLStmt.AppendLine("BEGIN");
            SQLStmt.AppendLine("UPDATE dbo.NewCSScanServiceScanToHome SET ");
            SQLStmt.AppendLine("ScanToHomeID = @ScanToHomeID,");
            SQLStmt.AppendLine("ScanToHomeStatusEnabled = @ScanToHomeStatusEnabled,");
            SQLStmt.AppendLine("ScanToHomeStatusValue = @ScanToHomeStatusValue,");
            SQLStmt.AppendLine("FriendlyNameEnabled = @FriendlyNameEnabled,");
            SQLStmt.AppendLine("FriendlyNameValue = @FriendlyNameValue,");
            SQLStmt.AppendLine("TemplateNameEnabled = @TemplateNameEnabled,");
            SQLStmt.AppendLine("TemplateNameValue = @TemplateNameValue,");
            SQLStmt.AppendLine("HomeDirectoryDeterminationEnabled = @HomeDirectoryDeterminationEnabled,");
            SQLStmt.AppendLine("HomeDirectoryDeterminationValue = @HomeDirectoryDeterminationValue,");
            SQLStmt.AppendLine("AutoSubdirectoryCreationEnabled = @AutoSubdirectoryCreationEnabled,");
            SQLStmt.AppendLine("AutoSubdirectoryCreationValue = @AutoSubdirectoryCreationValue,");
            SQLStmt.AppendLine("SubdirectoryEnabled = @SubdirectoryEnabled,");
            SQLStmt.AppendLine("SubdirectoryValue = @SubdirectoryValue,");
            SQLStmt.AppendLine("AppendUserNameEnabled = @AppendUserNameEnabled,");
            SQLStmt.AppendLine("AppendUserNameValue = @AppendUserNameValue,");
            SQLStmt.AppendLine("AutoUsernameDirectoryCreationEnabled = @AutoUsernameDirectoryCreationEnabled,");
            SQLStmt.AppendLine("AutoUsernameDirectoryCreationValue = @AutoUsernameDirectoryCreationValue,");
            SQLStmt.AppendLine("DirectoryStructureEnabled = @DirectoryStructureEnabled,");
            SQLStmt.AppendLine("DirectoryStructureValue = @DirectoryStructureValue,");
            SQLStmt.AppendLine("HomeDirectoryEnabled = @HomeDirectoryEnabled,");
            SQLStmt.AppendLine("HomeDirectoryValue = @HomeDirectoryValue");
            SQLStmt.AppendLine("WHERE");
            SQLStmt.AppendLine("	ScanToHomeID = @ScanToHomeID");
            SQLStmt.AppendLine("END");
            SQLStmt.AppendLine("Select @@Identity");

            string sSQLStmt;
            // The formatted output is what gets executed as the command text, not the builder's
            // raw text.
            MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out sSQLStmt, SQLStmt.ToString(), true);

            using (System.Data.SqlClient.SqlCommand oSqlCmd = new System.Data.SqlClient.SqlCommand(sSQLStmt, new System.Data.SqlClient.SqlConnection(Obrefen.CWW.CWWLib.Common.getDSN())))
            {
                oSqlCmd.CommandType = System.Data.CommandType.Text;
                // Parameter names and order must match the placeholders in the statement above.
                // Every column is always sent, including settings whose Enabled flag is false.
                oSqlCmd.Parameters.Add("@ScanToHomeID", System.Data.SqlDbType.UniqueIdentifier).Value = _ScanToHomeID;
                oSqlCmd.Parameters.Add("@ScanToHomeStatusEnabled", System.Data.SqlDbType.Bit).Value = _ScanToHomeStatusEnabled;
                oSqlCmd.Parameters.Add("@ScanToHomeStatusValue", System.Data.SqlDbType.Bit).Value = _ScanToHomeStatusValue;
                oSqlCmd.Parameters.Add("@FriendlyNameEnabled", System.Data.SqlDbType.Bit).Value = _FriendlyNameEnabled;
                oSqlCmd.Parameters.Add("@FriendlyNameValue", System.Data.SqlDbType.NVarChar).Value = _FriendlyNameValue;
                oSqlCmd.Parameters.Add("@TemplateNameEnabled", System.Data.SqlDbType.Bit).Value = _TemplateNameEnabled;
                oSqlCmd.Parameters.Add("@TemplateNameValue", System.Data.SqlDbType.NVarChar).Value = _TemplateNameValue;
                oSqlCmd.Parameters.Add("@HomeDirectoryDeterminationEnabled", System.Data.SqlDbType.Bit).Value = _HomeDirectoryDeterminationEnabled;
                oSqlCmd.Parameters.Add("@HomeDirectoryDeterminationValue", System.Data.SqlDbType.Int).Value = _HomeDirectoryDeterminationValue;
                oSqlCmd.Parameters.Add("@AutoSubdirectoryCreationEnabled", System.Data.SqlDbType.Bit).Value = _AutoSubdirectoryCreationEnabled;
                oSqlCmd.Parameters.Add("@AutoSubdirectoryCreationValue", System.Data.SqlDbType.Bit).Value = _AutoSubdirectoryCreationValue;
                oSqlCmd.Parameters.Add("@SubdirectoryEnabled", System.Data.SqlDbType.Bit).Value = _SubdirectoryEnabled;
                oSqlCmd.Parameters.Add("@SubdirectoryValue", System.Data.SqlDbType.NVarChar).Value = _SubdirectoryValue;
                oSqlCmd.Parameters.Add("@AppendUserNameEnabled", System.Data.SqlDbType.Bit).Value = _AppendUserNameEnabled;
                oSqlCmd.Parameters.Add("@AppendUserNameValue", System.Data.SqlDbType.Bit).Value = _AppendUserNameValue;
                oSqlCmd.Parameters.Add("@AutoUsernameDirectoryCreationEnabled", System.Data.SqlDbType.Bit).Value = _AutoUsernameDirectoryCreationEnabled;
                oSqlCmd.Parameters.Add("@AutoUsernameDirectoryCreationValue", System.Data.SqlDbType.Bit).Value = _AutoUsernameDirectoryCreationValue;
                oSqlCmd.Parameters.Add("@DirectoryStructureEnabled", System.Data.SqlDbType.Bit).Value = _DirectoryStructureEnabled;
                oSqlCmd.Parameters.Add("@DirectoryStructureValue", System.Data.SqlDbType.Int).Value = _DirectoryStructureValue;
                oSqlCmd.Parameters.Add("@HomeDirectoryEnabled", System.Data.SqlDbType.Bit).Value = _HomeDirectoryEnabled;
                oSqlCmd.Parameters.Add("@HomeDirectoryValue", System.Data.SqlDbType.NVarChar).Value = _HomeDirectoryValue;

                oSqlCmd.Connection.Open();
                oSqlCmd.ExecuteNonQuery();
                oSqlCmd.Connection.Close();
            }
        }

        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
    }
    #endregion
}
