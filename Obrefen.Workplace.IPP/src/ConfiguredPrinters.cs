using System.Collections.Generic;
using System.Linq;
using System.Net;
using Obrefen.Workplace.IPP.CoreIPP;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// One printer served by the IPP service: its description, its listener and its settings.
    /// </summary>
    public class ConfiguredPrinter
    {
        public PrinterInfo Printer { get; set; }
        public HttpListener Listener { get; set; }
        public IIPPConfiguration Configuration { get; set; }
    }

    /// <summary>
    /// The printers the service serves, keyed by printer UUID; requests find theirs by port.
    /// </summary>
    public class ConfiguredPrinters
    {
        private readonly Dictionary<string, ConfiguredPrinter> _printers = new Dictionary<string, ConfiguredPrinter>();

        public void AddOrUpdatePrinter(PrinterInfo printerInfo, HttpListener httpListener, IIPPConfiguration iPPConfiguration)
        {
            lock (_printers)
            {
                _printers[printerInfo.Identity.UUID.ToString()] = new ConfiguredPrinter
                {
                    Printer = printerInfo,
                    Listener = httpListener,
                    Configuration = iPPConfiguration
                };
            }
        }

        public void RemovePrinter(string printerId)
        {
            lock (_printers)
            {
                _printers.Remove(printerId);
            }
        }

        public ConfiguredPrinter GetByPrinterId(string printerId)
        {
            lock (_printers)
            {
                ConfiguredPrinter printer;
                return _printers.TryGetValue(printerId, out printer) ? printer : null;
            }
        }

        public ConfiguredPrinter GetPrinterByPort(int port)
        {
            lock (_printers)
            {
                return _printers.Values.FirstOrDefault(p => p.Printer.Identity.PrinterPort == port);
            }
        }

        public IEnumerable<ConfiguredPrinter> GetPrinters()
        {
            lock (_printers)
            {
                return _printers.Values.ToList();
            }
        }
    }
}
