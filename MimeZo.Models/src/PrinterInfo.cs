using System;
using System.ComponentModel.DataAnnotations;

namespace MimeZo.Models
{
    /// <summary>
    /// Each value is paired with an Enabled flag saying whether it is applied.
    /// </summary>
    public class PrinterInfo
    {
        public Guid PrinterInfoID { get; set; }
        public bool PrinterLocationEnabled { get; set; }
        /// <summary>
        /// Display name used by MVC labels.
        /// </summary>
        [Display(Name = "Printer Location")]
        public string PrinterLocation { get; set; }
        public bool SystemContactEnabled { get; set; }
        [Display(Name = "System Contact")]
        public string SystemContact { get; set; }

    }
}
