namespace Obrefen.CWW.CWWLib
{
    using System;

    /// <summary>
    /// Data-access contract for the extended security details stored per printer; implementations
    /// write one printer's row at a time, keyed by printer ID.
    /// </summary>
    internal interface IPrinterExtendedSecurityDB
    {
        /// <summary>
        /// Nullable parameters let the caller store "unknown" for USB port, SMTP, certificate and
        /// 802.1X values rather than forcing a default number or date.
        /// </summary>
        void updateExtendedSecurityDetail(int printerId, DateTime lastAttempt, DateTime lastSuccess, int httpPort, int httpStatus, int httpsPort, int httpsStatus, bool popEnabled, string pop3HostnameOrIpAddress, string authentication, int imageOverwriteImmediate, int imageOverwriteStandard, int imageOverwriteFull, int imageOverwriteDayOfMonth, string imageOverwriteFrequency, string imageOverwriteDayOfWeek, DateTime imageOverwriteTime, int? dynamicSMTP, int? rearUSBPortsPair, int? frontUSBPorts, int? rearUSBPort1, int? rearUSBPort2, int? frontMainUSBPort, int? frontAuxiliaryUSBPort, DateTime? httpsCertificateExpirationDate, int httpsCertificateType, bool isDotOneXEnabled, DateTime? dotOneXCertificateExpirationDate, int dotOneXCertificateType, bool? isDotOneXSecure);
        /// <summary>
        /// Takes only the printer and the time of the attempt, so the stored security details stay
        /// as they were.
        /// </summary>
        void updateExtendedSecurityDetailInactive(int printerId, DateTime lastAttempt);
    }
}
