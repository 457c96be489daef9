using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// printer details
    /// </summary>
    public class PrinterDetails : StatusAbstract
    {
        /// <summary>
        ///  Gets or sets PrinterID.
        /// </summary>
        public int PrinterID { get; set; }

        /// <summary>
        ///  Gets or sets Status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets printer name
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// Gets or sets printer ip address
        /// </summary>
        public string IPAddress { get; set; }
        

        /// <summary>
        /// Gets or sets printer model
        /// </summary>
        public string PrinterModel { get; set; }

        /// <summary>
        /// Gets or sets printer serial number
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets printer result
        /// </summary>
        public int PrinterResult { get; set; }

        /// <summary>
        /// Gets or sets string status of the printer
        /// </summary>
        public string StatusString
        {
            // Translates the numeric PrinterResult through the shared StatusAbstract mapping;
            // codes with no mapping give "Unknown".
            get { return getsStatusString(PrinterResult); }
        }

        /// <summary>
        /// features list
        /// </summary>
        public List<Feature> Features = new List<Feature>();
    }
}
