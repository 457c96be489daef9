// CWWLib's certificate-task status codes (not among the files), written from their callers in this folder.
// The codes are stored in the deployment-detail status columns and in the printers' last-certificate-operation
// columns, which are read back as CertificateDeploymentStatus / LastCertificateOperationType, so each member
// takes the number of the matching CertificateDeploymentStatus member.
using System;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>Statuses recorded while certificates are downloaded or cleaned up on a printer.</summary>
    public enum AuditStatus
    {
        COMMUNICATIONFAILURE = CertificateDeploymentStatus.NoAnswerFromDevice,
        CERTDOWNLOADSUCCESSFUL = CertificateDeploymentStatus.Downloaded,
        CERTDOWNLOADFAILED = CertificateDeploymentStatus.DownloadFailed,
        CERTLICENSEUNAVAILABLE = CertificateDeploymentStatus.Failed,
        DOWNLOADSUCCESSFUL = CertificateDeploymentStatus.Completed,
        DOWNLOADFAILED = CertificateDeploymentStatus.DownloadFailed,
        CERTIFICATECLEANUPSUCCESSFUL = CertificateDeploymentStatus.DeleteOlderHTTPSCertificate,
        CERTIFICATECLEANUPFAILURE = CertificateDeploymentStatus.DeleteOlderHTTPSCertificateFailed
    }

    /// <summary>Statuses of one printer's row of a deployment task.</summary>
    public enum CertificateDeploymentDetailStatusType
    {
        Waiting = CertificateDeploymentStatus.Pending,
        Completed = CertificateDeploymentStatus.Completed,
        DownloadCertificateFailed = CertificateDeploymentStatus.DownloadFailed,
        DownloadCertificateInsufficientPermissions = CertificateDeploymentStatus.AuthenticationFailed
    }

    /// <summary>Status of the certificate request made for a printer.</summary>
    public enum CertInstallationStatus
    {
        RequestCreated = CertificateDeploymentStatus.RequestSent,
        RequestFailed = CertificateDeploymentStatus.RequestFailed
    }

    /// <summary>Overall result for the printer.</summary>
    public enum CertPrinterStatus
    {
        Success = CertificateDeploymentStatus.Completed,
        Failure = CertificateDeploymentStatus.Failed
    }

    /// <summary>Result of installing the certificate and configuring HTTPS (Installed, ConfigurationFailed)
    /// or 802.1X (Configured, ConfigureFailed) with it.</summary>
    public enum CertConfigurationStatus
    {
        Installed = CertificateDeploymentStatus.Installed,
        Configured = CertificateDeploymentStatus.Configured802Dot1x,
        ConfigurationFailed = CertificateDeploymentStatus.ConfigurationFailed,
        ConfigureFailed = CertificateDeploymentStatus.ConfigurationFailed802Dot1x
    }

    /// <summary>Status of the signing request sent to the printer.</summary>
    public enum CertRequestStatus
    {
        CommunicationFailure = CertificateDeploymentStatus.NoAnswerFromDevice
    }

    /// <summary>Progress stages a certificate deployment task records.</summary>
    public enum StageType
    {
        SetupCertificatePolicy = CertificateDeploymentStatus.Running,
        SetupCertificatePolicyEnded = CertificateDeploymentStatus.Completed
    }

    /// <summary>What a certificate audit report lists (combined as flags).</summary>
    [Flags]
    public enum ReportFilter
    {
        StatusAll = 1,
        ResultsAll = 2,
        GroupByResult = 4
    }

    /// <summary>
    /// The bits of a certificate policy's combined value (Certificate_GetCertificatePolicyType), as the
    /// repository decodes them: 256 enabled, 2/128/2048 the action, 16 HTTPS, 32 802.1X.
    /// </summary>
    [Flags]
    public enum CertificatePolicyType
    {
        ApplyCertificate = 2,
        SecurePrimarySecureBackup = 16,
        EnableCertificatePolicyFor8021x = 32,
        RemoveCertificate = 128,
        CertificatePolicyEnable = 256,
        CerrtificateStatusAuditAndEnroleCertificate = 2048
    }

    /// <summary>Constants of the certificate tasks.</summary>
    public static class Constants
    {
        /// <summary>What a download did to the printer's certificate (printers' last-operation columns).</summary>
        public enum E_CertInstallationStatus
        {
            Install = CertificateDeploymentStatus.Downloaded,
            NoChange = CertificateDeploymentStatus.DownloadFailed
        }
    }
}
