using System;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Xml.Serialization;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// One authentication server slot of a configuration set or policy, selected by AuthServerIndex
    /// and filled either from a device's authentication service or from the database row.
    /// </summary>
    [XmlInclude(typeof(AuthServer))]
    [Serializable]
    public class AuthServer : AuthServerBase
    {
        #region Private Members
        private AuthenticationSvrService _AuthenticationSvrService;

        /// <summary>
        /// Defaults of 88 and 139 stay in place unless the device reports the matching port as
        /// supported.
        /// </summary>
        private int _KerberosPort = 88;
        private int _KerberosPort2 = 88;
        private int _SMBPort = 139;

        #endregion

        #region Public Properties
        public int KerberosPort
        {
            get
            {
                return _KerberosPort;
            }
        }

        public int KerberosPort2
        {
            get
            {
                return _KerberosPort2;
            }
        }

        public int SMBPort
        {
            get
            {
                return _SMBPort;
            }
        }

        public bool IsChanged
        {
            get
            {
                return _Changed;
            }
        }

        #endregion

        #region Command Methods
        /// <summary>
        /// Loads nothing; every field keeps its default until set or saved.
        /// </summary>
        public AuthServer(CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
        }

        /// <summary>
        /// Reads the device immediately, so authentServer and the index must be set before
        /// LoadFromDevice runs.
        /// </summary>
        public AuthServer(long printerID, int authServerIndex, AuthenticationSvrService authentServer, CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
            PrinterID = printerID;
            _AuthenticationSvrService = authentServer;
            _AuthServerIndex = authServerIndex;
            this.LoadFromDevice();
        }

        /// <summary>
        /// The base constructor loads the row by authServerID before _AuthServerIndex is assigned
        /// here, so the index passed in overwrites any index read from the database.
        /// </summary>
        public AuthServer(Guid authServerID, int authServerIndex, CommunicationSystem comm)
            : base(authServerID)
        {
            this.mCommunicationSystem = comm;
            this._AuthServerIndex = authServerIndex;
        }

        /// <summary>
        /// The base constructor already loads by policy and index; assigning the field again skips
        /// the change tracking the property setter would apply.
        /// </summary>
        public AuthServer(CommunicationSystem comm, int policyID, int authServerIndex)
            : base(policyID, authServerIndex)
        {
            this.mCommunicationSystem = comm;
            this._AuthServerIndex = authServerIndex;
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// A new ID is assigned before the base copy so the copied object no longer points at the
        /// original database row.
        /// </summary>
        public override void Copy()
        {
            AuthServerID = Guid.NewGuid();
            base.Copy();
        }

        /// <summary>
        /// Changing the server type alters which Kerberos fields LoadKerberosServer reads, so the
        /// reload must follow the assignment.
        /// </summary>
        public void RefreshFromDevice(NetworkAuthenticationServerType type)
        {
            this._AuthenticationSvrService.NetworkAuthenticationServerType = type;
            LoadFromDevice();
        }

        #endregion

        #region Private Methods

        #region SMB

        /// <summary>
        /// Without an authentication service (the database constructors) this does nothing. SMB is
        /// loaded before Kerberos, so when the type is ADS or KERBEROS the Kerberos domain, server
        /// and port overwrite the SMB values in the shared fields.
        /// </summary>
        protected override void LoadFromDevice()
        {
            if (_AuthenticationSvrService != null)
            {
                LoadSMBServer();
                LoadKerberosServer();
                LoadNDSServer();
            }
        }

        private void LoadSMBServer()
        {

            #region SMB

            AuthenticationSvrSmbService authSMB = null;

            // Index 0 is the primary server and 1 to 8 the alternates; any other index leaves
            // authSMB null and the fields untouched.
            if (_AuthServerIndex == 0) authSMB = _AuthenticationSvrService.SmbPrimary;
            if (_AuthServerIndex == 1) authSMB = _AuthenticationSvrService.SmbAlternate1;
            if (_AuthServerIndex == 2) authSMB = _AuthenticationSvrService.SmbAlternate2;
            if (_AuthServerIndex == 3) authSMB = _AuthenticationSvrService.SmbAlternate3;
            if (_AuthServerIndex == 4) authSMB = _AuthenticationSvrService.SmbAlternate4;
            if (_AuthServerIndex == 5) authSMB = _AuthenticationSvrService.SmbAlternate5;
            if (_AuthServerIndex == 6) authSMB = _AuthenticationSvrService.SmbAlternate6;
            if (_AuthServerIndex == 7) authSMB = _AuthenticationSvrService.SmbAlternate7;
            if (_AuthServerIndex == 8) authSMB = _AuthenticationSvrService.SmbAlternate8;

            if (authSMB != null)
            {
                _DomainEnabled = authSMB.AuthenticationDomainIsSupported;
                _ServerEnabled = authSMB.SystemNameOrAddressIsSupported;
                _PortEnabled = authSMB.SystemNameOrAddressPortIsSupported;

                // Values are copied only when the device reports them as supported; otherwise the
                // previous value stays even though the flag is now false.
                if (_DomainEnabled) _DomainValue = authSMB.AuthenticationDomain;
                if (_ServerEnabled) _ServerValue = authSMB.SystemNameOrAddress;
                if (_PortEnabled) { _PortValue = authSMB.SystemNameOrAddressPort; _SMBPort = authSMB.SystemNameOrAddressPort; }
            }

            #endregion        
        }

        private void LoadNDSServer()
        {
            #region NDS

            AuthenticationSvrNdsService authNDS = null;

            // NDS has only a primary and two alternates, so indexes 3 to 8 load no NDS settings.
            if (_AuthServerIndex == 0) authNDS = _AuthenticationSvrService.NdsPrimary;
            if (_AuthServerIndex == 1) authNDS = _AuthenticationSvrService.NdsAlternate1;
            if (_AuthServerIndex == 2) authNDS = _AuthenticationSvrService.NdsAlternate2;

            if (authNDS != null)
            {
                _NDSTreeEnabled = authNDS.NdsTreeIsSupported;
                if (_NDSTreeEnabled) _NDSTreeValue = authNDS.NdsTree;                
                _NDSContextEnabled = authNDS.NdsContextIsSupported;
                if (_NDSContextEnabled) _NDSContextValue = authNDS.NdsContext;
            }

            #endregion
        }

        private void LoadKerberosServer()
        
{
            #region kerberos

            AuthenticationSvrKerberosService authKerberos = null;
            if (_AuthServerIndex == 0) authKerberos = _AuthenticationSvrService.KerberosPrimary;
            if (_AuthServerIndex == 1) authKerberos = _AuthenticationSvrService.KerberosAlternate1;
            if (_AuthServerIndex == 2) authKerberos = _AuthenticationSvrService.KerberosAlternate2;
            if (_AuthServerIndex == 3) authKerberos = _AuthenticationSvrService.KerberosAlternate3;
            if (_AuthServerIndex == 4) authKerberos = _AuthenticationSvrService.KerberosAlternate4;
            if (_AuthServerIndex == 5) authKerberos = _AuthenticationSvrService.KerberosAlternate5;
            if (_AuthServerIndex == 6) authKerberos = _AuthenticationSvrService.KerberosAlternate6;
            if (_AuthServerIndex == 7) authKerberos = _AuthenticationSvrService.KerberosAlternate7;
            if (_AuthServerIndex == 8) authKerberos = _AuthenticationSvrService.KerberosAlternate8;

            if (authKerberos != null)
            {
                // The primary realm, server and port are read only for ADS or KERBEROS types; the
                // backup server fields below are read for any type.
                if (_AuthenticationSvrService.NetworkAuthenticationServerType == NetworkAuthenticationServerType.ADS || _AuthenticationSvrService.NetworkAuthenticationServerType == NetworkAuthenticationServerType.KERBEROS)
                {
                    _DomainEnabled = authKerberos.ServerRealmIsSupported;
                    _ServerEnabled = authKerberos.SystemNameOrAddressIsSupported;
                    _PortEnabled = authKerberos.SystemNameOrAddressPortIsSupported;

                    if (_DomainEnabled) _DomainValue = authKerberos.ServerRealm;
                    if (_ServerEnabled) _ServerValue = authKerberos.SystemNameOrAddress;
                    if (_PortEnabled) { _PortValue = authKerberos.SystemNameOrAddressPort; _KerberosPort = authKerberos.SystemNameOrAddressPort; }
                }
                _BackupServerEnabled = authKerberos.BackupSystemNameOrAddressIsSupported;
                if (_BackupServerEnabled) _BackupServerValue = authKerberos.BackupSystemNameOrAddress;
                _BackupServerPortEnabled = authKerberos.BackupSystemNameOrAddressPortIsSupported;
                if (_BackupServerPortEnabled) { _BackupServerPortValue = authKerberos.BackupSystemNameOrAddressPort; _KerberosPort2 = authKerberos.BackupSystemNameOrAddressPort; }
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
