using System;
using System.ComponentModel.DataAnnotations.Schema;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Printer row as shown in policy and task grids. Its display texts are localized on each read.
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// Maps the stored integer type to a localized label. Values outside the listed cases give
        /// an empty string.
        /// </summary>
        private string GetPrinterType( int printerType)
        {
            string strPrinterType = "";
            switch ((FirmwareEnums.PrinterType)printerType)
            {
                case FirmwareEnums.PrinterType.AccessDenied:
                    strPrinterType = StringLocalizer.getString("SDE_ACCESS_SERVER_DENIED");
                    break;
                case FirmwareEnums.PrinterType.LocalPrinter:
                    strPrinterType = StringLocalizer.getString("SDE_DIRECT_PRINTER");
                    break;
                case FirmwareEnums.PrinterType.Network:
                    strPrinterType = StringLocalizer.getString("SDE_NETWORK");
                    break;
                case FirmwareEnums.PrinterType.NonNetwork:
                    strPrinterType = StringLocalizer.getString("SDE_NONNETWORKED");
                    break;
                case FirmwareEnums.PrinterType.NotFound:
                    strPrinterType = StringLocalizer.getString("SDE_NOT_FOUND");
                    break;
                case FirmwareEnums.PrinterType.PendingDiscovery:
                    strPrinterType = StringLocalizer.getString("SDE_PENDING_DISCOVERY");
                     break;
                case FirmwareEnums.PrinterType.Unknown:
                    strPrinterType = StringLocalizer.getString("SDE_UNKNOWN");
                    break;
                case FirmwareEnums.PrinterType.Unsupported:
                    strPrinterType = StringLocalizer.getString("SDE_NONCOMPLIANT");
                    break;
                case FirmwareEnums.PrinterType.MobilPM:
                    strPrinterType = StringLocalizer.getString("SDE_OBREFEN_MOBILE_PRINTER");
                    break;
                default:
                    break;
            }
            return strPrinterType;
        }
        [Column("PrinterId")]
        public int PrinterId { get; set; }
        [Column("FirmwareLevel")]
        public string FirmwareLevel { get; set; }
        [Column("PrinterModel")]
        public string PrinterModel { get; set; }
        [Column("PrinterStatus")]
        public string PrinterStatus { get; set; }
        /// <summary>
        /// PrinterStatus holds a numeric code as text. Null converts to 0, and non-numeric text
        /// throws FormatException.
        /// </summary>
        [Column("PrinterStatusText")]
        public string PrinterStatusText 
        {
            get
            {
                return StringLocalizer.getStatusString(Convert.ToInt32(this.PrinterStatus));
            }
            set { }
        }
        
        [Column("IPAddress")]
        public string IPAddress { get; set; }
        
        [Column("PrinterType")]
        public int PrinterType { get; set; }
        
        [Column("PrinterTypeText")]
        public string PrinterTypeText 
        {
            get 
            {
                return GetPrinterType(this.PrinterType);                 
            }
            set { }
        }

        [Column("SerialNumber")]
        public string SerialNumber { get; set; }

        [Column("PrinterLocation")]
        public string PrinterLocation { get; set; }

        [Column("Managed")]
        public bool Managed { get; set; }

        [Column("PrinterStatusIcon")]
        public string PrinterStatusIcon { get; set; }

        [Column("PolicyName")]
        public string PolicyName { get; set; }

        [Column("IsPrinterSelected")]
        public bool IsPrinterSelected { get; set; }

        public string DesiredFirmwareLevel { get; set; }

        public FirmwareEnums.FirmwarePolicyMatchType MatchType { get; set; }
        public string MatchTypeText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.MatchType));
            }
            set { }
        }        

        public int ComplianceType { get; set; }

        public string DNSName { get; set; }
        public string DevicePassword { get; set; }
        public string MACAddress { get; set; }
        /// <summary>
        /// Shows seven asterisks whenever a password is set, whatever its length, so the length is
        /// not revealed. It is empty otherwise.
        /// </summary>
        public string DevicePasswordText 
        {
            get
            {
                if (!string.IsNullOrEmpty(DevicePassword))
                    return "*******";                    
                else
                    return "";
            }
            set { }
        }

        public string ModelController { get; set; }
        public string ModelVersion { get; set; }
        public string DesiredFirmwarePatchLevel { get; set; }

        public string ActualFirmwarePatchLevel { get; set; }

    }
}
