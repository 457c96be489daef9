using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
	/// <summary>
	/// Holds one front-panel default record: paired Enabled/Value settings for text fields, display
	/// choices and each walk-up service, with change tracking so Save can skip writes when nothing
	/// was modified.
	/// </summary>
	public class FrontPanelBase : ConfigSetBase
	{
		/// <summary>
		/// Set by any property setter that receives a different value and never cleared inside this
		/// class.
		/// </summary>
		protected bool _Changed;
		protected Guid _FrontPanelID;
		protected bool _ExpiresEnabled = false;
		protected DateTime _ExpiresDate = default(DateTime);
        protected bool _FrontPanelEnabled = false;
        protected bool _FrontPanelOverrideEnabled = false;
        protected string _FrontPanelOverride = "";
        protected bool _InfoFieldEnabled = false;
        /// <summary>
        /// -1 marks a numeric setting that was never loaded or set; the display text values use the
        /// same convention.
        /// </summary>
        protected int _InfoFieldValue = -1;
        protected bool _ContactNameEnabled = false;
        protected string _ContactNameValue = "";
        protected bool _SecurityMsgEnabled = false;
        protected string _SecurityMsgValue = "";
        protected bool _CopyServiceEnabled = false;
        protected bool _CopyServiceValue = false;
        protected bool _IDCardCopyServiceEnabled = false;
        protected bool _IDCardCopyServiceValue = false;
        protected bool _ObrefenOnlineSupportServiceEnabled = false;
        protected bool _ObrefenOnlineSupportServiceValue = false;
        protected bool _ScanToServiceEnabled = false;
        protected bool _ScanToServiceValue = false;
        protected bool _PrintFromServiceEnabled = false;
        protected bool _PrintFromServiceValue = false;
        protected bool _WorkflowScanServiceEnabled = false;
        protected bool _WorkflowScanServiceValue = false;
        protected bool _ServerFaxServiceEnabled = false;
        protected bool _ServerFaxServiceValue = false;
        protected bool _EmailServiceEnabled = false;
        protected bool _EmailServiceValue = false;
        protected bool _InternetFaxServiceEnabled = false;
        protected bool _InternetFaxServiceValue = false;
        protected bool _FaxServiceEnabled = false;
        protected bool _FaxServiceValue = false;
        protected bool _ShowHideEnabled = false;
        protected bool _CustomKeyBoardButtonEnabled = false;
        protected string _CustomKeyBoardButtonValue = "";
        protected bool _DisplayText1Enabled = false;
        protected int _DisplayText1Value = -1;
        protected bool _DisplayText2Enabled = false;
        protected int _DisplayText2Value = -1;
        protected bool _CustomText1Enabled = false;
        protected string _CustomText1Value = "";
        protected bool _CustomText2Enabled = false;
        protected string _CustomText2Value = "";
        protected System.Collections.Generic.List<ShowHide> _ShowHideList = new System.Collections.Generic.List<ShowHide>();

		/// <summary>
		/// Leaves all fields at their initializer defaults and the show/hide list empty; nothing is
		/// read from the database.
		/// </summary>
		public FrontPanelBase()
		{
		}

		/// <summary>
		/// Loads the record with this id and then builds the show/hide list; the list must be built
		/// after loading since it reads the loaded flags.
		/// </summary>
		public FrontPanelBase(Guid id)
		{
			_FrontPanelID = id;
			LoadFromDB();
            FillShowHideList();
		}

		/// <summary>
		/// Loads by policy, which also sets _FrontPanelID from the returned row when one exists.
		/// </summary>
		public FrontPanelBase(int policyId)
		{
			PolicyID = policyId;
			LoadFromDB();
            FillShowHideList();
		}

        /// <summary>
        /// Builds one ShowHide entry per service whose Enabled flag came back true from the
        /// database, in the fixed order below; services left disabled get no entry at all. Called
        /// only after LoadFromDB, so it sees loaded values rather than field defaults.
        /// </summary>
        private void FillShowHideList()
        {
            // Each entry copies the flag and value at build time; later changes through the
            // service properties do not update entries already in the list.
            if (_CopyServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _CopyServiceEnabled, FeatureName = "Copy", Value = _CopyServiceValue, FeatureLocalizationString = "SDE_COPY", DeviceProperty = DeviceProperty.CopyService });
            if (_IDCardCopyServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _IDCardCopyServiceEnabled, FeatureName = "ID Card Copy", Value = _IDCardCopyServiceValue, FeatureLocalizationString = "SDE_ID_CARD_COPY", DeviceProperty = DeviceProperty.IDCardCopyService });
            if (_ObrefenOnlineSupportServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _ObrefenOnlineSupportServiceEnabled, FeatureName = "Maintenance Assistant", Value = _ObrefenOnlineSupportServiceValue, FeatureLocalizationString = "SDE_OBREFEN_ONLINE_SUPPORT1", DeviceProperty = DeviceProperty.ObrefenOnlineSupportService });
            if (_ScanToServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _ScanToServiceEnabled, FeatureName = "ScanTo", Value = _ScanToServiceValue, FeatureLocalizationString = "SDE_SCAN_TO", DeviceProperty = DeviceProperty.ScanToService });
            if (_PrintFromServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _PrintFromServiceEnabled, FeatureName = "Print From", Value = _PrintFromServiceValue, FeatureLocalizationString = "SDE_PRINT_FROM", DeviceProperty = DeviceProperty.PrintFromService });
            if (_WorkflowScanServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _WorkflowScanServiceEnabled, FeatureName = "NetworkScanning", Value = _WorkflowScanServiceValue, FeatureLocalizationString = "SDE_WORKFLOW_SCANNING", DeviceProperty = DeviceProperty.WorkflowScanService });
            if (_ServerFaxServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _ServerFaxServiceEnabled, FeatureName = "ServerFax", Value = _ServerFaxServiceValue, FeatureLocalizationString = "SDE_SERVER_FAX", DeviceProperty = DeviceProperty.ServerFaxService });
            if (_EmailServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _EmailServiceEnabled, FeatureName = "Email", Value = _EmailServiceValue, FeatureLocalizationString = "SDE_EMAIL2", DeviceProperty = DeviceProperty.EmailService });
            if (_InternetFaxServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _InternetFaxServiceEnabled, FeatureName = "InternetFax", Value = _InternetFaxServiceValue, FeatureLocalizationString = "SDE_INTERNET_FAX", DeviceProperty = DeviceProperty.InternetFaxService });
            if (_FaxServiceEnabled)
                _ShowHideList.Add(new ShowHide() { Enabled = _FaxServiceEnabled, FeatureName = "Fax", Value = _FaxServiceValue, FeatureLocalizationString = "SDE_FAX", DeviceProperty = DeviceProperty.FaxService });
            // ShowHideEnabled is only ever raised to true here, never cleared, so it reflects
            // whether at least one of the ten services was enabled when the record was loaded.
            if (_CopyServiceEnabled
                || _IDCardCopyServiceEnabled
                || _ObrefenOnlineSupportServiceEnabled
                || _ScanToServiceEnabled
                || _PrintFromServiceEnabled
                || _WorkflowScanServiceEnabled
                || _ServerFaxServiceEnabled
                || _EmailServiceEnabled
                || _InternetFaxServiceEnabled
                || _FaxServiceEnabled)
                _ShowHideEnabled = true;
        }

		public virtual Guid FrontPanelID
		{
			get { return _FrontPanelID; }
			set
			{
				// Once _Changed is true it stays true; a later setter that assigns an equal value
				// cannot clear it, so Save still writes after edit-then-revert sequences. Every
				// setter below follows this same sticky rule.
				_Changed = (_Changed) ? _Changed : !value.Equals(_FrontPanelID);
				_FrontPanelID = value;
			}
		}

		public virtual bool ExpiresEnabled
		{
			get { return _ExpiresEnabled; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ExpiresEnabled);
				_ExpiresEnabled = value;
			}
		}

		public virtual DateTime ExpiresDate
		{
			get { return _ExpiresDate; }
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ExpiresDate);
				_ExpiresDate = value;
			}
		}

        public virtual bool FrontPanelEnabled
        {
            get { return _FrontPanelEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_FrontPanelEnabled);
                _FrontPanelEnabled = value;
            }
        }

        public virtual bool FrontPanelOverrideEnabled
        {
            get { return _FrontPanelOverrideEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_FrontPanelOverrideEnabled);
                _FrontPanelOverrideEnabled = value;
            }
        }

        public virtual string FrontPanelOverride
        {
            get { return _FrontPanelOverride; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_FrontPanelOverride);
                _FrontPanelOverride = value;
            }
        }

        public virtual bool InfoFieldEnabled
        {
            get { return _InfoFieldEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_InfoFieldEnabled);
                _InfoFieldEnabled = value;
            }
        }

        public virtual int InfoFieldValue
        {
            get { return _InfoFieldValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_InfoFieldValue);
                _InfoFieldValue = value;
            }
        }

        public virtual bool ContactNameEnabled
        {
            get { return _ContactNameEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ContactNameEnabled);
                _ContactNameEnabled = value;
            }
        }

        public virtual string ContactNameValue
        {
            get { return _ContactNameValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ContactNameValue);
                _ContactNameValue = value;
            }
        }

        public virtual bool SecurityMsgEnabled
        {
            get { return _SecurityMsgEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_SecurityMsgEnabled);
                _SecurityMsgEnabled = value;
            }
        }

        public virtual string SecurityMsgValue
        {
            get { return _SecurityMsgValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_SecurityMsgValue);
                _SecurityMsgValue = value;
            }
        }

        public virtual bool CopyServiceEnabled
        {
            get { return _CopyServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CopyServiceEnabled);
                _CopyServiceEnabled = value;
            }
        }

        public virtual bool CopyServiceValue
        {
            get { return _CopyServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CopyServiceValue);
                _CopyServiceValue = value;
            }
        }

        public virtual bool ShowHideEnabled
        {
            get { return _ShowHideEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ShowHideEnabled);
                _ShowHideEnabled = value;
            }
        }

        public virtual System.Collections.Generic.List<ShowHide> ShowHideList
        {
            get { return _ShowHideList; }
            set
            {
                // Only entries whose FeatureName appears in both the old and the new list are
                // compared, and only on Value; an entry added or dropped from the list, or a
                // change to Enabled, does not mark the set as changed.
                if (!_Changed)
                {
                    foreach (ShowHide sh in _ShowHideList)
                    {
                        if (_Changed)
                            break;
                        foreach (ShowHide sh2 in value)
                        {
                            if (sh2.FeatureName == sh.FeatureName)
                            {
                                _Changed = (_Changed) ? _Changed : !sh2.Value.Equals(sh.Value);
                                if (_Changed)
                                    break;
                            }
                        }
                    }
                }
                // The new list is stored by reference, so later edits to the caller's list show up
                // here without passing through this setter or touching _Changed.
                _ShowHideList = value;
            }
        }

        public virtual bool IDCardCopyServiceEnabled
        {
            get { return _IDCardCopyServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_IDCardCopyServiceEnabled);
                _IDCardCopyServiceEnabled = value;
            }
        }

        public virtual bool IDCardCopyServiceValue
        {
            get { return _IDCardCopyServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_IDCardCopyServiceValue);
                _IDCardCopyServiceValue = value;
            }
        }

        public virtual bool ObrefenOnlineSupportServiceEnabled
        {
            get { return _ObrefenOnlineSupportServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ObrefenOnlineSupportServiceEnabled);
                _ObrefenOnlineSupportServiceEnabled = value;
            }
        }

        public virtual bool ObrefenOnlineSupportServiceValue
        {
            get { return _ObrefenOnlineSupportServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ObrefenOnlineSupportServiceValue);
                _ObrefenOnlineSupportServiceValue = value;
            }
        }

        public virtual bool ScanToServiceEnabled
        {
            get { return _ScanToServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ScanToServiceEnabled);
                _ScanToServiceEnabled = value;
            }
        }

        public virtual bool ScanToServiceValue
        {
            get { return _ScanToServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ScanToServiceValue);
                _ScanToServiceValue = value;
            }
        }

        public virtual bool PrintFromServiceEnabled
        {
            get { return _PrintFromServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_PrintFromServiceEnabled);
                _PrintFromServiceEnabled = value;
            }
        }

        public virtual bool PrintFromServiceValue
        {
            get { return _PrintFromServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_PrintFromServiceValue);
                _PrintFromServiceValue = value;
            }
        }

        public virtual bool WorkflowScanServiceEnabled
        {
            get { return _WorkflowScanServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_WorkflowScanServiceEnabled);
                _WorkflowScanServiceEnabled = value;
            }
        }

        public virtual bool WorkflowScanServiceValue
        {
            get { return _WorkflowScanServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_WorkflowScanServiceValue);
                _WorkflowScanServiceValue = value;
            }
        }

        public virtual bool ServerFaxServiceEnabled
        {
            get { return _ServerFaxServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ServerFaxServiceEnabled);
                _ServerFaxServiceEnabled = value;
            }
        }

        public virtual bool ServerFaxServiceValue
        {
            get { return _ServerFaxServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_ServerFaxServiceValue);
                _ServerFaxServiceValue = value;
            }
        }

        public virtual bool EmailServiceEnabled
        {
            get { return _EmailServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_EmailServiceEnabled);
                _EmailServiceEnabled = value;
            }
        }

        public virtual bool EmailServiceValue
        {
            get { return _EmailServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_EmailServiceValue);
                _EmailServiceValue = value;
            }
        }

        public virtual bool InternetFaxServiceEnabled
        {
            get { return _InternetFaxServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_InternetFaxServiceEnabled);
                _InternetFaxServiceEnabled = value;
            }
        }

        public virtual bool InternetFaxServiceValue
        {
            get { return _InternetFaxServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_InternetFaxServiceValue);
                _InternetFaxServiceValue = value;
            }
        }

        public virtual bool FaxServiceEnabled
        {
            get { return _FaxServiceEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_FaxServiceEnabled);
                _FaxServiceEnabled = value;
            }
        }

        public virtual bool FaxServiceValue
        {
            get { return _FaxServiceValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_FaxServiceValue);
                _FaxServiceValue = value;
            }
        }

        public virtual bool CustomKeyBoardButtonEnabled
        {
            get { return _CustomKeyBoardButtonEnabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomKeyBoardButtonEnabled);
                _CustomKeyBoardButtonEnabled = value;
            }
        }

        public virtual string CustomKeyBoardButtonValue
        {
            get { return _CustomKeyBoardButtonValue; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomKeyBoardButtonValue);
                _CustomKeyBoardButtonValue = value;
            }
        }

        public virtual bool DisplayText1Enabled
        {
            get { return _DisplayText1Enabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_DisplayText1Enabled);
                _DisplayText1Enabled = value;
            }
        }

        public virtual int DisplayText1Value
        {
            get { return _DisplayText1Value; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_DisplayText1Value);
                _DisplayText1Value = value;
            }
        }

        public virtual bool DisplayText2Enabled
        {
            get { return _DisplayText2Enabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_DisplayText2Enabled);
                _DisplayText2Enabled = value;
            }
        }

        public virtual int DisplayText2Value
        {
            get { return _DisplayText2Value; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_DisplayText2Value);
                _DisplayText2Value = value;
            }
        }

        public virtual bool CustomText1Enabled
        {
            get { return _CustomText1Enabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomText1Enabled);
                _CustomText1Enabled = value;
            }
        }

        public virtual string CustomText1Value
        {
            get { return _CustomText1Value; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomText1Value);
                _CustomText1Value = value;
            }
        }

        public virtual bool CustomText2Enabled
        {
            get { return _CustomText2Enabled; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomText2Enabled);
                _CustomText2Enabled = value;
            }
        }

        public virtual string CustomText2Value
        {
            get { return _CustomText2Value; }
            set
            {
                _Changed = (_Changed) ? _Changed : !value.Equals(_CustomText2Value);
                _CustomText2Value = value;
            }
        }

		/// <summary>
		/// Writes only when some setter has marked the set as changed; printers go to the device
		/// path and everything else to the database. _Changed is not reset afterwards, so a second
		/// Save writes again.
		/// </summary>
		public virtual void Save()
		{
			if (_Changed)
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
		}

		protected virtual void LoadFromDB()
		{
			string sql = "select * from NewCSDefaultFrontPanel where FrontPanelID = @FrontPanelID";
			// A positive PolicyID takes priority over _FrontPanelID: the lookup then runs the
			// stored procedure by policy and the id field is ignored for the query.
			if (PolicyID>0)
				sql="Policy_Get_NewCSDefaultFrontPanelByPolicyID";

			// The connection is created inline and is disposed neither here nor by disposing the
			// command; it is closed explicitly only after the reader finishes.
			using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(CWWLib.Common.getDSN())))
			{
				if (PolicyID>0)
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
				}
				else
				{
					cmd.CommandType = CommandType.Text;
					cmd.Parameters.Add("@FrontPanelID", SqlDbType.UniqueIdentifier).Value = _FrontPanelID;
				}

				cmd.Connection.Open();
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					// Only the first row is read. If no row matches, every field keeps its
					// initializer default (false, empty text, -1 for the numeric values,
					// default(DateTime)) and no error is raised.
					if (reader.Read())
					{
						// Each column is applied only when not NULL, so a NULL in the database
						// leaves the field at its initializer default instead of throwing on the
						// cast.
						if (reader["FrontPanelID"] != DBNull.Value)
							_FrontPanelID = (Guid)reader["FrontPanelID"];
						if (reader["ExpiresEnabled"] != DBNull.Value)
							_ExpiresEnabled = (Boolean)reader["ExpiresEnabled"];
						if (reader["ExpiresDate"] != DBNull.Value)
							_ExpiresDate = (DateTime)reader["ExpiresDate"];
						if (reader["FrontPanelEnabled"] != DBNull.Value)
							_FrontPanelEnabled = (Boolean)reader["FrontPanelEnabled"];
						if (reader["FrontPanelOverrideEnabled"] != DBNull.Value)
							_FrontPanelOverrideEnabled = (Boolean)reader["FrontPanelOverrideEnabled"];
						if (reader["FrontPanelOverride"] != DBNull.Value)
							_FrontPanelOverride = reader["FrontPanelOverride"].ToString();
						if (reader["InfoFieldEnabled"] != DBNull.Value)
							_InfoFieldEnabled = (Boolean)reader["InfoFieldEnabled"];
						// The direct cast to int requires the column to come back as an int; a
						// different SQL type throws InvalidCastException here.
						if (reader["InfoFieldValue"] != DBNull.Value)
							_InfoFieldValue = (int)reader["InfoFieldValue"];
                        if (reader["ContactNameEnabled"] != DBNull.Value)
                            _ContactNameEnabled = (Boolean)reader["ContactNameEnabled"];
                        if (reader["ContactNameValue"] != DBNull.Value)
                            _ContactNameValue = reader["ContactNameValue"].ToString();
						if (reader["SecurityMsgEnabled"] != DBNull.Value)
							_SecurityMsgEnabled = (Boolean)reader["SecurityMsgEnabled"];
                        if (reader["SecurityMsgValue"] != DBNull.Value)
                            _SecurityMsgValue = reader["SecurityMsgValue"].ToString();
                        if (reader["CopyServiceEnabled"] != DBNull.Value)
                            _CopyServiceEnabled = (Boolean)reader["CopyServiceEnabled"];
                        if (reader["CopyServiceValue"] != DBNull.Value)
                            _CopyServiceValue = (Boolean)reader["CopyServiceValue"];
                        if (reader["IDCardCopyServiceEnabled"] != DBNull.Value)
                            _IDCardCopyServiceEnabled = (Boolean)reader["IDCardCopyServiceEnabled"];
                        if (reader["IDCardCopyServiceValue"] != DBNull.Value)
                            _IDCardCopyServiceValue = (Boolean)reader["IDCardCopyServiceValue"];
                        if (reader["ObrefenOnlineSupportServiceEnabled"] != DBNull.Value)
                            _ObrefenOnlineSupportServiceEnabled = (Boolean)reader["ObrefenOnlineSupportServiceEnabled"];
                        if (reader["ObrefenOnlineSupportServiceValue"] != DBNull.Value)
                            _ObrefenOnlineSupportServiceValue = (Boolean)reader["ObrefenOnlineSupportServiceValue"];
                        if (reader["ScanToServiceEnabled"] != DBNull.Value)
                            _ScanToServiceEnabled = (Boolean)reader["ScanToServiceEnabled"];
                        if (reader["ScanToServiceValue"] != DBNull.Value)
                            _ScanToServiceValue = (Boolean)reader["ScanToServiceValue"];
                        if (reader["PrintFromServiceEnabled"] != DBNull.Value)
                            _PrintFromServiceEnabled = (Boolean)reader["PrintFromServiceEnabled"];
                        if (reader["PrintFromServiceValue"] != DBNull.Value)
                            _PrintFromServiceValue = (Boolean)reader["PrintFromServiceValue"];
                        if (reader["WorkflowScanServiceEnabled"] != DBNull.Value)
                            _WorkflowScanServiceEnabled = (Boolean)reader["WorkflowScanServiceEnabled"];
                        if (reader["WorkflowScanServiceValue"] != DBNull.Value)
                            _WorkflowScanServiceValue = (Boolean)reader["WorkflowScanServiceValue"];
                        if (reader["ServerFaxServiceEnabled"] != DBNull.Value)
                            _ServerFaxServiceEnabled = (Boolean)reader["ServerFaxServiceEnabled"];
                        if (reader["ServerFaxServiceValue"] != DBNull.Value)
                            _ServerFaxServiceValue = (Boolean)reader["ServerFaxServiceValue"];
                        if (reader["EmailServiceEnabled"] != DBNull.Value)
                            _EmailServiceEnabled = (Boolean)reader["EmailServiceEnabled"];
                        if (reader["EmailServiceValue"] != DBNull.Value)
                            _EmailServiceValue = (Boolean)reader["EmailServiceValue"];
                        if (reader["InternetFaxServiceEnabled"] != DBNull.Value)
                            _InternetFaxServiceEnabled = (Boolean)reader["InternetFaxServiceEnabled"];
                        if (reader["InternetFaxServiceValue"] != DBNull.Value)
                            _InternetFaxServiceValue = (Boolean)reader["InternetFaxServiceValue"];
                        if (reader["FaxServiceEnabled"] != DBNull.Value)
                            _FaxServiceEnabled = (Boolean)reader["FaxServiceEnabled"];
                        if (reader["FaxServiceValue"] != DBNull.Value)
                            _FaxServiceValue = (Boolean)reader["FaxServiceValue"];
                        if (reader["CustomKeyBoardButtonEnabled"] != DBNull.Value)
                            _CustomKeyBoardButtonEnabled = (Boolean)reader["CustomKeyBoardButtonEnabled"];
                        if (reader["CustomKeyBoardButtonValue"] != DBNull.Value)
                            _CustomKeyBoardButtonValue = reader["CustomKeyBoardButtonValue"].ToString();
                        if (reader["DisplayText1Enabled"] != DBNull.Value)
                            _DisplayText1Enabled = (Boolean)reader["DisplayText1Enabled"];
                        if (reader["DisplayText1Value"] != DBNull.Value)
                            _DisplayText1Value = (int)reader["DisplayText1Value"];
                        if (reader["DisplayText2Enabled"] != DBNull.Value)
                            _DisplayText2Enabled = (Boolean)reader["DisplayText2Enabled"];
                        if (reader["DisplayText2Value"] != DBNull.Value)
                            _DisplayText2Value = (int)reader["DisplayText2Value"];
                        if (reader["CustomText1Enabled"] != DBNull.Value)
                            _CustomText1Enabled = (Boolean)reader["CustomText1Enabled"];
                        if (reader["CustomText1Value"] != DBNull.Value)
                            _CustomText1Value = reader["CustomText1Value"].ToString();
                        if (reader["CustomText2Enabled"] != DBNull.Value)
                            _CustomText2Enabled = (Boolean)reader["CustomText2Enabled"];
                        if (reader["CustomText2Value"] != DBNull.Value)
                            _CustomText2Value = reader["CustomText2Value"].ToString();
					}
				}
				// Reached only when nothing throws; an exception during the read skips this close.
				cmd.Connection.Close();
			}
		}

		protected virtual void SaveToDB()
		{
			// Insert-or-update keyed on FrontPanelID: a new id inserts a full row, an existing id
			// rewrites every column, so all fields must be loaded or set before saving or stored
			// values get overwritten with defaults.
			string sql = @"if not exists(select FrontPanelID from dbo.NewCSDefaultFrontPanel where FrontPanelID = @FrontPanelID)
BEGIN
  INSERT INTO dbo.NewCSDefaultFrontPanel (
FrontPanelID,
ExpiresEnabled,
ExpiresDate,
FrontPanelEnabled,
FrontPanelOverrideEnabled,
FrontPanelOverride,
InfoFieldEnabled,
InfoFieldValue,
ContactNameEnabled,
ContactNameValue,
SecurityMsgEnabled,
SecurityMsgValue,
CopyServiceEnabled,
CopyServiceValue,
IDCardCopyServiceEnabled,
IDCardCopyServiceValue,
ObrefenOnlineSupportServiceEnabled,
ObrefenOnlineSupportServiceValue,
ScanToServiceEnabled,
ScanToServiceValue,
PrintFromServiceEnabled,
PrintFromServiceValue,
WorkflowScanServiceEnabled,
WorkflowScanServiceValue,
ServerFaxServiceEnabled,
ServerFaxServiceValue,
EmailServiceEnabled,
EmailServiceValue,
InternetFaxServiceEnabled,
InternetFaxServiceValue,
FaxServiceEnabled,
FaxServiceValue,
CustomKeyBoardButtonEnabled,
CustomKeyBoardButtonValue,
DisplayText1Enabled,
DisplayText1Value,
DisplayText2Enabled,
DisplayText2Value,
CustomText1Enabled,
CustomText1Value,
CustomText2Enabled,
CustomText2Value
) values (
@FrontPanelID,
@ExpiresEnabled,
@ExpiresDate,
@FrontPanelEnabled,
@FrontPanelOverrideEnabled,
@FrontPanelOverride,
@InfoFieldEnabled,
@InfoFieldValue,
@ContactNameEnabled,
@ContactNameValue,
@SecurityMsgEnabled,
@SecurityMsgValue,
@CopyServiceEnabled,
@CopyServiceValue,
@IDCardCopyServiceEnabled,
@IDCardCopyServiceValue,
@ObrefenOnlineSupportServiceEnabled,
@ObrefenOnlineSupportServiceValue,
@ScanToServiceEnabled,
@ScanToServiceValue,
@PrintFromServiceEnabled,
@PrintFromServiceValue,
@WorkflowScanServiceEnabled,
@WorkflowScanServiceValue,
@ServerFaxServiceEnabled,
@ServerFaxServiceValue,
@EmailServiceEnabled,
@EmailServiceValue,
@InternetFaxServiceEnabled,
@InternetFaxServiceValue,
@FaxServiceEnabled,
@FaxServiceValue,
@CustomKeyBoardButtonEnabled,
@CustomKeyBoardButtonValue,
@DisplayText1Enabled,
@DisplayText1Value,
@DisplayText2Enabled,
@DisplayText2Value,
@CustomText1Enabled,
@CustomText1Value,
@CustomText2Enabled,
@CustomText2Value
)
END
ELSE
BEGIN
UPDATE dbo.NewCSDefaultFrontPanel SET 
FrontPanelID = @FrontPanelID,
ExpiresEnabled = @ExpiresEnabled,
ExpiresDate = @ExpiresDate,
FrontPanelEnabled = @FrontPanelEnabled,
FrontPanelOverrideEnabled = @FrontPanelOverrideEnabled,
FrontPanelOverride = @FrontPanelOverride,
InfoFieldEnabled = @InfoFieldEnabled,
InfoFieldValue = @InfoFieldValue,
ContactNameEnabled = @ContactNameEnabled,
ContactNameValue = @ContactNameValue,
SecurityMsgEnabled = @SecurityMsgEnabled,
SecurityMsgValue = @SecurityMsgValue,
CopyServiceEnabled = @CopyServiceEnabled,
CopyServiceValue = @CopyServiceValue,
IDCardCopyServiceEnabled = @IDCardCopyServiceEnabled,
IDCardCopyServiceValue = @IDCardCopyServiceValue,
ObrefenOnlineSupportServiceEnabled = @ObrefenOnlineSupportServiceEnabled,
ObrefenOnlineSupportServiceValue = @ObrefenOnlineSupportServiceValue,
ScanToServiceEnabled = @ScanToServiceEnabled,
ScanToServiceValue = @ScanToServiceValue,
PrintFromServiceEnabled = @PrintFromServiceEnabled,
PrintFromServiceValue = @PrintFromServiceValue,
WorkflowScanServiceEnabled = @WorkflowScanServiceEnabled,
WorkflowScanServiceValue = @WorkflowScanServiceValue,
ServerFaxServiceEnabled = @ServerFaxServiceEnabled,
ServerFaxServiceValue = @ServerFaxServiceValue,
EmailServiceEnabled = @EmailServiceEnabled,
EmailServiceValue = @EmailServiceValue,
InternetFaxServiceEnabled = @InternetFaxServiceEnabled,
InternetFaxServiceValue = @InternetFaxServiceValue,
FaxServiceEnabled = @FaxServiceEnabled,
FaxServiceValue = @FaxServiceValue,
CustomKeyBoardButtonEnabled = @CustomKeyBoardButtonEnabled,
CustomKeyBoardButtonValue = @CustomKeyBoardButtonValue,
DisplayText1Enabled = @DisplayText1Enabled,
DisplayText1Value = @DisplayText1Value,
DisplayText2Enabled = @DisplayText2Enabled,
DisplayText2Value = @DisplayText2Value,
CustomText1Enabled = @CustomText1Enabled,
CustomText1Value = @CustomText1Value,
CustomText2Enabled = @CustomText2Enabled,
CustomText2Value = @CustomText2Value
WHERE
	FrontPanelID = @FrontPanelID
END
Select @@Identity
";
			string commandText = "";
			// The statement passes through SecurityCommonDb.FormatString before use; the command
			// runs the text it returns, not sql directly.
			SecurityCommonDb.FormatString(out commandText, sql, true, new string[0]);

			using (SqlCommand cmd = new SqlCommand(commandText, new SqlConnection(Common.getDSN())))
			{
				cmd.CommandType = CommandType.Text;
				cmd.Parameters.Add("@FrontPanelID", SqlDbType.UniqueIdentifier).Value = _FrontPanelID;
				cmd.Parameters.Add("@ExpiresEnabled", SqlDbType.Bit).Value = _ExpiresEnabled;
				// SqlDateTime.MinValue is the earliest value SQL Server's datetime type accepts,
				// so an unset ExpiresDate (default(DateTime), year 1) is raised to that floor
				// rather than sent as out of range; any later date passes through unchanged.
				cmd.Parameters.Add("@ExpiresDate", SqlDbType.DateTime).Value = (_ExpiresDate>System.Data.SqlTypes.SqlDateTime.MinValue.Value?_ExpiresDate:System.Data.SqlTypes.SqlDateTime.MinValue.Value);
				cmd.Parameters.Add("@FrontPanelEnabled", SqlDbType.Bit).Value = _FrontPanelEnabled;
				cmd.Parameters.Add("@FrontPanelOverrideEnabled", SqlDbType.Bit).Value = _FrontPanelOverrideEnabled;
				cmd.Parameters.Add("@FrontPanelOverride", SqlDbType.NVarChar).Value = _FrontPanelOverride;
				cmd.Parameters.Add("@InfoFieldEnabled", SqlDbType.Bit).Value = _InfoFieldEnabled;
				// These int fields are sent as NVarChar, so the database receives their text form,
				// for example -1 arrives as "-1".
				cmd.Parameters.Add("@InfoFieldValue", SqlDbType.NVarChar).Value = _InfoFieldValue;
                cmd.Parameters.Add("@ContactNameEnabled", SqlDbType.Bit).Value = _ContactNameEnabled;
                cmd.Parameters.Add("@ContactNameValue", SqlDbType.NVarChar).Value = _ContactNameValue;
                cmd.Parameters.Add("@SecurityMsgEnabled", SqlDbType.Bit).Value = _SecurityMsgEnabled;
                cmd.Parameters.Add("@SecurityMsgValue", SqlDbType.NVarChar).Value = _SecurityMsgValue;
                cmd.Parameters.Add("@CopyServiceEnabled", SqlDbType.Bit).Value = _CopyServiceEnabled;
                cmd.Parameters.Add("@CopyServiceValue", SqlDbType.Bit).Value = _CopyServiceValue;
                cmd.Parameters.Add("@IDCardCopyServiceEnabled", SqlDbType.Bit).Value = _IDCardCopyServiceEnabled;
                cmd.Parameters.Add("@IDCardCopyServiceValue", SqlDbType.Bit).Value = _IDCardCopyServiceValue;
                cmd.Parameters.Add("@ObrefenOnlineSupportServiceEnabled", SqlDbType.Bit).Value = _ObrefenOnlineSupportServiceEnabled;
                cmd.Parameters.Add("@ObrefenOnlineSupportServiceValue", SqlDbType.Bit).Value = _ObrefenOnlineSupportServiceValue;
                cmd.Parameters.Add("@ScanToServiceEnabled", SqlDbType.Bit).Value = _ScanToServiceEnabled;
                cmd.Parameters.Add("@ScanToServiceValue", SqlDbType.Bit).Value = _ScanToServiceValue;
                cmd.Parameters.Add("@PrintFromServiceEnabled", SqlDbType.Bit).Value = _PrintFromServiceEnabled;
                cmd.Parameters.Add("@PrintFromServiceValue", SqlDbType.Bit).Value = _PrintFromServiceValue;
                cmd.Parameters.Add("@WorkflowScanServiceEnabled", SqlDbType.Bit).Value = _WorkflowScanServiceEnabled;
                cmd.Parameters.Add("@WorkflowScanServiceValue", SqlDbType.Bit).Value = _WorkflowScanServiceValue;
                cmd.Parameters.Add("@ServerFaxServiceEnabled", SqlDbType.Bit).Value = _ServerFaxServiceEnabled;
                cmd.Parameters.Add("@ServerFaxServiceValue", SqlDbType.Bit).Value = _ServerFaxServiceValue;
                cmd.Parameters.Add("@EmailServiceEnabled", SqlDbType.Bit).Value = _EmailServiceEnabled;
                cmd.Parameters.Add("@EmailServiceValue", SqlDbType.Bit).Value = _EmailServiceValue;
                cmd.Parameters.Add("@InternetFaxServiceEnabled", SqlDbType.Bit).Value = _InternetFaxServiceEnabled;
                cmd.Parameters.Add("@InternetFaxServiceValue", SqlDbType.Bit).Value = _InternetFaxServiceValue;
                cmd.Parameters.Add("@FaxServiceEnabled", SqlDbType.Bit).Value = _FaxServiceEnabled;
                cmd.Parameters.Add("@FaxServiceValue", SqlDbType.Bit).Value = _FaxServiceValue;
                cmd.Parameters.Add("@CustomKeyBoardButtonEnabled", SqlDbType.Bit).Value = _CustomKeyBoardButtonEnabled;
                cmd.Parameters.Add("@CustomKeyBoardButtonValue", SqlDbType.NVarChar).Value = _CustomKeyBoardButtonValue;
                cmd.Parameters.Add("@DisplayText1Enabled", SqlDbType.Bit).Value = _DisplayText1Enabled;
                cmd.Parameters.Add("@DisplayText1Value", SqlDbType.NVarChar).Value = _DisplayText1Value;
                cmd.Parameters.Add("@DisplayText2Enabled", SqlDbType.Bit).Value = _DisplayText2Enabled;
                cmd.Parameters.Add("@DisplayText2Value", SqlDbType.NVarChar).Value = _DisplayText2Value;
                cmd.Parameters.Add("@CustomText1Enabled", SqlDbType.Bit).Value = _CustomText1Enabled;
                // Null custom text is stored as an empty string rather than as NULL.
                cmd.Parameters.Add("@CustomText1Value", SqlDbType.NVarChar).Value = (_CustomText1Value==null?string.Empty:_CustomText1Value);
                cmd.Parameters.Add("@CustomText2Enabled", SqlDbType.Bit).Value = _CustomText2Enabled;
                cmd.Parameters.Add("@CustomText2Value", SqlDbType.NVarChar).Value = (_CustomText2Value==null?string.Empty:_CustomText2Value);

				cmd.Connection.Open();
				// ExecuteNonQuery discards the result set of the trailing select, so nothing from
				// it reaches this object.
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
	}
}
