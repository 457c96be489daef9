namespace CaldaNex.Process
{
    // overall complaince
    public class OverallCompliance
    {
        public int TotalDeviceCount { get; set; }
        public int InCompliance { get; set; }
        public int ComplianceError { get; set; }
        public int NotSupported { get; set; }
    }
}
