using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Groups the scan service parts, each built lazily from a policy, a stored scan service or a
    /// live printer, and saves or copies them as one set.
    /// </summary>
    public class SmartScanServiceConfigSet : SmartScanServiceConfigSetBase
    {
        #region Private Data Member
        private EmbeddedFax _EmbeddedFax;
        private InternetFax _InternetFax;
        private ScanTemplate _ScanTemplate;
        private ScanToEmail _ScanToEmail;
        private ScanToFax _ScanToFax;
        private ScanToFile _ScanToFile;
        private ScanToHome _ScanToHome;
        private ScanToMailbox _ScanToMailbox;
        private ScanToUSBBase _ScanToUSB;
        private ScanDefaultsBase _ScanDefaultsBase;
        #endregion

        #region Public Properties
        public EmbeddedFax EmbeddedFax
        {
            get
            {
                // Built on first read and cached; assigning null makes the next read rebuild it. A
                // positive PolicyID means policy data; otherwise the part is keyed by its own
                // Guid, which is created here if empty so the new object and later Save use the
                // same ID. On a printer the part is read from the device by PrinterID.
                if (_EmbeddedFax == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._EmbeddedFaxID == System.Guid.Empty)
                            this._EmbeddedFaxID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._EmbeddedFax = new EmbeddedFax(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._EmbeddedFax = new EmbeddedFax(this._EmbeddedFaxID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._EmbeddedFax =
                            new EmbeddedFax(this.PrinterID, this.mCommunicationSystem);
                    }
                }
                return (_EmbeddedFax);
            }

            set
            {
                _EmbeddedFax = value;
            }
        }

        public InternetFax InternetFax
        {
            get
            {
                if (_InternetFax == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._InternetFaxID == System.Guid.Empty)
                            this._InternetFaxID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._InternetFax = new InternetFax(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._InternetFax = new InternetFax(this._InternetFaxID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._InternetFax =
                            new InternetFax(this.PrinterID, this.mCommunicationSystem);
                    }
                }
                return (this._InternetFax);
            }

            set
            {
                this._InternetFax = value;
            }
        }

        public ScanTemplate ScanTemplate
        {
            get
            {
                if (_ScanTemplate == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanTemplateID == System.Guid.Empty)
                            this._ScanTemplateID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanTemplate = new ScanTemplate(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanTemplate = new ScanTemplate(this._ScanTemplateID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._ScanTemplate =
                            new ScanTemplate(this.PrinterID, this.mCommunicationSystem);
                    }
                }
                return (this._ScanTemplate);
            }

            set
            {
                this._ScanTemplate = value;
            }
        }

        public ScanToEmail ScanToEmail
        {
            get
            {
                if (_ScanToEmail == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanToEmailID == System.Guid.Empty)
                            this._ScanToEmailID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanToEmail = new ScanToEmail(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanToEmail = new ScanToEmail(this._ScanToEmailID, this.mCommunicationSystem);
                    }
                    else
                    {
                        // On a printer this part also takes ScanServiceServices; EmbeddedFax,
                        // InternetFax and ScanTemplate are built without it.
                        this._ScanToEmail =
                            new ScanToEmail(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToEmail);

            }

            set
            {
                this._ScanToEmail = value;
            }
        }

        public ScanToFax ScanToFax
        {
            get
            {
                if (_ScanToFax == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanToFaxID == System.Guid.Empty)
                            this._ScanToFaxID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanToFax = new ScanToFax(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanToFax = new ScanToFax(this._ScanToFaxID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._ScanToFax =
                            new ScanToFax(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToFax);
            }

            set
            {
                this._ScanToFax = value;
            }
        }

        public ScanToFile ScanToFile
        {
            get
            {
                if (_ScanToFile == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanToFileID == System.Guid.Empty)
                            this._ScanToFileID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanToFile = new ScanToFile(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanToFile = new ScanToFile(this._ScanToFileID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._ScanToFile =
                            new ScanToFile(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToFile);
            }

            set
            {
                this._ScanToFile = value;
            }
        }

        public ScanToHome ScanToHome
        {
            get
            {
                if (_ScanToHome == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanToHomeID == System.Guid.Empty)
                            this._ScanToHomeID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanToHome = new ScanToHome(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanToHome = new ScanToHome(this._ScanToHomeID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._ScanToHome =
                            new ScanToHome(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToHome);
            }

            set
            {
                this._ScanToHome = value;
            }
        }

        public ScanToMailbox ScanToMailbox
        {
            get
            {
                if (_ScanToMailbox == null)
                {
                    if (!this.IsPrinter)
                    {
                        if (this._ScanToMailboxID == System.Guid.Empty)
                            this._ScanToMailboxID = System.Guid.NewGuid();
                        if (this.PolicyID > 0)
                            this._ScanToMailbox = new ScanToMailbox(this.mCommunicationSystem, this.PolicyID);
                        else
                            this._ScanToMailbox = new ScanToMailbox(this._ScanToMailboxID, this.mCommunicationSystem);
                    }
                    else
                    {
                        this._ScanToMailbox =
                            new ScanToMailbox(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToMailbox);
            }

            set
            {
                this._ScanToMailbox = value;
            }
        }

        public ScanToUSBBase ScanToUSB
        {
            get
            {
                if (_ScanToUSB == null)
                {
                    if (!this.IsPrinter)
                    {
                        // USB settings come from a lookup by policy or by service instead of a
                        // constructor. When the lookup yields a new record, it gets its own ID
                        // here so Save and Copy see a non-empty ID.
                        if (this.PolicyID > 0)
                            this._ScanToUSB = ScanToUSBBase.GetByScanPolicyID(this.PolicyID);
                        else
                            this._ScanToUSB = ScanToUSBBase.GetByScanServiceID(this.ScanServiceID);

                        if (this._ScanToUSB.IsNew)
                            this._ScanToUSB.ScanToUsbID = System.Guid.NewGuid();
                    }
                    else
                    {
                        this._ScanToUSB =
                            new ScanToUSB(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanToUSB);
            }

            set
            {
                this._ScanToUSB = value;
            }
        }

        public ScanDefaultsBase ScanDefaults
        {
            get
            {
                if (this._ScanDefaultsBase == null)
                {
                    if (!this.IsPrinter)
                    {
                        // Same pattern as ScanToUSB: look up by policy when PolicyID is positive,
                        // otherwise by scan service, and give a new record an ID.
                        if (this.PolicyID > 0)
                            this._ScanDefaultsBase = ScanDefaultsBase.GetScanDefaultsByPolicyID(this.PolicyID);
                        else
                            this._ScanDefaultsBase = ScanDefaultsBase.GetByScanServiceID(this.ScanServiceID);

                        if (this._ScanDefaultsBase.IsNew)
                            this._ScanDefaultsBase.ScanDefaultsID = System.Guid.NewGuid();
                    }
                    else
                    {
                        this._ScanDefaultsBase =
                            new ScanDefaults(this.PrinterID, this.ScanServiceServices, this.mCommunicationSystem);
                    }
                }
                return (this._ScanDefaultsBase);
            }

            set
            {
                _ScanDefaultsBase = value;
            }
        }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Sets no ID; parts are built by their own Guids unless an ID is set later.
        /// </summary>
        public SmartScanServiceConfigSet(CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
        }

        /// <summary>
        /// For a stored scan service; parts are keyed by their own Guids.
        /// </summary>
        public SmartScanServiceConfigSet(System.Guid scanServiceID, CommunicationSystem comm)
            : base(scanServiceID)
        {
            this.mCommunicationSystem = comm;
        }

        /// <summary>
        /// For a stored policy; the getters use the policy source when PolicyID is positive.
        /// </summary>
        public SmartScanServiceConfigSet(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            this.mCommunicationSystem = comm;
        }

        /// <summary>
        /// Reads the device at once, so building this object needs a working CommunicationSystem
        /// and a reachable printer.
        /// </summary>
        public SmartScanServiceConfigSet(long printerID,
            CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
            this.PrinterID = printerID;
            this.LoadFromDevice();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Saves the set row when the set is not a printer, then each loaded part in a fixed order,
        /// with EmbeddedFax last.
        /// </summary>
        public override void Save()
        {
            // Only a stored policy or service writes its own row. Every child ID is filled first
            // so the row never stores an empty Guid for a part that was never read.
            if (!this.IsPrinter)
            {
                if (this._InternetFaxID == System.Guid.Empty)
                    this._InternetFaxID = System.Guid.NewGuid();
                if (this._ScanTemplateID == System.Guid.Empty)
                    this._ScanTemplateID = System.Guid.NewGuid();
                if (this._ScanToEmailID == System.Guid.Empty)
                    this._ScanToEmailID = System.Guid.NewGuid();
                if (this._ScanToFaxID == System.Guid.Empty)
                    this._ScanToFaxID = System.Guid.NewGuid();
                if (this._ScanToFileID == System.Guid.Empty)
                    this._ScanToFileID = System.Guid.NewGuid();
                if (this._ScanToHomeID == System.Guid.Empty)
                    this._ScanToHomeID = System.Guid.NewGuid();
                if (this._ScanToMailboxID == System.Guid.Empty)
                    this._ScanToMailboxID = System.Guid.NewGuid();
                if (this._EmbeddedFaxID == System.Guid.Empty)
                    this._EmbeddedFaxID = System.Guid.NewGuid();

                // for SmartScanServiceConfigSet object
                SmartScanServiceConfigSetBase.SaveToDB(this);
            }

            // for InternetFax object
            if (this._InternetFax != null)
                this._InternetFax.Save();

            // for ScanTemplate object
            if (this._ScanTemplate != null)
                this._ScanTemplate.Save();

            // for ScanToEmail object
            if (this._ScanToEmail != null)
                this._ScanToEmail.Save();

            // for ScanToFax object
            if (this._ScanToFax != null)
                this._ScanToFax.Save();

            // for ScanToFile object
            if (this._ScanToFile != null)
                this._ScanToFile.Save();

            // for ScanToMailbox object
            if (this._ScanToMailbox != null)
                this._ScanToMailbox.Save();

            // for ScanToHome object
            if (this._ScanToHome != null)
                this._ScanToHome.Save();

            // for ScanToUSB object
            if (this._ScanToUSB != null)
            {
                // A USB part loaded by policy or newly created may carry no service ID; it is tied
                // to this set's service before saving.
                if (this._ScanToUSB.ScanServiceID == System.Guid.Empty)
                    this._ScanToUSB.ScanServiceID = this.ScanServiceID;

                if (this._ScanToUSB.ScanToUsbID == System.Guid.Empty)
                    this._ScanToUSB.ScanToUsbID = System.Guid.NewGuid();
                this._ScanToUSB.Save();
            }

            // for ScanDefaults object
            if (this._ScanDefaultsBase != null)
            {
                // Same rule as for ScanToUSB: the defaults are bound to this scan service and
                // given an ID if they have none before they are written.
                if (this._ScanDefaultsBase.ScanServiceID == System.Guid.Empty)
                    this._ScanDefaultsBase.ScanServiceID = this.ScanServiceID;

                if (this._ScanDefaultsBase.ScanDefaultsID == System.Guid.Empty)
                    this._ScanDefaultsBase.ScanDefaultsID = System.Guid.NewGuid();
                this._ScanDefaultsBase.Save();
            }

            // for EmbeddedFax object
            if (this._EmbeddedFax != null)
                this._EmbeddedFax.Save();
        }
        #endregion

        /// <summary>
        /// Turns the set into a copy with new identifiers. Reading each property loads any part
        /// that was not loaded, so a copy holds every part.
        /// </summary>
        public void Copy()
        {
            ScanToUSB.Copy();
            ScanToUSB.ScanToUsbID = System.Guid.NewGuid();
            ScanDefaults.Copy();
            ScanDefaults.ScanDefaultsID = System.Guid.NewGuid();

            // The new scan service ID is made after ScanToUSB and ScanDefaults are loaded and
            // copied, then pushed into both. Reading either property first matters: for a stored
            // service with no policy, the getters load by the current ScanServiceID, so loading
            // after this line would look up the fresh ID.
            _ScanServiceID = System.Guid.NewGuid();
            ScanToUSB.ScanServiceID = _ScanServiceID;
            // Uses the field rather than the ScanDefaults property; this relies on the
            // ScanDefaults access a few lines above having already filled it.
            _ScanDefaultsBase.ScanServiceID = _ScanServiceID;

            // Each child's Copy is expected to give it a new identifier, and the set then takes
            // that identifier back so its own ID fields match the copied children before the next
            // Save.
            InternetFax.Copy();
            _InternetFaxID = InternetFax.InternetFaxID;
            ScanToEmail.Copy();
            _ScanToEmailID = _ScanToEmail.ScanToEmailID;
            ScanToFax.Copy();
            _ScanToFaxID = _ScanToFax.ScanToFaxID;
            ScanToFile.Copy();
            _ScanToFileID = _ScanToFile.ScanToFileID;
            ScanToMailbox.Copy();
            _ScanToMailboxID = _ScanToMailbox.ScanToMailboxID;
            ScanToHome.Copy();
            _ScanToHomeID = _ScanToHome.ScanToHomeID;

            EmbeddedFax.Copy();
            _EmbeddedFaxID = EmbeddedFax.EmbeddedFaxID;
            // On a printer the template is not copied and keeps its identifiers.
            if (!IsPrinter)
            {
                ScanTemplate.Copy();
                _ScanTemplateID = _ScanTemplate.ScanTemplateID;
            }

            // The base copy runs last, after every child and ID field has been renewed.
            base.Copy();
        }
    }
} // end of namespace
