using System.Xml.XPath;
using System.Collections.Generic;
using System.Xml.Serialization;
using PCUtil;

namespace IxteLor
{
    #region RulesEngineClasses
    /// <summary>
    /// Class to handle passing in Driver data and outputting
    /// settings in the rules.config file(s).
    /// </summary>
    public class AnalyzePrintJobOutputs
    {
        // private properties
        Dictionary<string, List<string>> m_ErrorLists = new Dictionary<string, List<string>>();
        /// <summary>
        /// Holds one print job's analysis results; reference-type members start as empty
        /// collections or an empty string rather than null.
        /// </summary>
        RulesEngineConstants.JobState m_JobState;
        List<string> m_TriggeredRules = new List<string>();
        RulesEngineConstants.PolicyInfo m_PolicyInfo = new RulesEngineConstants.PolicyInfo();
        RulesEngineConstants.DialogSkinType m_DialogSkinType;
        string m_CurrencySymbol = string.Empty;
        double m_PrintJobPrice;

        public AnalyzePrintJobOutputs()
        {
        }


        #region public properties

        public RulesEngineConstants.JobState JobState
        {
            get
            {
                return m_JobState;
            }
            set
            {
                m_JobState = value;
            }
        }

        public List<string> TriggeredRules
        {
            get
            {
                return m_TriggeredRules;
            }
            // Assigning replaces the list instance, so later AddTriggeredRule calls go to the new
            // list and a null assignment makes them throw.
            set
            {
                m_TriggeredRules = value;
            }
        }

        public void AddTriggeredRule(string rule)
        {
            m_TriggeredRules.Add(rule);
        }

        public RulesEngineConstants.PolicyInfo PolicyInfo
        {
            get
            {
                return m_PolicyInfo;
            }
            set
            {
                m_PolicyInfo = value;
            }
        }


        public RulesEngineConstants.DialogSkinType DialogSkinType
        {
            get
            {
                return m_DialogSkinType;
            }
            set
            {
                m_DialogSkinType = value;
            }
        }

        public string CurrencySymbol
        {
            get
            {
                return m_CurrencySymbol;
            }
            set
            {
                m_CurrencySymbol = value;
            }
        }

        public double PrintJobPrice
        {
            get
            {
                return m_PrintJobPrice;
            }
            set
            {
                m_PrintJobPrice = value;
            }
        }

        public Dictionary<string, List<string>> ErrorLists
        {
            get
            {
                return m_ErrorLists;
            }
        }

        /// <summary>
        /// Returns a new empty list for an unknown language; otherwise the stored messages pass
        /// through ProcessUtil.GetRuleEngineRecommendationsWithoutLinks, so callers never receive
        /// the stored list itself through this method.
        /// </summary>
        public List<string> GetErrorList(string language)
        { 
            List<string> errorList = new List<string>();
            if (m_ErrorLists.ContainsKey(language))
            {
                errorList = ProcessUtil.GetRuleEngineRecommendationsWithoutLinks(m_ErrorLists[language]);
            }

            return errorList;
        }

        /// <summary>
        /// Adds or overwrites the list for the language; the dictionary key comparison is
        /// case-sensitive, so "en" and "EN" are separate entries, and a null language throws.
        /// </summary>
        public void SetErrorList(string language, List<string> errorList)
        {
            
            if (m_ErrorLists.ContainsKey(language))
            {
                m_ErrorLists[language] = errorList;
            }
            else
            {
                m_ErrorLists.Add(language, errorList);
            }
        }

        public string PrinterSerialNumber { get; set; }
        public string PrinterAssetTag { get; set; }
        #endregion
    }
    #endregion
}
