using System;
using System.Linq;
using System.Text;

using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.ServiceModel;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Holds the scan-to-mailbox settings as Enabled and Value pairs, with counts and units for
    /// file clean-up and length limits for codewords, and tracks whether any of them changed since
    /// loading.
    /// </summary>
    public class ScanToMailboxBase : ConfigSetBase, IScanToMailboxBase
    {
        /// <summary>
        /// Set by any property setter whose new value differs from the current one, and never
        /// cleared in this class; Save does nothing while it is false.
        /// </summary>
        protected bool _Changed = false;

        protected Guid _ScanToMailboxID = new Guid();

        protected bool _ScanToMailboxEnabled = false;

        protected bool _ScanToMailboxValue = false;

        protected bool _DeleteDefaultPublicFolderFilesEnabled = false;

        /// <summary>
        /// The -1 defaults on the integer settings are what an object keeps, and what SaveToDB
        /// writes, when nothing was loaded or set.
        /// </summary>
        protected int _DeleteDefaultPublicFolderFilesOlderThanValue = -1;

        protected int _DeleteDefaultPublicFolderFilesOlderThanUom = -1;

        protected bool _DeleteCreatedFolderFilesEnabled = false;

        protected int _DeleteCreatedFolderFilesOlderThanValue = -1;

        protected int _DeleteCreatedFolderFilesOlderThanUom = -1;

        protected bool _FolderFilesCleanupTimeEnabled = false;

        protected int _FolderFilesCleanupTimeSelection = -1;

        protected DateTime _FolderFilesCleanupTimeDailyValue = new DateTime();

        protected bool _AllowScanningToDefaultPublicFolderEnabled = false;

        protected bool _AllowScanningToDefaultPublicFolderValue = false;

        protected bool _RequirePerJobCodewordPublicFolderEnabled = false;

        protected bool _RequirePerJobCodewordPublicFolderValue = false;


        protected bool _AllowAdditionalFolderCreationEnabled = false;

        protected bool _AllowAdditionalFolderCreationValue = false;

        protected bool _RequireCodewordForFolderCreationEnabled = false;

        protected bool _RequireCodewordForFolderCreationValue = false;

        protected bool _CodewordPromptForScanToPrivateFolderEnabled = false;

        protected bool _CodewordPromptForScanToPrivateFolderValue = false;

        protected bool _JobLogDataFileAccessEnabled = false;

        protected bool _JobLogDataFileAccessValue = false;

        protected bool _ViewMailboxesScanTabEnabled = false;

        protected bool _ViewMailboxesScanTabValue = false;

        protected bool _MinimumCodewordLengthEnable = false;

        protected int _MinimumCodewordLengthValue = -1;

        protected bool _MaximumCodewordLengthEnable = false;

        protected int _MaximumCodewordLengthValue = -1;

        protected bool _ContainNumbersEnable = false;

        protected bool _ContainNumbersValue = false;

        protected bool _ContainNonAlphaNumericEnable = false;

        protected bool _ContainNonAlphaNumericValue = false;

        protected bool _ContainUppercaseEnable = false;

        protected bool _ContainUppercaseValue = false;

        protected bool _ContainLowercaseEnable = false;

        protected bool _ContainLowercaseValue = false;

        protected bool _PrintFromMailboxEnabled = false;

        protected bool _PrintFromMailboxValue = false;

        /// <summary>
        /// The connection string is read once, when the object is created, and used for both
        /// loading and saving.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();

        #region Constructors
        public ScanToMailboxBase() { }

        /// <param name="id"></param>
        public ScanToMailboxBase(Guid id)
        {
            _ScanToMailboxID = id;
            LoadFromDB();
        }

        /// <param name="policyID"></param>
        public ScanToMailboxBase(int policyID)
        {
            PolicyID = policyID;
            LoadFromDB();
        }
        #endregion  //  Constructors

        #region Properties
        public virtual Guid ScanToMailboxID
        {
            get
            {
                return _ScanToMailboxID;
            }
            set
            {
                // Once _Changed is true it stays true; otherwise it becomes true only when the new
                // value differs from the stored one, so setting the same value again does not mark
                // the object as changed. Every setter below follows this rule.
                _Changed = (_Changed == false) ? !value.Equals(_ScanToMailboxID) : _Changed;
                _ScanToMailboxID = value;
            }
        }

        public virtual bool ScanToMailboxEnabled
        {
            get
            {
                return _ScanToMailboxEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ScanToMailboxEnabled) : _Changed;
                _ScanToMailboxEnabled = value;
            }
        }

        public virtual bool ScanToMailboxValue
        {
            get
            {
                return _ScanToMailboxValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ScanToMailboxValue) : _Changed;
                _ScanToMailboxValue = value;
            }
        }

        public virtual bool DeleteDefaultPublicFolderFilesEnabled
        {
            get
            {
                return _DeleteDefaultPublicFolderFilesEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteDefaultPublicFolderFilesEnabled) : _Changed;
                _DeleteDefaultPublicFolderFilesEnabled = value;
            }
        }

        public virtual int DeleteDefaultPublicFolderFilesOlderThanValue
        {
            get
            {
                return _DeleteDefaultPublicFolderFilesOlderThanValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteDefaultPublicFolderFilesOlderThanValue) : _Changed;
                _DeleteDefaultPublicFolderFilesOlderThanValue = value;
            }
        }

        public virtual int DeleteDefaultPublicFolderFilesOlderThanUom
        {
            get
            {
                return _DeleteDefaultPublicFolderFilesOlderThanUom;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteDefaultPublicFolderFilesOlderThanUom) : _Changed;
                _DeleteDefaultPublicFolderFilesOlderThanUom = value;
            }
        }

        public virtual bool DeleteCreatedFolderFilesEnabled
        {
            get
            {
                return _DeleteCreatedFolderFilesEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteCreatedFolderFilesEnabled) : _Changed;
                _DeleteCreatedFolderFilesEnabled = value;
            }
        }

        public virtual int DeleteCreatedFolderFilesOlderThanValue
        {
            get
            {
                return _DeleteCreatedFolderFilesOlderThanValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteCreatedFolderFilesOlderThanValue) : _Changed;
                _DeleteCreatedFolderFilesOlderThanValue = value;
            }
        }

        public virtual int DeleteCreatedFolderFilesOlderThanUom
        {
            get
            {
                return _DeleteCreatedFolderFilesOlderThanUom;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_DeleteCreatedFolderFilesOlderThanUom) : _Changed;
                _DeleteCreatedFolderFilesOlderThanUom = value;
            }
        }

        public virtual bool FolderFilesCleanupTimeEnabled
        {
            get
            {
                return _FolderFilesCleanupTimeEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_FolderFilesCleanupTimeEnabled) : _Changed;
                _FolderFilesCleanupTimeEnabled = value;
            }
        }

        public virtual int FolderFilesCleanupTimeSelection
        {
            get
            {
                return _FolderFilesCleanupTimeSelection;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_FolderFilesCleanupTimeSelection) : _Changed;
                _FolderFilesCleanupTimeSelection = value;
            }
        }

        public virtual DateTime FolderFilesCleanupTimeDailyValue
        {
            get
            {
                return _FolderFilesCleanupTimeDailyValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_FolderFilesCleanupTimeDailyValue) : _Changed;
                _FolderFilesCleanupTimeDailyValue = value;
            }
        }

        public virtual bool AllowScanningToDefaultPublicFolderEnabled
        {
            get
            {
                return _AllowScanningToDefaultPublicFolderEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_AllowScanningToDefaultPublicFolderEnabled) : _Changed;
                _AllowScanningToDefaultPublicFolderEnabled = value;
            }
        }

        public virtual bool AllowScanningToDefaultPublicFolderValue
        {
            get
            {
                return _AllowScanningToDefaultPublicFolderValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_AllowScanningToDefaultPublicFolderValue) : _Changed;
                _AllowScanningToDefaultPublicFolderValue = value;
            }
        }

        public virtual bool RequirePerJobCodewordPublicFolderEnabled
        {
            get
            {
                return _RequirePerJobCodewordPublicFolderEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_RequirePerJobCodewordPublicFolderEnabled) : _Changed;
                _RequirePerJobCodewordPublicFolderEnabled = value;
            }
        }

        public virtual bool RequirePerJobCodewordPublicFolderValue
        {
            get
            {
                return _RequirePerJobCodewordPublicFolderValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_RequirePerJobCodewordPublicFolderValue) : _Changed;
                _RequirePerJobCodewordPublicFolderValue = value;
            }
        }

        public virtual bool AllowAdditionalFolderCreationEnabled
        {
            get
            {
                return _AllowAdditionalFolderCreationEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_AllowAdditionalFolderCreationEnabled) : _Changed;
                _AllowAdditionalFolderCreationEnabled = value;
            }
        }

        public virtual bool AllowAdditionalFolderCreationValue
        {
            get
            {
                return _AllowAdditionalFolderCreationValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_AllowAdditionalFolderCreationValue) : _Changed;
                _AllowAdditionalFolderCreationValue = value;
            }
        }

        public virtual bool RequireCodewordForFolderCreationEnabled
        {
            get
            {
                return _RequireCodewordForFolderCreationEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_RequireCodewordForFolderCreationEnabled) : _Changed;
                _RequireCodewordForFolderCreationEnabled = value;
            }
        }

        public virtual bool RequireCodewordForFolderCreationValue
        {
            get
            {
                return _RequireCodewordForFolderCreationValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_RequireCodewordForFolderCreationValue) : _Changed;
                _RequireCodewordForFolderCreationValue = value;
            }
        }
       
        public virtual bool CodewordPromptForScanToPrivateFolderEnabled
        {
            get
            {
                return _CodewordPromptForScanToPrivateFolderEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_CodewordPromptForScanToPrivateFolderEnabled) : _Changed;
                _CodewordPromptForScanToPrivateFolderEnabled = value;
            }
        }

        public virtual bool CodewordPromptForScanToPrivateFolderValue
        {
            get
            {
                return _CodewordPromptForScanToPrivateFolderValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_CodewordPromptForScanToPrivateFolderValue) : _Changed;
                _CodewordPromptForScanToPrivateFolderValue = value;
            }
        }

        public virtual bool JobLogDataFileAccessEnabled
        {
            get
            {
                return _JobLogDataFileAccessEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_JobLogDataFileAccessEnabled) : _Changed;
                _JobLogDataFileAccessEnabled = value;
            }
        }

        public virtual bool JobLogDataFileAccessValue
        {
            get
            {
                return _JobLogDataFileAccessValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_JobLogDataFileAccessValue) : _Changed;
                _JobLogDataFileAccessValue = value;
            }
        }

        public virtual bool ViewMailboxesScanTabEnabled
        {
            get
            {
                return _ViewMailboxesScanTabEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ViewMailboxesScanTabEnabled) : _Changed;
                _ViewMailboxesScanTabEnabled = value;
            }
        }

        public virtual bool ViewMailboxesScanTabValue
        {
            get
            {
                return _ViewMailboxesScanTabValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ViewMailboxesScanTabValue) : _Changed;
                _ViewMailboxesScanTabValue = value;
            }
        }

        public virtual bool MinimumCodewordLengthEnable
        {
            get
            {
                return _MinimumCodewordLengthEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_MinimumCodewordLengthEnable) : _Changed;
                _MinimumCodewordLengthEnable = value;
            }
        }

        public virtual int MinimumCodewordLengthValue
        {
            get
            {
                return _MinimumCodewordLengthValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_MinimumCodewordLengthValue) : _Changed;
                _MinimumCodewordLengthValue = value;
            }
        }

        public virtual bool MaximumCodewordLengthEnable
        {
            get
            {
                return _MaximumCodewordLengthEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_MaximumCodewordLengthEnable) : _Changed;
                _MaximumCodewordLengthEnable = value;
            }
        }

        public virtual int MaximumCodewordLengthValue
        {
            get
            {
                return _MaximumCodewordLengthValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_MaximumCodewordLengthValue) : _Changed;
                _MaximumCodewordLengthValue = value;
            }
        }

        public virtual bool ContainNumbersEnable
        {
            get
            {
                return _ContainNumbersEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainNumbersEnable) : _Changed;
                _ContainNumbersEnable = value;
            }
        }

        public virtual bool ContainNumbersValue
        {
            get
            {
                return _ContainNumbersValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainNumbersValue) : _Changed;
                _ContainNumbersValue = value;
            }
        }

        public virtual bool ContainNonAlphaNumericEnable
        {
            get
            {
                return _ContainNonAlphaNumericEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainNonAlphaNumericEnable) : _Changed;
                _ContainNonAlphaNumericEnable = value;
            }
        }

        public virtual bool ContainNonAlphaNumericValue
        {
            get
            {
                return _ContainNonAlphaNumericValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainNonAlphaNumericValue) : _Changed;
                _ContainNonAlphaNumericValue = value;
            }
        }

        public virtual bool ContainUppercaseEnable
        {
            get
            {
                return _ContainUppercaseEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainUppercaseEnable) : _Changed;
                _ContainUppercaseEnable = value;
            }
        }

        public virtual bool ContainUppercaseValue
        {
            get
            {
                return _ContainUppercaseValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainUppercaseValue) : _Changed;
                _ContainUppercaseValue = value;
            }
        }

        public virtual bool ContainLowercaseEnable
        {
            get
            {
                return _ContainLowercaseEnable;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainLowercaseEnable) : _Changed;
                _ContainLowercaseEnable = value;
            }
        }

        public virtual bool ContainLowercaseValue
        {
            get
            {
                return _ContainLowercaseValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_ContainLowercaseValue) : _Changed;
                _ContainLowercaseValue = value;
            }
        }

        public virtual bool PrintFromMailboxEnable
        {
            get
            {
                return _PrintFromMailboxEnabled;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_PrintFromMailboxEnabled) : _Changed;
                _PrintFromMailboxEnabled = value;
            }
        }

        public virtual bool PrintFromMailboxValue
        {
            get
            {
                return _PrintFromMailboxValue;
            }
            set
            {
                _Changed = (_Changed == false) ? !value.Equals(_PrintFromMailboxValue) : _Changed;
                _PrintFromMailboxValue = value;
            }
        }
        #endregion  //  Properties

        #region  Misc Methods        
        /// <summary>
        /// Loads one row, chosen by policy when PolicyID is positive and by ScanToMailboxID
        /// otherwise. If no row matches, every field keeps the value it had, so a fresh object
        /// keeps its defaults of false, -1 and the minimum date.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            string query = "select * from NewCSScanServiceScanToMailbox where ScanToMailboxID = @ScanToMailboxID";
            // A positive PolicyID switches to a stored procedure that takes @PolicyID; zero or a
            // negative PolicyID falls back to the text query keyed on _ScanToMailboxID.
            if (PolicyID > 0)
                query = "Policy_Get_NewCSScanServiceScanToMailboxByPolicyID";

            using (SqlCommand cmd = new SqlCommand(query, new SqlConnection(_ConnectionString)))
            {
                if (PolicyID > 0)
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@ScanToMailboxID", SqlDbType.UniqueIdentifier).Value = _ScanToMailboxID;
                }
                
                cmd.Connection.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read; any further rows returned are ignored.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                cmd.Connection.Close();
            }
        }

        /// <param name="dr"></param>
        protected virtual ScanToMailboxBase SetFromDataReader(SqlDataReader dr)
        {
            ScanToMailboxBase item = new ScanToMailboxBase();
            if (dr["ScanToMailboxID"] != DBNull.Value) _ScanToMailboxID = (Guid)dr["ScanToMailboxID"];                        
            if (dr["ScanToMailboxEnabled"] != DBNull.Value) _ScanToMailboxEnabled = (Boolean)dr["ScanToMailboxEnabled"];            
            if (dr["ScanToMailboxValue"] != DBNull.Value) _ScanToMailboxValue = (Boolean)dr["ScanToMailboxValue"];            
            if (dr["DeleteDefaultPublicFolderFilesEnabled"] != DBNull.Value) _DeleteDefaultPublicFolderFilesEnabled = (Boolean)dr["DeleteDefaultPublicFolderFilesEnabled"];            
            if (dr["DeleteDefaultPublicFolderFilesOlderThanValue"] != DBNull.Value) _DeleteDefaultPublicFolderFilesOlderThanValue = (Int32)dr["DeleteDefaultPublicFolderFilesOlderThanValue"];            
            if (dr["DeleteDefaultPublicFolderFilesOlderThanUom"] != DBNull.Value) _DeleteDefaultPublicFolderFilesOlderThanUom = (Int32)dr["DeleteDefaultPublicFolderFilesOlderThanUom"];            
            if (dr["DeleteCreatedFolderFilesEnabled"] != DBNull.Value) _DeleteCreatedFolderFilesEnabled = (Boolean)dr["DeleteCreatedFolderFilesEnabled"];            
            if (dr["DeleteCreatedFolderFilesOlderThanValue"] != DBNull.Value) _DeleteCreatedFolderFilesOlderThanValue = (Int32)dr["DeleteCreatedFolderFilesOlderThanValue"];            
            if (dr["DeleteCreatedFolderFilesOlderThanUom"] != DBNull.Value) _DeleteCreatedFolderFilesOlderThanUom = (Int32)dr["DeleteCreatedFolderFilesOlderThanUom"];            
            if (dr["FolderFilesCleanupTimeEnabled"] != DBNull.Value) _FolderFilesCleanupTimeEnabled = (Boolean)dr["FolderFilesCleanupTimeEnabled"];            
            if (dr["FolderFilesCleanupTimeSelection"] != DBNull.Value) _FolderFilesCleanupTimeSelection = (Int32)dr["FolderFilesCleanupTimeSelection"];            
            if (dr["FolderFilesCleanupTimeDailyValue"] != DBNull.Value) _FolderFilesCleanupTimeDailyValue = (DateTime)dr["FolderFilesCleanupTimeDailyValue"];            
            if (dr["AllowScanningToDefaultPublicFolderEnabled"] != DBNull.Value) _AllowScanningToDefaultPublicFolderEnabled = (Boolean)dr["AllowScanningToDefaultPublicFolderEnabled"];            
            if (dr["AllowScanningToDefaultPublicFolderValue"] != DBNull.Value) _AllowScanningToDefaultPublicFolderValue = (Boolean)dr["AllowScanningToDefaultPublicFolderValue"];            
            // The database columns for the codeword settings keep the "Password" names, so each
            // "Codeword" field here maps to a differently named column; the same mapping must be
            // kept in SaveToDB and in the parameter list.
            if (dr["RequirePerJobPasswordPublicFolderEnabled"] != DBNull.Value) _RequirePerJobCodewordPublicFolderEnabled = (Boolean)dr["RequirePerJobPasswordPublicFolderEnabled"];            
            if (dr["RequirePerJobPasswordPublicFolderValue"] != DBNull.Value) _RequirePerJobCodewordPublicFolderValue = (Boolean)dr["RequirePerJobPasswordPublicFolderValue"];            
            if (dr["AllowAdditionalFolderCreationEnabled"] != DBNull.Value) _AllowAdditionalFolderCreationEnabled = (Boolean)dr["AllowAdditionalFolderCreationEnabled"];            
            if (dr["AllowAdditionalFolderCreationValue"] != DBNull.Value) _AllowAdditionalFolderCreationValue = (Boolean)dr["AllowAdditionalFolderCreationValue"];            
            if (dr["RequirePasswordForFolderCreationEnabled"] != DBNull.Value) _RequireCodewordForFolderCreationEnabled = (Boolean)dr["RequirePasswordForFolderCreationEnabled"];            
            if (dr["RequirePasswordForFolderCreationValue"] != DBNull.Value) _RequireCodewordForFolderCreationValue = (Boolean)dr["RequirePasswordForFolderCreationValue"];            
            if (dr["PasswordPromptForScanToPrivateFolderEnabled"] != DBNull.Value) _CodewordPromptForScanToPrivateFolderEnabled = (Boolean)dr["PasswordPromptForScanToPrivateFolderEnabled"];            
            if (dr["PasswordPromptForScanToPrivateFolderValue"] != DBNull.Value) _CodewordPromptForScanToPrivateFolderValue = (Boolean)dr["PasswordPromptForScanToPrivateFolderValue"];            
            if (dr["JobLogDataFileAccessEnabled"] != DBNull.Value) _JobLogDataFileAccessEnabled = (Boolean)dr["JobLogDataFileAccessEnabled"];            
            if (dr["JobLogDataFileAccessValue"] != DBNull.Value) _JobLogDataFileAccessValue = (Boolean)dr["JobLogDataFileAccessValue"];            
            if (dr["ViewMailboxesScanTabEnabled"] != DBNull.Value) _ViewMailboxesScanTabEnabled = (Boolean)dr["ViewMailboxesScanTabEnabled"];            
            if (dr["ViewMailboxesScanTabValue"] != DBNull.Value) _ViewMailboxesScanTabValue = (Boolean)dr["ViewMailboxesScanTabValue"];            
            if (dr["MinimumPasswordLengthEnable"] != DBNull.Value) _MinimumCodewordLengthEnable = (Boolean)dr["MinimumPasswordLengthEnable"];            
            if (dr["MinimumPasswordLengthValue"] != DBNull.Value) _MinimumCodewordLengthValue = (Int32)dr["MinimumPasswordLengthValue"];            
            if (dr["MaximumPasswordLengthEnable"] != DBNull.Value) _MaximumCodewordLengthEnable = (Boolean)dr["MaximumPasswordLengthEnable"];            
            if (dr["MaximumPasswordLengthValue"] != DBNull.Value) _MaximumCodewordLengthValue = (Int32)dr["MaximumPasswordLengthValue"];            
            if (dr["ContainNumbersEnable"] != DBNull.Value) _ContainNumbersEnable = (Boolean)dr["ContainNumbersEnable"];            
            if (dr["ContainNumbersValue"] != DBNull.Value) _ContainNumbersValue = (Boolean)dr["ContainNumbersValue"];            
            if (dr["ContainNonAlphaNumericEnable"] != DBNull.Value) _ContainNonAlphaNumericEnable = (Boolean)dr["ContainNonAlphaNumericEnable"];            
            if (dr["ContainNonAlphaNumericValue"] != DBNull.Value) _ContainNonAlphaNumericValue = (Boolean)dr["ContainNonAlphaNumericValue"];            
            if (dr["ContainUppercaseEnable"] != DBNull.Value) _ContainUppercaseEnable = (Boolean)dr["ContainUppercaseEnable"];            
            if (dr["ContainUppercaseValue"] != DBNull.Value) _ContainUppercaseValue = (Boolean)dr["ContainUppercaseValue"];            
            if (dr["ContainLowercaseEnable"] != DBNull.Value) _ContainLowercaseEnable = (Boolean)dr["ContainLowercaseEnable"];            
            if (dr["ContainLowercaseValue"] != DBNull.Value) _ContainLowercaseValue = (Boolean)dr["ContainLowercaseValue"];            
            if (dr["PrintFromMailboxEnabled"] != DBNull.Value) _PrintFromMailboxEnabled = (Boolean)dr["PrintFromMailboxEnabled"];            
            if (dr["PrintFromMailboxValue"] != DBNull.Value) _PrintFromMailboxValue = (Boolean)dr["PrintFromMailboxValue"];
            return this;
        }
        #endregion

        #region  Save Overloads
        /// <summary>
        /// Writes only when a property value actually changed since construction. Objects for which
        /// IsPrinter is true go to SaveToDevice, which does nothing in this class, so their
        /// settings are not persisted here.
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
        #endregion

        #region  Save Methods        
        /// <summary>
        /// Writes every field in one upsert keyed on _ScanToMailboxID, whether or not each field
        /// changed. _Changed is not reset afterwards, so later calls to Save write again.
        /// </summary>
        protected virtual void SaveToDB()
        {
            StringBuilder query = new StringBuilder();
            // A single batch inserts the row when no row with this ScanToMailboxID exists and
            // otherwise updates it, so saving a new object and an existing one both go through
            // this method.
            query.AppendLine("if not exists(select ScanToMailboxID from dbo.NewCSScanServiceScanToMailbox where ScanToMailboxID = @ScanToMailboxID)");
            query.AppendLine("BEGIN");
            query.AppendLine("  INSERT INTO dbo.NewCSScanServiceScanToMailbox (");
// Column order here must match the value list below one for one; adding a setting means adding it
// to the column list, the value list, the UPDATE list and the parameters together.
query.AppendLine("ScanToMailboxID,");
query.AppendLine("ScanToMailboxEnabled,");
query.AppendLine("ScanToMailboxValue,");
query.AppendLine("DeleteDefaultPublicFolderFilesEnabled,");
query.AppendLine("DeleteDefaultPublicFolderFilesOlderThanValue,");
query.AppendLine("DeleteDefaultPublicFolderFilesOlderThanUom,");
query.AppendLine("DeleteCreatedFolderFilesEnabled,");
query.AppendLine("DeleteCreatedFolderFilesOlderThanValue,");
query.AppendLine("DeleteCreatedFolderFilesOlderThanUom,");
query.AppendLine("FolderFilesCleanupTimeEnabled,");
query.AppendLine("FolderFilesCleanupTimeSelection,");
query.AppendLine("FolderFilesCleanupTimeDailyValue,");
query.AppendLine("AllowScanningToDefaultPublicFolderEnabled,");
query.AppendLine("AllowScanningToDefaultPublicFolderValue,");
query.AppendLine("RequirePerJobPasswordPublicFolderEnabled,");
query.AppendLine("RequirePerJobPasswordPublicFolderValue,");
query.AppendLine("AllowAdditionalFolderCreationEnabled,");
query.AppendLine("AllowAdditionalFolderCreationValue,");
query.AppendLine("RequirePasswordForFolderCreationEnabled,");
query.AppendLine("RequirePasswordForFolderCreationValue,");
query.AppendLine("PasswordPromptForScanToPrivateFolderEnabled,");
query.AppendLine("PasswordPromptForScanToPrivateFolderValue,");
query.AppendLine("JobLogDataFileAccessEnabled,");
query.AppendLine("JobLogDataFileAccessValue,");
query.AppendLine("ViewMailboxesScanTabEnabled,");
query.AppendLine("ViewMailboxesScanTabValue,");
query.AppendLine("MinimumPasswordLengthEnable,");
query.AppendLine("MinimumPasswordLengthValue,");
query.AppendLine("MaximumPasswordLengthEnable,");
query.AppendLine("MaximumPasswordLengthValue,");
query.AppendLine("ContainNumbersEnable,");
query.AppendLine("ContainNumbersValue,");
query.AppendLine("ContainNonAlphaNumericEnable,");
query.AppendLine("ContainNonAlphaNumericValue,");
query.AppendLine("ContainUppercaseEnable,");
query.AppendLine("ContainUppercaseValue,");
query.AppendLine("ContainLowercaseEnable,");
query.AppendLine("ContainLowercaseValue,");
query.AppendLine("PrintFromMailboxEnabled,");
            query.AppendLine("PrintFromMailboxValue");
            query.AppendLine(") values (");
            query.AppendLine("@ScanToMailboxID,");
query.AppendLine("@ScanToMailboxEnabled,");
query.AppendLine("@ScanToMailboxValue,");
query.AppendLine("@DeleteDefaultPublicFolderFilesEnabled,");
query.AppendLine("@DeleteDefaultPublicFolderFilesOlderThanValue,");
query.AppendLine("@DeleteDefaultPublicFolderFilesOlderThanUom,");
query.AppendLine("@DeleteCreatedFolderFilesEnabled,");
query.AppendLine("@DeleteCreatedFolderFilesOlderThanValue,");
query.AppendLine("@DeleteCreatedFolderFilesOlderThanUom,");
query.AppendLine("@FolderFilesCleanupTimeEnabled,");
query.AppendLine("@FolderFilesCleanupTimeSelection,");
query.AppendLine("@FolderFilesCleanupTimeDailyValue,");
query.AppendLine("@AllowScanningToDefaultPublicFolderEnabled,");
query.AppendLine("@AllowScanningToDefaultPublicFolderValue,");
query.AppendLine("@RequirePerJobPasswordPublicFolderEnabled,");
query.AppendLine("@RequirePerJobPasswordPublicFolderValue,");
query.AppendLine("@AllowAdditionalFolderCreationEnabled,");
query.AppendLine("@AllowAdditionalFolderCreationValue,");
query.AppendLine("@RequirePasswordForFolderCreationEnabled,");
query.AppendLine("@RequirePasswordForFolderCreationValue,");
query.AppendLine("@PasswordPromptForScanToPrivateFolderEnabled,");
query.AppendLine("@PasswordPromptForScanToPrivateFolderValue,");
query.AppendLine("@JobLogDataFileAccessEnabled,");
query.AppendLine("@JobLogDataFileAccessValue,");
query.AppendLine("@ViewMailboxesScanTabEnabled,");
query.AppendLine("@ViewMailboxesScanTabValue,");
query.AppendLine("@MinimumPasswordLengthEnable,");
query.AppendLine("@MinimumPasswordLengthValue,");
query.AppendLine("@MaximumPasswordLengthEnable,");
query.AppendLine("@MaximumPasswordLengthValue,");
query.AppendLine("@ContainNumbersEnable,");
query.AppendLine("@ContainNumbersValue,");
query.AppendLine("@ContainNonAlphaNumericEnable,");
query.AppendLine("@ContainNonAlphaNumericValue,");
query.AppendLine("@ContainUppercaseEnable,");
query.AppendLine("@ContainUppercaseValue,");
query.AppendLine("@ContainLowercaseEnable,");
query.AppendLine("@ContainLowercaseValue,");
query.AppendLine("@PrintFromMailboxEnabled,");
            query.AppendLine("@PrintFromMailboxValue");
            query.AppendLine(")");
            query.AppendLine("END");
            query.AppendLine("ELSE");
            query.AppendLine("BEGIN");
            query.AppendLine("UPDATE dbo.NewCSScanServiceScanToMailbox SET ");
// The key is also written back to itself; the WHERE clause below uses the same parameter, so the
// key itself never changes through this update.
query.AppendLine("ScanToMailboxID = @ScanToMailboxID,");
query.AppendLine("ScanToMailboxEnabled = @ScanToMailboxEnabled,");
query.AppendLine("ScanToMailboxValue = @ScanToMailboxValue,");
query.AppendLine("DeleteDefaultPublicFolderFilesEnabled = @DeleteDefaultPublicFolderFilesEnabled,");
query.AppendLine("DeleteDefaultPublicFolderFilesOlderThanValue = @DeleteDefaultPublicFolderFilesOlderThanValue,");
query.AppendLine("DeleteDefaultPublicFolderFilesOlderThanUom = @DeleteDefaultPublicFolderFilesOlderThanUom,");
query.AppendLine("DeleteCreatedFolderFilesEnabled = @DeleteCreatedFolderFilesEnabled,");
query.AppendLine("DeleteCreatedFolderFilesOlderThanValue = @DeleteCreatedFolderFilesOlderThanValue,");
query.AppendLine("DeleteCreatedFolderFilesOlderThanUom = @DeleteCreatedFolderFilesOlderThanUom,");
query.AppendLine("FolderFilesCleanupTimeEnabled = @FolderFilesCleanupTimeEnabled,");
query.AppendLine("FolderFilesCleanupTimeSelection = @FolderFilesCleanupTimeSelection,");
query.AppendLine("FolderFilesCleanupTimeDailyValue = @FolderFilesCleanupTimeDailyValue,");
query.AppendLine("AllowScanningToDefaultPublicFolderEnabled = @AllowScanningToDefaultPublicFolderEnabled,");
query.AppendLine("AllowScanningToDefaultPublicFolderValue = @AllowScanningToDefaultPublicFolderValue,");
query.AppendLine("RequirePerJobPasswordPublicFolderEnabled = @RequirePerJobPasswordPublicFolderEnabled,");
query.AppendLine("RequirePerJobPasswordPublicFolderValue = @RequirePerJobPasswordPublicFolderValue,");
query.AppendLine("AllowAdditionalFolderCreationEnabled = @AllowAdditionalFolderCreationEnabled,");
query.AppendLine("AllowAdditionalFolderCreationValue = @AllowAdditionalFolderCreationValue,");
query.AppendLine("RequirePasswordForFolderCreationEnabled = @RequirePasswordForFolderCreationEnabled,");
query.AppendLine("RequirePasswordForFolderCreationValue = @RequirePasswordForFolderCreationValue,");
query.AppendLine("PasswordPromptForScanToPrivateFolderEnabled = @PasswordPromptForScanToPrivateFolderEnabled,");
query.AppendLine("PasswordPromptForScanToPrivateFolderValue = @PasswordPromptForScanToPrivateFolderValue,");
query.AppendLine("JobLogDataFileAccessEnabled = @JobLogDataFileAccessEnabled,");
query.AppendLine("JobLogDataFileAccessValue = @JobLogDataFileAccessValue,");
query.AppendLine("ViewMailboxesScanTabEnabled = @ViewMailboxesScanTabEnabled,");
query.AppendLine("ViewMailboxesScanTabValue = @ViewMailboxesScanTabValue,");
query.AppendLine("MinimumPasswordLengthEnable = @MinimumPasswordLengthEnable,");
query.AppendLine("MinimumPasswordLengthValue = @MinimumPasswordLengthValue,");
query.AppendLine("MaximumPasswordLengthEnable = @MaximumPasswordLengthEnable,");
query.AppendLine("MaximumPasswordLengthValue = @MaximumPasswordLengthValue,");
query.AppendLine("ContainNumbersEnable = @ContainNumbersEnable,");
query.AppendLine("ContainNumbersValue = @ContainNumbersValue,");
query.AppendLine("ContainNonAlphaNumericEnable = @ContainNonAlphaNumericEnable,");
query.AppendLine("ContainNonAlphaNumericValue = @ContainNonAlphaNumericValue,");
query.AppendLine("ContainUppercaseEnable = @ContainUppercaseEnable,");
query.AppendLine("ContainUppercaseValue = @ContainUppercaseValue,");
query.AppendLine("ContainLowercaseEnable = @ContainLowercaseEnable,");
query.AppendLine("ContainLowercaseValue = @ContainLowercaseValue,");
query.AppendLine("PrintFromMailboxEnabled = @PrintFromMailboxEnabled,");
            query.AppendLine("PrintFromMailboxValue = @PrintFromMailboxValue");
            query.AppendLine("WHERE");
            query.AppendLine("	ScanToMailboxID = @ScanToMailboxID");
            query.AppendLine("END");

            string squery = "";

            // The built text goes through SecurityCommonDb.FormatString before it is executed, and
            // the command runs the formatted string in squery, not the StringBuilder contents.
            SecurityCommonDb.FormatString(out squery, query.ToString(), true);

            using (SqlCommand cmd = new SqlCommand(squery, new SqlConnection(_ConnectionString)))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@ScanToMailboxID", SqlDbType.UniqueIdentifier).Value = _ScanToMailboxID;
cmd.Parameters.Add("@ScanToMailboxEnabled", SqlDbType.Bit).Value = _ScanToMailboxEnabled;
cmd.Parameters.Add("@ScanToMailboxValue", SqlDbType.Bit).Value = _ScanToMailboxValue;
cmd.Parameters.Add("@DeleteDefaultPublicFolderFilesEnabled", SqlDbType.Bit).Value = _DeleteDefaultPublicFolderFilesEnabled;
cmd.Parameters.Add("@DeleteDefaultPublicFolderFilesOlderThanValue", SqlDbType.Int).Value = _DeleteDefaultPublicFolderFilesOlderThanValue;
cmd.Parameters.Add("@DeleteDefaultPublicFolderFilesOlderThanUom", SqlDbType.Int).Value = _DeleteDefaultPublicFolderFilesOlderThanUom;
cmd.Parameters.Add("@DeleteCreatedFolderFilesEnabled", SqlDbType.Bit).Value = _DeleteCreatedFolderFilesEnabled;
cmd.Parameters.Add("@DeleteCreatedFolderFilesOlderThanValue", SqlDbType.Int).Value = _DeleteCreatedFolderFilesOlderThanValue;
cmd.Parameters.Add("@DeleteCreatedFolderFilesOlderThanUom", SqlDbType.Int).Value = _DeleteCreatedFolderFilesOlderThanUom;
cmd.Parameters.Add("@FolderFilesCleanupTimeEnabled", SqlDbType.Bit).Value = _FolderFilesCleanupTimeEnabled;
cmd.Parameters.Add("@FolderFilesCleanupTimeSelection", SqlDbType.Int).Value = _FolderFilesCleanupTimeSelection;
// The datetime column cannot hold dates before SqlDateTime.MinValue, so any earlier value,
// including an unset DateTime whose default is year 1, is raised to that minimum; without this the
// insert or update would fail on an out-of-range value.
cmd.Parameters.Add("@FolderFilesCleanupTimeDailyValue", SqlDbType.DateTime).Value = (_FolderFilesCleanupTimeDailyValue <= SqlDateTime.MinValue.Value) ? SqlDateTime.MinValue.Value : _FolderFilesCleanupTimeDailyValue;
cmd.Parameters.Add("@AllowScanningToDefaultPublicFolderEnabled", SqlDbType.Bit).Value = _AllowScanningToDefaultPublicFolderEnabled;
cmd.Parameters.Add("@AllowScanningToDefaultPublicFolderValue", SqlDbType.Bit).Value = _AllowScanningToDefaultPublicFolderValue;
cmd.Parameters.Add("@RequirePerJobPasswordPublicFolderEnabled", SqlDbType.Bit).Value = _RequirePerJobCodewordPublicFolderEnabled;
cmd.Parameters.Add("@RequirePerJobPasswordPublicFolderValue", SqlDbType.Bit).Value = _RequirePerJobCodewordPublicFolderValue;
cmd.Parameters.Add("@AllowAdditionalFolderCreationEnabled", SqlDbType.Bit).Value = _AllowAdditionalFolderCreationEnabled;
cmd.Parameters.Add("@AllowAdditionalFolderCreationValue", SqlDbType.Bit).Value = _AllowAdditionalFolderCreationValue;
cmd.Parameters.Add("@RequirePasswordForFolderCreationEnabled", SqlDbType.Bit).Value = _RequireCodewordForFolderCreationEnabled;
cmd.Parameters.Add("@RequirePasswordForFolderCreationValue", SqlDbType.Bit).Value = _RequireCodewordForFolderCreationValue;
cmd.Parameters.Add("@PasswordPromptForScanToPrivateFolderEnabled", SqlDbType.Bit).Value = _CodewordPromptForScanToPrivateFolderEnabled;
cmd.Parameters.Add("@PasswordPromptForScanToPrivateFolderValue", SqlDbType.Bit).Value = _CodewordPromptForScanToPrivateFolderValue;
cmd.Parameters.Add("@JobLogDataFileAccessEnabled", SqlDbType.Bit).Value = _JobLogDataFileAccessEnabled;
cmd.Parameters.Add("@JobLogDataFileAccessValue", SqlDbType.Bit).Value = _JobLogDataFileAccessValue;
cmd.Parameters.Add("@ViewMailboxesScanTabEnabled", SqlDbType.Bit).Value = _ViewMailboxesScanTabEnabled;
cmd.Parameters.Add("@ViewMailboxesScanTabValue", SqlDbType.Bit).Value = _ViewMailboxesScanTabValue;
cmd.Parameters.Add("@MinimumPasswordLengthEnable", SqlDbType.Bit).Value = _MinimumCodewordLengthEnable;
cmd.Parameters.Add("@MinimumPasswordLengthValue", SqlDbType.Int).Value = _MinimumCodewordLengthValue;
cmd.Parameters.Add("@MaximumPasswordLengthEnable", SqlDbType.Bit).Value = _MaximumCodewordLengthEnable;
cmd.Parameters.Add("@MaximumPasswordLengthValue", SqlDbType.Int).Value = _MaximumCodewordLengthValue;
cmd.Parameters.Add("@ContainNumbersEnable", SqlDbType.Bit).Value = _ContainNumbersEnable;
cmd.Parameters.Add("@ContainNumbersValue", SqlDbType.Bit).Value = _ContainNumbersValue;
cmd.Parameters.Add("@ContainNonAlphaNumericEnable", SqlDbType.Bit).Value = _ContainNonAlphaNumericEnable;
cmd.Parameters.Add("@ContainNonAlphaNumericValue", SqlDbType.Bit).Value = _ContainNonAlphaNumericValue;
cmd.Parameters.Add("@ContainUppercaseEnable", SqlDbType.Bit).Value = _ContainUppercaseEnable;
cmd.Parameters.Add("@ContainUppercaseValue", SqlDbType.Bit).Value = _ContainUppercaseValue;
cmd.Parameters.Add("@ContainLowercaseEnable", SqlDbType.Bit).Value = _ContainLowercaseEnable;
cmd.Parameters.Add("@ContainLowercaseValue", SqlDbType.Bit).Value = _ContainLowercaseValue;
cmd.Parameters.Add("@PrintFromMailboxEnabled", SqlDbType.Bit).Value = _PrintFromMailboxEnabled;
                cmd.Parameters.Add("@PrintFromMailboxValue", SqlDbType.Bit).Value = _PrintFromMailboxValue;
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
        }

        protected virtual void LoadFromDevice()
        {
        }

        protected virtual void SaveToDevice()
        {
        }
        #endregion
        
    }
}
