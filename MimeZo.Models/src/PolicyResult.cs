using System;
using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// policy result
    /// </summary>
    public class PolicyResult
    {
        /// <summary>
        /// Gets or sets start date.
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// Gets or sets end date.
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// Gets or sets duration.
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// Gets or sets percentage completed.
        /// </summary>
        public string PercentageCompleted { get; set; }

        /// <summary>
        /// Gets or sets policyName.
        /// </summary>
        public string PolicyName { get; set; }

        /// <summary>
        /// Gets or sets config sets.
        /// </summary>
        public string ConfigurationSets { get; set; }

        /// <summary>
        /// Gets or sets enforcement trigger.
        /// </summary>
        public string EnforcementTrigger { get; set; }

        /// <summary>
        /// Gets or sets status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets passed.
        /// </summary>
        public string Passed { get; set; }

        /// <summary>
        /// Gets or sets NotSupported.
        /// </summary>
        public string NotSupported { get; set; }

        /// <summary>
        /// Gets or sets Failure.
        /// </summary>
        public string Failure { get; set; }

        /// <summary>
        /// Gets or sets CurrentTotal.
        /// </summary>
        public string CurrentTotal { get; set; }

        /// <summary>
        /// Gets or sets Current.
        /// </summary>
        public string Current { get; set; }

        /// <summary>
        /// Gets or sets Total.
        /// </summary>
        public string Total { get; set; }

        /// <summary>
        /// Gets or sets ComplianceDeviceCount.
        /// </summary>
        public int ComplianceDeviceCount { get; set; }

        /// <summary>
        /// Gets or sets ComplianceWarningDeviceCount.
        /// </summary>
        public int ComplianceWarningDeviceCount { get; set; }

        /// <summary>
        /// Gets or sets NonComplianceDeviceCount.
        /// </summary>
        public int NonComplianceDeviceCount { get; set; }

        /// <summary>
        /// Gets or sets NotSupportedDeviceCount.
        /// </summary>
        public int NotSupportedDeviceCount { get; set; }

        /// <summary>
        /// Gets or sets Results.
        /// </summary>
        public PolicyResults Results { get; set; }

        /// <summary>
        /// Gets or sets Status Image.
        /// </summary>
        public string StatusImage { get; set; }

        /// <summary>
        /// Gets or sets PolicyResultOption.
        /// </summary>
        public PolicyResultOptions PolicyResultOption
        {
            get { return _PolicyResultOptions; }
            set { _PolicyResultOptions = value; }
        }

        /// <summary>
        /// Gets or sets ConfigTaskType.
        /// </summary>
        public int  ConfigTaskType { get; set; }

        /// <summary>
        /// Gets or sets IsForceEnForce.
        /// </summary>
        public bool IsForceEnForce { get; set; }

        /// <summary>
        /// Gets the header of the device property current value column.
        /// </summary>
        public string DevicePropertyCurrentValueHeader
        {

            get
            {
                // For an Enforce task the columns show the value before and after enforcement; any
                // other task type shows the current and desired values instead.
                if (ConfigTaskType == Convert.ToInt32(ConfigPolicyAction.Enforce))
                {
                    return StringLocalizer.getString("SDE_OLD_VALUE");
                }

                else
                {
                    return StringLocalizer.getString("SDE_CURRENT");
                }


            }
        }

        /// <summary>
        /// Gets the header of the device property desired value column.
        /// </summary>
        public string DevicePropertyDesiredValueHeader
        {

            get
            {
                // Must test the same ConfigTaskType condition as DevicePropertyCurrentValueHeader,
                // so the two column headers stay a matching pair.
                if (ConfigTaskType == Convert.ToInt32(ConfigPolicyAction.Enforce))
                {
                    return StringLocalizer.getString("SDE_NEW_VALUE");
                }

                else
                {
                    return StringLocalizer.getString("SDE_DESIRED");
                }
            }
        }

        /// <summary>
        /// Initialized here, so PolicyResultOption is never null unless a caller assigns null.
        /// </summary>
        private PolicyResultOptions _PolicyResultOptions = new PolicyResultOptions();
    }
}
