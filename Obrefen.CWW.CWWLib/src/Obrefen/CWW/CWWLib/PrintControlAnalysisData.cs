using System.Collections.Generic;
namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Result of a replay: total jobs read and how many jobs triggered each rule.
    /// </summary>
    public class PrintControlAnalysisData
    {
        public IDictionary<PrintControlRule, int> TriggeredRules { get; set; }

        public int JobTotal { get; set; }

        /// <summary>
        /// Filled by the analysis; TriggeredRules is derived from it afterwards.
        /// </summary>
        public IDictionary<string, int> TriggeredRulesName { get; set; }
    }
}
