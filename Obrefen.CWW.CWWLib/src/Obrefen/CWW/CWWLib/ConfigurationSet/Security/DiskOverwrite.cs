using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskOverwrite))]
    public class DiskOverwrite : DiskOverwriteBase
    {
        private SecurityService _SecurityService = null;

        public bool OnDemandLastPerformedEnabled;
        public string OnDemandLastPerformedValue;

        public DiskOverwrite(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        public DiskOverwrite(System.Guid diskOverwriteID, CommunicationSystem comm)
            : base(diskOverwriteID)
        {
            mCommunicationSystem = comm;
        }

        public DiskOverwrite(int policyId, CommunicationSystem comm)
            : base(policyId)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Configure the security setting with the device instead of the config store.
        /// </summary>
        /// <param name="printerID"></param>
        /// <param name="securityService"></param>
        /// <param name="comm"></param>
        public DiskOverwrite(long printerID, SecurityService securityService, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            this._SecurityService = securityService;

            LoadFromDevice();
        }

        public override void Copy()
        {
            // A new ID is assigned before base.Copy runs, so the copy is stored as a separate
            // policy instead of replacing this one.
            DiskOverwriteID = System.Guid.NewGuid();
            base.Copy();
        }

        public override string JobFileSystemCWValue
        {
            get
            {
                // The backing field holds encrypted text, and the getter decrypts it on each read.
                // Setting the field directly skips encryption.
                return Crypt.decryptString(_JobFileSystemCWValue);
            }
            set
            {
                // An empty string or PwPlaceholder leaves the stored password and _Changed as they
                // are, so a form can echo the placeholder back without overwriting the real
                // password.
                if ((value != "") && (value != PwPlaceholder))
                {
                    // Once _Changed is true it stays true; otherwise it turns true only if the new
                    // encrypted text differs from the stored value. This compares the two
                    // encryptions, so it works only if encryptString gives the same output for the
                    // same input.
                    _Changed = (_Changed) ? _Changed : !Crypt.encryptString((string)value).Equals(_JobFileSystemCWValue);
                    _JobFileSystemCWValue = Crypt.encryptString((string)value);
                }
            }
        }

        protected override void LoadFromDevice()
        {
            // A passed-in service wins; the SecurityService property is used only when none was
            // given.
            if (_SecurityService == null)
                _SecurityService = this.SecurityService;

            if (_SecurityService == null)
            {
                // if SecurityService is still null, then just return - nothing can be performed!
                return;
            }

            // These overwrite settings are read only if the device supports the image overwrite
            // service. Each one reads its value only when the device reports it as supported, so
            // unsupported fields keep their previous value.
            if (_SecurityService.ImageOverwriteService.IsSupported)
            {
                _FullOverwriteEnableEnabled = _SecurityService.ImageOverwriteService.FullOverwriteEnableIsSupported;
                if (_FullOverwriteEnableEnabled)
                    _FullOverwriteEnableValue = _SecurityService.ImageOverwriteService.FullOverwriteEnable;

                _StandardOverwriteEnableEnabled = _SecurityService.ImageOverwriteService.StandardOverwriteEnableIsSupported;
                if (_StandardOverwriteEnableEnabled)
                    _StandardOverwriteEnableValue = _SecurityService.ImageOverwriteService.StandardOverwriteEnable;

                _ImmediateOverwriteEnableEnabled = _SecurityService.ImageOverwriteService.ImmediateOverwriteEnableIsSupported;
                if (_ImmediateOverwriteEnableEnabled)
                    _ImmediateOverwriteEnableValue = _SecurityService.ImageOverwriteService.ImmediateOverwriteEnable;

                _FrequencyTypeEnabled = _SecurityService.ImageOverwriteService.FrequencyIsSupported;
                if (_FrequencyTypeEnabled)
                    _FrequencyTypeValue = (int)_SecurityService.ImageOverwriteService.Frequency;

                _DiskTimeEnabled = _SecurityService.ImageOverwriteService.ScheduleTimeIsSupported;
                if (_DiskTimeEnabled)
                    _DiskTimeValue = _SecurityService.ImageOverwriteService.ScheduledTime.Hour.ToString("00") + ":" + _SecurityService.ImageOverwriteService.ScheduledTime.Minute.ToString("00");

                _DayOfWeekEnabled = _SecurityService.ImageOverwriteService.DayOfWeekIsSupported;
                if (_DayOfWeekEnabled)
                    _DayOfWeekValue = (int)_SecurityService.ImageOverwriteService.DayOfWeek;

                _DayOfMonthEnabled = _SecurityService.ImageOverwriteService.DayOfMonthIsSupported;
                if (_DayOfMonthEnabled)
                    _DayOfMonthValue = _SecurityService.ImageOverwriteService.DayOfMonth;

                // From here on, some reads use the SecurityService property instead of the
                // _SecurityService field chosen above.
                OnDemandLastPerformedEnabled = this.SecurityService.ImageOverwriteService.DiskOverwriteOnDemandLastPerformedIsSupported;
                if (OnDemandLastPerformedEnabled)
                    OnDemandLastPerformedValue = _SecurityService.ImageOverwriteService.DiskOverwriteOnDemandLastPerformed;

                NonschedJobOverwritePassEnabled = this.SecurityService.ImageOverwritePassesService.ImmediateOverwritePassesIsSupported;
                if (NonschedJobOverwritePassEnabled)
                    NonschedJobOverwritePassValue = this.SecurityService.ImageOverwritePassesService.ImmediateOverwritePasses;

                SchedJobOverwritePassEnabled = this.SecurityService.ImageOverwritePassesService.JobDataRemovalOverwritePassesIsSupported;
                if (SchedJobOverwritePassEnabled)
                    SchedJobOverwritePassValue = this.SecurityService.ImageOverwritePassesService.JobDataRemovalOverwritePasses;

                _ConfirmationReportEnabled = this.SecurityService.ImageOverwriteService.ConfirmationReportIsSupported;
                
                if (_ConfirmationReportEnabled)
                    _ConfirmationReportValue = (int)this.SecurityService.ImageOverwriteService.ConfirmationReport;
            }

            // These file-system and job-password settings are read even when the image overwrite
            // service is unsupported.
            _ImmediateDiskOverWriteEnabled = this.SecurityService.HPFileSystemDefaultService.SecureFileEraseModeIsSupported;
            if (_ImmediateDiskOverWriteEnabled)
                _ImmediateDiskOverWriteValue = (int)this.SecurityService.HPFileSystemDefaultService.SecureFileEraseMode;

            _JobFileSystemCWIsSet = this.SecurityService.HPPWJobOverwriteService.PWIsSupported;
            if (_JobFileSystemCWIsSet)
            {
                // This goes through the property setter, so the device's current password is
                // stored encrypted and can mark the policy as changed.
                this.JobFileSystemCWValue = this.SecurityService.HPPWJobOverwriteService.CurrentCW;
                _JobFileSystemPWIsConfigured = this.SecurityService.HPPWJobOverwriteService.IsPWSet;
                _JobFileSystemPWIsValid = this.SecurityService.HPPWJobOverwriteService.IsPWValid;
            }

            _ImmediateJobOverWriteEnabled = this.SecurityService.HPFileSystemJobOverwriteDefaultService.SecureFileEraseModeIsSupported;
            if (_ImmediateJobOverWriteEnabled)
                _ImmediateJobOverWriteValue = (int)this.SecurityService.HPFileSystemJobOverwriteDefaultService.SecureFileEraseMode;
        }

        protected override void SaveToDevice()
        {
            if (_SecurityService == null)
                _SecurityService = this.SecurityService;
            // The cached service is passed by ref, so DiskOverwriteUpdateDevice may replace it.
            // Its result is kept in ConfigSetApplyResult.
            ConfigSetApplyResult = SecurityManager.DiskOverwriteUpdateDevice(this, ref _SecurityService, false, false, -1, null);
        }
    }
}
