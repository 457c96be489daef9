using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Obrefen.CWW.CWWLib;
using DM = MimeZo;

namespace MimeZo.Models
{
    /// <summary>
    /// A deployment policy, holding its schedule, certificate source, protocol targets, progress
    /// counters and email notice settings.
    /// </summary>
    public class DeploymentTask
    {
        /// <summary>
        /// This field is created up front, so AdminAccess is never null on a new instance unless a
        /// caller assigns null.
        /// </summary>
        private AdminAccess _AdminAccess = new AdminAccess();

        public DeploymentTask()
        {
            // PolicyGroupsList starts as an empty list, so code can add group ids right away
            // without a null check.
            this.PolicyGroupsList = new List<int>();
        }
        public int TaskId { get; set; }
        public CertificateProvider CertificateProvider { get; set; }
        public string TaskName { get; set; }
        public CertificatePolicyType Type { get; set; }

        /// <summary>
        /// ScheduleTimeInDate holds the typed value. ScheduleTime and DateTimePickerFormat are
        /// string copies for the view, and nothing here keeps them in sync.
        /// </summary>
        public DateTime ScheduleTimeInDate { get; set; }
        public string ScheduleTime { get; set; }
        public string DateTimePickerFormat { get; set; }
        public DeploymentTaskStatus Status { get; set; }
        public string StatusIcon { get; set; }
        public string StatusString { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int DeviceCount { get; set; }
        public string User { get; set; }
        public string Lastedit { get; set; }
        public int Taskorder { get; set; }
        public int GroupID { get; set; }
        public Guid AdminAccessID { get; set; }
        public AdminAccess AdminAccess { get { return _AdminAccess; } set { _AdminAccess = value; } }
        public string DeletedDate { get; set; }
        public string CreatedDate { get; set; }

        // Certs

        public int CertificateRequestId { get; set; }
        public CertificateRequest certificateRequest { get; set; }
        public RootCertificate rootCertificate { get; set; }
        public bool UseSelfSignedCertificate { get; set; }
        public SelfSignedCertificate SelfSignedCertificate { get; set; }
        /// <summary>
        /// This is the uploaded root certificate file from the multipart form post. It is only
        /// filled in on the request that carries the upload.
        /// </summary>
        public HttpPostedFileBase RootCertFile { get; set; }
        public List<int> PolicyGroupsList { get; set; }
        public bool IsScheduled { get; set; }
        public bool IsChecked { get; set; }
        public string selectedPrinters { get; set; }
        public string CertificateProviderString { get; set; }
        public string Duration { get; set; }
        public bool Enabled { get; set; }
        public CertificateCategory Category { get; set; }
        public bool ConfigureHTTPS { get; set; }
        public bool Configure8021x { get; set; }
        /// <summary>
        /// There are two sets of three protocol flags. The plain set covers configuration, and the
        /// _install set covers the install step. Each set has HTTPS, 802.1x, and a combined both
        /// option.
        /// </summary>
        public bool Configure8021nHTTPS { get; set; }
        public bool ConfigureHTTPS_install { get; set; }
        public bool Configure8021x_install { get; set; }
        public bool Configure8021nHTTPS_install { get; set; }

        /// <summary>
        /// The progress values are kept as strings for display. Their format comes from whoever
        /// fills them in.
        /// </summary>
        public string PercentageCompleted { get; set; }
        public string Passed { get; set; }
        public string Failure { get; set; }
        public string CurrentTotal { get; set; }
        public string DevicesNotSupprted { get; set; }

        public string Current { get; set; }
        public string Total { get; set; }
        public string TypeString { get; set; }
        public bool BindPolicyWithGroups { get; set; }

        /// <summary>
        /// CertificateAuthority here is an int id, not the CertificateAuthority class.
        /// CertificateAuthorityName carries its display name.
        /// </summary>
        public int CertificateAuthority { get; set; }
        public CSRSource CSRSource { get; set; }
        public int DeploymentPolicyType { get; set; }
        public bool isCAEnabled { get; set; }
        public string CertificateAuthorityName { get; set; }
        public bool CanDeleteOldCert { get; set; }
        public bool IsAuditEnabled { get; set; }
        public int ProtocolType { get; set; }
        public int ProtocolTypeInstall { get; set; }

        public bool IsCleanupCertificate { get; set; }
        public bool IsInstallRootCertificate { get; set; }
        public bool IsInstallSignedCertificate { get; set; }
        public string CertificateFileNameHidden { get; set; }
        public string CertificateFilePathHidden { get; set; }
        public bool EmailNotificationEnabled { get; set; }
        public bool OnlySendErrorWarning { get; set; }
        public int AutomaticSubject { get; set; }
        public string EmailAddresses { get; set; }
        /// <summary>
        /// CustomSubject and CustomBodyText are both required, using the SDE_CONTENT_CANNOT_BE
        /// message.
        /// </summary>
        [DM.Models.Devices.XDMRequiredValidationAttribute("SDE_CONTENT_CANNOT_BE")]
        public string CustomSubject { get; set; }
        public int CustomBodyType { get; set; }
        /// <summary>
        /// AllowHtml lets the body text be posted with markup without tripping MVC request
        /// validation. The ConfigurationProperty attribute has no effect on model binding.
        /// </summary>
        [AllowHtml]
        [DM.Models.Devices.XDMRequiredValidationAttribute("SDE_CONTENT_CANNOT_BE")]
        [System.Configuration.ConfigurationProperty("requestValidationMode", DefaultValue = "4.5")]
        public string CustomBodyText { get; set; }

        /// <summary>
        /// ResultTypeInclusion must be non-empty, meaning at least one result type is picked, and
        /// its message key is SDE_MIN1_SELECTION_REQUIRED.
        /// </summary>
        [DM.Models.Devices.XDMRequiredValidationAttribute("SDE_MIN1_SELECTION_REQUIRED")]
        public string ResultTypeInclusion { get; set; }
        public bool ResultAsAttachment { get; set; }
        public EmailNotificationAttachmentFormat AttachmentFormat { get; set; }
        public int CertficateToBeDeleted { get; set; }
    }
}
