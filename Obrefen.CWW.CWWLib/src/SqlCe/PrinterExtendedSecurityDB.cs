using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using CaldaNex.Utilities;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Both update methods throw a plain Exception. Extended security details are not written by
    /// this store.
    /// </summary>
    internal class PrinterExtendedSecurityDB : BaseDB, IPrinterExtendedSecurityDB
    {
        public PrinterExtendedSecurityDB(string Dsn): base(Dsn)
        {
        }

        #region IPrinterExtendedSecurityDB Members
        /// <summary>
        /// Update Extended printer Table (never issue this command responsed 
        /// by the agent xps comm session)
        /// </summary>
        /// <param name="printerId"></param>
        /// <param name="lastAttempt"></param>
        /// <param name="lastSuccess"></param>
        /// <param name="httpPort"></param>
        /// <param name="httpStatus"></param>
        /// <param name="httpsPort"></param>
        /// <param name="httpsStatus"></param>
        /// <param name="popEnabled"></param>
        /// <param name="pop3HostnameOrIpAddress"></param>
        /// <param name="authentication"></param>
        /// <param name="imageOverwriteImmediate"></param>
        /// <param name="imageOverwriteStandard"></param>
        /// <param name="imageOverwriteFull"></param>
        /// <param name="imageOverwriteDayOfMonth"></param>
        /// <param name="imageOverwriteFrequency"></param>
        /// <param name="imageOverwriteDayOfWeek"></param>
        /// <param name="imageOverwriteTime"></param>
        public void updateExtendedSecurityDetail(int printerId, DateTime lastAttempt, DateTime lastSuccess, int httpPort,
              int httpStatus, int httpsPort, int httpsStatus, bool popEnabled, string pop3HostnameOrIpAddress, 
              string authentication , int imageOverwriteImmediate , int imageOverwriteStandard, int imageOverwriteFull, int imageOverwriteDayOfMonth, 
              string imageOverwriteFrequency , string imageOverwriteDayOfWeek ,
              DateTime imageOverwriteTime,
              int? dynamicSMTP , int? rearUSBPortsPair , int? frontUSBPorts, int? rearUSBPort1, 
              int? rearUSBPort2, int? frontMainUSBPort, int? frontAuxiliaryUSBPort,
              DateTime? httpsCertificateExpirationDate, int httpsCertificateType, bool isDotOneXEnabled,
              DateTime? dotOneXCertificateExpirationDate,
              int dotOneXCertificateType,
              bool? isDotOneXSecure)
          {
              throw new Exception("The method or operation is not implemented.");

          }
        /// <summary>
        /// Update the printer 'Extended security' as inactive. (never issue this command responsed 
        /// by the agent xps comm session)</summary>
        /// <param name="printerId"></param>
        /// <param name="lastAttempt"></param>
        public void updateExtendedSecurityDetailInactive(int printerId, DateTime lastAttempt)
          { 
              throw new Exception("The method or operation is not implemented.");
          }
        #endregion
    }
}
