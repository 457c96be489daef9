using System;
using System.Data.Common;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is simply a wrapper for the database-specific class that will actually
    /// do the work. There is no database-specific SQL in this class.
    /// </summary>
    public class PrinterExtendedSecurityDB : BaseDB, IPrinterExtendedSecurityDB
    {
        IPrinterExtendedSecurityDB printerExtendedSecurityDB;

        public PrinterExtendedSecurityDB(string Dsn)
            : base(Dsn)
        {
            // Selects the SQL Server or SQL Server Compact backend; if the cast fails the field is
            // null.
            printerExtendedSecurityDB = CreateDatabaseObject(typeof(CWWLib.Sql.PrinterExtendedSecurityDB),
                                   typeof(CWWLib.SqlCe.PrinterExtendedSecurityDB), null) as IPrinterExtendedSecurityDB;
        }

        #region IPrinterExtendedSecurityDB Members

        /// <summary>
        /// Forwards every argument unchanged. The nullable parameters pass through as null so the
        /// backend can tell a missing reading from a real one.
        /// </summary>
        public void updateExtendedSecurityDetail(
            int printerId, 
            DateTime lastAttempt, 
            DateTime lastSuccess, 
            int httpPort, 
            int httpStatus, 
            int httpsPort, 
            int httpsStatus, 
            bool popEnabled, 
            string pop3HostnameOrIpAddress, 
            string authentication,
            int imageOverwriteImmediate, 
            int imageOverwriteStandard, 
            int imageOverwriteFull, 
            int imageOverwriteDayOfMonth, 
            string imageOverwriteFrequency, 
            string imageOverwriteDayOfWeek, 
            DateTime imageOverwriteTime, 
            int? dynamicSMTP,
            int? rearUSBPortsPair, 
            int? frontUSBPorts, 
            int? rearUSBPort1, 
            int? rearUSBPort2, 
            int? frontMainUSBPort, 
            int? frontAuxiliaryUSBPort,
            DateTime? httpsCertificateExpirationDate,
            int httpsCertificateType,
            bool isDotOneXEnabled,
            DateTime? dotOneXCertificateExpirationDate,
            int dotOneXCertificateType,
            bool? isDotOneXSecure)
        {
            printerExtendedSecurityDB.updateExtendedSecurityDetail(printerId, lastAttempt, lastSuccess, httpPort, httpStatus, httpsPort, httpsStatus, popEnabled, pop3HostnameOrIpAddress, authentication,
                imageOverwriteImmediate, imageOverwriteStandard, imageOverwriteFull, imageOverwriteDayOfMonth, imageOverwriteFrequency, imageOverwriteDayOfWeek, imageOverwriteTime, dynamicSMTP,
                rearUSBPortsPair, frontUSBPorts, rearUSBPort1, rearUSBPort2, frontMainUSBPort, frontAuxiliaryUSBPort, httpsCertificateExpirationDate, httpsCertificateType,
                isDotOneXEnabled, dotOneXCertificateExpirationDate, dotOneXCertificateType, isDotOneXSecure);
        }

        /// <summary>
        /// Records only the attempt time, for a printer that could not be reached.
        /// </summary>
        public void updateExtendedSecurityDetailInactive(int printerId, DateTime lastAttempt)
        {
            printerExtendedSecurityDB.updateExtendedSecurityDetailInactive(printerId, lastAttempt);
        }

        #endregion
    }
}
