// ScanToMailBoxService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanToMailBoxService
    {
        public bool AllowAdditionalFolderCreation { get; set; }

        public bool AllowAdditionalFolderCreationIsReadOnly { get; set; }

        public bool AllowAdditionalFolderCreationIsSupported { get; set; }

        public bool AllowScanToPublicFolder { get; set; }

        public bool AllowScanToPublicFolderIsReadOnly { get; set; }

        public bool AllowScanToPublicFolderIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults Apply()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.ConfigSetResults CheckCompliance()
        {
            throw new NotImplementedException();
        }

        public Obrefen.CWW.Discovery.ConfigSet.MailBoxCleanUpSchedule CleanupPrivateFolderAge { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.MailBoxCleanUpSchedule CleanupPublicFolderAge { get; set; }

        public bool ContainsOneLowerCase { get; set; }

        public bool ContainsOneLowerCaseIsReadOnly { get; set; }

        public bool ContainsOneLowerCaseIsSupported { get; set; }

        public bool ContainsOneNonAlphaNumberic { get; set; }

        public bool ContainsOneNonAlphaNumbericIsReadOnly { get; set; }

        public bool ContainsOneNonAlphaNumbericIsSupported { get; set; }

        public bool ContainsOneNumber { get; set; }

        public bool ContainsOneNumberIsReadOnly { get; set; }

        public bool ContainsOneNumberIsSupported { get; set; }

        public bool ContainsOneUpperCase { get; set; }

        public bool ContainsOneUpperCaseIsReadOnly { get; set; }

        public bool ContainsOneUpperCaseIsSupported { get; set; }

        public bool DownLoadJobLogData { get; set; }

        public bool DownLoadJobLogDataIsReadOnly { get; set; }

        public bool DownLoadJobLogDataIsSupported { get; set; }

        public bool Enabled { get; set; }

        public bool EnabledIsReadOnly { get; set; }

        public bool EnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public int MaximumPasswordLength { get; set; }

        public bool MaximumPasswordLengthIsReadOnly { get; set; }

        public bool MaximumPasswordLengthIsSupported { get; set; }

        public int MinimumPasswordLength { get; set; }

        public bool MinimumPasswordLengthIsReadOnly { get; set; }

        public bool MinimumPasswordLengthIsSupported { get; set; }

        public bool NeedPerJobPwdToPubFolder { get; set; }

        public bool NeedPerJobPwdToPubFolderIsReadOnly { get; set; }

        public bool NeedPerJobPwdToPubFolderIsSupported { get; set; }

        public bool NeedPwdForAddFolderCreation { get; set; }

        public bool NeedPwdForAddFolderCreationIsReadOnly { get; set; }

        public bool NeedPwdForAddFolderCreationIsSupported { get; set; }

        public bool NeedPwdToScanToPrivateFolder { get; set; }

        public bool NeedPwdToScanToPrivateFolderIsReadOnly { get; set; }

        public bool NeedPwdToScanToPrivateFolderIsSupported { get; set; }

        public bool PrintFromMailboxEnabled { get; set; }

        public bool PrintFromMailboxEnabledIsReadOnly { get; set; }

        public bool PrintFromMailboxEnabledIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScheduleType ScheduledCleanUpHourlyOrDaily { get; set; }

        public bool ScheduledCleanUpHourlyOrDailyIsReadOnly { get; set; }

        public bool ScheduledCleanUpHourlyOrDailyIsSupported { get; set; }

        public System.DateTime ScheduledCleanUpTime { get; set; }

        public bool ScheduledCleanUpTimeIsReadOnly { get; set; }

        public bool ScheduledCleanUpTimeIsSupported { get; set; }

        public bool ViewMailBoxes { get; set; }

        public bool ViewMailBoxesIsReadOnly { get; set; }

        public bool ViewMailBoxesIsSupported { get; set; }
    }
}
