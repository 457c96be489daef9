using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// Compliance figures for one printer model; both a non-compliant count and a percentage are
    /// kept.
    /// </summary>
    public class PrinterModelCompliance
    {
        public int TotalDeviceCount { get; set; }
        public double CompliantDevices { get; set; }
        public double NonCompliantDevices { get; set; }
        public double PropertyNotSupportedDevices { get; set; }
        public string PrinterModelName { get; set; }
        public int NonCompliantDeviceCount { get; set; }
        public double NonCompliantDevicePercentage { get; set; }
    }
}
