using System.Security.Cryptography.X509Certificates;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Display and identity values copied into PrinterInfo by IPPManager; Id must parse as a GUID.
    /// </summary>
    public class IPPPrinterConfiguration
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string Model { get; set; }

        public string Manufacturer { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        public string AdminUrl { get; set; }

        public string PrinterVersionInfo { get; set; }
    }
}
