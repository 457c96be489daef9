using System;
using System.Collections.Generic;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Data entity contract for PM Installation Script Status
    /// </summary>
    public class PMInstallationScriptStatus
    {
        /// <summary>
        /// Status information for this particular installation script request
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// Printer Information list
        /// </summary>
        public List<Printer> Printers { get; set; }
    }

    /// <summary>
    /// Data entity class for the response status
    /// </summary>
    public class Status
    {
        /// <summary>
        /// Execution type
        /// </summary>
        public string ExecutionType { get; set; }

        /// <summary>
        /// Executed time. Value is taken from the server, not the local machine
        /// </summary>
        public DateTime ExecutionTimeGmt { get; set; }

        /// <summary>
        /// Overall status indicating success or failure of the script execution
        /// </summary>
        public string OverallStatus { get; set; }
    }

    /// <summary>
    /// data entity class for the printer.  this is part of the installation script status response
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// printer name
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// monitor status
        /// </summary>
        public string MonitorStatus { get; set; }

        /// <summary>
        /// printer driver name
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// driver type (XPS or PS)
        /// </summary>
        public string DriverType { get; set; }

        /// <summary>
        /// PM port name
        /// </summary>
        public string PortMonitorName { get; set; }

        /// <summary>
        /// PM port main dll
        /// </summary>
        public string PortMonitorDll { get; set; }
    }
}
