namespace MimeZo.Models.Devices.Policy.ViewModel
{
    /// <summary>
    /// One printer row in a per-policy device listing, with its status icon and its count or
    /// percentage figures.
    /// </summary>
    public class PrinterViewModel
    {
        public int Printerid { get; set; }
        public string MacAddress { get; set; }
        public string SerialNumber { get; set; }
        public string DNSName { get; set; }
        public string IpAddress { get; set; }
        public string Model { get; set; }
        public string PrinterStatus { get; set; }
        public string PrinterStatusIcon { get; set; }
        public int Count { get; set; }
        public int Percentage { get; set; }
        public int PolicyID { get; set; }
        public int ComplianceType { get; set; }
    }
}
