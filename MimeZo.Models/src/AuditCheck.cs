using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MimeZo.Models
{
    /// <summary>
    /// One compliance check of a printer against a firmware upgrade policy, mapped column by
    /// column.
    /// </summary>
    public class AuditCheck
    {
        [Column("AuditCheckId")]
        public int AuditCheckId { get; set; }
        [Column("PrinterId")]
        public int PrinterId { get; set; }
        [Column("InCompliance")]
        public bool InCompliance { get; set; }
        [Column("PrinterUpgradeFirmwarePolicyId")]
        public int PrinterUpgradeFirmwarePolicyId { get; set; }
        [Column("DeviceFirmware")]
        public string DeviceFirmware { get; set; }
        /// <summary>
        /// Groups is kept as a single string; its format is not set here.
        /// </summary>
        [Column("Groups")]
        public string Groups { get; set; }
        [Column("TransactionDate")]
        public DateTime TransactionDate { get; set; }
    }
}
