using System;
using MimeZo.Internationalization;
using Obrefen.CWW.CWWLib;

namespace MimeZo.Models
{
    /// <summary>
    /// Per-printer row for an audit policy. It reports the current HTTPS and 802.1x certificate
    /// names, expiry and enabled state, plus cleanup counts.
    /// </summary>
    public class TaskResultStatusAudit
    {
        public int TaskId { get; set; }
        public string TaskName { get; set; }
        public string TaskType { get; set; }
        public int PrinterStatus { get; set; }
        /// <summary>
        /// The getter localizes PrinterStatus on every read, and any value assigned through the
        /// setter is ignored.
        /// </summary>
        public string PrinterStatusText
        {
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
        public string HttpsCertificateName { get; set; }
        public DateTime HttpsCertificateExpirationDate { get; set; }
        /// <summary>
        /// HttpsEnabled and E8021xsEnabled are ints, and only the value 1 counts as enabled. Zero,
        /// negative and other values all read as No.
        /// </summary>
        public int HttpsEnabled { get; set; }
        public string HttpsSecuredString { get; set; }

        public string E8021xCertificateName { get; set; }
        public DateTime E8021xCertificateExpirationDate { get; set; }
        public int E8021xsEnabled { get; set; }
        public string E8021xsSecuredString { get; set; }

        public string HttpsEnabledStatusIcon { get; set; }
        public string E8021xsEnabledStatusIcon { get; set; }

        public string HttpsVisibility { get; set; }
        public string E8021xVisibility{ get; set; }

        /// <summary>
        /// The expiry text is blank unless 802.1x is enabled (value 1) and a real date is set.
        /// DateTime.MinValue stands for no date.
        /// </summary>
        public string E8021xCertificateExpirationDateTimeString
        {
            get
            {
                if ((E8021xCertificateExpirationDate != DateTime.MinValue) &&(1 == E8021xsEnabled))
                {
                    return E8021xCertificateExpirationDate.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// The same rule applies to HTTPS: the date shows only when HttpsEnabled is 1 and the date
        /// is not DateTime.MinValue.
        /// </summary>
        public string HttpsCertificateExpirationDateTimeString
        {
            get
            {
                if ((HttpsCertificateExpirationDate != DateTime.MinValue) && (1 == HttpsEnabled))
                {
                    return HttpsCertificateExpirationDate.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string HttpsEnabledString
        {
            get
            {
                if (HttpsEnabled == 1)
                {
                    return StringLocalizer.getString("SDE_YES");
                }
                else
                {
                    return StringLocalizer.getString("SDE_NO");
                }
            }
        }
        public string E8021xsEnabledString
        {
            get
            {
                if (E8021xsEnabled == 1)
                {
                    return StringLocalizer.getString("SDE_YES");
                }
                else
                {
                    return StringLocalizer.getString("SDE_NO");
                }
            }
        }
        public CertificateDeploymentStatus RequestStatus { get; set; }
        public string FailedStatusString { get; set; }

        public int ExpiredCertificates { get; set; }
        public int CleanupScucceeded { get; set; }
        public int CleanupFailed { get; set; }

        public string SuccessVisibility { get; set; }
        public string FailedVisibility { get; set; }
    }
}
