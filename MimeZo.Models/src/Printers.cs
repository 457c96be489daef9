using System;
using System.ComponentModel.DataAnnotations.Schema;
using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using static MimeZo.Models.FirmwareEnums;

namespace MimeZo.Models
{
    /// <summary>
    /// Printer listing row with firmware, password and certificate status; the Text properties are
    /// computed from raw codes for display.
    /// </summary>
    public class Printers
    {
        [Column("PrinterId")]
        public int PrinterId { get; set; }

        [Column("FirmwareLevel")]
        public string FirmwareLevel { get; set; }

        [Column("PrinterModel")]
        public string PrinterModel { get; set; }

        [Column("PrinterStatus")]
        public string PrinterStatus { get; set; }
        
        [Column("PrinterStatusText")]
        public string PrinterStatusText
        {
            // PrinterStatus is a string holding a number; a non-numeric value throws here, and
            // null converts to 0.
            get { return StringLocalizer.getStatusString(Convert.ToInt32(PrinterStatus)); }
            set { }
        }

        [Column("IPAddress")]
        public string IPAddress { get; set; }

        [Column("PrinterType")]
        public int PrinterType { get; set; }

        [Column("PrinterTypeText")]
        public string PrinterTypeText
        {
            get { return GetPrinterType(PrinterType); }
            set { }
        }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("Managed")]
        public bool Managed { get; set; }

        [Column("PrinterStatusIcon")]
        public string PrinterStatusIcon { get; set; }

        [Column("IsPrinterSelected")]
        public bool IsPrinterSelected { get; set; }

        public string DesiredFirmwareLevel { get; set; }
        public FirmwarePolicyMatchType MatchType { get; set; }
        public string MatchTypeText
        {
            get { return StringLocalizer.getString(MatchType.Description(), 0); }
            set { }
        }
        public int ComplianceType { get; set; }
        public string DNSName { get; set; }
        public string DevicePassword { get; set; }
        public string MACAddress { get; set; }
        /// <summary>
        /// Masks the password so views never receive it: any non-empty value shows seven asterisks,
        /// empty or null shows blank.
        /// </summary>
        public string DevicePasswordText
        {
            get
            {
                if(!String.IsNullOrEmpty(DevicePassword))
                {
                    return "*******";
                }
                else
                {
                    return "";
                }
            }
            set { }
        }
        public int LastCertificateOperationType { get; set; }
        public string LastCertificateOperationTypeText
        {
            get
            {

                // Undefined codes, such as a never-run operation stored as an out-of-range number,
                // show the localized NA text instead of being cast.
                if (Enum.IsDefined(typeof(LastCertificateOperationType), LastCertificateOperationType))
                {
                    return GetLastOPerationStatus((LastCertificateOperationType)LastCertificateOperationType);
                }
                else
                {
                    return StringLocalizer.getString("SDE_NA", 0);
                }
            }
        }
        public int HttpConfigured { get; set; }
        public string HttpConfiguredText
        {
            get { return HttpConfiguredStatus(HttpConfigured); }
            set { }
        }
        public string CertificateName { get; set; }
        /// <summary>
        /// Non-nullable, so a printer without a certificate carries DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime HttpCertificateExpiration { get; set; }
        public int Last802Dot1xCertificateOperationType { get; set; }
        public string Last802Dot1xCertificateOperationTypeText
        {
            get
            {
                if (Enum.IsDefined(typeof(LastCertificateOperationType), Last802Dot1xCertificateOperationType))
                {
                    return GetLastOPerationStatus((LastCertificateOperationType)Last802Dot1xCertificateOperationType);
                }
                else
                {
                    return StringLocalizer.getString("SDE_NA", 0);
                }
            }
        }
        public int Configured802Dot1x { get; set; }
        public string Configured802Dot1xText
        {
            get { return HttpConfiguredStatus(Configured802Dot1x); }
            set { }
        }
        public string CertificateName802Dot1x { get; set; }
        public DateTime CertificateExpiration802Dot1x { get; set; }

        /// <summary>
        /// Unlisted PrinterType values return an empty string, not an unknown label.
        /// </summary>
        private string GetPrinterType(int printerType)
        {
            var retString = "";

            switch ((FirmwareEnums.PrinterType)printerType)
            {
                case (FirmwareEnums.PrinterType.AccessDenied):
                    retString = StringLocalizer.getString("SDE_ACCESS_SERVER_DENIED", 0);
                    break;
                case (FirmwareEnums.PrinterType.LocalPrinter):
                    retString = StringLocalizer.getString("SDE_DIRECT_PRINTER", 0);
                    break;
                case (FirmwareEnums.PrinterType.Network):
                    retString = StringLocalizer.getString("SDE_NETWORK", 0);
                    break;
                case (FirmwareEnums.PrinterType.NonNetwork):
                    retString = StringLocalizer.getString("SDE_NONNETWORKED", 0);
                    break;
                case (FirmwareEnums.PrinterType.NotFound):
                    retString = StringLocalizer.getString("SDE_NOT_FOUND", 0);
                    break;
                case (FirmwareEnums.PrinterType.PendingDiscovery):
                    retString = StringLocalizer.getString("SDE_PENDING_DISCOVERY", 0);
                    break;
                case (FirmwareEnums.PrinterType.Unknown):
                    retString = StringLocalizer.getString("SDE_UNKNOWN", 0);
                    break;
                case (FirmwareEnums.PrinterType.Unsupported):
                    retString = StringLocalizer.getString("SDE_NONCOMPLIANT", 0);
                    break;
                case (FirmwareEnums.PrinterType.MobilPM):
                    retString = StringLocalizer.getString("SDE_OBREFEN_MOBILE_PRINTER", 0);
                    break;
                
            }

            return retString;
        }
        
        /// <summary>
        /// Creates a new GlobalSettings on each call to get the language object, then resolves text
        /// for the current language.
        /// </summary>
        private string GetLastOPerationStatus(LastCertificateOperationType LastOPerationType)
        {
            string LastOperationStatus = string.Empty;
            GlobalSettings globalSetting = new GlobalSettings();
            LastOperationStatus = Common.getStringForLastCertificateOperation((int)LastOPerationType, globalSetting.LangObject, Internationalization.StringLocalizer.getLanguageID());
            return LastOperationStatus;
        }

        /// <summary>
        /// Shared by HTTP and 802.1x: 1 gives yes, 2 no, 0 or anything else NA.
        /// </summary>
        private string HttpConfiguredStatus(int HttpConfigured)
        {
            string Status = string.Empty;
            switch (HttpConfigured)
            {
                case 0:
                    Status = StringLocalizer.getString("SDE_NA", 0);
                    break;
                case 1:
                    Status = StringLocalizer.getString("SDE_YES", 0);
                    break;
                case 2:
                    Status = StringLocalizer.getString("SDE_NO", 0);
                    break;
                default:
                    Status = StringLocalizer.getString("SDE_NA", 0);
                    break;
            }
            return Status;
        }
    }
}
