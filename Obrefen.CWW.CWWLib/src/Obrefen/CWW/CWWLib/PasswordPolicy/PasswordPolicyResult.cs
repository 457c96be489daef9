namespace Obrefen.CWW.CWWLib.PasswordPolicy
{
    /// <summary>
    /// One row of a policy run's results. Counts and progress values are held as strings, and the
    /// status is kept both as an int and as the enum.
    /// </summary>
    public class PasswordPolicyResult
    {
        public int Id { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string PasswordPolicyName { get; set; }
        public int PasswordPolicyId { get; set; }
        public int Status { get; set; }
        public PasswordEnums.PasswordPolicyStatus StatusString { get; set; }
        public string PercentageCompleted { get; set; }
        public string Duration { get; set; }
        public string Passed { get; set; }
        public string Failure { get; set; }
        public string CurrentTotal { get; set; }
        public string Current { get; set; }
        public string Total { get; set; }
        public int ComplianceDeviceCount { get; set; }
        public int NonComplianceDeviceCount { get; set; }
    }
}
