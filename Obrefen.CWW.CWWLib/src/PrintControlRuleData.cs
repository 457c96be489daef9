using System;
using System.Collections.Specialized;

using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleData
    {
        /// <summary>
        /// These are bit flags, and Applicability stores their OR; for example, 5 means XPA and
        /// COPY.
        /// </summary>
        public enum PrintControlRuleApplicabilityType
        {
            UNDEFINED_APPLICABILITY_TYPE = 0x00,
            XPA = 0x01,
            MOBILE_PRINT = 0x02,
            COPY = 0x04,
            // job-type applicabilities of device rules, matched by name (ToString) only; their flag values are new (0x08-0x20)
            JOBTYPE_APP_EJ = 0x08,
            JOBTYPE_APP_HP_CLIENT = 0x10,
            JOBTYPE_APP_PCAUX = 0x20
        }

        /// <summary>
        /// These are bit flags that can be combined into the int JobType; for example, 3 means
        /// normal and secure print.
        /// </summary>
        public enum PrintControlRuleJobType
        {
            NO_JOB_TYPE = 0x00,
            NORMAL_PRINT = 0x01,
            SECURE_PRINT = 0x02,
            DELAYED_PRINT = 0x04,
            SAMPLE_SET_PRINT = 0x08
        }
        #region Constants

        #region Behavior Type

        /// <summary>
        /// In each enum below, NUM_* marks the count of valid values and serves as the setter's
        /// exclusive upper bound, so new members go before it.
        /// </summary>
        [Serializable]
        public enum PrintControlRuleBehaviorType
        {
            UNDEFINED_BEHAVIOR_TYPE = -1,
            CONFIRM,
            REJECT,
            LOG_ONLY,
            NOTIFY,
            NUM_BEHAVIOR_TYPES,
            DEFAULT_BEHAVIOR_TYPE = CONFIRM,
            // the same behaviours under the names the activity log and the table views use
            Confirm = CONFIRM,
            Reject = REJECT,
            LogOnly = LOG_ONLY,
            Log = LOG_ONLY,
            Notify = NOTIFY,
            // the rules engine's names (IxteLor's RuleBehavior: NOTIFY = Notify, NOTIFY_AND_CONFIRM = Confirm, NOTIFY_AND_DENY = Reject)
            NOTIFY_ONLY = NOTIFY,
            NOTIFY_AND_REQUIRE_CONFIRM = CONFIRM,
            NOTIFY_AND_DENY = REJECT,
            // behaviours with no stored value among the existing ones: new values 5-9, past NUM_BEHAVIOR_TYPES
            // (NOTIFY_AND_ALLOW can't share NOTIFY's value: both stand as cases of one switch)
            NOTIFY_AND_ALLOW = 5,
            HOLD_OR_SHIFT = 6,
            HOLD_OR_SHIFT_APP_PASS_THROUGH = 7,
            HOLD_OR_SHIFT_CHARGEBACK = 8,
            HOLD_OR_SHIFT_PASS_THROUGH = 9,
            // the names the print-control unit tester page uses
            Deny = REJECT,
            Warn = CONFIRM,
            Charge = LOG_ONLY,
        }

        #endregion

        #region Match Criteria Type

        [Serializable]
        public enum PrintControlRuleMatchCriteriaType
        {
            UNDEFINED_MATCH_CRITERIA_TYPE = -1,
            ANY_CHARACTERISTIC,
            ALL_CHARACTERISTICS,
            NUM_MATCH_CRITERIA_TYPES,
            DEFAULT_MATCH_CRITERIA_TYPE = ANY_CHARACTERISTIC,
            // the same criteria under the names the table views use
            MatchAnyOne = ANY_CHARACTERISTIC,
            MatchAll = ALL_CHARACTERISTICS,
            // the rules engine's and device rules' names (IxteLor's MatchCriteria: ALL_CRITERIA = All, NTH_CRITERIA = Any)
            ALL_CRITERIA = ALL_CHARACTERISTICS,
            NTH_CRITERIA = ANY_CHARACTERISTIC,
            ALL = ALL_CHARACTERISTICS,
            ANY = ANY_CHARACTERISTIC,
            // the names the print-control unit tester page uses
            All = ALL_CHARACTERISTICS,
            Any = ANY_CHARACTERISTIC,
        }

        #endregion

        #region Message Format Type

        [Serializable]
        public enum PrintControlRuleMessageFormatType
        {
            UNDEFINED_MESSAGE_FORMAT_TYPE = -1,
            STANDARD_ONLY,
            CUSTOM_ONLY,
            STANDARD_FOLLOWED_BY_CUSTOM,
            CUSTOM_FOLLOWED_BY_STANDARD,
            NUM_MESSAGE_FORMAT_TYPES,
            DEFAULT_MESSAGE_FORMAT_TYPE = STANDARD_ONLY,
            // the rules engine's names (IxteLor's MessageFormat: OBREFEN = Dynamic_Only, CUSTOM = Custom_Only,
            // CUSTOM_WITH_CHARACTERISTICS = Custom_Followed_By_Dynamic, OBREFEN_WITH_CHARACTERISTICS = Dynamic_Followed_By_Custom)
            DEFAULT = STANDARD_ONLY,
            CUSTOM = CUSTOM_ONLY,
            CUSTOM_WITH_CUES = CUSTOM_FOLLOWED_BY_STANDARD,
            DEFAULT_WITH_CUES = STANDARD_FOLLOWED_BY_CUSTOM,
        }

        #endregion

        #region Comparison Type

        [Serializable]
        public enum PrintControlRuleComparisonType
        {
            UNDEFINED_COMPARISON_TYPE = -1,
            GREATER_THAN,
            LESS_THAN,
            NUM_COMPARISON_TYPES,
            DEFAULT_COMPARISON_TYPE = GREATER_THAN,
            // comparisons with no stored value among the existing ones: EQUALS and GREATER_THAN_OR_EQUAL take the
            // rules engine's values (IxteLor's RuleComparison: EQUAL = 2, GREATER_THAN_OR_EQUAL = 3); WITHIN is new (4)
            EQUALS = 2,
            GREATER_THAN_OR_EQUAL = 3,
            WITHIN = 4,
            // the names the table control's rule binders use
            GreaterThan = GREATER_THAN,
            LessThan = LESS_THAN,
            // the names the print-control unit tester page uses
            EqualGreater = GREATER_THAN,
            EqualLess = LESS_THAN,
        }

        #endregion

        #endregion

        #region Data Members

        #region Private data members

        private string m_Name = "";
        private string m_Description = "";
        private bool m_Enabled = true;
        private PrintControlRuleBehaviorType m_BehaviorType = PrintControlRuleBehaviorType.DEFAULT_BEHAVIOR_TYPE;
        private PrintControlRuleMatchCriteriaType m_MatchCriteriaType = PrintControlRuleMatchCriteriaType.DEFAULT_MATCH_CRITERIA_TYPE;
        private string m_LastEditedBy = "";
        /// <summary>
        /// DateTime.MinValue marks a rule that has never been edited.
        /// </summary>
        private DateTime m_DateLastEdited = DateTime.MinValue;
        private PrintControlRuleMessageFormatType m_MessageFormatType = PrintControlRuleMessageFormatType.DEFAULT_MESSAGE_FORMAT_TYPE;
        private string m_CustomMessage = "";
   
        #endregion

        #endregion

        #region Methods for accessing data

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public PrintControlRuleBehaviorType BehaviorType
        {
            get { return m_BehaviorType; }
            set
            {
                if (value <= PrintControlRuleBehaviorType.UNDEFINED_BEHAVIOR_TYPE
                    || value >= PrintControlRuleBehaviorType.NUM_BEHAVIOR_TYPES)
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleData.BehaviorType to an invalid value.");
                }

                m_BehaviorType = value;
            }
        }

        public PrintControlRuleMatchCriteriaType MatchCriteriaType
        {
            get { return m_MatchCriteriaType; }
            set 
            {
                if (value <= PrintControlRuleMatchCriteriaType.UNDEFINED_MATCH_CRITERIA_TYPE
                    || value >= PrintControlRuleMatchCriteriaType.NUM_MATCH_CRITERIA_TYPES)
                {
                    throw new InvalidOperationException("Attempt to set PrintControlRuleData.MatchCriteriaType to an invalid value.");
                }

                m_MatchCriteriaType = value; 
            }
        }

        public string LastEditedBy
        {
            get { return m_LastEditedBy; }
            set { m_LastEditedBy = value; }
        }

        public DateTime DateLastEdited
        {
            get { return m_DateLastEdited; }
            set { m_DateLastEdited = value; }
        }

        public PrintControlRuleMessageFormatType MessageFormatType
        {
            get { return m_MessageFormatType; }
            set
            {
                if ((value <= PrintControlRuleMessageFormatType.UNDEFINED_MESSAGE_FORMAT_TYPE) ||
                    (value >= PrintControlRuleMessageFormatType.NUM_MESSAGE_FORMAT_TYPES)) 
                {
                    // This setter throws DMException, whereas the other setters throw
                    // InvalidOperationException.
                    throw new DMException("Attempt to set PrintControlRuleData.MessageFormatType to an invalid value.");
                }
                m_MessageFormatType = value;
            }
        }

        public string CustomMessage
        {
            get { return m_CustomMessage; }
            set { m_CustomMessage = value; }
        }

        /// <summary>
        /// Applicability has no validation, so any int is accepted, including bits that no flag
        /// defines.
        /// </summary>
        public int Applicability { get; set; }

        public int JobType { get; set; }

        #endregion

        /// <summary>
        /// Returns the flag names in a fixed order: XPA, MOBILE_PRINT, COPY. A value of 0 or one
        /// with only unknown bits gives an empty collection.
        /// </summary>
        public static StringCollection GetApplicabilityApps(int applicabilityDbValue)
        {
            StringCollection collection = new StringCollection();

            if ((applicabilityDbValue & (int)PrintControlRuleApplicabilityType.XPA) == (int)PrintControlRuleApplicabilityType.XPA)
                collection.Add(PrintControlRuleApplicabilityType.XPA.ToString());

            if ((applicabilityDbValue & (int)PrintControlRuleApplicabilityType.MOBILE_PRINT) == (int)PrintControlRuleApplicabilityType.MOBILE_PRINT)
                collection.Add(PrintControlRuleApplicabilityType.MOBILE_PRINT.ToString());

            if ((applicabilityDbValue & (int)PrintControlRuleApplicabilityType.COPY) == (int)PrintControlRuleApplicabilityType.COPY)
                collection.Add(PrintControlRuleApplicabilityType.COPY.ToString());

            return collection;
        }

        #region Other public methods

        /// <summary>
        /// Uses local time rather than UTC.
        /// </summary>
        internal void UpdateLastEditedDateTime()
        {
            m_DateLastEdited = DateTime.Now;
        }

        #endregion
    }
}
