using System;
using System.Collections.Generic;
using System.Collections;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.DynamicSqlGenerator;
using System.Data.SqlTypes;
using System.Reflection;
using Obrefen.CWW.CWWLib.Objects.ConfigSet;
using System.Linq;
using System.Linq.Expressions;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.Objects.Accounting
{
    /// <summary>
    /// Class representing the device's The device copy accounting configuration.
    /// </summary>
    public class DeviceAccountingConf : SerializableObject
    {
        /// <summary>
        /// Numeric values are stored as ints in the table and read back through GetEnumeratedValue,
        /// so changing a number breaks rows already saved.
        /// </summary>
        public enum ePrintAccouningType
        {
            Invalid = -1, //"SDE_PRINTER_NOT_CONFIGURED"
            Disabled = 0, //"SDE_DISABLE"
            QueueBasedAccounting = 1, //"SDE_QUEUE_BASED_ACCOUNT"
            DeviceBasedAccounting = 2, //"SDE_DEVICE_BASED_ACCOUNT"
            // The names the device import and print-control code use: accounting the device
            // enforces after the user's ID check is device based, the optional form is queue based.
            None = Disabled,
            NotSupported = Disabled,
            AuthenticatedAccountingOptional = QueueBasedAccounting,
            AuthenticatedAccountingRequired = DeviceBasedAccounting,
            AfterIdCheck = DeviceBasedAccounting,
            // the device action and accounting pages' names (standard accounting is enforced by the device)
            QueueBased = QueueBasedAccounting, DeviceBased = DeviceBasedAccounting, Standard = DeviceBasedAccounting,
        };
        /// <summary>
        /// -1 sits outside the values a config set carries, so it can flag "keep what was shown
        /// last" without clashing with a real choice.
        /// </summary>
        public enum eWalkupAccountingType
        {
            Invalid = -1, // User will see the last valid used value or the default value (in settings dialog) - values other than -1 are indicated in the config set
            Disabled = 0,
            DeviceBasedAccounting = 1, //"SDE_DEVICE_BASED_ACCOUNTING"
            None = Disabled,
            Required = DeviceBasedAccounting,
            DeviceBased = DeviceBasedAccounting, ObrefenStandard = DeviceBasedAccounting, // the device action page's names
        };
        /// <summary>
        /// JobAccountingOpts.PrintJobAccountingValue as DbaUtil tests it: enable is device-based
        /// accounting (2 on the config-set list; 1 there is queue based).
        /// </summary>
        public enum ePrintJobAccounting
        {
            disable = 0,
            enable = 2
        };
        /// <summary>
        /// JobAccountingOpts.WalkUpJobAccountingValue as DbaUtil tests it: disable means walk-up jobs
        /// are refused without an account, i.e. device-based walk-up accounting (1 on the list).
        /// </summary>
        public enum eWalkupJobAccounting
        {
            enable = 0,
            disable = 1
        };

        
        
        public enum eCommunicationProtocolType
        {
            Auto = 0,
            HTTP = 1,
            HTTPS = 2,
            Http = HTTP,
            Https = HTTPS,
            // SNMP transports the accounting display names (names from the web pages; numbers not among the files)
            SNMPv1 = 3, SNMPv3 = 4
        }

        /// <summary>
        /// Each value carries a CwwEnumField key used to show its text; the key, not the member
        /// name, is what the user sees.
        /// </summary>
        public enum eUserAccountingPrompt
        {
            [CwwEnumField("SDE_NOT_SUPPORTED_BY")]
            Invalid = -1,
            [CwwEnumField("SDE_NO_PROMPT")]
            NoPrompt = 0,
            [CwwEnumField("SDE_PROMPT")]
            Prompt = 1,
            [CwwEnumField("SDE_PROMPT_COLOR_ONLY")]
            ColorPromptingOnly = 2
        };

        /// <summary>
        /// Zero means not supported here, unlike the other enums where zero is Disabled or
        /// NoPrompt.
        /// </summary>
        public enum ePrintAuthorizationBypass
        {
            [CwwEnumField("SDE_NOT_SUPPORTED_BY")]
            NotSupported = 0, //not supported
            [CwwEnumField("SDE_VALIDATE_WALKUP_USERS")]
            ValidateWalkupUsersOnly = 1, //ValidateWalkupUsersOnly
            [CwwEnumField("SDE_VALIDATE_PRINT_JOBS1")]
            ValidateWalkupAndPrintUsers = 2, //ValidateWalkupAndPrintUsers
            // names the job validation control uses
            ePAB_Walkup = ValidateWalkupUsersOnly,
            ePAB_Both = ValidateWalkupAndPrintUsers
        }

        // device printer accounting
        protected ePrintAccouningType m_PrintActype;
        // device walk-up accounting
        protected eWalkupAccountingType m_WalkupType;

        /// <summary>
        /// Starts as an empty string rather than null, so readers can test its content without a
        /// null check.
        /// </summary>
        protected string m_validationServer = "";
        /// <summary>
        /// The explicit column name matches what MapPropertyNameWithColumn would build anyway
        /// ("da_" + "state").
        /// </summary>
        [FieldInfo(ColumnName = "da_state",IgnoreProperty = false) ]
        public int state
        {
            get { return m_state; }
            set { m_state = value; }
        }
        /// <summary>
        /// -1 marks a state not yet read from the store.
        /// </summary>
        protected int m_state = -1;
        /// <summary>
        /// -1 marks a record not yet tied to a printer; MapPropertyNameWithColumn maps the key to
        /// da_PrinterID.
        /// </summary>
        protected int m_PrinterID = -1;

        protected bool m_setThisServerAsValidationServer = false;

        protected eCommunicationProtocolType m_communicationProtocol;
        /// <summary>
        /// Port 80 pairs with the HTTP default; a protocol change does not update the port on its
        /// own.
        /// </summary>
        protected int m_communicationPort = 80;

        protected bool m_offBoxEnabled = false;

        protected bool m_setWalkupType = false;
        protected bool m_offboxValidationFailurePolicyAcceptJob = true;
        protected bool m_offboxServerDnsAddressing = false;
        protected bool m_setValidationUsers = false;
        /// <summary>
        /// Defaults to checking walk-up users only, not the NotSupported zero value.
        /// </summary>
        protected ePrintAuthorizationBypass m_validateWalkupUsers = ePrintAuthorizationBypass.ValidateWalkupUsersOnly;

        protected bool m_isOffboxSupported = false;
        protected bool m_onBoxSupported = false;

        /// <summary>
        /// SqlDateTime.MinValue is used instead of DateTime.MinValue because SQL datetime columns
        /// can't hold dates before 1753; this value stands for "never".
        /// </summary>
        protected DateTime m_userLastDeployDate = SqlDateTime.MinValue.Value;
        protected bool m_userLastDeploySuccess = false;

        protected bool m_datalastFetchAttemptSuccess = false;
        protected bool Success = false;
        /// <summary>
        /// Same "never" sentinel as the deploy date, so it can be saved without overflowing the
        /// column.
        /// </summary>
        protected DateTime m_datalastFetchAttemptDate = SqlDateTime.MinValue.Value;
        protected bool m_phaserAccountingEnabled = false;

        /// <summary>
        /// The prompt settings start at -1 (or null for strings) to mean "not set", as opposed to a
        /// real prompt choice of 0.
        /// </summary>
        protected int m_UserActPromptPrintType = -1;
        protected int m_UserActPromptCopyType = -1;
        protected int m_UserActPromptScanType = -1;
        protected int m_UserActPromptFaxType = -1;

        protected bool m_IsOtherValidationServer = false;

        protected int mUserActPromptDisplayPrompt1 = -1;
        protected int mUserActPromptDisplayPrompt2 = -1;
        protected string mUserActPromptLabel1 = null;
        protected string mUserActPromptLabel2 = null;
        protected string mUserActPromptDefaultValue1 = null;
        protected string mUserActPromptDefaultValue2 = null;
        protected int mUserActPromptMaskEntries1 = -1;
        protected int mUserActPromptMaskEntries2 = -1;

        //TFS_2921: Group Key info placed so that it will be easy to retrieve data for AccountingInformationPage.cs
        protected int mDeployUsersGroupValue = -1;
        protected int mDeployUserType = -1;

        protected bool m_IsEFIDevice = false;
        /// <summary>
        /// Timeout in milliseconds: 10000 is 10 seconds.
        /// </summary>
        protected int m_EFIConnTimeOut = 10000;
        protected bool m_EFIEncryptOn = false;

        protected bool m_IsDocuSPDevice = false;
        /// <summary>
        /// 631 is the standard IPP port.
        /// </summary>
        protected int m_DocuSPPort = 631;
        protected DocuSPCommunicationProtocol m_DocuSPProtocol;
        protected DateTime m_DocuSPMostRecentJobCreation = SqlDateTime.MinValue.Value;

        protected bool m_IsCREODevice = false;

        #region properties
        public eCommunicationProtocolType CommunicationProtocol
        {
            get { return m_communicationProtocol; }
            set { m_communicationProtocol = value; }
        }
        public int CommunicationPort
        {
            get { return m_communicationPort; }
            set { m_communicationPort = value; }
        }
        public bool setThisServerAsValidationServer { 
		    get { return m_setThisServerAsValidationServer; } 
		    set { m_setThisServerAsValidationServer = value; } 
	    }

        public ePrintAccouningType PrintActype
        {
            get { return m_PrintActype; }
            set { m_PrintActype = value; }
        }
        public string validationServer
        {
            get { return m_validationServer; }
            set { m_validationServer = value; }
        }


        public int printerID {
		    get { return m_PrinterID; } 
		    set { m_PrinterID = value; } 
	    }

        public eWalkupAccountingType WalkupType
        {
            get { return m_WalkupType; }
            set { m_WalkupType = value; }
        }
        public bool setWalkUpType
        {
            get { return m_setWalkupType; }
            set { m_setWalkupType = value; }
        }
        public bool OffboxValidationFailurePolicyAcceptJob
        {
            get { return m_offboxValidationFailurePolicyAcceptJob; }
            set { m_offboxValidationFailurePolicyAcceptJob = value; }
        }

        public bool OffboxServerDnsAddressing
        {
            get { return m_offboxServerDnsAddressing; }
            set { m_offboxServerDnsAddressing = value; }
        }
        public bool SetValidationUsers {
            get { return m_setValidationUsers; }
            set { m_setValidationUsers = value; }
        }
        public ePrintAuthorizationBypass ValidateWalkUpUsersOnly
        {
            get { return m_validateWalkupUsers; }
            set { m_validateWalkupUsers = value; }
        }

        public bool OffBoxEnabled {
		    get { return m_offBoxEnabled; } 
		    set { m_offBoxEnabled = value; } 
	    }
        public bool IsOffboxSupported
        {
            get { return m_isOffboxSupported; }
            set { m_isOffboxSupported = value; }
        }
        public bool OnBoxSupported
        {
            get { return m_onBoxSupported; }
            set { m_onBoxSupported = value; }
        }

        /// <summary>
        /// Returns the validation server mode in cases where validation servers are set.
        /// </summary>
        public ConfigSetDeviceAccountingConf.eValidationModeType ValidationModeType
        {
            // This is derived only from OffBoxEnabled and has no setter, so it is listed in
            // GetPropertiesToIgnore and never maps to a column.
            get 
            {
                if (OffBoxEnabled == true)
                    return ConfigSetDeviceAccountingConf.eValidationModeType.Offbox;
                else
                    return ConfigSetDeviceAccountingConf.eValidationModeType.Onbox;
            }
        }
        /// <summary>
        /// The date/time of when lastest user accounting changes were deploy to this device.
        /// </summary>
        public DateTime UserLastDeployDate
        {
            get { return m_userLastDeployDate; }
            set { m_userLastDeployDate = value; }
        }
        /// <summary>
        /// Did the lastest deployment of user level accounting information deploy successfully?
        /// </summary>
        public bool UserLastDeploySuccess
        {
            get { return m_userLastDeploySuccess; }
            set { m_userLastDeploySuccess = value; }
        }


        /// <summary>
        /// Did the latest fetch function call on the device succeed?
        /// true = yes, false = device was not responsive (most common reason).
        /// </summary>
        public bool DataLastFetchAttemptSuccess
        {
            get { return m_datalastFetchAttemptSuccess; }
            set { m_datalastFetchAttemptSuccess = value; }
        }
        /// <summary>
        /// When did we last attempt to communicate for email, fax, scan data from the device.
        /// </summary>
        public DateTime DataLastFetchAttemptDate
        {
            get { return m_datalastFetchAttemptDate; }
            set { m_datalastFetchAttemptDate = value; }
        }

        /// <summary>
        /// Meta data about device protocols. Discovered by scanning.
        /// Is basic payment accounting enabled?
        /// </summary>
        public bool PhaserAccountingEnabled
        {
            get { return m_phaserAccountingEnabled; }
            set { m_phaserAccountingEnabled = value; }
        }

        public bool IsEFIDevice {
            get { return m_IsEFIDevice; }
            set { m_IsEFIDevice = value; }
        }
        public int EFIConnTimeOut {
            get { return m_EFIConnTimeOut; }
            set { m_EFIConnTimeOut = value; }
        }
        public bool EFIEncryptOn {
            get { return m_EFIEncryptOn; }
            set { m_EFIEncryptOn = value; }
        }
        public bool IsOtherValidationServer {
            get { return m_IsOtherValidationServer; }
            set { m_IsOtherValidationServer = value; }
        }

        /// <summary>
        /// Meta data about device protocols. Discovered by scanning.
        /// Is DocuSP enabled?
        /// </summary>
        public bool IsDocuSPDevice {
            get { return m_IsDocuSPDevice; }
            set { m_IsDocuSPDevice = value; }
        }
        public int DocuSPPort {
            get { return m_DocuSPPort; }
            set { m_DocuSPPort = value; }
        }
        public DocuSPCommunicationProtocol DocuSPProtocol {
            get { return m_DocuSPProtocol; }
            set { m_DocuSPProtocol = value; }
        }
        public DateTime DocuSPMostRecentJobCreation {
            get { return m_DocuSPMostRecentJobCreation; }
            set { m_DocuSPMostRecentJobCreation = value; }
        }

        /// <summary>
        /// JBA 1.1 related
        /// </summary>
        public int UserActPromptPrintType
        {
            get { return m_UserActPromptPrintType; }
            set { m_UserActPromptPrintType = value; }
        }
        public int UserActPromptCopyType
        {
            get { return m_UserActPromptCopyType; }
            set { m_UserActPromptCopyType = value; }
        }
        public int UserActPromptScanType
        {
            get { return m_UserActPromptScanType; }
            set { m_UserActPromptScanType = value; }
        }
        public int UserActPromptFaxType
        {
            get { return m_UserActPromptFaxType; }
            set { m_UserActPromptFaxType = value; }
        }

        public int UserActPromptDisplayPrompt1
        {
            get { return this.mUserActPromptDisplayPrompt1; }
            set { this.mUserActPromptDisplayPrompt1 = value; }
        }

        public int UserActPromptDisplayPrompt2
        {
            get { return this.mUserActPromptDisplayPrompt2; }
            set { this.mUserActPromptDisplayPrompt2 = value; }
        }

        public string UserActPromptLabel1
        {
            get { return this.mUserActPromptLabel1; }
            set { this.mUserActPromptLabel1 = value; }
        }

        public string UserActPromptLabel2
        {
            get { return this.mUserActPromptLabel2; }
            set { this.mUserActPromptLabel2 = value; }
        }

        public string UserActPromptDefaultValue1
        {
            get { return this.mUserActPromptDefaultValue1; }
            set { this.mUserActPromptDefaultValue1 = value; }
        }

        public string UserActPromptDefaultValue2
        {
            get { return this.mUserActPromptDefaultValue2; }
            set { this.mUserActPromptDefaultValue2 = value; }
        }

        public int UserActPromptMaskEntries1
        {
            get { return this.mUserActPromptMaskEntries1; }
            set { this.mUserActPromptMaskEntries1 = value; }
        }

        public int UserActPromptMaskEntries2
        {
            get { return this.mUserActPromptMaskEntries2; }
            set { this.mUserActPromptMaskEntries2 = value; }
        }

        public int DeployUsersGroupValue
        {
            get { return mDeployUsersGroupValue; }
            set { mDeployUsersGroupValue = value; }
        }

        public int DeployUserType
        {
            get { return mDeployUserType; }
            set { mDeployUserType = value; }
        }
        public bool IsCREODevice
        {
            get { return this.m_IsCREODevice; }
            set { this.m_IsCREODevice = value; }
        }
        #endregion
        #region Constructors
        public DeviceAccountingConf()
        {
        }
        #endregion
        #region overriden methods
        /// <summary>
        /// Columns use a "da_" prefix on the property name, e.g. "WalkupType" maps to
        /// "da_WalkupType"; the key property is the exception.
        /// </summary>
        internal override string MapPropertyNameWithColumn(string propertyName)
        {
            if (propertyName == "PrimaryKey") return "da_PrinterID";
            else return "da_" + propertyName;
        }
        /// <summary>
        /// Turns a stored int back into its enum by the type's short name; an unknown type name
        /// returns null, so each new enum property needs a case here.
        /// </summary>
        internal override object GetEnumeratedValue(string typeName, object val)
        {
            object retValue = null;
            switch (typeName)
            {
		        case "ePrintAccouningType":
                    retValue = (ePrintAccouningType)val;
                    break;
                case "eWalkupAccountingType":
                    retValue = (eWalkupAccountingType)val;
                    break;
                case "eCommunicationProtocolType":
                    retValue = (eCommunicationProtocolType)val;
			        break;
                case "ePrintAuthorizationBypass":
                    retValue = (ePrintAuthorizationBypass)val;
                    break;
                case "DocuSPCommunicationProtocol":
                    retValue = (DocuSPCommunicationProtocol)val;
                    break;
            }
            return retValue;
        }
        #endregion
        #region public methods
        /// <summary>
        /// Copies only the three capability flags found by scanning and leaves the user's
        /// accounting choices as they are.
        /// </summary>
        public void CopyProtocolConfProperties(DeviceAccountingConf desiredAccnConf)
        {
            PhaserAccountingEnabled = desiredAccnConf.PhaserAccountingEnabled;
            IsOffboxSupported = desiredAccnConf.IsOffboxSupported;
            OnBoxSupported = desiredAccnConf.OnBoxSupported;
        }
        public string MapPropertyNameToColumnName(string propertyName)
        {
            return MapPropertyNameWithColumn(propertyName);
        }
        /// <summary>
        /// The same object goes into one of two tables, depending on whether it is used as a
        /// deployable config set.
        /// </summary>
        public string GetTableName()
        {
            return UsesOfClass == classUses.DeployableConfigSet ? "ConfigSetDeviceAccountingConf" : "DeviceAccountingConf";
        }
        /// <summary>
        /// Public properties minus the ignore list become the data columns, so every new public
        /// property is persisted unless it is added to GetPropertiesToIgnore.
        /// </summary>
        public List<PropertyInfo> GetDataProperties()
        {
            List<PropertyInfo> dataProperties = new List<PropertyInfo>();
            PropertyInfo[] objectProperties = this.GetType().GetProperties();
            ArrayList propertiesToIgnore = GetPropertiesToIgnore();
            foreach (PropertyInfo p in objectProperties)
            {
                // With a null ignore list no property would be returned; the override here always
                // gives back a list.
                if (propertiesToIgnore != null && !(propertiesToIgnore.Contains(p.Name)))
                    dataProperties.Add(p);
            }
            return dataProperties;
        }
        #endregion
        #region internal methods
        /// <summary>
        /// A property that has no matching column must be listed here or the generated SQL will
        /// refer to a column that doesn't exist.
        /// </summary>
        internal override ArrayList GetPropertiesToIgnore()
        {
            ArrayList propertiesToIgnore = new ArrayList();
            propertiesToIgnore.Add("ValidationModeType");

            return propertiesToIgnore;
        }

        #endregion
    }
}
