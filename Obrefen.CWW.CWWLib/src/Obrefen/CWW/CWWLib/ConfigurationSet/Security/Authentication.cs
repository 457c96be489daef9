using System;
using System.Xml;
using System.Xml.Serialization;

using X = Obrefen.CWW.Discovery.ConfigSet;
using SecurityApps = Obrefen.CWW.CWWLib.ConfigurationSet.Security;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    [System.SerializableAttribute]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Authentication))]
    public class Authentication : AuthenticationBase
    {
        private X.SecurityService _SecurityService = null;

        //primary
        private AuthServer _PrimaryServer;

        //alternates
        private AuthServer _AlternateServer1;
        private AuthServer _AlternateServer2;
        private AuthServer _AlternateServer3;
        private AuthServer _AlternateServer4;
        private AuthServer _AlternateServer5;
        private AuthServer _AlternateServer6;
        private AuthServer _AlternateServer7;
        private AuthServer _AlternateServer8;

        private ServiceAccess _ServiceAccess;

        private ObrefenSecureAccess _ObrefenSecureAccess;

        private UserPermissions _UserPermissions;

        /// <summary>
        /// Primary Auth Server
        /// </summary>
        public AuthServer PrimaryServer
        {
            get
            {
                // Built on first read. A policy or virtual instance reads stored data, while a
                // printer instance reads the device's authentication services. The trailing number
                // (0 here, 1 to 8 for the alternates) selects the server slot.
                if (_PrimaryServer == null)
                {
                    if (!IsPrinter)
                    {
                        // A virtual instance with no stored id gets a new Guid here, so the server
                        // has a key before anything is saved.
                        if (_PrimaryServerID == Guid.Empty)
                            _PrimaryServerID = Guid.NewGuid();

                        // A positive PolicyID selects the policy-based constructor. Zero or a
                        // negative value falls back to the stored server id.
                        if (PolicyID > 0)
                            _PrimaryServer = new AuthServer(mCommunicationSystem, PolicyID, 0);
                        else
                            _PrimaryServer = new AuthServer(_PrimaryServerID, 0, mCommunicationSystem);
                    }
                    else
                    {
                        // Without a security service, the server is built from the communication
                        // system alone and gets no device values.
                        if (_SecurityService != null)
                            _PrimaryServer = new AuthServer(PrinterID, 0, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _PrimaryServer = new AuthServer(mCommunicationSystem);
                    }
                    // An empty authentication id leaves the server's EntityID as the constructor
                    // set it.
                    if (_AuthenticationID != Guid.Empty)
                        _PrimaryServer.EntityID = _AuthenticationID;
                }
                return _PrimaryServer;
            }
            set { _PrimaryServer = value; }
        }

        /// <summary>
        /// Auth Server 1
        /// </summary>
        public AuthServer AlternateServer1
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 1.
                if (_AlternateServer1 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer1ID == Guid.Empty)
                            _AlternateServer1ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer1 = new AuthServer(mCommunicationSystem, PolicyID, 1);
                        else
                            _AlternateServer1 = new AuthServer(_AlternateServer1ID, 1, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer1 = new AuthServer(PrinterID, 1, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer1 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer1.EntityID = _AuthenticationID;
                }
                return _AlternateServer1;
            }
            set { _AlternateServer1 = value; }
        }

        /// <summary>
        /// Auth Server 2
        /// </summary>
        public AuthServer AlternateServer2
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 2.
                if (_AlternateServer2 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer2ID == Guid.Empty)
                            _AlternateServer2ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer2 = new AuthServer(mCommunicationSystem, PolicyID, 2);
                        else
                            _AlternateServer2 = new AuthServer(_AlternateServer2ID, 2, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer2 = new AuthServer(PrinterID, 2, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer2 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer2.EntityID = _AuthenticationID;
                }
                return _AlternateServer2;
            }
            set { _AlternateServer2 = value; }
        }

        /// <summary>
        /// Auth Server 3
        /// </summary>
        public AuthServer AlternateServer3
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 3.
                if (_AlternateServer3 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer3ID == Guid.Empty)
                            _AlternateServer3ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer3 = new AuthServer(mCommunicationSystem, PolicyID, 3);
                        else
                            _AlternateServer3 = new AuthServer(_AlternateServer3ID, 3, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer3 = new AuthServer(PrinterID, 3, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer3 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer3.EntityID = _AuthenticationID;
                }
                return _AlternateServer3;
            }
            set { _AlternateServer3 = value; }
        }

        /// <summary>
        /// Auth Server 4
        /// </summary>
        public AuthServer AlternateServer4
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 4.
                if (_AlternateServer4 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer4ID == Guid.Empty)
                            _AlternateServer4ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer4 = new AuthServer(mCommunicationSystem, PolicyID, 4);
                        else
                            _AlternateServer4 = new AuthServer(_AlternateServer4ID, 4, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer4 = new AuthServer(PrinterID, 4, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer4 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer4.EntityID = _AuthenticationID;
                }
                return _AlternateServer4;
            }
            set { _AlternateServer4 = value; }
        }

        /// <summary>
        /// Auth Server 5
        /// </summary>
        public AuthServer AlternateServer5
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 5.
                if (_AlternateServer5 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer5ID == Guid.Empty)
                            _AlternateServer5ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer5 = new AuthServer(mCommunicationSystem, PolicyID, 5);
                        else
                            _AlternateServer5 = new AuthServer(_AlternateServer5ID, 5, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer5 = new AuthServer(PrinterID, 5, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer5 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer5.EntityID = _AuthenticationID;
                }
                return _AlternateServer5;
            }
            set { _AlternateServer5 = value; }
        }

        /// <summary>
        /// Auth Server 6
        /// </summary>
        public AuthServer AlternateServer6
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 6.
                if (_AlternateServer6 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer6ID == Guid.Empty)
                            _AlternateServer6ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer6 = new AuthServer(mCommunicationSystem, PolicyID, 6);
                        else
                            _AlternateServer6 = new AuthServer(_AlternateServer6ID, 6, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer6 = new AuthServer(PrinterID, 6, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer6 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer6.EntityID = _AuthenticationID;
                }
                return _AlternateServer6;
            }
            set { _AlternateServer6 = value; }
        }

        /// <summary>
        /// Auth Server 7
        /// </summary>
        public AuthServer AlternateServer7
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 7.
                if (_AlternateServer7 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer7ID == Guid.Empty)
                            _AlternateServer7ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer7 = new AuthServer(mCommunicationSystem, PolicyID, 7);
                        else
                            _AlternateServer7 = new AuthServer(_AlternateServer7ID, 7, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer7 = new AuthServer(PrinterID, 7, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer7 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer7.EntityID = _AuthenticationID;
                }
                return _AlternateServer7;
            }
            set { _AlternateServer7 = value; }
        }

        /// <summary>
        /// Auth Server 8
        /// </summary>
        public AuthServer AlternateServer8
        {
            get
            {
                // Same lazy pattern as PrimaryServer, for slot 8.
                if (_AlternateServer8 == null)
                {
                    if (!IsPrinter)
                    {
                        if (_AlternateServer8ID == Guid.Empty)
                            _AlternateServer8ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _AlternateServer8 = new AuthServer(mCommunicationSystem, PolicyID, 8);
                        else
                            _AlternateServer8 = new AuthServer(_AlternateServer8ID, 8, mCommunicationSystem);
                    }
                    else
                    {
                        if (_SecurityService != null)
                            _AlternateServer8 = new AuthServer(PrinterID, 8, _SecurityService.AuthenticationServices, mCommunicationSystem);
                        else
                            _AlternateServer8 = new AuthServer(mCommunicationSystem);
                    }
                    if (_AuthenticationID != Guid.Empty)
                        _AlternateServer8.EntityID = _AuthenticationID;
                }
                return _AlternateServer8;
            }
            set { _AlternateServer8 = value; }
        }

        /// <summary>
        /// Service Access Object
        /// </summary>
        public ServiceAccess ServiceAccess
        {
            get
            {
                // Lazy like the servers, but with no slot number and no EntityID assignment. A
                // printer instance does not use the security service here.
                if (_ServiceAccess == null)
                {
                    if (!IsPrinter)
                    {
                        if (_ServiceAccessID == Guid.Empty)
                            _ServiceAccessID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ServiceAccess = new ServiceAccess(mCommunicationSystem, PolicyID);
                        else
                            _ServiceAccess = new ServiceAccess(_ServiceAccessID, mCommunicationSystem);
                    }
                    else
                    {
                        _ServiceAccess = new ServiceAccess(PrinterID, mCommunicationSystem);
                    }
                }
                return _ServiceAccess;
            }
            set { _ServiceAccess = value; }
        }

        /// <summary>
        /// User Permission Object
        /// </summary>
        public UserPermissions UserPermissions
        {
            get
            {
                // Follows the same lazy pattern as ServiceAccess.
                if (_UserPermissions == null)
                {
                    if (!IsPrinter)
                    {
                        if (_UserPermissionsID == Guid.Empty)
                            _UserPermissionsID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _UserPermissions = new UserPermissions(mCommunicationSystem, PolicyID);
                        else
                            _UserPermissions = new UserPermissions(_UserPermissionsID, mCommunicationSystem);
                    }
                    else
                    {
                        _UserPermissions = new UserPermissions(PrinterID, mCommunicationSystem);
                    }
                }
                return _UserPermissions;
            }
            set { _UserPermissions = value; }
        }

        /// <summary>
        /// Obrefen Secure Access
        /// </summary>
        public ObrefenSecureAccess ObrefenSecureAccess
        {
            get
            {
                if (_ObrefenSecureAccess == null)
                {
                    // A virtual instance with no policy is keyed by _AuthenticationID rather than
                    // by its own generated id.
                    if (!IsPrinter)
                    {
                        if (_ObrefenSecureAccess == null)
                        {
                            if (PolicyID > 0)
                                _ObrefenSecureAccess = new ObrefenSecureAccess(mCommunicationSystem, PolicyID);
                            else
                                _ObrefenSecureAccess = new ObrefenSecureAccess(_AuthenticationID, mCommunicationSystem);
                        }
                    }
                    else
                    {
                        _ObrefenSecureAccess = new ObrefenSecureAccess(PrinterID, mCommunicationSystem);
                    }
                }
                return _ObrefenSecureAccess;
            }
            set { _ObrefenSecureAccess = value; }
        }

        /// <summary>
        /// Constructor used for virtual
        /// </summary>
        /// <param name="comm">Communication</param>
        public Authentication(X.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Load from printer
        /// </summary>
        /// <param name="printerID">Printer ID</param>
        /// <param name="securityService">Security Service</param>
        /// <param name="comm">Communication</param>
        public Authentication(long printerID, X.SecurityService securityService, X.CommunicationSystem comm)
        {
            // The communication system and printer id must be set before LoadFromDevice, which
            // reads device services.
            mCommunicationSystem = comm;
            PrinterID = printerID;
            _SecurityService = securityService;
            LoadFromDevice();
        }

        /// <summary>
        /// Constuctore for load
        /// </summary>
        /// <param name="authenticationID">authenticationID</param>
        /// <param name="comm">Communication</param>
        public Authentication(Guid authenticationID, X.CommunicationSystem comm)
        : base(authenticationID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Load from database
        /// </summary>
        /// <param name="policyId">policyId</param>
        /// <param name="comm">Communication</param>
        public Authentication(int policyId, X.CommunicationSystem comm)
        : base(policyId)
        {
            // This constructor does not store comm, so mCommunicationSystem stays whatever the
            // base sets.
            PolicyID = policyId;
        }

        /// <summary>
        /// Save method
        /// </summary>
        public override void Save()
        {
            // Reads IsChanged on the primary and all eight alternate fields directly, not through
            // their lazy getters, so each one must already have been built (by a getter, Copy or
            // LoadFromDevice) before Save runs. The single | operator is deliberate: every
            // IsChanged is read, with no short-circuit.
            _Changed = _Changed | _PrimaryServer.IsChanged | _AlternateServer1.IsChanged | _AlternateServer2.IsChanged
                | _AlternateServer3.IsChanged | _AlternateServer4.IsChanged | _AlternateServer5.IsChanged
                | _AlternateServer6.IsChanged | _AlternateServer7.IsChanged | _AlternateServer8.IsChanged;

            if (_Changed)
            {
                // The base settings are saved before the servers, and only when this object or any
                // server changed. Service access, secure access and user permissions are saved
                // further down whether or not anything here changed.
                base.Save();

                if (_PrimaryServer != null)
                    _PrimaryServer.Save();
                if (_AlternateServer1 != null)
                    _AlternateServer1.Save();
                if (_AlternateServer2 != null)
                    _AlternateServer2.Save();
                if (_AlternateServer3 != null)
                    _AlternateServer3.Save();
                if (_AlternateServer4 != null)
                    _AlternateServer4.Save();
                if (_AlternateServer5 != null)
                    _AlternateServer5.Save();
                if (_AlternateServer6 != null)
                    _AlternateServer6.Save();
                if (_AlternateServer7 != null)
                    _AlternateServer7.Save();
                if (_AlternateServer8 != null)
                    _AlternateServer8.Save();
            }

            // Device updates go out only for a printer-backed instance, and only after the local
            // saves above. _SecurityService is passed by ref, so the call can replace the instance
            // later getters read.
            if (IsPrinter && _Changed)
                ConfigSetApplyResult = SecurityApps.SecurityManager.AuthenticationUpdateDevice(this, ref _SecurityService, false, false);

            // These three children are saved only if a getter or setter already created them. A
            // child that was never touched is skipped, not built just to be saved.
            if (_ServiceAccess != null)
                _ServiceAccess.Save();

            if (_ObrefenSecureAccess != null)
                _ObrefenSecureAccess.Save();

            if (_UserPermissions != null)
                _UserPermissions.Save();
        }

        /// <summary>
        /// Copy method
        /// </summary>
        public override void Copy()
        {
            // Secure access is copied first and then linked to the freshly generated
            // AuthenticationID. Changing this order would leave it pointing at the old id.
            ObrefenSecureAccess.Copy();
            AuthenticationID = Guid.NewGuid();
            ObrefenSecureAccess.AuthenticationID = AuthenticationID;

            // Each Copy goes through the getter, so a server that was never loaded is created
            // before it is copied. The stored id is then re-read from the copy so that later loads
            // find the new record.
            PrimaryServer.Copy();
            _PrimaryServerID = _PrimaryServer.AuthServerID;
            AlternateServer1.Copy();
            _AlternateServer1ID = _AlternateServer1.AuthServerID;
            AlternateServer2.Copy();
            _AlternateServer2ID = _AlternateServer2.AuthServerID;
            AlternateServer3.Copy();
            _AlternateServer3ID = _AlternateServer3.AuthServerID;
            AlternateServer4.Copy();
            _AlternateServer4ID = _AlternateServer4.AuthServerID;
            AlternateServer5.Copy();
            _AlternateServer5ID = _AlternateServer5.AuthServerID;
            AlternateServer6.Copy();
            _AlternateServer6ID = _AlternateServer6.AuthServerID;
            AlternateServer7.Copy();
            _AlternateServer7ID = _AlternateServer7.AuthServerID;
            AlternateServer8.Copy();
            _AlternateServer8ID = _AlternateServer8.AuthServerID;

            ServiceAccess.Copy();
            _ServiceAccessID = _ServiceAccess.ServiceAccessID;

            UserPermissions.Copy();
            // This assigns through the UserPermissionsID property, while the other children write
            // their backing fields directly.
            UserPermissionsID = _UserPermissions.UserPermissionID;

            // The base copy runs last, after every child has taken its new id.
            base.Copy();
        }

        /// <summary>
        /// Load the values from the device and fill the local values with them
        /// </summary>
        protected override void LoadFromDevice()
        {
            // The service passed to the constructor is preferred, and the base service is used
            // only as a fallback. If both are null, nothing loads and every field keeps its
            // default.
            if (_SecurityService == null)
                _SecurityService = base.SecurityService;

            if (_SecurityService == null)
                return;

            #region NonMenuItem dependant items

            // The whole block depends on non-auth service access being supported. When it is not,
            // none of these fields are read, although the auth type and proximity card values
            // below still are.
            if (_SecurityService.AuthenticationServices.NonAuthServiceAccessService.IsSupported)
            {
                // Each pair works the same way: the Enabled flag records device support, and the
                // Value is read only when it is supported. An unsupported value keeps its earlier
                // or default content.
                _DeviceInterfaceAuthEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.AuthenticationMethodIsSupported; ;
                if (_DeviceInterfaceAuthEnabled)
                    _DeviceInterfaceAuthValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.AuthenticationMethod;

                _AlternateAuthEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.AlternateAuthenticationIsSupported; ;
                if (_AlternateAuthEnabled)
                    _AlternateAuthValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.AlternateAuthentication;

                _AutoPopulateIdPLoginEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.AutoPopulateIdPLoginIsSupported; ;
                if (_AutoPopulateIdPLoginEnabled)
                    _AutoPopulateIdPLoginValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.AutoPopulateIdPLogin;

                _AlertWalkupUserCardReaderEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.AlertWalkupUserCardReaderIsSupported; ;
                if (_AlertWalkupUserCardReaderEnabled)
                    _AlertWalkupUserCardReaderValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.AlertWalkupUserCardReader;

                _WebInterfaceAuthEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.WebUIAuthenticationMethodIsSupported; ;
                if (_WebInterfaceAuthEnabled)
                    _WebInterfaceAuthValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.WebUIAuthenticationMethod;

                _AuthorizationEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.ToolAutherizationMethodIsSupported; ;
                if (_AuthorizationEnabled)
                    _AuthorizationValue = (int)_SecurityService.AuthenticationServices.AuthAccessMethodService.ToolAutherizationMethod;

                _PersonalizationEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.PersonalizedTouchUIIsSupported; ;
                if (_PersonalizationEnabled)
                    _PersonalizationValue = _SecurityService.AuthenticationServices.AuthAccessMethodService.PersonalizedTouchUI;

                _USBCardReaderDetectionEnabled = _SecurityService.AuthenticationServices.AuthAccessMethodService.USBCardReaderDetectionPolicyIsSupported; ;
                if (_USBCardReaderDetectionEnabled)
                    _USBCardReaderDetectionValue = _SecurityService.AuthenticationServices.AuthAccessMethodService.USBCardReaderDetectionPolicy;

                _WindowsTitleEnabled = _SecurityService.AuthenticationServices.DeviceInstructionalBlockingConfService.WindowTitleIsSupported; ;
                if (_WindowsTitleEnabled)
                    _WindowsTitleValue = _SecurityService.AuthenticationServices.DeviceInstructionalBlockingConfService.WindowTitle;

                _InstructionalTextEnabled = _SecurityService.AuthenticationServices.DeviceInstructionalBlockingConfService.InstructionalTextIsSupported; ;
                if (_InstructionalTextEnabled)
                    _InstructionalTextValue = _SecurityService.AuthenticationServices.DeviceInstructionalBlockingConfService.InstructionalText;

                _CopyEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.CopyIsSupported; ;
                if (_CopyEnabled)
                    _CopyValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.Copy;

                _NetworkScanningEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.ScanToFileIsSupported; ;
                if (_NetworkScanningEnabled)
                    _NetworkScanningValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.ScanToFile;

                _EmailEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.ScanToEmailIsSupported; ;
                if (_EmailEnabled)
                    _EmailValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.ScanToEmail;

                _InternetFaxEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.InternetFaxIsSupported; ;
                if (_InternetFaxEnabled)
                    _InternetFaxValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.InternetFax;

                _EmbeddedFaxEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.EmbeddedFaxIsSupported; ;
                if (_EmbeddedFaxEnabled)
                    _EmbeddedFaxValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.EmbeddedFax;

                _SaveJobReprintEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.CPSRStoreIsSupported; ;
                if (_SaveJobReprintEnabled)
                    _SaveJobReprintValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.CPSRStore;

                _ReprintSavedJobsEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.CPSRReprintIsSupported; ;
                if (_ReprintSavedJobsEnabled)
                    _ReprintSavedJobsValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.CPSRReprint;

                _CustomServicesEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.CustomUIIsSupported; ;
                if (_CustomServicesEnabled)
                    _CustomServicesValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.CustomUI;

                _IDCardCopyEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.IDCardCopyIsSupported; ;
                if (_IDCardCopyEnabled)
                    _IDCardCopyValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.IDCardCopy;

                _ServicesPathwayEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.ServiceStateIsSupported; ;
                if (_ServicesPathwayEnabled)
                    _ServicesPathwayValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.ServiceState;

                _JobStatusPathwayEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.JobStatusIsSupported; ;
                if (_JobStatusPathwayEnabled)
                    _JobStatusPathwayValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.JobStatus;

                _MachineStatusPathwayEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.MachineStatusIsSupported; ;
                if (_MachineStatusPathwayEnabled)
                    _MachineStatusPathwayValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.MachineStatus;

                _ColorCopyEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.ColorCopyIsSupported; ;
                if (_ColorCopyEnabled)
                    _ColorCopyValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.ColorCopy;

                _LocalUIToolsAndCWISPropsEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.LocalUIToolsAndCWISPropsIsSupported; ;
                if (_LocalUIToolsAndCWISPropsEnabled)
                    _LocalUIToolsAndCWISPropsValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.LocalUIToolsAndCWISProps;

                _SecurityPresetEnabled = _SecurityService.AuthenticationServices.NonAuthServiceAccessService.SecurityPresetIsSupported; ;
                if (_SecurityPresetEnabled)
                    _SecurityPresetValue = (int)_SecurityService.AuthenticationServices.NonAuthServiceAccessService.SecurityPreset;

                _ALWorkFlowsSettingsEnabled = _SecurityService.Personalizationservice.AllowPersonalWorkflowIsSupported; ;
                if (_ALWorkFlowsSettingsEnabled)
                    _ALWorkFlowsSettingsValue = _SecurityService.Personalizationservice.AllowPersonalWorkflow;

                _ALSuggestionsForUserEnabled = _SecurityService.Personalizationservice.MakePersSuggestionIsSupported; ;
                if (_ALSuggestionsForUserEnabled)
                    _ALSuggestionsForUserValue = _SecurityService.Personalizationservice.MakePersSuggestion;

                _ALWalkupScreenEnabled = _SecurityService.Personalizationservice.WalkupPathwayIsSupported; ;
                if (_ALWalkupScreenEnabled)
                    _ALWalkupScreenValue = _SecurityService.Personalizationservice.WalkupPathway;

                _ALOriginalsDetectedEnabled = _SecurityService.Personalizationservice.OriginalsDetectedIsSupported; ;
                if (_ALOriginalsDetectedEnabled)
                    _ALOriginalsDetectedValue = _SecurityService.Personalizationservice.OriginalsDetected;

                _ALEmailAndScanDefaultEnabled = _SecurityService.Personalizationservice.EmailScanDefaultsIsSupported;
                if (_ALEmailAndScanDefaultEnabled)
                    _ALEmailAndScanDefaultValue = _SecurityService.Personalizationservice.EmailScanDefaults;
                #endregion

            }

            // These three reads are outside the support check above, so they run for every device
            // that has a security service.
            _AuthTypeEnabled = _SecurityService.AuthenticationServices.NetworkAuthenticationServerTypeIsSupported;
            if (_AuthTypeEnabled)
                _AuthType = (int)_SecurityService.AuthenticationServices.NetworkAuthenticationServerType;

            _ProximityCardServerAuthEnabled = _SecurityService.ProximityCardLDAPAuthService.IsProximityCardLDAPAuthSupported;
            // Maps the tri-state to a bool. Only the enabled state gives true, and every other
            // state gives false.
            if (_ProximityCardServerAuthEnabled)
                _ProximityCardServerAuthValue = (_SecurityService.ProximityCardLDAPAuthService.ProximityCardServerAuth == X.TRiState1.TRiState1_ENABLED) ? true : false;

            _ProximityCardLDAPAttributeEnabled = _SecurityService.ProximityCardLDAPAuthService.IsProximityLDAPAttributeSupported;
            if (_ProximityCardLDAPAttributeEnabled)
                _ProximityCardLDAPAttributeValue = _SecurityService.ProximityCardLDAPAuthService.ProximityLDAPAttribute;
        }
    } // end Authentication
} //end namespace
