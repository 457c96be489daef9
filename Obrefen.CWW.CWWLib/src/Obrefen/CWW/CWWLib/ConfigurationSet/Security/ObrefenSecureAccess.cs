using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data;
using System.Data.SqlClient;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Secure-access login settings for one device, read from and written to the device through
    /// SecurityService, or loaded from the database by authentication id or by policy.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ObrefenSecureAccess))]
    public class ObrefenSecureAccess : ObrefenSecureAccessBase
    {
        private SecurityService _securityService;
        private string _systemPath = "";
        public ObrefenSecureAccess(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        public ObrefenSecureAccess(Guid authenticationId, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            _AuthenticationID = authenticationId;
            LoadFromDB();
            // Clears the changed flag after loading so that Save does not write back values that
            // were only loaded.
            _Changed = false;
        }

        public ObrefenSecureAccess(CommunicationSystem comm, int policyID)
        {
            mCommunicationSystem = comm;
            PolicyID = policyID;
            LoadFromDB();
            _Changed = false;
        }

        public ObrefenSecureAccess(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            // Convert.ToInt32 throws OverflowException when printerID is outside the Int32 range.
            PrinterID = Convert.ToInt32(printerID);
            // Unlike the database constructors, this one leaves _Changed as it stands after
            // reading from the device.
            LoadFromDevice();
        }

        public string SystemPath
        {
            get
            {
                return _systemPath;
            }
        }

        public override void Copy()
        {
            // A fresh id is assigned first, so the copy is saved as a new record and does not
            // overwrite the source.
            ObrefenSecureAccessID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice()
        {
            // With no SecurityService, and likewise when the device reports secure access as
            // unsupported, every field keeps its prior value and SystemPath stays empty.
            if (SecurityService == null)
                return;
            if (SecurityService.ObrefenSecureAccessService.IsSupported)
            {
                // Each Enabled flag records whether the device supports that setting, and the
                // value is read only when it does. An unsupported setting keeps its previous
                // value.
                _AccountingInformationEnabled = SecurityService.ObrefenSecureAccessService.AccountingInformationIsSupported;
                if (_AccountingInformationEnabled)
                    _AccountingInformationValue = (int)SecurityService.ObrefenSecureAccessService.AccountingInformation;
                _DeviceLoginOptionEnabled = SecurityService.ObrefenSecureAccessService.DeviceLoginIsSupported;
                if (_DeviceLoginOptionEnabled)
                    _DeviceLoginOptionValue = (int)SecurityService.ObrefenSecureAccessService.DeviceLogin;
                _DeviceLoginPromptEnabled = SecurityService.ObrefenSecureAccessService.DefaultPromptIsSupported;
                if (_DeviceLoginPromptEnabled)
                    _DeviceLoginPromptValue = SecurityService.ObrefenSecureAccessService.DefaultPrompt;
                _DeviceLoginTitleEnabled = SecurityService.ObrefenSecureAccessService.DefaultTitleIsSupported;
                if (_DeviceLoginTitleEnabled)
                    _DeviceLoginTitleValue = SecurityService.ObrefenSecureAccessService.DefaultTitle;
                _ServerAddressEnabled = SecurityService.ObrefenSecureAccessService.SystemNameOrAddressIsSupported;
                if (_ServerAddressEnabled)
                    _ServerAddressValue = SecurityService.ObrefenSecureAccessService.SystemNameOrAddress;
                _ServerPortEnabled = SecurityService.ObrefenSecureAccessService.SystemNameOrAddressPortIsSupported;
                if (_ServerPortEnabled)
                    _ServerPortValue = SecurityService.ObrefenSecureAccessService.SystemNameOrAddressPort;
                // SystemPath is set only after a successful read from a supported device.
                _systemPath = "/XDMServices/CA.svc";
            }
        }

        protected override void SaveToDevice()
        {
            // The service is cached on first use and passed by ref, so the update call may replace
            // the instance that later saves reuse.
            if (_securityService == null)
                _securityService = SecurityService;
            ConfigSetApplyResult = SecurityManager.ObrefenSecureAccessUpdateDevice(this, ref _securityService, false, false);
        }

        protected override void LoadFromDB()
        {
            // A PolicyID above zero selects the policy stored procedure, and otherwise the row is
            // looked up by AuthenticationID. Only the first row is applied, and with no row the
            // fields are left as they were.
            using (SqlCommand cmd = new SqlCommand((PolicyID > 0 ? "Policy_Get_NewCSSecurityObrefenSecureAccessByPolicyID" :
                "select * from NewCSSecurityObrefenSecureAccess where AuthenticationID = @AuthenticationID"),
                new SqlConnection(_ConnectionString)))
            {
                if (PolicyID > 0)
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
                }
                else
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@AuthenticationID", SqlDbType.UniqueIdentifier).Value = _AuthenticationID;
                }
                cmd.Connection.Open();
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    if (rdr.Read())
                        SetFromDataReader(rdr);

                    cmd.Connection.Close();
                }
            }
        }
    }
}
