using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
	/// <summary>
	/// Holds one row of the NewCSSecurityDisableService table: which network services are locked,
	/// and, for the newer features, an Enabled/Value pair. Enabled says whether the policy applies
	/// the feature, and Value holds the setting it applies. Loading fills the fields directly,
	/// while every public setter goes through change tracking, so only caller edits mark the object
	/// dirty.
	/// </summary>
	public class DisableServiceBase : ConfigSetBase
	{
		/// <summary>
		/// Dirty flag for Save. The setters only ever OR into it, so it stays true after the first
		/// real change, even if a later set restores the earlier value. LoadFromDB writes the
		/// fields directly and leaves it untouched, so an object that was only loaded stays clean.
		/// </summary>
		protected bool _Changed;

		/// <summary>
		/// Key of the row in NewCSSecurityDisableService. SaveToDB inserts or updates by this
		/// value. When loading by policy, it is overwritten with the key from the returned row, so
		/// a later save targets that same row.
		/// </summary>
		protected System.Guid _DisableServiceID;
		
		protected bool _ConsoleLockedEnabled    = false;
		protected bool _RemoteConsolePanelEnabled = false;
		/// <summary>
		/// -1 is the value kept when no row is found or the column is NULL. Unlike the other
		/// settings, it is an int, and it is saved as SqlDbType.Int.
		/// </summary>
		protected int  _RemoteConsolePanelValue = -1;
		protected bool _ConsoleLockedValue      = false;
		protected bool _HttpLocked              = false;
		protected bool _SlpLocked               = false;
		protected bool _UPnPLocked              = false;
		protected bool _IPv6Locked              = false;
		protected bool _GoogleCloudAccessLocked = false;
		protected bool _AppleTalkLocked         = false;
		protected bool _MSNLocked               = false;
		protected bool _NetWareLocked           = false;
		protected bool _LprLocked               = false;
		protected bool _Port9100Locked          = false;
		protected bool _SmtpLocked              = false;
		protected bool _Pop3Locked              = false;
		protected bool _ScanToFileLocked        = false;
		protected bool _ScanToFaxLocked         = false;
		protected bool _ScanToEmailLocked       = false;
		protected bool _IFaxSendLocked          = false;
		protected bool _IFaxRecLocked           = false;
        protected bool _FirmwareUpgradeEnabled  = false;  // used to test if we want to set or no the feature for a policy FirmwareUpgrade 
        protected bool _FirmwareUpgradeValue    = false;  // set FirmwareUpgrade for a policy 
        protected bool _EmailAlertsEnabled      = false;  // used to test if we want to set or no the feature for a policy EmailAlerts
        protected bool _EmailAlertsValue        = false;  // Set the policy value for EmailAlert
        protected bool _IPPLocked               = false;
		protected bool _ScanToMailboxLocked     = false;
		protected bool _ScanToHomeLocked        = false;
        protected bool _JobLimitsEnabled        = false;  // used to test if we want to set or no the feature for a policy JobLimits
        protected bool _JobLimitsValue          = false;  // set JobLimits for a policy   
        protected bool _BackupFileRestoreEnabled= false;  // used to test if we want to set or no the feature for a policy BackupFileRestore
        protected bool _BackupFileRestoreValue  = false;  // Set the policy value for BackupFileRestore
        protected bool _CardReaderFirmWareUpdateEnabled = false;  // used to test if we want to set or no the feature for a policy CardReaderFirmWareUpdate
        /// <summary>
        /// Starts at 1 rather than 0 or -1. It keeps that value whenever the
        /// CardReaderFirmWareUpdate column is NULL or no row is read.
        /// </summary>
        protected int  _CardReaderFirmWareUpdateValue   = 1;
        protected bool _CloneFileEnabled        = false;  // used to test if we want to set or no the feature for a policy CloneFile
        protected bool _CloneFileValue          = false;  // Set the policy value for CloneFile
        protected bool _AuthAcctConfigurationEnabled = false;  // used to test if we want to set or no the feature for a policy AuthAccoutConfiguration
        protected bool _AuthAcctConfigurationValue = false;  // Set the policy value for AuthacctConfiguration
		protected bool _MopriaDiscoveryLocked   = false;
        protected bool _WSDLocked               = false;
		protected bool _NFCLocked               = false;
        protected bool _NTPLocked               = false;
		protected bool _ProxyServerLocked       = false;
		protected bool _AirprintLocked          = false;
		protected bool _InstallWizardDisplayLocked = false;
		protected bool _LockDownSecurityEnabled = false;  // Used to test if the LockDown Security is being applied to a policy
		protected bool _LockDownSecurityValue   = false;  // Contains the current value of LockDown Security.
		protected bool _LockDownSecurityCheckDailyAtEnabled = false;  // Used to test if the LockDown Security CheckDailyAt is being applied to a policy
		/// <summary>
		/// -1 is kept when no row is found or the column is NULL, so it can be told apart from a
		/// loaded value of 0.
		/// </summary>
		protected int  _LockDownSecurityCheckDailyAtValue   = -1;  // Contains the current value of LockDown Security CheckDailyAt.
		protected bool _LockDownPrintedConfirmReportEnabled = false;  // Used to test if the LockDown Printed Confirm Report is being applied to a policy
		protected int  _LockDownPrintedConfirmReportValue   = -1;  // Contains the current value of LockDown Printed Confirm Report.	
		protected bool _LockDownEmailConfirmReportEnabled = false;  // Used to test if the LockDown Email Confirm Report is being applied to a policy
		protected int  _LockDownEmailConfirmReportValue   = -1;  // Contains the current value of LockDown Email Confirm Report.
		protected bool _LockDownActionTextEnabled = false;  // Used to test if the LockDown Action Text is being applied to a policy
		/// <summary>
		/// Starts as an empty string rather than null, so the setter's value.Equals comparison has
		/// an instance to compare against, and the NVarChar parameter always gets a string.
		/// </summary>
		protected string _LockDownActionTextValue = "";  // Contains the current value of LockDown Action Text.	
		/// <summary>
		/// Creates an empty set with all defaults and reads nothing from the database. The caller
		/// must set DisableServiceID or PolicyID before saving.
		/// </summary>
		public DisableServiceBase()
		{
		}
		/// <summary>
		/// Loads the row whose DisableServiceID matches id. If no row matches, the fields keep
		/// their defaults and _DisableServiceID keeps id, so a later SaveToDB inserts a new row
		/// under this key.
		/// </summary>
		public DisableServiceBase(System.Guid id)
		{
			_DisableServiceID	= id;
			LoadFromDB();
		}
		/// <summary>
		/// Loads by policy through a stored procedure. This only happens when policyId is greater
		/// than 0. For 0 or a negative value, LoadFromDB falls back to the DisableServiceID query
		/// with an empty Guid.
		/// </summary>
		public DisableServiceBase(int policyId)
		{
			// PolicyID must be set before LoadFromDB, because LoadFromDB reads it to choose
			// between the stored procedure and the text query.
			PolicyID = policyId;
			this.LoadFromDB();
		}

		public virtual System.Guid DisableServiceID
		{
			get { return _DisableServiceID; }
			set
			{
				// Guid.Equals compares by value, so assigning the same key again does not mark the
				// object dirty.
				_Changed = _Changed || !value.Equals(_DisableServiceID);
				_DisableServiceID = value;
			}
		}

		public virtual bool ConsoleLockedEnabled
		{
			get { return _ConsoleLockedEnabled; }
			set 
			{
				_Changed = _Changed || !value.Equals(_ConsoleLockedEnabled);
				_ConsoleLockedEnabled = value;
			}
		}

		public virtual bool ConsoleLockedValue
		{
			get { return _ConsoleLockedValue; }
			set 
			{
				_Changed = _Changed || !value.Equals(_ConsoleLockedValue);
				_ConsoleLockedValue = value;
			}
		}

		public virtual bool HttpLocked
		{
			get { return _HttpLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_HttpLocked);
				_HttpLocked = value;
			}
		}

		public virtual bool SlpLocked
		{
			get { return _SlpLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_SlpLocked);
				_SlpLocked = value;
			}
		}

		public virtual bool UPnPLocked
		{
			get { return _UPnPLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_UPnPLocked);
				_UPnPLocked = value;
			}
		}

		public virtual bool IPv6Locked
		{
			get { return _IPv6Locked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_IPv6Locked);
				_IPv6Locked = value;
			}
		}

		/// <summary>
		/// The property name is spelt differently from the field and from the
		/// GoogleCloudAccessLocked column. Callers bind to this spelling, so renaming it changes
		/// the public surface.
		/// </summary>
		public virtual bool GoogleCloudAccesLocked
		{
			get { return _GoogleCloudAccessLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_GoogleCloudAccessLocked);
				_GoogleCloudAccessLocked = value;
			}
		}


		public virtual bool AppleTalkLocked
		{
			get { return _AppleTalkLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_AppleTalkLocked);
				_AppleTalkLocked = value;
			}
		}

		public virtual bool MSNLocked
		{
			get { return _MSNLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_MSNLocked);
				_MSNLocked = value;
			}
		}

		public virtual bool NetWareLocked
		{
			get { return _NetWareLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_NetWareLocked);
				_NetWareLocked = value;
			}
		}

		public virtual bool LprLocked
		{
			get { return _LprLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_LprLocked);
				_LprLocked = value;
			}
		}

		public virtual bool Port9100Locked
		{
			get { return _Port9100Locked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_Port9100Locked);
				_Port9100Locked = value;
			}
		}

		public virtual bool SmtpLocked
		{
			get { return _SmtpLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_SmtpLocked);
				_SmtpLocked = value;
			}
		}

		public virtual bool MopriaDiscoveryLocked
		{
			get { return _MopriaDiscoveryLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_MopriaDiscoveryLocked);
				_MopriaDiscoveryLocked = value;
			}
		}

		public virtual bool WSDLocked
		{
			get { return _WSDLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_WSDLocked);
				_WSDLocked = value;
			}
		}

		public virtual bool NFCLocked
		{
			get { return _NFCLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_NFCLocked);
				_NFCLocked = value;
			}
		}


		public virtual bool NTPLocked
		{
			get { return _NTPLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_NTPLocked);
				_NTPLocked = value;
			}
		}


		public virtual bool ProxyServerLocked
		{
			get { return _ProxyServerLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_ProxyServerLocked);
				_ProxyServerLocked = value;
			}
		}

		public virtual bool AirprintLocked
		{
			get { return _AirprintLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_AirprintLocked);
				_AirprintLocked = value;
			}
		}

		public virtual bool Pop3Locked
		{
			get { return _Pop3Locked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_Pop3Locked);
				_Pop3Locked = value;
			}
		}

		public virtual bool ScanToFileLocked
		{
			get { return _ScanToFileLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_ScanToFileLocked);
				_ScanToFileLocked = value;
			}
		}

		public virtual bool ScanToFaxLocked
		{
			get { return _ScanToFaxLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_ScanToFaxLocked);
				_ScanToFaxLocked = value;
			}
		}

		public virtual bool ScanToEmailLocked
		{
			get { return _ScanToEmailLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_ScanToEmailLocked);
				_ScanToEmailLocked = value;
			}
		}

		public virtual bool IFaxSendLocked
		{
			get { return _IFaxSendLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_IFaxSendLocked);
				_IFaxSendLocked = value;
			}
		}

		public virtual bool IFaxRecLocked
		{
			get { return _IFaxRecLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_IFaxRecLocked);
				_IFaxRecLocked = value;
			}
		}

        public virtual bool FirmwareUpgradeEnabled
        {
            get { return _FirmwareUpgradeEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_FirmwareUpgradeEnabled);
                _FirmwareUpgradeEnabled = value;
            }

        }

        public virtual bool FirmwareUpgradeValue
        {
            get { return _FirmwareUpgradeValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_FirmwareUpgradeValue);
                _FirmwareUpgradeValue = value;
            }
        }

        public virtual bool EmailAlertsEnabled
        {
            get { return _EmailAlertsEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_EmailAlertsEnabled);
                _EmailAlertsEnabled = value;
            }

        }

        public virtual bool EmailAlertsValue
        {
            get { return _EmailAlertsValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_EmailAlertsValue);
                _EmailAlertsValue = value;
            }
        }

        public virtual bool IPPLocked
		{
			get { return _IPPLocked; }
			set 
			{
				_Changed = _Changed || !value.Equals(_IPPLocked);
				_IPPLocked = value;
			}
		}

		public virtual bool ScanToMailboxLocked
		{
			get { return _ScanToMailboxLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_ScanToMailboxLocked);
				_ScanToMailboxLocked = value;
			}
		}

		public virtual bool ScanToHomeLocked
		{
			get { return _ScanToHomeLocked; }
			set
			{
				_Changed = _Changed || !value.Equals(_ScanToHomeLocked);
				_ScanToHomeLocked = value;
			}
		}

        public virtual bool JobLimitsEnabled
        {
            get { return _JobLimitsEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_JobLimitsEnabled);
                _JobLimitsEnabled = value;
            }

        }

        public virtual bool JobLimitsValue
        {
            get { return _JobLimitsValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_JobLimitsValue);
                _JobLimitsValue = value;
            }
        }

        public virtual bool BackupFileRestoreEnabled
        {
            get { return _BackupFileRestoreEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_BackupFileRestoreEnabled);
                _BackupFileRestoreEnabled = value;
            }

        }

        public virtual bool BackupFileRestoreValue
        {
            get { return _BackupFileRestoreValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_BackupFileRestoreValue);
                _BackupFileRestoreValue = value;
            }
        }

        public virtual bool CardReaderFirmWareUpdateEnabled
        {
            get { return _CardReaderFirmWareUpdateEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_CardReaderFirmWareUpdateEnabled);
                _CardReaderFirmWareUpdateEnabled = value;
            }

        }

        public virtual int CardReaderFirmWareUpdateValue
        {
            get { return _CardReaderFirmWareUpdateValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_CardReaderFirmWareUpdateValue);
                _CardReaderFirmWareUpdateValue = value;
            }
        }

        public virtual bool AuthAcctConfigurationEnabled
        {
            get { return _AuthAcctConfigurationEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_AuthAcctConfigurationEnabled);
                _AuthAcctConfigurationEnabled = value;
            }

        }

        public virtual bool AuthAcctConfigurationValue
        {
            get { return _AuthAcctConfigurationValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_AuthAcctConfigurationValue);
                _AuthAcctConfigurationValue = value;
            }
        }

        public virtual bool RemoteConsolePanelEnabled
        {
			get { return _RemoteConsolePanelEnabled; }
			set 
			{
                _Changed = _Changed || !value.Equals(_RemoteConsolePanelEnabled);
				_RemoteConsolePanelEnabled = value;
			}
		}

		public virtual int RemoteConsolePanelValue
		{
			get { return _RemoteConsolePanelValue; }
			set 
			{
                _Changed = _Changed || !value.Equals(_RemoteConsolePanelValue);
				_RemoteConsolePanelValue = value;
			}
		}

        public virtual bool CloneFileEnabled
        {
            get { return _CloneFileEnabled; }
            set
            {
                _Changed = _Changed || !value.Equals(_CloneFileEnabled);
                _CloneFileEnabled = value;
            }

        }

        public virtual bool CloneFileValue
        {
            get { return _CloneFileValue; }
            set
            {
                _Changed = _Changed || !value.Equals(_CloneFileValue);
                _CloneFileValue = value;
            }
        }
        /// <summary>
        /// The property name is spelt differently from the field and the InstallWizardDisplayLocked
        /// column. Callers bind to this spelling as it stands.
        /// </summary>
        public virtual bool InstallWizardDispalyLocked
		{

			get { return _InstallWizardDisplayLocked; }
			set
			{
                _Changed = _Changed || !value.Equals(_InstallWizardDisplayLocked);
				_InstallWizardDisplayLocked = value;
			}
		}

		public virtual bool LockDownSecurityEnabled  // Used to test if the LockDown Security is being applied to a policy
		{

			get { return _LockDownSecurityEnabled; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownSecurityEnabled);
				_LockDownSecurityEnabled = value;
			}
		}
		public virtual bool LockDownSecurityValue  // Contains the current value of LockDown Security.
		{

			get { return _LockDownSecurityValue; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownSecurityValue);
				_LockDownSecurityValue = value;
			}
		}
		public virtual bool LockDownSecurityCheckDailyAtEnabled  // Used to test if the LockDown Security CheckDailyAt is being applied to a policy
		{

			get { return _LockDownSecurityCheckDailyAtEnabled; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownSecurityCheckDailyAtEnabled);
				_LockDownSecurityCheckDailyAtEnabled = value;
			}
		}
		public virtual int LockDownSecurityCheckDailyAtValue  // Contains the current value of LockDown Security CheckDailyAt.
		{

			get { return _LockDownSecurityCheckDailyAtValue; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownSecurityCheckDailyAtValue);
				_LockDownSecurityCheckDailyAtValue = value;
			}
		}
		public virtual bool LockDownPrintedConfirmReportEnabled  // Used to test if the LockDown Printed Confirm Report is being applied to a policy
		{

			get { return _LockDownPrintedConfirmReportEnabled; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownPrintedConfirmReportEnabled);
				_LockDownPrintedConfirmReportEnabled = value;
			}
		}
		public virtual int LockDownPrintedConfirmReportValue  // Contains the current value of LockDown Printed Confirm Report.
		{

			get { return _LockDownPrintedConfirmReportValue; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownPrintedConfirmReportValue);
				_LockDownPrintedConfirmReportValue = value;
			}
		}
		public virtual bool LockDownEmailConfirmReportEnabled  // Used to test if the LockDown Email Confirm Report is being applied to a policy
		{

			get { return _LockDownEmailConfirmReportEnabled; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownEmailConfirmReportEnabled);
				_LockDownEmailConfirmReportEnabled = value;
			}
		}
		public virtual int LockDownEmailConfirmReportValue  // Contains the current value of LockDown Email Confirm Report.
		{

			get { return _LockDownEmailConfirmReportValue; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownEmailConfirmReportValue);
				_LockDownEmailConfirmReportValue = value;
			}
		}
		public virtual bool LockDownActionTextEnabled  // Used to test if the LockDown Action Text is being applied to a policy
		{

			get { return _LockDownActionTextEnabled; }
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownActionTextEnabled);
				_LockDownActionTextEnabled = value;
			}
		}
		public virtual string LockDownActionTextValue  // Contains the current value of LockDown Action Text.
		{

			get { return _LockDownActionTextValue; }
			// A null value makes value.Equals throw NullReferenceException before anything is
			// stored, so pass an empty string to clear the text.
			set
			{
				_Changed = _Changed || !value.Equals(_LockDownActionTextValue);
				_LockDownActionTextValue = value;
			}
		}

		/// <summary>
		/// Writes only when some setter has changed a value. Printer-backed objects go to
		/// SaveToDevice, which does nothing in this class, and all others go to SaveToDB. The dirty
		/// flag is not cleared here, so calling Save again repeats the write.
		/// </summary>
		public virtual void Save()
		{
            if (_Changed)
			{
                // IsPrinter decides the target. A printer object is never written to the database
                // by this method, even though it may have been loaded from it.
                if (IsPrinter)
					SaveToDevice();
                else
					SaveToDB();
			}
		}

		/// <summary>
		/// Reads at most one row. Each column is copied only when it is not DBNull, so a NULL
		/// column or a missing row leaves the field at its initialiser value. Direct casts such as
		/// (bool) and (int) require the column types to be bit and int, and any other type throws
		/// InvalidCastException.
		/// </summary>
		protected virtual void LoadFromDB()
		{ 
			// Default text query by key. It is replaced by the stored procedure name when a policy
			// id is set, and CommandType is switched to match below.
			string getCmd = "select * from NewCSSecurityDisableService where DisableServiceID = @DisableServiceID";
			// The same PolicyID > 0 test appears again below. Both tests must stay in step, or a
			// procedure name would be run as text, or the text would be given the wrong parameter.
			if(PolicyID > 0 )
                getCmd = "Policy_Get_NewCSSecurityDisableServiceByPolicyID";

			System.Data.SqlClient.SqlConnection myConn = new System.Data.SqlClient.SqlConnection(Common.getDSN());
			using (System.Data.SqlClient.SqlCommand getCommand = new System.Data.SqlClient.SqlCommand(getCmd, myConn))
			{
				if(PolicyID > 0 )
				{
				   // Only @PolicyID is passed. The stored procedure must return the same column
				   // names that the reader looks up, including DisableServiceID.
				   getCommand.CommandType = System.Data.CommandType.StoredProcedure;
				   getCommand.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;
				}
				else
				{
				   getCommand.CommandType = System.Data.CommandType.Text;
				   // With no policy id, this uses _DisableServiceID, which is Guid.Empty unless it
				   // was set by the Guid constructor.
				   getCommand.Parameters.Add("@DisableServiceID", System.Data.SqlDbType.UniqueIdentifier).Value = _DisableServiceID;
				}

				// Opens through the command's Connection, which is myConn. Closing it here is the
				// only cleanup step, so an exception thrown while reading skips the Close call.
				getCommand.Connection.Open();
				using (System.Data.SqlClient.SqlDataReader theReader = getCommand.ExecuteReader())
				{
					// only read once because there is only 1 record
					if(theReader.Read())
					{
						// Columns are looked up by name, so the select list order does not matter.
						// A column missing from the result throws IndexOutOfRangeException.
						if (theReader["DisableServiceID"] != DBNull.Value)
							_DisableServiceID = (Guid)theReader["DisableServiceID"];
						if (theReader["ConsoleLockedEnabled"] != DBNull.Value)
							_ConsoleLockedEnabled = (bool)theReader["ConsoleLockedEnabled"];
						if (theReader["ConsoleLockedValue"] != DBNull.Value)
							_ConsoleLockedValue = (bool)theReader["ConsoleLockedValue"];
						if (theReader["HttpLocked"] != DBNull.Value)
							_HttpLocked = (bool)theReader["HttpLocked"];
						if (theReader["SlpLocked"] != DBNull.Value)
							_SlpLocked = (bool)theReader["SlpLocked"];
						if (theReader["UPnPLocked"] != DBNull.Value)
							_UPnPLocked = (bool)theReader["UPnPLocked"];
						if (theReader["IPv6Locked"] != DBNull.Value)
							_IPv6Locked = (bool)theReader["IPv6Locked"];
						if (theReader["GoogleCloudAccessLocked"] != DBNull.Value)
							_GoogleCloudAccessLocked = (bool)theReader["GoogleCloudAccessLocked"];
						if (theReader["AppleTalkLocked"] != DBNull.Value)
							_AppleTalkLocked = (bool)theReader["AppleTalkLocked"];
						if (theReader["MSNLocked"] != DBNull.Value)
							_MSNLocked = (bool)theReader["MSNLocked"];
						if (theReader["NetWareLocked"] != DBNull.Value)
							_NetWareLocked = (bool)theReader["NetWareLocked"];
						if (theReader["LprLocked"] != DBNull.Value)
							_LprLocked = (bool)theReader["LprLocked"];
						if (theReader["Port9100Locked"] != DBNull.Value)
							_Port9100Locked = (bool)theReader["Port9100Locked"];
						if (theReader["SmtpLocked"] != DBNull.Value)
							_SmtpLocked = (bool)theReader["SmtpLocked"];
						if (theReader["MopriaDiscoveryLocked"] != DBNull.Value)
							_MopriaDiscoveryLocked = (bool)theReader["MopriaDiscoveryLocked"];
						if (theReader["WSDLocked"] != DBNull.Value)
							_WSDLocked = (bool)theReader["WSDLocked"];
						if (theReader["NFCLocked"] != DBNull.Value)
							_NFCLocked = (bool)theReader["NFCLocked"];
						if (theReader["NTPLocked"] != DBNull.Value)
							_NTPLocked = (bool)theReader["NTPLocked"];
						if (theReader["ProxyServerLocked"] != DBNull.Value)
							_ProxyServerLocked = (bool)theReader["ProxyServerLocked"];
						if (theReader["AirprintLocked"] != DBNull.Value)
							_AirprintLocked = (bool)theReader["AirprintLocked"];
						if (theReader["Pop3Locked"] != DBNull.Value)
							_Pop3Locked = (bool)theReader["Pop3Locked"];
						if (theReader["ScanToFileLocked"] != DBNull.Value)
							_ScanToFileLocked = (bool)theReader["ScanToFileLocked"];
						if (theReader["ScanToFaxLocked"] != DBNull.Value)
							_ScanToFaxLocked = (bool)theReader["ScanToFaxLocked"];
						if (theReader["ScanToEmailLocked"] != DBNull.Value)
							_ScanToEmailLocked = (bool)theReader["ScanToEmailLocked"];
						if (theReader["IFaxSendLocked"] != DBNull.Value)
							_IFaxSendLocked = (bool)theReader["IFaxSendLocked"];
						if (theReader["IFaxRecLocked"] != DBNull.Value)
							_IFaxRecLocked = (bool)theReader["IFaxRecLocked"];			
						if (theReader["FirmwareUpgradeEnabled"] != DBNull.Value)
							_FirmwareUpgradeEnabled = (bool)theReader["FirmwareUpgradeEnabled"];
						if (theReader["FirmwareUpgradeValue"] != DBNull.Value)
							_FirmwareUpgradeValue = (bool)theReader["FirmwareUpgradeValue"];
						if (theReader["EmailAlertsEnabled"] != DBNull.Value)
							_EmailAlertsEnabled = (bool)theReader["EmailAlertsEnabled"];
						if (theReader["EmailAlertsValue"] != DBNull.Value)
							_EmailAlertsValue = (bool)theReader["EmailAlertsValue"];
						if (theReader["IPPLocked"] != DBNull.Value)
							_IPPLocked = (bool)theReader["IPPLocked"];
						if (theReader["ScanToMailboxLocked"] != DBNull.Value)
							_ScanToMailboxLocked = (bool)theReader["ScanToMailboxLocked"];
						if (theReader["ScanToHomeLocked"] != DBNull.Value)
							_ScanToHomeLocked = (bool)theReader["ScanToHomeLocked"];
						if (theReader["JobLimitsEnabled"] != DBNull.Value)
							_JobLimitsEnabled = (bool)theReader["JobLimitsEnabled"];
						if (theReader["JobLimitsValue"] != DBNull.Value)
							_JobLimitsValue = (bool)theReader["JobLimitsValue"];
						if (theReader["BackupFileRestoreEnabled"] != DBNull.Value)
							_BackupFileRestoreEnabled = (bool)theReader["BackupFileRestoreEnabled"];
						// The column is named BackupFileRestore, without "Value", yet it feeds
						// _BackupFileRestoreValue. SaveToDB uses the same column name.
						if (theReader["BackupFileRestore"] != DBNull.Value)
							_BackupFileRestoreValue = (bool)theReader["BackupFileRestore"];
						if (theReader["CardReaderFirmWareUpdateEnabled"] != DBNull.Value)
							_CardReaderFirmWareUpdateEnabled = (bool)theReader["CardReaderFirmWareUpdateEnabled"];
						// The column CardReaderFirmWareUpdate holds an int and feeds
						// _CardReaderFirmWareUpdateValue. It is saved back through the same column
						// name.
						if (theReader["CardReaderFirmWareUpdate"] != DBNull.Value)
							_CardReaderFirmWareUpdateValue = (int)theReader["CardReaderFirmWareUpdate"];
						if (theReader["AuthAcctConfigurationEnabled"] != DBNull.Value)
							_AuthAcctConfigurationEnabled = (bool)theReader["AuthAcctConfigurationEnabled"];
						if (theReader["AuthAcctConfigurationValue"] != DBNull.Value)
							_AuthAcctConfigurationValue = (bool)theReader["AuthAcctConfigurationValue"];
						if (theReader["RemoteConsolePanelEnabled"] != DBNull.Value)
							_RemoteConsolePanelEnabled = (bool)theReader["RemoteConsolePanelEnabled"];
						if (theReader["RemoteConsolePanelValue"] != DBNull.Value)
							_RemoteConsolePanelValue = (int)theReader["RemoteConsolePanelValue"];
						if (theReader["CloneFileEnabled"] != DBNull.Value)
							_CloneFileEnabled = (bool)theReader["CloneFileEnabled"];
						if (theReader["CloneFileValue"] != DBNull.Value)
							_CloneFileValue = (bool)theReader["CloneFileValue"];
						if (theReader["InstallWizardDisplayLocked"] != DBNull.Value)
							_InstallWizardDisplayLocked = (bool)theReader["InstallWizardDisplayLocked"];
						if (theReader["LockDownSecurityEnabled"] != DBNull.Value)
							_LockDownSecurityEnabled = (bool)theReader["LockDownSecurityEnabled"];
						if (theReader["LockDownSecurityValue"] != DBNull.Value)
							_LockDownSecurityValue = (bool)theReader["LockDownSecurityValue"];
						if (theReader["LockDownSecurityCheckDailyAtEnabled"] != DBNull.Value)
							_LockDownSecurityCheckDailyAtEnabled = (bool)theReader["LockDownSecurityCheckDailyAtEnabled"];
						if (theReader["LockDownSecurityCheckDailyAtValue"] != DBNull.Value)
							_LockDownSecurityCheckDailyAtValue = (int)theReader["LockDownSecurityCheckDailyAtValue"];
						if (theReader["LockDownPrintedConfirmReportEnabled"] != DBNull.Value)
							_LockDownPrintedConfirmReportEnabled = (bool)theReader["LockDownPrintedConfirmReportEnabled"];
						if (theReader["LockDownPrintedConfirmReportValue"] != DBNull.Value)
							_LockDownPrintedConfirmReportValue = (int)theReader["LockDownPrintedConfirmReportValue"];
						if (theReader["LockDownEmailConfirmReportEnabled"] != DBNull.Value)
							_LockDownEmailConfirmReportEnabled = (bool)theReader["LockDownEmailConfirmReportEnabled"];
						if (theReader["LockDownEmailConfirmReportValue"] != DBNull.Value)
							_LockDownEmailConfirmReportValue = (int)theReader["LockDownEmailConfirmReportValue"];
						if (theReader["LockDownActionTextEnabled"] != DBNull.Value)
							_LockDownActionTextEnabled = (bool)theReader["LockDownActionTextEnabled"];
						// Read with ToString rather than a cast, so any non-NULL column type is
						// accepted here.
						if (theReader["LockDownActionTextValue"] != DBNull.Value)
							_LockDownActionTextValue = theReader["LockDownActionTextValue"].ToString();
					}
				}
						
				getCommand.Connection.Close();
			}
		
		}

		/// <summary>
		/// Builds one batch that inserts the row when DisableServiceID is new and otherwise updates
		/// it. The parameters are bound by name, so the order of the Parameters.Add calls below
		/// does not have to match the SQL. Every field is written, not only those that changed.
		/// </summary>
		protected virtual void SaveToDB()
		{

			StringBuilder mySQL = new StringBuilder();
			// The exists check and the write run as separate statements in one batch. The key
			// comes from _DisableServiceID, so a Guid.Empty key is inserted or updated like any
			// other value.
			mySQL.AppendLine("if not exists(select DisableServiceID from dbo.NewCSSecurityDisableService where DisableServiceID = @DisableServiceID)");
			mySQL.AppendLine("BEGIN");
			// The column list and the values list must stay in the same order and have the same
			// length. Adding a setting means adding a line to both lists, to the UPDATE SET list,
			// and a Parameters.Add call.
			mySQL.AppendLine("  INSERT INTO dbo.NewCSSecurityDisableService (");
            mySQL.AppendLine("DisableServiceID,");
			mySQL.AppendLine("ConsoleLockedEnabled,");
			mySQL.AppendLine("ConsoleLockedValue,");
			mySQL.AppendLine("HttpLocked,");
			mySQL.AppendLine("SlpLocked,");
			mySQL.AppendLine("UPnPLocked,");
			mySQL.AppendLine("IPv6Locked,");
			mySQL.AppendLine("GoogleCloudAccessLocked,");
			mySQL.AppendLine("AppleTalkLocked,");
			mySQL.AppendLine("MSNLocked,");
			mySQL.AppendLine("NetWareLocked,");
			mySQL.AppendLine("LprLocked,");
			mySQL.AppendLine("Port9100Locked,");
			mySQL.AppendLine("SmtpLocked,");
			mySQL.AppendLine("MopriaDiscoveryLocked,");
			mySQL.AppendLine("WSDLocked,");
			mySQL.AppendLine("NFCLocked,");
			mySQL.AppendLine("NTPLocked,");
			mySQL.AppendLine("ProxyServerLocked,");
			mySQL.AppendLine("AirprintLocked,");
			mySQL.AppendLine("Pop3Locked,");
			mySQL.AppendLine("ScanToFileLocked,");
			mySQL.AppendLine("ScanToFaxLocked,");
			mySQL.AppendLine("ScanToEmailLocked,");
			mySQL.AppendLine("IFaxSendLocked,");
			mySQL.AppendLine("IFaxRecLocked,");
            mySQL.AppendLine("FirmwareUpgradeEnabled,");
            mySQL.AppendLine("FirmwareUpgradeValue,");
            mySQL.AppendLine("EmailAlertsEnabled,");
            mySQL.AppendLine("EmailAlertsValue,");
            mySQL.AppendLine("IPPLocked,");
			mySQL.AppendLine("ScanToMailboxLocked,");
			mySQL.AppendLine("ScanToHomeLocked,");
            mySQL.AppendLine("JobLimitsEnabled,");
            mySQL.AppendLine("JobLimitsValue,");
            mySQL.AppendLine("BackupFileRestoreEnabled,");
            // The column is BackupFileRestore, not BackupFileRestoreValue, matching the name
            // LoadFromDB reads.
            mySQL.AppendLine("BackupFileRestore,");
            mySQL.AppendLine("CardReaderFirmWareUpdateEnabled,");
            mySQL.AppendLine("CardReaderFirmWareUpdate,");
            mySQL.AppendLine("AuthAcctConfigurationEnabled,");
            mySQL.AppendLine("AuthAcctConfigurationValue,");
            mySQL.AppendLine("CloneFileEnabled,");
            mySQL.AppendLine("CloneFileValue,");
			mySQL.AppendLine("RemoteConsolePanelEnabled,");
			mySQL.AppendLine("RemoteConsolePanelValue,");
			mySQL.AppendLine("InstallWizardDisplayLocked,");
			mySQL.AppendLine("LockDownSecurityEnabled,");
			mySQL.AppendLine("LockDownSecurityValue,");
			mySQL.AppendLine("LockDownSecurityCheckDailyAtEnabled,");
			mySQL.AppendLine("LockDownSecurityCheckDailyAtValue,");
			mySQL.AppendLine("LockDownPrintedConfirmReportEnabled,");
			mySQL.AppendLine("LockDownPrintedConfirmReportValue,");
			mySQL.AppendLine("LockDownEmailConfirmReportEnabled,");
			mySQL.AppendLine("LockDownEmailConfirmReportValue,");
			mySQL.AppendLine("LockDownActionTextEnabled,");
			// This is the last column, so it has no trailing comma. A new column added after it
			// needs one added here.
			mySQL.AppendLine("LockDownActionTextValue");
			// Each value here is bound by position to the column listed at the same place above.
			mySQL.AppendLine(") values (");
			mySQL.AppendLine("@DisableServiceID,");
			mySQL.AppendLine("@ConsoleLockedEnabled,");
			mySQL.AppendLine("@ConsoleLockedValue,");
			mySQL.AppendLine("@HttpLocked,");
			mySQL.AppendLine("@SlpLocked,");
			mySQL.AppendLine("@UPnPLocked,");
			mySQL.AppendLine("@IPv6Locked,");
			mySQL.AppendLine("@GoogleCloudAccessLocked,");
			mySQL.AppendLine("@AppleTalkLocked,");
			mySQL.AppendLine("@MSNLocked,");
			mySQL.AppendLine("@NetWareLocked,");
			mySQL.AppendLine("@LprLocked,");
			mySQL.AppendLine("@Port9100Locked,");
			mySQL.AppendLine("@SmtpLocked,");
			mySQL.AppendLine("@MopriaDiscoveryLocked,");
			mySQL.AppendLine("@WSDLocked,");
			mySQL.AppendLine("@NFCLocked,");
			mySQL.AppendLine("@NTPLocked,");
			mySQL.AppendLine("@ProxyServerLocked,");
			mySQL.AppendLine("@AirprintLocked,");
			mySQL.AppendLine("@Pop3Locked,");
			mySQL.AppendLine("@ScanToFileLocked,");
			mySQL.AppendLine("@ScanToFaxLocked,");
			mySQL.AppendLine("@ScanToEmailLocked,");
			mySQL.AppendLine("@IFaxSendLocked,");
			mySQL.AppendLine("@IFaxRecLocked,");
            mySQL.AppendLine("@FirmwareUpgradeEnabled,");
            mySQL.AppendLine("@FirmwareUpgradeValue,");
            mySQL.AppendLine("@EmailAlertsEnabled,");
            mySQL.AppendLine("@EmailAlertsValue,");
            mySQL.AppendLine("@IPPLocked,");
			mySQL.AppendLine("@ScanToMailboxLocked,");
			mySQL.AppendLine("@ScanToHomeLocked,");
            mySQL.AppendLine("@JobLimitsEnabled,");
            mySQL.AppendLine("@JobLimitsValue,");
            mySQL.AppendLine("@BackupFileRestoreEnabled,");
            mySQL.AppendLine("@BackupFileRestore,");
            mySQL.AppendLine("@CardReaderFirmWareUpdateEnabled,");
            mySQL.AppendLine("@CardReaderFirmWareUpdate,");
            mySQL.AppendLine("@AuthAcctConfigurationEnabled,");
            mySQL.AppendLine("@AuthAcctConfigurationValue,");
            mySQL.AppendLine("@CloneFileEnabled,");
            mySQL.AppendLine("@CloneFileValue,");
			mySQL.AppendLine("@RemoteConsolePanelEnabled,");
			mySQL.AppendLine("@RemoteConsolePanelValue,");
			mySQL.AppendLine("@InstallWizardDisplayLocked,");
			mySQL.AppendLine("@LockDownSecurityEnabled,");
			mySQL.AppendLine("@LockDownSecurityValue,");
			mySQL.AppendLine("@LockDownSecurityCheckDailyAtEnabled,");
			mySQL.AppendLine("@LockDownSecurityCheckDailyAtValue,");
			mySQL.AppendLine("@LockDownPrintedConfirmReportEnabled,");
			mySQL.AppendLine("@LockDownPrintedConfirmReportValue,");
			mySQL.AppendLine("@LockDownEmailConfirmReportEnabled,");
			mySQL.AppendLine("@LockDownEmailConfirmReportValue,");
			mySQL.AppendLine("@LockDownActionTextEnabled,");
			// This is the last value, so it has no trailing comma.
			mySQL.AppendLine("@LockDownActionTextValue");
			mySQL.AppendLine(")");
			mySQL.AppendLine("END");
			mySQL.AppendLine("ELSE");
			mySQL.AppendLine("BEGIN");
			mySQL.AppendLine("UPDATE dbo.NewCSSecurityDisableService SET ");
            // The key is set to the same value that the WHERE clause matches, so the row keeps its
            // key.
            mySQL.AppendLine("DisableServiceID = @DisableServiceID,");
			mySQL.AppendLine("ConsoleLockedEnabled = @ConsoleLockedEnabled,");
			mySQL.AppendLine("ConsoleLockedValue = @ConsoleLockedValue,");
			mySQL.AppendLine("HttpLocked = @HttpLocked,");
			mySQL.AppendLine("SlpLocked = @SlpLocked,");
			mySQL.AppendLine("UPnPLocked = @UPnPLocked,");
			mySQL.AppendLine("IPv6Locked = @IPv6Locked,");
			mySQL.AppendLine("GoogleCloudAccessLocked = @GoogleCloudAccessLocked,");
			mySQL.AppendLine("AppleTalkLocked = @AppleTalkLocked,");
			mySQL.AppendLine("MSNLocked = @MSNLocked,");
			mySQL.AppendLine("NetWareLocked = @NetWareLocked,");
			mySQL.AppendLine("LprLocked = @LprLocked,");
			mySQL.AppendLine("Port9100Locked = @Port9100Locked,");
			mySQL.AppendLine("SmtpLocked = @SmtpLocked,");
			mySQL.AppendLine("MopriaDiscoveryLocked=@MopriaDiscoveryLocked,");
			mySQL.AppendLine("WSDLocked=@WSDLocked,");
			mySQL.AppendLine("NFCLocked=@NFCLocked,");
			mySQL.AppendLine("NTPLocked=@NTPLocked,");
			mySQL.AppendLine("ProxyServerLocked=@ProxyServerLocked,");
			mySQL.AppendLine("AirprintLocked=@AirprintLocked,");
			mySQL.AppendLine("Pop3Locked = @Pop3Locked,");
			mySQL.AppendLine("ScanToFileLocked = @ScanToFileLocked,");
			mySQL.AppendLine("ScanToFaxLocked = @ScanToFaxLocked,");
			mySQL.AppendLine("ScanToEmailLocked = @ScanToEmailLocked,");
			mySQL.AppendLine("IFaxSendLocked = @IFaxSendLocked,");
			mySQL.AppendLine("IFaxRecLocked = @IFaxRecLocked,");
            mySQL.AppendLine("FirmwareUpgradeEnabled = @FirmwareUpgradeEnabled,");
            mySQL.AppendLine("FirmwareUpgradeValue = @FirmwareUpgradeValue,");
            mySQL.AppendLine("EmailAlertsEnabled = @EmailAlertsEnabled,");
            mySQL.AppendLine("EmailAlertsValue = @EmailAlertsValue,");
            mySQL.AppendLine("IPPLocked = @IPPLocked,");
			mySQL.AppendLine("ScanToMailboxLocked = @ScanToMailboxLocked,");
			mySQL.AppendLine("ScanToHomeLocked = @ScanToHomeLocked,");
            mySQL.AppendLine("JobLimitsEnabled = @JobLimitsEnabled,");
            mySQL.AppendLine("JobLimitsValue = @JobLimitsValue,");
            mySQL.AppendLine("BackupFileRestoreEnabled = @BackupFileRestoreEnabled,");
            mySQL.AppendLine("BackupFileRestore = @BackupFileRestore,");
            mySQL.AppendLine("CardReaderFirmWareUpdateEnabled = @CardReaderFirmWareUpdateEnabled,");
            mySQL.AppendLine("CardReaderFirmWareUpdate = @CardReaderFirmWareUpdate,");
            mySQL.AppendLine("AuthAcctConfigurationEnabled = @AuthAcctConfigurationEnabled,");
            mySQL.AppendLine("AuthAcctConfigurationValue = @AuthAcctConfigurationValue,");
            mySQL.AppendLine("CloneFileEnabled = @CloneFileEnabled,");
            mySQL.AppendLine("CloneFileValue = @CloneFileValue,");
            mySQL.AppendLine("RemoteConsolePanelEnabled = @RemoteConsolePanelEnabled,");
			mySQL.AppendLine("RemoteConsolePanelValue = @RemoteConsolePanelValue,");
			mySQL.AppendLine("InstallWizardDisplayLocked = @InstallWizardDisplayLocked,");
			mySQL.AppendLine("LockDownSecurityEnabled =@LockDownSecurityEnabled,");
			mySQL.AppendLine("LockDownSecurityValue = @LockDownSecurityValue,");
			mySQL.AppendLine("LockDownSecurityCheckDailyAtEnabled = @LockDownSecurityCheckDailyAtEnabled,");
			mySQL.AppendLine("LockDownSecurityCheckDailyAtValue = @LockDownSecurityCheckDailyAtValue,");
			mySQL.AppendLine("LockDownPrintedConfirmReportEnabled = @LockDownPrintedConfirmReportEnabled,");
			mySQL.AppendLine("LockDownPrintedConfirmReportValue = @LockDownPrintedConfirmReportValue,");
			mySQL.AppendLine("LockDownEmailConfirmReportEnabled = @LockDownEmailConfirmReportEnabled,");
			mySQL.AppendLine("LockDownEmailConfirmReportValue = @LockDownEmailConfirmReportValue,");
			mySQL.AppendLine("LockDownActionTextEnabled = @LockDownActionTextEnabled,");
			// This is the last SET item, so it has no trailing comma before WHERE.
			mySQL.AppendLine("LockDownActionTextValue = @LockDownActionTextValue");
			mySQL.AppendLine("WHERE");
			mySQL.AppendLine("	DisableServiceID = @DisableServiceID");
			mySQL.AppendLine("END");
			mySQL.AppendLine("Select @@Identity");
			string myNewSql = "";
			// The finished batch passes through FormatString, and the command runs its output
			// (myNewSql), not the raw builder text.
			MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out myNewSql, mySQL.ToString(), true);
			
			// A new connection is made from Common.getDSN for each save. It is released by the
			// Close call below rather than by a using block.
			System.Data.SqlClient.SqlConnection myConn = new System.Data.SqlClient.SqlConnection(Common.getDSN());
			using (System.Data.SqlClient.SqlCommand updateCommand = new System.Data.SqlClient.SqlCommand(myNewSql, myConn))
			{
				updateCommand.CommandType = System.Data.CommandType.Text;
				// Every @name in the batch needs exactly one matching parameter. A missing one
				// makes SQL Server reject the batch, and an extra one is ignored.
				updateCommand.Parameters.Add("@DisableServiceID", System.Data.SqlDbType.UniqueIdentifier).Value = _DisableServiceID;
				updateCommand.Parameters.Add("@ConsoleLockedEnabled", System.Data.SqlDbType.Bit).Value = _ConsoleLockedEnabled;
				updateCommand.Parameters.Add("@ConsoleLockedValue", System.Data.SqlDbType.Bit).Value = _ConsoleLockedValue;
				updateCommand.Parameters.Add("@HttpLocked", System.Data.SqlDbType.Bit).Value = _HttpLocked;
				updateCommand.Parameters.Add("@SlpLocked", System.Data.SqlDbType.Bit).Value = _SlpLocked;
				updateCommand.Parameters.Add("@UPnPLocked", System.Data.SqlDbType.Bit).Value = _UPnPLocked;
				updateCommand.Parameters.Add("@IPv6Locked", System.Data.SqlDbType.Bit).Value = _IPv6Locked;
				updateCommand.Parameters.Add("@GoogleCloudAccessLocked", System.Data.SqlDbType.Bit).Value = _GoogleCloudAccessLocked;
				updateCommand.Parameters.Add("@AppleTalkLocked", System.Data.SqlDbType.Bit).Value = _AppleTalkLocked;
				updateCommand.Parameters.Add("@MSNLocked", System.Data.SqlDbType.Bit).Value = _MSNLocked;
				updateCommand.Parameters.Add("@NetWareLocked", System.Data.SqlDbType.Bit).Value = _NetWareLocked;
				updateCommand.Parameters.Add("@LprLocked", System.Data.SqlDbType.Bit).Value = _LprLocked;
				updateCommand.Parameters.Add("@Port9100Locked", System.Data.SqlDbType.Bit).Value = _Port9100Locked;
				updateCommand.Parameters.Add("@SmtpLocked", System.Data.SqlDbType.Bit).Value = _SmtpLocked;
				updateCommand.Parameters.Add("@MopriaDiscoveryLocked", System.Data.SqlDbType.Bit).Value = _MopriaDiscoveryLocked;
				updateCommand.Parameters.Add("@WSDLocked", System.Data.SqlDbType.Bit).Value = _WSDLocked;
				updateCommand.Parameters.Add("@NFCLocked", System.Data.SqlDbType.Bit).Value = _NFCLocked;
				updateCommand.Parameters.Add("@NTPLocked", System.Data.SqlDbType.Bit).Value = _NTPLocked;
				updateCommand.Parameters.Add("@ProxyServerLocked", System.Data.SqlDbType.Bit).Value = _ProxyServerLocked;
				updateCommand.Parameters.Add("@AirprintLocked", System.Data.SqlDbType.Bit).Value = _AirprintLocked;
				updateCommand.Parameters.Add("@Pop3Locked", System.Data.SqlDbType.Bit).Value = _Pop3Locked;
				updateCommand.Parameters.Add("@ScanToFileLocked", System.Data.SqlDbType.Bit).Value = _ScanToFileLocked;
				updateCommand.Parameters.Add("@ScanToFaxLocked", System.Data.SqlDbType.Bit).Value = _ScanToFaxLocked;
				updateCommand.Parameters.Add("@ScanToEmailLocked", System.Data.SqlDbType.Bit).Value = _ScanToEmailLocked;
				updateCommand.Parameters.Add("@IFaxSendLocked", System.Data.SqlDbType.Bit).Value = _IFaxSendLocked;
				updateCommand.Parameters.Add("@IFaxRecLocked", System.Data.SqlDbType.Bit).Value = _IFaxRecLocked;
				updateCommand.Parameters.Add("@FirmwareUpgradeEnabled", System.Data.SqlDbType.Bit).Value = _FirmwareUpgradeEnabled;
				updateCommand.Parameters.Add("@FirmwareUpgradeValue", System.Data.SqlDbType.Bit).Value = _FirmwareUpgradeValue;
				updateCommand.Parameters.Add("@EmailAlertsEnabled", System.Data.SqlDbType.Bit).Value = _EmailAlertsEnabled;
				updateCommand.Parameters.Add("@EmailAlertsValue", System.Data.SqlDbType.Bit).Value = _EmailAlertsValue;
				updateCommand.Parameters.Add("@IPPLocked", System.Data.SqlDbType.Bit).Value = _IPPLocked;
				updateCommand.Parameters.Add("@ScanToMailboxLocked", System.Data.SqlDbType.Bit).Value = _ScanToMailboxLocked;
				updateCommand.Parameters.Add("@ScanToHomeLocked", System.Data.SqlDbType.Bit).Value = _ScanToHomeLocked;
				updateCommand.Parameters.Add("@JobLimitsEnabled", System.Data.SqlDbType.Bit).Value = _JobLimitsEnabled;
				updateCommand.Parameters.Add("@JobLimitsValue", System.Data.SqlDbType.Bit).Value = _JobLimitsValue;
				updateCommand.Parameters.Add("@BackupFileRestoreEnabled", SqlDbType.Bit).Value = _BackupFileRestoreEnabled;
				updateCommand.Parameters.Add("@BackupFileRestore", SqlDbType.Bit).Value = _BackupFileRestoreValue;
				updateCommand.Parameters.Add("@CardReaderFirmWareUpdateEnabled", SqlDbType.Bit).Value = _CardReaderFirmWareUpdateEnabled;
				// Passed as Int, matching the int read in LoadFromDB.
				updateCommand.Parameters.Add("@CardReaderFirmWareUpdate", SqlDbType.Int).Value = _CardReaderFirmWareUpdateValue;
				updateCommand.Parameters.Add("@AuthAcctConfigurationEnabled", SqlDbType.Bit).Value = _AuthAcctConfigurationEnabled;
				updateCommand.Parameters.Add("@AuthAcctConfigurationValue", SqlDbType.Bit).Value = _AuthAcctConfigurationValue;
				updateCommand.Parameters.Add("@CloneFileEnabled", System.Data.SqlDbType.Bit).Value = _CloneFileEnabled;
				updateCommand.Parameters.Add("@CloneFileValue", System.Data.SqlDbType.Bit).Value = _CloneFileValue;
				updateCommand.Parameters.Add("@RemoteConsolePanelEnabled", System.Data.SqlDbType.Bit).Value = _RemoteConsolePanelEnabled;
				// Passed as Int, so the -1 default is stored as is.
				updateCommand.Parameters.Add("@RemoteConsolePanelValue", System.Data.SqlDbType.Int).Value = _RemoteConsolePanelValue;
				updateCommand.Parameters.Add("@InstallWizardDisplayLocked", System.Data.SqlDbType.Bit).Value = _InstallWizardDisplayLocked;
				updateCommand.Parameters.Add("@LockDownSecurityEnabled", System.Data.SqlDbType.Bit).Value = _LockDownSecurityEnabled;
				updateCommand.Parameters.Add("@LockDownSecurityValue", System.Data.SqlDbType.Bit).Value = _LockDownSecurityValue;
				updateCommand.Parameters.Add("@LockDownSecurityCheckDailyAtEnabled", System.Data.SqlDbType.Bit).Value = _LockDownSecurityCheckDailyAtEnabled;
				updateCommand.Parameters.Add("@LockDownSecurityCheckDailyAtValue", System.Data.SqlDbType.Int).Value = _LockDownSecurityCheckDailyAtValue;
				updateCommand.Parameters.Add("@LockDownPrintedConfirmReportEnabled", System.Data.SqlDbType.Bit).Value = _LockDownPrintedConfirmReportEnabled;
				updateCommand.Parameters.Add("@LockDownPrintedConfirmReportValue", System.Data.SqlDbType.Int).Value = _LockDownPrintedConfirmReportValue;
				updateCommand.Parameters.Add("@LockDownEmailConfirmReportEnabled", System.Data.SqlDbType.Bit).Value = _LockDownEmailConfirmReportEnabled;
				updateCommand.Parameters.Add("@LockDownEmailConfirmReportValue", System.Data.SqlDbType.Int).Value = _LockDownEmailConfirmReportValue;
				updateCommand.Parameters.Add("@LockDownActionTextEnabled", System.Data.SqlDbType.Bit).Value = _LockDownActionTextEnabled;
				// No size is given, so SqlClient takes the size from the string's length on each
				// call.
				updateCommand.Parameters.Add("@LockDownActionTextValue", System.Data.SqlDbType.NVarChar).Value = _LockDownActionTextValue;
				updateCommand.Connection.Open();
				// ExecuteNonQuery discards the result set of the trailing select, so nothing from
				// the batch is read back into this object.
				updateCommand.ExecuteNonQuery();
				updateCommand.Connection.Close();
			}
		}
		/// <summary>
		/// This does nothing here. Subclasses that talk to a device override it.
		/// </summary>
		protected virtual void LoadFromDevice()
		{ }
		/// <summary>
		/// Called by Save for printer objects. It does nothing here, so saving a printer object
		/// through this class writes nothing.
		/// </summary>
		protected virtual void SaveToDevice()
		{ }
	}
}
