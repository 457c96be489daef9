/*
 * Bundles the printer and service configuration objects into one settable configuration interface.
 */
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP
{
    public interface IIPPConfiguration
    {
        IPPPrinterConfiguration PrinterConfiguration { get; set; }
        IPPServiceConfiguration ServiceConfiguration { get; set; }
    }
}
