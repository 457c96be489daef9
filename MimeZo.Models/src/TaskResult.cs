using System;
using MimeZo.Internationalization;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-printer result of a deployment task. Each step (authentication, request, download,
    /// install, configure, delete older certificate) exposes the same set of derived display
    /// values.
    /// </summary>
    public class TaskResult
    {
        /// <summary>
        /// These public fields are separate from the same-named properties, and nothing in this
        /// class reads them.
        /// </summary>
        public DateTime _installStatusTime;
        public DateTime _configureStatusTime;
        public DateTime _deleteOlderHTTPSCertificateStatusTime;

        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public string TaskType { get; set; }
        public int PrinterStatus { get; set; }
        /// <summary>
        /// The text is recomputed from PrinterStatus through the localizer on every read. The empty
        /// setter lets model binding or serializers assign a value without error, and that value is
        /// discarded.
        /// </summary>
        public string PrinterStatusText {
            get
            {
                return StringLocalizer.getStatusString(Convert.ToInt32(this.PrinterStatus));
            }
            set { }
        }
        public CertificateDeploymentStatus PrinterTaskStatus { get; set; }
        public string PrinterStatusIcon { get; set; }
        public string PrinterStatusString { get; set; }
        public string PrinterModel { get; set; }
        public string IPAddress { get; set; }
        public string PercentageCompleted { get; set; }

        public CertificateDeploymentStatus AuthenticationStatus { get; set; }
        public DateTime AuthenticationStatusTime { get; set; }
        public string AuthenticationStatusIcon { get; set; }
        public string AuthenticationStatusString { get; set; }
        /// <summary>
        /// ToString uses the current thread culture. An unset time shows as DateTime.MinValue, for
        /// example 1/1/0001 12:00:00 AM under en-US.
        /// </summary>
        public string AuthenticationStatusTimeString
        {
            get
            {
                return AuthenticationStatusTime.ToString();
            }
        }
        /// <summary>
        /// A negative status value counts as failure, except OtherException. For a failure this
        /// returns a fixed localized heading, and otherwise it returns the stored status string.
        /// </summary>
        public string AuthenticationStatusDisplayString
        {
            get
            {
                // OtherException is left out of the failure branch, so its own status string shows
                // directly.
                if ((int)this.AuthenticationStatus < 0 && AuthenticationStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_AUTHENTICATION_FAILED");
                }
                return this.AuthenticationStatusString;                    
            }
        }
        /// <summary>
        /// On a failure, the stored status string becomes the detail line under the generic
        /// heading. In every other case this returns empty.
        /// </summary>
        public string AuthenticationDetailedDisplayString
        {
            get
            {
                if ((int)this.AuthenticationStatus < 0 && AuthenticationStatus != CertificateDeploymentStatus.OtherException)
                {
                    return AuthenticationStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Returns the CSS class for the step panel. A failure expands the panel, NotStarted hides
        /// it, and any other status gets no class.
        /// </summary>
        public string AuthenticationDIVStyle
        {
            get
            {
                if ((int)this.AuthenticationStatus < 0 && AuthenticationStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.AuthenticationStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        public CertificateDeploymentStatus RequestStatus { get; set; }
        public DateTime RequestStatusTime { get; set; }
        public string RequestStatusIcon { get; set; }
        public string RequestStatusString { get; set; }
        public string RequestStatusTimeString
        {
            get
            {
                return RequestStatusTime.ToString();
            }
        }
        /// <summary>
        /// This follows the same failure rule as authentication, using the SDE_REQUEST_FAILED
        /// heading.
        /// </summary>
        public string RequestStatusDisplayString
        {
            get
            {
                if ((int)this.RequestStatus < 0 && RequestStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_REQUEST_FAILED");
                }
                return this.RequestStatusString;
            }
        }
        public string RequestDetailedDisplayString
        {
            get
            {
                if ((int)this.RequestStatus < 0 && RequestStatus != CertificateDeploymentStatus.OtherException)
                {
                    return RequestStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string RequestDIVStyle
        {
            get
            {
                if ((int)this.RequestStatus < 0 && RequestStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.RequestStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        public CertificateDeploymentStatus DownloadStatus { get; set; }
        public DateTime DownloadStatusTime { get; set; }
        public string DownloadStatusIcon { get; set; }
        public string DownloadStatusString { get; set; }
        public string DownloadStatusTimeString
        {
            get
            {
                return DownloadStatusTime.ToString();
            }
        }
        /// <summary>
        /// This follows the same failure rule, using the SDE_DOWNLOAD_FAILED heading.
        /// </summary>
        public string DownloadStatusDisplayString
        {
            get
            {
                if ((int)this.DownloadStatus < 0 && DownloadStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_DOWNLOAD_FAILED");
                }
                return this.DownloadStatusString;
            }
        }
        public string DownloadDetailedDisplayString
        {
            get
            {
                if ((int)this.DownloadStatus < 0 && DownloadStatus != CertificateDeploymentStatus.OtherException)
                {
                    return DownloadStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string DownloadDIVStyle
        {
            get
            {
                if ((int)this.DownloadStatus < 0 && DownloadStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";

                }
                else
                {
                    if (this.DownloadStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }                
            }
        }

        public CertificateDeploymentStatus InstallStatus { get; set; }
        public DateTime InstallStatusTime { get; set; }
        public string InstallStatusIcon { get; set; }
        public string InstallStatusString { get; set; }
        public string InstallStatusTimeString
        {
            get
            {
                return InstallStatusTime.ToString();
            }
        }
        /// <summary>
        /// This follows the same failure rule, using the SDE_INSTALL_FAILED heading.
        /// </summary>
        public string InstallStatusDisplayString
        {
            get
            {
                if ((int)this.InstallStatus < 0 && InstallStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_INSTALL_FAILED");
                }
                return this.InstallStatusString;            
            }
        }
        public string InstallDetailedDisplayString
        {
            get
            {
                if ((int)this.InstallStatus < 0 && InstallStatus != CertificateDeploymentStatus.OtherException)
                {
                    return InstallStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string InstallDIVStyle
        {
            get
            {
                if ((int)this.InstallStatus < 0 && InstallStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.InstallStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// HTTPS and 802.1x configuration are tracked as separate steps, each with its own status,
        /// time, icon and text.
        /// </summary>
        public CertificateDeploymentStatus ConfigureStatus { get; set; }
        public CertificateDeploymentStatus Configure8021xStatus { get; set; }
        public DateTime ConfigureStatusTime { get; set; }
        public DateTime Configure8021xStatusTime { get; set; }        
        public string ConfigureStatusIcon { get; set; }
        public string Configure8021xStatusIcon { get; set; }
        public string ConfigureStatusString { get; set; }
        public string Configure8021xStatusString { get; set; }
        public string ConfigureStatusTimeString
        {
            get
            {
                return ConfigureStatusTime.ToString();
            }
        }
        public string Configure8021xStatusTimeString
        {
            get
            {
                return Configure8021xStatusTime.ToString();
            }
        }
        /// <summary>
        /// This follows the same failure rule, using SDE_CONFIGURATION_FAILED for HTTPS
        /// configuration.
        /// </summary>
        public string ConfigureStatusDisplayString
        {
            get
            {
                if ((int)this.ConfigureStatus < 0 && ConfigureStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_CONFIGURATION_FAILED");
                }
                return this.ConfigureStatusString;
            }
        }
        public string ConfigureDetailedDisplayString
        {
            get
            {
                if ((int)this.ConfigureStatus < 0 && ConfigureStatus != CertificateDeploymentStatus.OtherException)
                {
                    return ConfigureStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string ConfigureDIVStyle
        {
            get
            {
                if ((int)this.ConfigureStatus < 0 && ConfigureStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.ConfigureStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This follows the same failure rule for 802.1x configuration, using
        /// SDE_8021X_CONFIGURATION_FAILED.
        /// </summary>
        public string Configure8021xStatusDisplayString
        {
            get
            {
                if ((int)this.Configure8021xStatus < 0 && Configure8021xStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_8021X_CONFIGURATION_FAILED");
                }
                return this.Configure8021xStatusString;
            }
        }
        public string Configure8021xDetailedDisplayString
        {
            get
            {
                if ((int)this.Configure8021xStatus < 0 && Configure8021xStatus != CertificateDeploymentStatus.OtherException)
                {
                    return Configure8021xStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string Configure8021xDIVStyle
        {
            get
            {
                if ((int)this.Configure8021xStatus < 0 && Configure8021xStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.Configure8021xStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Removing the old certificate is tracked separately for HTTPS and for 802.1x.
        /// </summary>
        public CertificateDeploymentStatus DeleteOlderHTTPSCertificateStatus { get; set; }
        public CertificateDeploymentStatus DeleteOlder8021xCertificateStatus { get; set; }
        public DateTime DeleteOlderHTTPSCertificateStatusTime { get; set; }
        public DateTime DeleteOlder8021xCertificateStatusTime { get; set; }
        public string DeleteOlderHTTPSCertificateStatusIcon { get; set; }
        public string DeleteOlder8021xCertificateStatusIcon { get; set; }
        public string DeleteOlderHTTPSCertificateStatusString { get; set; }
        public string DeleteOlder8021xCertificateStatusString { get; set; }
        public string DeleteOlderHTTPSCertificateStatusTimeString
        {
            get
            {
                return DeleteOlderHTTPSCertificateStatusTime.ToString();
            }
        }
        public string DeleteOlder8021xCertificateStatusTimeString
        {
            get
            {
                return DeleteOlder8021xCertificateStatusTime.ToString();
            }
        }
        /// <summary>
        /// This follows the same failure rule, using the SDE_OLDER_HTTPS_CERTIFICATE1 heading.
        /// </summary>
        public string DeleteOlderHTTPSCertificateStatusDisplayString
        {
            get
            {
                if ((int)this.DeleteOlderHTTPSCertificateStatus < 0 && DeleteOlderHTTPSCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_OLDER_HTTPS_CERTIFICATE1");
                }
                return this.DeleteOlderHTTPSCertificateStatusString;
            }
        }
        public string DeleteOlderHTTPSCertificateDetailedDisplayString
        {
            get
            {
                if ((int)this.DeleteOlderHTTPSCertificateStatus < 0 && DeleteOlderHTTPSCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return DeleteOlderHTTPSCertificateStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string DeleteOlderHTTPSCertificateDIVStyle
        {
            get
            {
                if ((int)this.DeleteOlderHTTPSCertificateStatus < 0 && DeleteOlderHTTPSCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.DeleteOlderHTTPSCertificateStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This follows the same failure rule, using the SDE_OLDER_8021X_CERTIFICATE1 heading.
        /// </summary>
        public string DeleteOlder8021xCertificateStatusDisplayString
        {
            get
            {
                if ((int)this.DeleteOlder8021xCertificateStatus < 0 && DeleteOlder8021xCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return StringLocalizer.getString("SDE_OLDER_8021X_CERTIFICATE1");
                }
                return this.DeleteOlder8021xCertificateStatusString;
            }
        }
        public string DeleteOlder8021xCertificateDetailedDisplayString
        {
            get
            {
                if ((int)this.DeleteOlder8021xCertificateStatus < 0 && DeleteOlder8021xCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return DeleteOlder8021xCertificateStatusString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string DeleteOlder8021xCertificateDIVStyle
        {
            get
            {
                if ((int)this.DeleteOlder8021xCertificateStatus < 0 && DeleteOlder8021xCertificateStatus != CertificateDeploymentStatus.OtherException)
                {
                    return "expandedtext";
                }
                else
                {
                    if (this.DeleteOlder8021xCertificateStatus == CertificateDeploymentStatus.NotStarted)
                    {
                        return "noDisplay";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }        
    }
}
