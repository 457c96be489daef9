namespace MimeZo.Models
{
    /// <summary>
    /// Per-policy counts of the last remediation by outcome; the states are counted separately and
    /// nothing here checks they add up to the total.
    /// </summary>
    public class LastRemediationResults
    {
        public int PolicyID { set; get; }
        public string PolicyName { set; get; }
        public int TotalDeviceProperty { set; get; }
        public int TotalSuccess { set; get; }
        public int TotalWarning { set; get; }
        public int TotalFailed { set; get; }
        public int TotalAborted { set; get; }
        public int TotalStopped { set; get; }
        public int TotalPending { set; get; }
        public int TotalSending { set; get; }
        public int TotalVerifying { set; get; }
    }
}
