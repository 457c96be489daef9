namespace IxteLor
{

    /// <summary>
    /// Provide an object to hold Estimated Quota constraints for print control rule
    /// </summary>
    class PrintControlRuleQuotaCharacteristic : RulesEngineConstants
    {
        #region Members

        private QuotaRuleSetting m_Setting;
        private int m_Percentage;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Empty constructor for quota constraint type of quota facts Object.
        /// </summary>
        private PrintControlRuleQuotaCharacteristic()
        {
            // Kept private so a quota characteristic is only ever built with a setting and a
            // percentage.
            ;
        }

        /// <summary>
        /// Constructor for quota constraint type of quota facts Object.
        /// </summary>
        /// <param name="Setting"></param>
        /// <param name="Percentage"></param>
        public PrintControlRuleQuotaCharacteristic(QuotaRuleSetting Setting, int Percentage)
        {
            m_Setting = Setting;
            m_Percentage = Percentage;
        }
        #endregion        

        #region Public Properties

        public QuotaRuleSetting Setting
        {
            get { return m_Setting; }
        }

        public int Percentage
        {
            get { return m_Percentage; }
        }

        /// <summary>
        /// Returns the trigger point as a fraction of the allowed usage: RemainingLessThan with 10
        /// gives 0.9, ExceedsBy with 10 gives 1.1, and Exceeds gives 1.0.
        /// </summary>
        public double UsagePercentageRequiredToTrigger
        {
            get
            {
                int percentValue;

                // Policy triggers when the usage is within X percent
                if (m_Setting == QuotaRuleSetting.RemainingLessThan)
                {
                    percentValue = 100 - m_Percentage;
                    // eg if N is 10, If usage falls within 10 percent of limit, this return value is 90.
                }
                else if (m_Setting == QuotaRuleSetting.ExceedsBy)
                {
                    // Policy triggers when usage goes over quota by X percent
                    percentValue = 100 + m_Percentage;
                    // eg if N is 10, If usage exceeds limit by 10 percent, this return value is 110.
                }
                else if (m_Setting == QuotaRuleSetting.Exceeds)
                {
                    // Policy triggers when usage is equal to or exceeds quota
                    percentValue = 100;
                }
                else
                {
                    // Any setting other than the three handled values makes this property throw,
                    // and so makes IsTriggeredByJob throw too.
                    throw new System.Exception("Unexpected value for m_Setting encountered in PrintControlRuleQuotaCharacteristic::UsagePercentageRequiredToTrigger.");
                }

                return (double)percentValue * 0.01;
            }

        }

        public bool IsTriggeredByJob(int currentUsage, uint potentialNewUsage, int allowedUsage)
        {
            bool triggered = false;
            // Negative allowed usage is treated as unlimited, and a job adding nothing never
            // triggers.
            if (allowedUsage >= 0 // Only if allowed usage is not unlimited (-1)...
                && potentialNewUsage > 0)  // ...and this is an actual print job...
            {
                // Only need to evaluate the policy if one doesn't have unlimited usage.
                long usageTriggerValue = (long)(UsagePercentageRequiredToTrigger * allowedUsage);
                // The sum is taken as long, so a large current usage plus the job cannot overflow
                // int.
                long potentialUsage = currentUsage + potentialNewUsage;
                // The comparison is strictly greater: with allowed 100 and ExceedsBy 10, the
                // trigger value is 110, so usage of 110 does not trigger and 111 does. The
                // fraction times allowed is truncated toward zero when cast to long.
                if (potentialUsage > usageTriggerValue) // Would this job put the usage over the limit?
                {
                    // This policy has found a condition that applies to this job.
                    triggered = true;
                }
            }

            return triggered;
        }

        /// <summary>
        /// Same rule as the integer overload, for usage measured as a fractional amount such as
        /// cost; the trigger value is not truncated here.
        /// </summary>
        public bool IsTriggeredByJob(double currentUsage, double potentialNewUsage, double allowedUsage)
        {
            bool triggered = false;
            // As in the integer overload, negative allowed usage means unlimited and a zero or
            // negative job amount never triggers.
            if (allowedUsage >= 0.0 // Only if allowed usage is not unlimited (-1)...
                && potentialNewUsage > 0.0)  // ...and this is an actual print job...
            {
                // Only need to evaluate the policy if one doesn't have unlimited usage.
                double usageTriggerValue = UsagePercentageRequiredToTrigger * allowedUsage;
                double potentialUsage = currentUsage + potentialNewUsage;
                if (potentialUsage > usageTriggerValue) // Would this job put the usage over the limit?
                {
                    // This policy has found a condition that applies to this job.
                    triggered = true;
                }
            }

            return triggered;
        }


        #endregion                    
    }
}
