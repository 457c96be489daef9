namespace MimeZo.Models
{
    /// <summary>
    /// One run of a password policy with its counts, progress and per-printer results for display.
    /// </summary>
    public class PasswordPolicyResult
    {
        
        public int Id { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string PasswordPolicyName { get;  set; }
        public int PasswordPolicyId { get;  set; }
        public int Status { get; set; }
        /// <summary>
        /// Derived from Status; the empty setter lets binding and serialization pass without
        /// changing it.
        /// </summary>
        public string StatusString
        {
            get
            {
                return GetResultStatusStringEnum(Status); 
            }
            set
            {
            }
        }
        public string PercentageCompleted { get;  set; }
        public string Duration { get; set; }
        public string Passed { get; set; }
        public string Warning { get; set; }
        public string Failure { get; set; }
        public string CurrentTotal { get; set; }
        public string Current { get; set; }
        public string Total { get; set; }
        public int ComplianceDeviceCount { get; set; }
        public int NonComplianceDeviceCount { get; set; }
        //Password Policy Template 
        private PasswordPolicy _PasswordPolicy = new PasswordPolicy();
        
        //Password Result details option.
        private PolicyResultOptions _PolicyResultOptions = new PolicyResultOptions();

        // Password Results data of each run.
        public PasswordPolicyResults Results { get; set; }

        public string StatusImage
        {
            get
            {
                return PasswordPolicyResult.GetStatusIcon(Status);
            }
            set
            {
            }
        }
 
        public PasswordPolicy PasswordPolicy
        {
            get
            {
                return this._PasswordPolicy;
            }
            set { this._PasswordPolicy = value; }
        }

        public PolicyResultOptions PolicyResultOption
        {
            get
            {
                return this._PolicyResultOptions;
            }
            set { this._PolicyResultOptions = value; }
        }

        /// <summary>
        /// Maps PasswordPolicyStatus codes to localized text; unknown codes fall back to the Idle
        /// text.
        /// </summary>
        private string GetResultStatusStringEnum(int status)
        {
            string switchRetValue = Internationalization.StringLocalizer.getString("SDE_IDLE", 0);

            switch (status)
            {
                case 0:
                    switchRetValue = Internationalization.StringLocalizer.getString("SDE_IDLE", 0);
                    break;
                case 1:
                    switchRetValue = Internationalization.StringLocalizer.getString("SDE_RUNNING", 0);
                    break;
                case 2:
                    switchRetValue = Internationalization.StringLocalizer.getString("SDE_ERROR", 0);
                    break;
                case 3:
                    switchRetValue = Internationalization.StringLocalizer.getString("SDE_STOPPED1", 0);
                    break;
            }
            return switchRetValue.ToString();

        }


        /// <summary>
        /// Idle and unknown codes get the success icon, Error and Stopped the failure icon, Running
        /// its own.
        /// </summary>
        public static string GetStatusIcon(int status)
        {
            string switchRetValue = "PolicResult_Success";

            switch (status)
            {
                case 0:
                    switchRetValue = "PolicResult_Success";
                    break;
                case 2:
                    switchRetValue = "PolicResult_Failure";
                    break;
                case 3:
                    switchRetValue = "PolicResult_Failure";
                    break;
                case 1:
                    switchRetValue = "PolicResult_Running";
                    break;
            }
            return switchRetValue.ToString();
        }
    }

    /// <summary>
    /// The list starts empty so callers can add printers without a null check.
    /// </summary>
    public class PasswordPolicyResults
    {
        public System.Collections.Generic.List<PWPrinterDetails> lstPrinterDetails = new System.Collections.Generic.List<PWPrinterDetails>();
    }
}
