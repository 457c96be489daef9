namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// CertDeploymentTask - Model Class for Passing values on UI when doing operations on Deployment Tasks List
    /// </summary>
    public class CertDeploymentTask
    {
        #region Properties

        /// <summary>
        /// Plain data holder. None of these properties validates or derives values from the others.
        /// </summary>
        public int TaskId { get; set; }

        public string TaskName { get; set; }

        public int CombinedValue { get; set; }

        public CertPolicyType PolicyType { get; set; }

        public CertificateDeploymentCategory Category { get; set; }

        /// <summary>
        /// Display text carried alongside PolicyType. Nothing here keeps the two in step.
        /// </summary>
        public string PolicyTypeString { get; set; }

        public DateTime ScheduleTimeInDate { get; set; }

        /// <summary>
        /// String form kept next to ScheduleTimeInDate. The two are set independently.
        /// </summary>
        public string ScheduleTime { get; set; }

        public string DateTimePickerFormat { get; set; }

        public DeploymentTaskStatus Status { get; set; }

        public string StatusIcon { get; set; }

        /// <summary>
        /// Display text carried alongside Status. Setting one does not update the other.
        /// </summary>
        public string StatusString { get; set; }




        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public int DeviceCount { get; set; }

        public string User { get; set; }

        public string Lastedit { get; set; }

        public int Taskorder { get; set; }


        public int GroupID { get; set; }

        //Guid for admin access object
        public Guid AdminAccessID { get; set; }

        public string DeletedDate { get; set; }

        public string CreatedDate { get; set; }

        public int CertificateRequestId
        {
            get;
            set;
        }

        public bool IsScheduled { get; set; }

        public bool IsChecked { get; set; }

        public string selectedPrinters { get; set; }

        public string Duration { get; set; }

        /// <summary>
        /// Progress counters are held as strings for display, not as numbers.
        /// </summary>
        public string PercentageCompleted { get; set; }

        public string Passed { get; set; }

        public string Failure { get; set; }

        public string CurrentTotal { get; set; }

        public string Current { get; set; }

        public string Total { get; set; }

        public string TypeString { get; set; }


        public string DevicesNotSupprted { get; set; }


        /// <summary>
        /// True, if certificate policy will bind with selected segments.
        /// False, for force binding.
        /// </summary>
        public bool BindPolicyWithGroups { get; set; }

        /// <summary>
        /// True, if we should use self-signed certificate.
        /// False, if we should use CA based certificate.
        /// </summary>
        public bool UseSelfSignedCertificate { get; set; }

        /// <summary>
        /// Self-signed certificatesettings with common name, lifetime and password.
        /// User while generating certificate.
        /// </summary>
        public SelfSignedCertificate SelfSignedCertificate { get; set; }

        public string CertificateProviderString { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Configuration flags. The _install variants below are separate values, so setting one
        /// does not set the other.
        /// </summary>
        public bool ConfigureHTTPS { get; set; }
        public bool Configure8021x { get; set; }
        public bool Configure8021nHTTPS { get; set; }

        public bool ConfigureHTTPS_install { get; set; }
        public bool Configure8021x_install { get; set; }
        public bool Configure8021nHTTPS_install { get; set; }

        public int CertificateAuthority { get; set; }
        public int DeploymentPolicyType { get; set; }
        public bool isCAEnabled { get; set; }
        public string CertificateAuthorityName { get; set; }

        /// <summary>
        /// Flag to represent whether to cleanup old certs or not
        /// </summary>
        public bool CanDeleteOldCert { get; set; }


        /// <summary>
        /// Flag to represent whether audits are enabled or not
        /// </summary>
        public bool IsAuditEnabled { get; set; }


        /// <summary>
        /// Raw integer, not an enum. The meaning of each value is defined by whoever sets it.
        /// </summary>
        public int ProtocolType{ get; set; }
        public int ProtocolTypeInstall { get; set; }

        public bool IsCleanupCertificate { get; set; }
        public bool IsInstallRootCertificate { get; set; }
        public bool IsInstallSignedCertificate { get; set; }
        public string CertificateFileNameHidden { get; set; }
        public string CertificateFilePathHidden { get; set; }
        public CertDeploymentTask()
        {
        }


        /// <summary>
        /// Get or Set Email notification enabled flag
        /// </summary>
        public bool EmailNotificationEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification settings for sending only warning and error status alert
        /// </summary>
        public bool OnlySendErrorWarning
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification settings for fixed subject
        /// </summary>
        public CertificateAuditNotificationSubject AutomaticSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification recipient addresses
        /// </summary>
        public string EmailAddresses
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification settings for custom subject
        /// </summary>
        public string CustomSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification custom body type
        /// </summary>
        public int CustomBodyType
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification custom body text
        /// </summary>
        public string CustomBodyText
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification status of the result type to be included in the email sent
        /// E.g. the list status items where we want to deliver the result in email,
        /// in CSV form [“0,1”]
        /// </summary>
        public string ResultTypeInclusion
        {
            // Comma-separated list of status values, for example "0,1".
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification enabled flag - results as atttachment flag
        /// </summary>
        public bool ResultAsAttachment
        {
            get;
            set;
        }

        /// <summary>
        /// Get or Set Email notification settings for attachment format
        /// </summary>
        public EmailNotificationAttachmentFormats AttachmentFormat
        {
            get;
            set;
        }

        public CertificateTypes CertificateType
        {
            get;
            set;
        }


        #endregion

    }
}
