namespace MimeZo.Models
{
    /// <summary>
    /// Compliance progress for one policy, broken out into device counts by outcome for a chart.
    /// ChartType names the chart that uses it.
    /// </summary>
    public class ComplianceProgress
    {
        public int ID { get; set; }
        public string PolicyName { get; set; }
        public int PolicyID { get; set; }

        public int TotalDevice { get; set; }
        public double CompliantDevice { get; set; }
        public double NonCompliantDevice { get; set; }

        public double PropertyValueNotSupported { get; set; }
        public double ComplianceWarningDevice { get; set; }
        public double CantCommunicate { get; set; }
        public double NewlyCompliant { get; set; }

        public double InProgress { get; set; }
        public double Passed { get; set; }

        public double Failed { get; set; }
        public double NotSupported { get; set; }
        public string ChartType { get; set; }

        public double AccessDenied { get; set; }
        public double SettingsError { get; set; }

        public double OldPasswordPassed { get; set; }
        public double DefaultPassed { get; set; }
    }
}
