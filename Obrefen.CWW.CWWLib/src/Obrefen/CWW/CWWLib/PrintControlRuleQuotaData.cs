using System;
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Quota condition for a rule: the mode and a percentage together give the usage level, as a
    /// percent of quota, at which the rule triggers.
    /// </summary>
    public class PrintControlRuleQuotaData
    {
        #region STATIC DATA

        public enum PrintControlRuleQuotaMode
        {
            UNDEFINED_QUOTA_MODE = -1,
            EXCEEDS = 0,
            EXCEEDS_BY = 1,
            REMAINING_LESS_THAN = 2,
            NUM_QUOTA_MODES = 3,
            /// <summary>
            /// Shares value 0 with EXCEEDS, so both names denote the same mode.
            /// </summary>
            DEFAULT_QUOTA_MODE = 0
        }

        #endregion


        #region DATA MEMBERS

        private PrintControlRuleQuotaMode m_Mode = PrintControlRuleQuotaMode.EXCEEDS;
        /// <summary>
        /// Ignored in EXCEEDS mode. No range is enforced, so a negative value or one above 100
        /// shifts the trigger level outside 0 to 100.
        /// </summary>
        private int m_Percentage = 0;                         // percent quota usage allolwed before this rule becomes triggered

        #endregion


        #region ACCESSOR FUNCTIONS

        public int Percentage
        {
            get
            {
                return m_Percentage;
            }
            set
            {
                m_Percentage = value;
            }
        }

        public PrintControlRuleQuotaMode Mode
        {
            get
            {
                return m_Mode;
            }
            set
            {
                // Only EXCEEDS, EXCEEDS_BY and REMAINING_LESS_THAN pass; the sentinel values are
                // rejected.
                if ((value <= PrintControlRuleQuotaMode.UNDEFINED_QUOTA_MODE) ||
                    (value >= PrintControlRuleQuotaMode.NUM_QUOTA_MODES))
                {
                    throw new Exception("Attempt to set PrintControlRuleQuotaMode.Mode to an invalid value.");
                }
                else
                {
                    m_Mode = value;
                }
            }
        }

        #endregion


        #region PUBLIC MEMBER FUNCTIONS

        /// <summary>
        /// Usage percent at which the rule triggers, e.g. EXCEEDS_BY with 20 gives 120,
        /// REMAINING_LESS_THAN with 20 gives 80, and EXCEEDS always gives 100.
        /// </summary>
        public int GetTriggerPercentage()
        {
            int triggerPercentage = -1;
            switch (Mode)
            {
                case PrintControlRuleQuotaMode.EXCEEDS:
                    {
                        triggerPercentage = 100;
                        break;
                    }


                case PrintControlRuleQuotaMode.EXCEEDS_BY:
                    {
                        triggerPercentage = 100 + m_Percentage;
                        break;
                    }


                case PrintControlRuleQuotaMode.REMAINING_LESS_THAN:
                    {
                        triggerPercentage = 100 - m_Percentage;
                        break;
                    }


                default:
                    {
                        throw new Exception("Unexpected value for m_Setting encountered in PrintControlRuleQuotaCharacteristic::UsagePercentageRequiredToTrigger.");
                    }

            }

            return triggerPercentage;
        }

        #endregion
    }
}
