using System.ComponentModel.DataAnnotations.Schema;

namespace MimeZo.Models
{
    /// <summary>
    /// One slice of the printer status summary with its numeric value and display colour.
    /// </summary>
    public class PrinterStatus
    {        
        [Column("PrinterStatus")]
        public string Printerstatus { get; set; } 
        
        [Column("Value")]
        public double Value { get; set; }

        [Column("Colour")]
        public string Colour { get; set; }
    }
}
