namespace MimeZo.Models
{
    /// <summary>
    /// Display flags for a policy result view; only Success and OldNewValue start true.
    /// </summary>
    public class PolicyResultOptions
    {
        public int ConfigSetTasksID { get; set; }

        public bool Success { get; set; }

        public bool OldNewValue { get; set; }

        public bool TurnAroundTime { get; set; }

        public bool LastAttemptTimeStamp { get; set; }

        public bool ComplianceLevel { get; set; }

        public int ResultId { get; set; }

        public PolicyResultOptions()
        {
            Success = true;
            OldNewValue = true;
        }
    }

}
