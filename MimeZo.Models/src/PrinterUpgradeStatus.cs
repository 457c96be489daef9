using System;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Result of one printer within an upgrade task, with firmware recorded before and after.
    /// </summary>
    public class PrinterUpgradeStatus
    {
        public int ID { get; set; }
        public int TaskID { get; set; }
        public int PrinterID { get; set; }
        public string IpAddress { get; set; }
        public string SerialNumber { get; set; }
        public FirmwareEnums.PrinterUpgradeStatus OperationStatus { get; set; }
        public string OperationStatusText
        {
            get
            {
                return StringLocalizer.getString(EnumerationHelper.Description(this.OperationStatus));
            }
            set { }
        }
        public FirmwareEnums.PrinterUpgradePreStatus PreStatus { get; set; }
        public FirmwareEnums.PrinterUpgradeSendStatus SendStatus { get; set; }
        /// <summary>
        /// Current attempt times.
        /// </summary>
        public int? Attempt { get; set; }
        /// <summary>
        /// Next Attempt time
        /// </summary>
        public DateTime? NextAttempt { get; set; }  
 
        /// <summary>
        /// Empty string when no next attempt is scheduled. Otherwise it uses the current culture's
        /// default date format.
        /// </summary>
        public string NextAttemptString
        {
            get
            {
                return NextAttempt.ToString();
            }
        }
        
        public string PrinterModel { get; set; }
        public string OriginalFirmware { get; set; }
        public string OriginalSystemSoftware { get; set; }
        public string FinalFirmware { get; set; }
        public string FinalSystemSoftware { get; set; }

        public string StatusText { get; set; }

        public string Location { get; set; }

        
    }

    /// <summary>
    /// Status pair shown in result detail views.
    /// </summary>
    public class ResultDetails
    {
        public string Status { get; set; }
        public string StatusResult { get; set; }
    }
}
