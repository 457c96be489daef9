using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// policy results
    /// </summary>
    public class PolicyResults
    {
        /// <summary>
        ///  printer details
        /// </summary>
        public List<PrinterDetails> lstPrinterDetails = new List<PrinterDetails>();
    }
}
