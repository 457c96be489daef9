// SmtpServerService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class SmtpServerService
    {
        public Obrefen.CWW.Discovery.ConfigSet.SmtpConnectionEncryption ConnectionEncryption { get; set; }

        public bool ConnectionEncryptionIsReadOnly { get; set; }

        public bool ConnectionEncryptionIsSupported { get; set; }

        public bool DynamicSMTPEnabled { get; set; }

        public bool DynamicSMTPEnabledIsReadOnly { get; set; }

        public bool DynamicSMTPEnabledIsSupported { get; set; }

        public string EmailJobSplittingBoundry { get; set; }

        public bool EmailJobSplittingBoundryIsReadOnly { get; set; }

        public bool EmailJobSplittingBoundryIsSupported { get; set; }

        public string LoginName { get; set; }

        public bool LoginNameIsReadOnly { get; set; }

        public bool LoginNameIsSupported { get; set; }

        public int MaximumAttachmentSize { get; set; }

        public bool MaximumAttachmentSizeIsReadOnly { get; set; }

        public bool MaximumAttachmentSizeIsSupported { get; set; }

        public int MaximumOutputSize { get; set; }

        public bool MaximumOutputSizeIsReadOnly { get; set; }

        public bool MaximumOutputSizeIsSupported { get; set; }

        public int NumberOfFragements { get; set; }

        public bool NumberOfFragementsIsReadOnly { get; set; }

        public bool NumberOfFragementsIsSupported { get; set; }

        public string Password { get; set; }

        public bool PasswordIsReadOnly { get; set; }

        public bool PasswordIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmailUserJobKerberosApplied SmtpKerberosApplied { get; set; }

        public bool SmtpKerberosAppliedIsReadOnly { get; set; }

        public bool SmtpKerberosAppliedIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmailUserJobLoginApplied SmtpUserJobsLoginApplied { get; set; }

        public bool SmtpUserJobsLoginAppliedIsReadOnly { get; set; }

        public bool SmtpUserJobsLoginAppliedIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.SMTPSystemJobsLoginCredentialsSource SystemJobsLoginCredentials { get; set; }

        public bool SystemJobsLoginCredentialsIsReadOnly { get; set; }

        public bool SystemJobsLoginCredentialsIsSupported { get; set; }

        public string SystemNameOrAddress { get; set; }

        public bool SystemNameOrAddressIsReadOnly { get; set; }

        public bool SystemNameOrAddressIsSupported { get; set; }

        public int SystemNameOrAddressPort { get; set; }

        public bool SystemNameOrAddressPortIsReadOnly { get; set; }

        public bool SystemNameOrAddressPortIsSupported { get; set; }
    }
}
