using System;
using System.Data.SqlServerCe;
using System.Xml.Serialization;

using Obrefen.CWW.Discovery.ConfigSet;



namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>
    /// Scan-to-mailbox policy that keeps, for each device setting, whether it is supported and its
    /// current value, and pushes the policy back to the device.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(ScanToMailbox))]
    public class ScanToMailbox : ScanToMailboxBase
    {
        public bool IsSupported { get { return _IsSupported; } }
        bool _IsSupported = false;
        ScanServiceServices _ScanServiceServices;
        #region "Constructors"
        public ScanToMailbox(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm) : base()
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Builds the policy from a live device: the printer ID and services must be set before
        /// LoadFromDevice, which reads all its values from those services.
        /// </summary>
        public ScanToMailbox(long printerID, ScanServiceServices scanserviceServices, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            ScanServiceServices = scanserviceServices;
            LoadFromDevice();
        }

        public ScanToMailbox(Guid ScanToMailboxID, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm)
            : base(ScanToMailboxID)
        {
            mCommunicationSystem = comm;
        }

        public ScanToMailbox(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
        }
        #endregion
        #region "Methods"
        public override void Save()
        {
            // The policy is marked changed before the base save runs, so every call to Save counts
            // as a change.
            _Changed = true;
            base.Save();
        }

        public override void Copy()
        {
            // A fresh ID is assigned before the base copy, so the copy does not share this
            // policy's ScanToMailboxID.
            ScanToMailboxID = Guid.NewGuid();

            base.Copy();
        }


        protected override void SaveToDevice()
        {
            // The services object is passed by ref, so the update call may replace the cached
            // instance used by later pushes.
            if (_ScanServiceServices == null) _ScanServiceServices = ScanServiceServices;

            // The two false arguments are passed as fixed flags; the result of the push is kept in
            // ConfigSetApplyResult.
            ConfigSetApplyResult = ScanServiceManager.ScanToMailboxUpdateDevice(this, ref _ScanServiceServices, false, false);
        }

        private void LoadFromDevice()
        {
            // The cached services object is filled from the property only once, so later loads and
            // pushes reuse the same instance.
            if (_ScanServiceServices == null) _ScanServiceServices = ScanServiceServices;
            // Without device services nothing is read, and IsSupported and every Enabled flag stay
            // false.
            if (_ScanServiceServices == null) return;
            _IsSupported = _ScanServiceServices.ScanToMailBoxService.IsSupported;
            #region "Supported Function"
            _ScanToMailboxEnabled = _ScanServiceServices.ScanToMailBoxService.EnabledIsSupported;
            // Each setting follows the same pattern: its Enabled flag records whether the device
            // supports it, and the value is read only when it does, so an unsupported setting
            // keeps its default.
            if (_ScanToMailboxEnabled) _ScanToMailboxValue = _ScanServiceServices.ScanToMailBoxService.Enabled;

            _ViewMailboxesScanTabEnabled = _ScanServiceServices.ScanToMailBoxService.ViewMailBoxesIsSupported;
            if (_ViewMailboxesScanTabEnabled) _ViewMailboxesScanTabValue = _ScanServiceServices.ScanToMailBoxService.ViewMailBoxes;

            _PrintFromMailboxEnabled = _ScanServiceServices.ScanToMailBoxService.PrintFromMailboxEnabledIsSupported;
            if (_PrintFromMailboxEnabled) _PrintFromMailboxValue = _ScanServiceServices.ScanToMailBoxService.PrintFromMailboxEnabled;

            if (_ScanServiceServices.ScanToMailBoxService.CleanupPublicFolderAge.IsSupported)
            {
                MailBoxCleanUpSchedule mailBoxCleanUpSchedule = _ScanServiceServices.ScanToMailBoxService.CleanupPublicFolderAge as MailBoxCleanUpSchedule;
                if (mailBoxCleanUpSchedule != null)
                {
                    // Only the "as" cast guards these reads; if the schedule is not a
                    // MailBoxCleanUpSchedule, the fields keep their previous values even though
                    // the setting is reported as supported.
                    _DeleteDefaultPublicFolderFilesEnabled = mailBoxCleanUpSchedule.IsSupported;
                    _DeleteDefaultPublicFolderFilesOlderThanValue = mailBoxCleanUpSchedule.ScheduleValue;
                    _DeleteDefaultPublicFolderFilesOlderThanUom = (int)mailBoxCleanUpSchedule.ScheduleType;
                }
            }

            if (_ScanServiceServices.ScanToMailBoxService.CleanupPrivateFolderAge.IsSupported)
            {
                MailBoxCleanUpSchedule mailBoxCleanUpSchedule = _ScanServiceServices.ScanToMailBoxService.CleanupPrivateFolderAge as MailBoxCleanUpSchedule;
                if (mailBoxCleanUpSchedule != null)
                {
                    _DeleteCreatedFolderFilesEnabled = mailBoxCleanUpSchedule.IsSupported;
                    _DeleteCreatedFolderFilesOlderThanValue = mailBoxCleanUpSchedule.ScheduleValue;
                    // This writes the public-folder unit field, so when both cleanup schedules are
                    // supported the private schedule's unit replaces the one read above; the
                    // private folder's own unit field is never set here.
                    _DeleteDefaultPublicFolderFilesOlderThanUom = (int)mailBoxCleanUpSchedule.ScheduleType;
                }
            }

            // The cleanup time is read only when the device supports both the hourly-or-daily
            // interval and the scheduled time.
            if (_ScanServiceServices.ScanToMailBoxService.ScheduledCleanUpHourlyOrDailyIsSupported)
            {
                _FolderFilesCleanupTimeEnabled = _ScanServiceServices.ScanToMailBoxService.ScheduledCleanUpTimeIsSupported;
                if (_FolderFilesCleanupTimeEnabled)
                {
                    // ScheduledCleanUpHourlyOrDaily is read as seconds; 86400 (one day) maps to
                    // selection 0, any other interval maps to 1.
                    _FolderFilesCleanupTimeSelection = (int)_ScanServiceServices.ScanToMailBoxService.ScheduledCleanUpHourlyOrDaily == 86400 ? 0 : 1;
                    _FolderFilesCleanupTimeDailyValue = _ScanServiceServices.ScanToMailBoxService.ScheduledCleanUpTime;
                }
            }

            _AllowScanningToDefaultPublicFolderEnabled = _ScanServiceServices.ScanToMailBoxService.AllowScanToPublicFolderIsSupported;
            if (_AllowScanningToDefaultPublicFolderEnabled) _AllowScanningToDefaultPublicFolderValue = _ScanServiceServices.ScanToMailBoxService.AllowScanToPublicFolder;

            _RequirePerJobCodewordPublicFolderEnabled = _ScanServiceServices.ScanToMailBoxService.NeedPerJobPwdToPubFolderIsSupported;
            // This reads through the ScanServiceServices property rather than the cached
            // _ScanServiceServices field used by every other setting.
            if (_RequirePerJobCodewordPublicFolderEnabled) _RequirePerJobCodewordPublicFolderValue = ScanServiceServices.ScanToMailBoxService.NeedPerJobPwdToPubFolder;

            _AllowAdditionalFolderCreationEnabled = _ScanServiceServices.ScanToMailBoxService.AllowAdditionalFolderCreationIsSupported;
            if (_AllowAdditionalFolderCreationEnabled) _AllowAdditionalFolderCreationValue = _ScanServiceServices.ScanToMailBoxService.AllowAdditionalFolderCreation;

            _RequireCodewordForFolderCreationEnabled = _ScanServiceServices.ScanToMailBoxService.NeedPwdForAddFolderCreationIsSupported;
            if (_RequireCodewordForFolderCreationEnabled) _RequireCodewordForFolderCreationValue = _ScanServiceServices.ScanToMailBoxService.NeedPwdForAddFolderCreation;

            _CodewordPromptForScanToPrivateFolderEnabled = _ScanServiceServices.ScanToMailBoxService.NeedPwdToScanToPrivateFolderIsSupported;
            if (_CodewordPromptForScanToPrivateFolderEnabled) _CodewordPromptForScanToPrivateFolderValue = _ScanServiceServices.ScanToMailBoxService.NeedPwdToScanToPrivateFolder;

            _JobLogDataFileAccessEnabled = _ScanServiceServices.ScanToMailBoxService.DownLoadJobLogDataIsSupported;
            if (_JobLogDataFileAccessEnabled) _JobLogDataFileAccessValue = _ScanServiceServices.ScanToMailBoxService.DownLoadJobLogData;

            _ContainNumbersEnable = _ScanServiceServices.ScanToMailBoxService.ContainsOneNumberIsSupported;
            if (_ContainNumbersEnable) _ContainNumbersValue = _ScanServiceServices.ScanToMailBoxService.ContainsOneNumber;

            _ContainNonAlphaNumericEnable = _ScanServiceServices.ScanToMailBoxService.ContainsOneNonAlphaNumbericIsSupported;
            if (_ContainNonAlphaNumericEnable) _ContainNonAlphaNumericValue = _ScanServiceServices.ScanToMailBoxService.ContainsOneNonAlphaNumberic;

            _ContainLowercaseEnable = _ScanServiceServices.ScanToMailBoxService.ContainsOneLowerCaseIsSupported;
            if (_ContainLowercaseEnable) _ContainLowercaseValue = _ScanServiceServices.ScanToMailBoxService.ContainsOneLowerCase;

            _ContainUppercaseEnable = _ScanServiceServices.ScanToMailBoxService.ContainsOneUpperCaseIsSupported;
            if (_ContainUppercaseEnable) _ContainUppercaseValue = _ScanServiceServices.ScanToMailBoxService.ContainsOneUpperCase;

            _MaximumCodewordLengthEnable = _ScanServiceServices.ScanToMailBoxService.MaximumPasswordLengthIsSupported;
            if (_MaximumCodewordLengthEnable) _MaximumCodewordLengthValue = _ScanServiceServices.ScanToMailBoxService.MaximumPasswordLength;

            _MinimumCodewordLengthEnable = _ScanServiceServices.ScanToMailBoxService.MinimumPasswordLengthIsSupported;
            if (_MinimumCodewordLengthEnable) _MinimumCodewordLengthValue = _ScanServiceServices.ScanToMailBoxService.MinimumPasswordLength;
            #endregion
        }



        #endregion

    }
}
