namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Model class to represent printer
    /// </summary>
    public class PrinterModel
    {
        /// <summary>
        /// Gets or sets the name of the printer.
        /// </summary>
        /// <value>
        /// The name of the printer.
        /// </value>
        public string PrinterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the port.
        /// </summary>
        /// <value>
        /// The name of the port.
        /// </value>
        public string PortName { get; set; }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>
        /// The language.
        /// </value>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets the name of the port monitor.
        /// </summary>
        /// <value>
        /// The name of the port monitor.
        /// </value>
        public string PortMonitorName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [delete temporary folder].
        /// </summary>
        /// <value>
        /// <c>true</c> if [delete temporary folder]; otherwise, <c>false</c>.
        /// </value>
        public bool DeleteTempFolder { get; set; }

      

        /// <summary>
        /// Gets or sets the ip address.
        /// </summary>
        /// <value>
        /// The ip address.
        /// </value>
        public string IpAddress { get; set; }
    }
}
