using System;
using System.Data.Linq.Mapping;
using System.Transactions;
using SqlServerCe = System.Data.SqlServerCe;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Scan-to-file configuration holding the default repository, five numbered repositories, the
    /// template pool, the default validation server and five numbered validation servers. Every
    /// share is created lazily by its property getter, so a share field stays null until it is
    /// first read.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ScanToFile))]
    public class ScanToFile : ScanToFileBase
    {
        #region Private Fields

        private ScanServiceServices _ScanServiceServices;
        private FileShare _DefaultRepository;
        private FileShare _Repository1;
        private FileShare _Repository2;
        private FileShare _Repository3;
        private FileShare _Repository4;
        private FileShare _Repository5;
        private FileShare _TemplatePool;
        private FileShare _DefaultValidationServer;
        private FileShare _ValidationServer1;
        private FileShare _ValidationServer2;
        private FileShare _ValidationServer3;
        private FileShare _ValidationServer4;
        private FileShare _ValidationServer5;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Built on first read, in one of three ways. For a printer it is read through
        /// ScanServiceServices. For a policy with PolicyID above zero it is keyed by the policy.
        /// Otherwise it is keyed by its own share ID. Both index arguments are -1 because the pool
        /// is neither a numbered repository nor a validation server.
        /// </summary>
        public FileShare TemplatePool
        {
            get
            {
                if (_TemplatePool == null)
                {
                    if (IsPrinter == false)
                    {
                        // The ID is made non-empty before any share is built, so Copy and later
                        // saves always have a stored ID to read or replace.
                        if (_TemplatePoolID == Guid.Empty)
                            _TemplatePoolID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _TemplatePool = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileTemplatePool, -1, -1);
                        else
                            _TemplatePool = new FileShare(_TemplatePoolID, FileShareType.ScanToFileTemplatePool, mCommunicationSystem);

                        // Links the share to this configuration only once the configuration has an
                        // ID. A new unsaved configuration leaves EntityID as the share set it.
                        if (_ScanToFileID != Guid.Empty)
                            _TemplatePool.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _TemplatePool = new FileShare(PrinterID, FileShareType.ScanToFileTemplatePool, -1, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _TemplatePool;
            }
            set
            {
                _TemplatePool = value;
            }
        }

        /// <summary>
        /// Repository index 0 is the default repository. The validation-server index is -1 because
        /// this is not a validation server. Repository1 to Repository5 use indexes 1 to 5 in the
        /// same position.
        /// </summary>
        public FileShare DefaultRepository
        {
            get
            {
                if (_DefaultRepository == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_DefaultRepoID == Guid.Empty)
                            _DefaultRepoID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _DefaultRepository = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 0, -1);
                        else
                            _DefaultRepository = new FileShare(_DefaultRepoID, FileShareType.ScanToFileRepository, 0, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _DefaultRepository.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _DefaultRepository = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 0, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _DefaultRepository;
            }
            set
            {
                _DefaultRepository = value;
            }
        }

        public FileShare Repository1
        {
            get
            {
                if (_Repository1 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_RepoID1 == Guid.Empty)
                            _RepoID1 = Guid.NewGuid();

                        if (PolicyID > 0)
                            _Repository1 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 1, -1);
                        else
                            _Repository1 = new FileShare(_RepoID1, FileShareType.ScanToFileRepository, 1, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _Repository1.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _Repository1 = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 1, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _Repository1;
            }
            set
            {
                _Repository1 = value;
            }
        }

        public FileShare Repository2
        {
            get
            {
                if (_Repository2 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_RepoID2 == Guid.Empty)
                            _RepoID2 = Guid.NewGuid();

                        if (PolicyID > 0)
                            _Repository2 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 2, -1);
                        else
                            _Repository2 = new FileShare(_RepoID2, FileShareType.ScanToFileRepository, 2, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _Repository2.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _Repository2 = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 2, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _Repository2;
            }
            set
            {
                _Repository2 = value;
            }
        }

        public FileShare Repository3
        {
            get
            {
                if (_Repository3 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_RepoID3 == Guid.Empty)
                            _RepoID3 = Guid.NewGuid();

                        if (PolicyID > 0)
                            _Repository3 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 3, -1);
                        else
                            _Repository3 = new FileShare(_RepoID3, FileShareType.ScanToFileRepository, 3, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _Repository3.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _Repository3 = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 3, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _Repository3;
            }
            set
            {
                _Repository3 = value;
            }
        }

        public FileShare Repository4
        {
            get
            {
                if (_Repository4 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_RepoID4 == Guid.Empty)
                            _RepoID4 = Guid.NewGuid();

                        if (PolicyID > 0)
                            _Repository4 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 4, -1);
                        else
                            _Repository4 = new FileShare(_RepoID4, FileShareType.ScanToFileRepository, 4, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _Repository4.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _Repository4 = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 4, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _Repository4;
            }
            set
            {
                _Repository4 = value;
            }
        }

        public FileShare Repository5
        {
            get
            {
                if (_Repository5 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_RepoID5 == Guid.Empty)
                            _RepoID5 = Guid.NewGuid();

                        if (PolicyID > 0)
                            _Repository5 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileRepository, 5, -1);
                        else
                            _Repository5 = new FileShare(_RepoID5, FileShareType.ScanToFileRepository, 5, -1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _Repository5.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _Repository5 = new FileShare(PrinterID, FileShareType.ScanToFileRepository, 5, -1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _Repository5;
            }
            set
            {
                _Repository5 = value;
            }
        }

        /// <summary>
        /// Validation-server index 0 is the default server. The repository index is -1 because this
        /// is not a repository. ValidationServer1 to ValidationServer5 use indexes 1 to 5 in the
        /// same position.
        /// </summary>
        public FileShare DefaultValidationServer
        {
            get
            {
                if (_DefaultValidationServer == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_DefaultValidationServerID == Guid.Empty)
                            _DefaultValidationServerID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _DefaultValidationServer = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 0);
                        else
                            _DefaultValidationServer = new FileShare(_DefaultValidationServerID, FileShareType.ScanToFileValidationServer, -1, 0, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _DefaultValidationServer.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _DefaultValidationServer = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 0, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _DefaultValidationServer;
            }
            set
            {
                _DefaultValidationServer = value;
            }
        }

        public FileShare ValidationServer1
        {
            get
            {
                if (_ValidationServer1 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ValidationServer1ID == Guid.Empty)
                            _ValidationServer1ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ValidationServer1 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 1);
                        else
                            _ValidationServer1 = new FileShare(_ValidationServer1ID, FileShareType.ScanToFileValidationServer, -1, 1, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _ValidationServer1.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _ValidationServer1 = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 1, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _ValidationServer1;
            }
            set
            {
                _ValidationServer1 = value;
            }
        }

        public FileShare ValidationServer2
        {
            get
            {
                if (_ValidationServer2 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ValidationServer2ID == Guid.Empty)
                            _ValidationServer2ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ValidationServer2 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 2);
                        else
                            _ValidationServer2 = new FileShare(_ValidationServer2ID, FileShareType.ScanToFileValidationServer, -1, 2, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _ValidationServer2.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _ValidationServer2 = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 2, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _ValidationServer2;
            }
            set
            {
                _ValidationServer2 = value;
            }
        }

        public FileShare ValidationServer3
        {
            get
            {
                if (_ValidationServer3 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ValidationServer3ID == Guid.Empty)
                            _ValidationServer3ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ValidationServer3 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 3);
                        else
                            _ValidationServer3 = new FileShare(_ValidationServer3ID, FileShareType.ScanToFileValidationServer, -1, 3, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _ValidationServer3.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _ValidationServer3 = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 3, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _ValidationServer3;
            }
            set
            {
                _ValidationServer3 = value;
            }
        }

        public FileShare ValidationServer4
        {
            get
            {
                if (_ValidationServer4 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ValidationServer4ID == Guid.Empty)
                            _ValidationServer4ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ValidationServer4 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 4);
                        else
                            _ValidationServer4 = new FileShare(_ValidationServer4ID, FileShareType.ScanToFileValidationServer, -1, 4, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _ValidationServer4.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _ValidationServer4 = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 4, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _ValidationServer4;
            }
            set
            {
                _ValidationServer4 = value;
            }
        }

        public FileShare ValidationServer5
        {
            get
            {
                if (_ValidationServer5 == null)
                {
                    if (IsPrinter == false)
                    {
                        if (_ValidationServer5ID == Guid.Empty)
                            _ValidationServer5ID = Guid.NewGuid();

                        if (PolicyID > 0)
                            _ValidationServer5 = new FileShare(mCommunicationSystem, PolicyID, FileShareType.ScanToFileValidationServer, -1, 5);
                        else
                            _ValidationServer5 = new FileShare(_ValidationServer5ID, FileShareType.ScanToFileValidationServer, -1, 5, mCommunicationSystem);

                        if (_ScanToFileID != Guid.Empty)
                            _ValidationServer5.EntityID = ScanToFileID;
                    }
                    else
                    {
                        _ValidationServer5 = new FileShare(PrinterID, FileShareType.ScanToFileValidationServer, -1, 5, ScanServiceServices, mCommunicationSystem);
                    } //if
                } //if

                return _ValidationServer5;
            }
            set
            {
                _ValidationServer5 = value;
            }
        }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Empty configuration bound to the communication system. Shares are created on demand with
        /// new IDs.
        /// </summary>
        public ScanToFile(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Printer-side configuration. PrinterID and ScanServiceServices must be set before
        /// LoadFromDevice, because that method reads every setting through them. It returns early
        /// if the services are null.
        /// </summary>
        public ScanToFile(long printerID, ScanServiceServices scanserviceServices, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            ScanServiceServices = scanserviceServices;
            LoadFromDevice();
        }

        /// <summary>
        /// Loads an existing configuration by its ID. The share getters then attach shares to this
        /// ID through EntityID.
        /// </summary>
        public ScanToFile(Guid scanToFileID, CommunicationSystem comm)
            : base(scanToFileID)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Policy-bound configuration. A PolicyID above zero makes each share getter key its share
        /// by the policy.
        /// </summary>
        public ScanToFile(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// _Changed is set before base.Save so the base save treats the configuration as modified.
        /// It then saves only shares already held in fields. Going through the fields, not the
        /// properties, means a save never creates shares that were never read.
        /// </summary>
        public override void Save()
        {
            _Changed = true;
            base.Save();

            // A null field means the share was never read or assigned, so there is nothing to
            // persist for it.
            if (_DefaultRepository != null)
                _DefaultRepository.Save();
            if (_Repository1 != null)
                _Repository1.Save();
            if (_Repository2 != null)
                _Repository2.Save();
            if (_Repository3 != null)
                _Repository3.Save();
            if (_Repository4 != null)
                _Repository4.Save();
            if (_Repository5 != null)
                _Repository5.Save();
            if (_DefaultValidationServer != null)
                _DefaultValidationServer.Save();
            if (_ValidationServer1 != null)
                _ValidationServer1.Save();
            if (_ValidationServer2 != null)
                _ValidationServer2.Save();
            if (_ValidationServer3 != null)
                _ValidationServer3.Save();
            if (_ValidationServer4 != null)
                _ValidationServer4.Save();
            if (_ValidationServer5 != null)
                _ValidationServer5.Save();

            // The template pool is saved after all repositories and validation servers.
            if (_TemplatePool != null)
                _TemplatePool.Save();
        }

        /// <summary>
        /// Gives the configuration a new ID first, so the share copies and base.Copy work under the
        /// new identity. Each share is reached through its property, so shares never read before
        /// are created now and copied as well.
        /// </summary>
        public override void Copy()
        {
            ScanToFileID = Guid.NewGuid();

            DefaultRepository.Copy();
            // After Copy the share carries its new FileShareID. Storing it here keeps the
            // configuration's ID field pointing at the copy, not the source share. The same
            // pattern repeats for every share below.
            _DefaultRepoID = _DefaultRepository.FileShareID;
            Repository1.Copy();
            _RepoID1 = _Repository1.FileShareID;
            Repository2.Copy();
            _RepoID2 = _Repository2.FileShareID;
            Repository3.Copy();
            _RepoID3 = _Repository3.FileShareID;
            Repository4.Copy();
            _RepoID4 = _Repository4.FileShareID;
            Repository5.Copy();
            _RepoID5 = _Repository5.FileShareID;

            TemplatePool.Copy();
            _TemplatePoolID = _TemplatePool.FileShareID;

            DefaultValidationServer.Copy();
            _DefaultValidationServerID = _DefaultValidationServer.FileShareID;
            ValidationServer1.Copy();
            _ValidationServer1ID = _ValidationServer1.FileShareID;
            ValidationServer2.Copy();
            _ValidationServer2ID = _ValidationServer2.FileShareID;
            ValidationServer3.Copy();
            _ValidationServer3ID = _ValidationServer3.FileShareID;
            ValidationServer4.Copy();
            _ValidationServer4ID = _ValidationServer4.FileShareID;
            ValidationServer5.Copy();
            _ValidationServer5ID = _ValidationServer5.FileShareID;

            // The base copy runs last, after every share ID field has been replaced.
            base.Copy();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The field is filled from the property because the update call takes it by ref. A ref
        /// argument must be a field or variable, not a property. The manager may then replace the
        /// instance, and the new one stays in the field.
        /// </summary>
        protected override void SaveToDevice()
        {
            if (_ScanServiceServices == null)
                _ScanServiceServices = ScanServiceServices;

            ConfigSetApplyResult = ScanServiceManager.ScanToFileUpdateDevice(this, ref _ScanServiceServices, false, false);
        }

        /// <summary>
        /// Reads the printer's current scan-to-file settings. Each value is read only when its
        /// IsSupported flag is true. An unsupported setting leaves both its Enabled and Value
        /// fields at whatever they held before. With no ScanServiceServices nothing is read.
        /// </summary>
        private void LoadFromDevice()
        {
            if (ScanServiceServices == null)
                return;

            if(ScanServiceServices.S2FGeneralSettingsService.DefaultTemplateDisplayIsSupported)
            {
                // Inside this block the flag is already true, so Enabled becomes true and the
                // value is always read. The same holds for the other blocks guarded by their own
                // IsSupported flag.
                _DefaultTemplateDisplayEnabled = ScanServiceServices.S2FGeneralSettingsService.DefaultTemplateDisplayIsSupported;
                if (_DefaultTemplateDisplayEnabled)
                    _DefaultTemplateDisplayValue = (int)ScanServiceServices.S2FGeneralSettingsService.DefaultTemplateDisplay;
            }
            if(ScanServiceServices.S2FGeneralSettingsService.TemplateSelectionIsSupported)
            {
                _DefaultTemplateSelectionEnabled = ScanServiceServices.S2FGeneralSettingsService.TemplateSelectionIsSupported;
                if (_DefaultTemplateSelectionEnabled)
                    _DefaultTemplateSelectionValue = (int)ScanServiceServices.S2FGeneralSettingsService.TemplateSelection;
            }
            // The enabled flag and value come from the template pool service, while the guard is
            // the default repository's flag. Both must be true for the value to be read.
            if (ScanServiceServices.RepositoryServices.DefaultRepository.LoginCredentialSourceIsSupported)
            {
                _LoginSourceEnabled = ScanServiceServices.TemplatePoolService.DistributionLoginCredentialSourceIsSupported;
                if (_LoginSourceEnabled) _LoginSourceValue = (int)ScanServiceServices.TemplatePoolService.DistributionLoginCredentialSource;
            }
            // One device setting fills two flags, domain and user name. Both Enabled flags follow
            // the single JobLogInformation support flag.
            if (ScanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsSupported)
            {
                _JobLogDomainEnabled = ScanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsSupported;
                if (_JobLogDomainEnabled)
                    _JobLogUserNameEnabled = ScanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsSupported;
                if (ScanServiceServices.RepositoryServices.DefaultRepository.JobLogInformationIsSupported)
                {
                    // The enum is split into two booleans. For example, DomainOnly gives domain
                    // true and user name false. An unlisted value leaves both booleans unchanged.
                    switch (ScanServiceServices.RepositoryServices.DefaultRepository.JobLogInformation)
                    {
                        case JobLogInformation.DomainAndUser:
                            _JobLogDomainValue = true;
                            _JobLogUserNameValue = true;
                            break;
                        case JobLogInformation.DomainOnly:
                            _JobLogDomainValue = true;
                            _JobLogUserNameValue = false;
                            break;
                        case JobLogInformation.UserOnly:
                            _JobLogDomainValue = false;
                            _JobLogUserNameValue = true;
                            break;
                        case JobLogInformation.NoInfo:
                            _JobLogDomainValue = false;
                            _JobLogUserNameValue = false;
                            break;
                        default:
                            break;
                    }
                }
            }
            if (ScanServiceServices.RepositoryServices.DefaultRepository.JobConfirmationSheetIsSupported)
            {
                _JobConfirmationSheetEnabled = ScanServiceServices.RepositoryServices.DefaultRepository.JobConfirmationSheetIsSupported;
                if (_JobConfirmationSheetEnabled)
                    _JobConfirmationSheetValue = (int)ScanServiceServices.RepositoryServices.DefaultRepository.JobConfirmationSheet;
            }
          
            // Unlike the blocks above, Enabled is assigned even when unsupported, so an
            // unsupported printer resets it to false. The compression settings below follow the
            // same pattern.
            _AllowManualEntryOfDestEnabled = ScanServiceServices.S2FGeneralSettingsService.ManualEntryOfFileDestIsSupported;
            if (_AllowManualEntryOfDestEnabled)
                _AllowManualEntryOfDestValue = ScanServiceServices.S2FGeneralSettingsService.ManualEntryOfFileDest;

            // this is a hardcoded number of repos and dest, beacause there is no other traceability with number of repos respectively are supported by printer
            _RepoCnt = 4;
            // Fixed counts set on every device load, not read from the printer.
            _ValidationServerCnt = 6;

            // The device reports these encodings as numbers. Only 1 maps to true, so any other
            // value, 0 or not, becomes false.
            _ArithmeticEncodingEnabled = ScanServiceServices.ScanToCompressionService.ArithmeticEncodingIsSupported;
            if (_ArithmeticEncodingEnabled)
                _ArithmeticEncodingValue = ScanServiceServices.ScanToCompressionService.ArithmeticEncoding == 1;
            _HuffmanEncodingEnabled = ScanServiceServices.ScanToCompressionService.HuffmanEncodigIsSupported;
            if (_HuffmanEncodingEnabled)
                _HuffmanEncodingValue = ScanServiceServices.ScanToCompressionService.HuffmanEncoding == 1;
            _MRCCompressionEnabled = ScanServiceServices.ScanToCompressionService.MRCCompressionEnabledIsSupported;
            if (_MRCCompressionEnabled)
                _MRCCompressionValue = ScanServiceServices.ScanToCompressionService.MRCCompressionEnabled;
            _MRCCompressionFormatEnabled = ScanServiceServices.ScanToCompressionService.MRCCompressionFormatIsSupported;
            if (_MRCCompressionFormatEnabled)
                _MRCCompressionFormatValue = (int)ScanServiceServices.ScanToCompressionService.MRCCompressionFormat;
            // The JBIG2 values come from the scan-to-file compression service. The plain
            // arithmetic and Huffman values above come from the general scan compression service,
            // and the two sources are kept in separate fields.
            _JBIG2ArithmeticEncodingEnabled = ScanServiceServices.ScanToFileCompressionService.ArithmeticEncodingIsSupported;
            if (_JBIG2ArithmeticEncodingEnabled)
                _JBIG2ArithmeticEncodingValue = ScanServiceServices.ScanToFileCompressionService.ArithmeticEncoding == 1;
            _JBIG2HuffmanEncodingEnabled = ScanServiceServices.ScanToFileCompressionService.HuffmanEncodigIsSupported;
            if (_JBIG2HuffmanEncodingEnabled)
                _JBIG2HuffmanEncodingValue = ScanServiceServices.ScanToFileCompressionService.HuffmanEncoding == 1;

        }
        #endregion Private Methods
    }
}
