using System;
using System.ComponentModel.DataAnnotations;

namespace MimeZo.Models
{
    /// <summary>
    /// Records one file push to one printer. PushStatus is stored as a plain integer.
    /// </summary>
    public class UpgradePushStatus
    {
        [Key]
        public int UpgradePushStatusID { get; set; }
        public int PrinterID { get; set; }
        public int FileID { get; set; }
        public int PushStatus { get; set; }
        public DateTime FilePushDateTime { get; set; }
        public string PrinterIPAddress { get; set; }
        public string UpgradeFilePath { get; set; }
    }
}
