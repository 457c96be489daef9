using System;
using System.Text;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Class to carry results back from service calls. Contains error handler specific functionality
    /// and "is not ok" fields.
    /// </summary>
    public class ServiceResult
    {
        private Dictionary<ProcessorBase, BrokenRulesList> processBrokenRuleLists;
        private Dictionary<ProcessorBase, Exception> exceptionList;
        private List<IProcessorResult> processorResultList;

        /// <summary>
        /// True if any exception is recorded, or any processor result is null or reports false.
        /// Broken rules alone do not count.
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                if (ExceptionList.Count > 0)
                {
                    return true;
                }

                foreach (IProcessorResult result in ProcessorResultList)
                {
                    // A missing result counts as a failure.
                    if (result == null  || result.Result == false)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Lists exception messages first, one per line, then the text of every non-empty broken
        /// rules list. Null entries are skipped.
        /// </summary>
        public virtual string Error
        {
            get
            {
                const char CRLF_CHAR = '\n';
                const string CRLF = "\n";

                StringBuilder retVal = new StringBuilder();

                foreach (KeyValuePair<ProcessorBase, Exception> exceptionPair in ExceptionList)
                {
                    if (exceptionPair.Value != null)
                    {
                        // Dropping '\n' keeps each message on a single line. '\r' characters are
                        // left in place.
                        retVal.Append(exceptionPair.Value.Message.Replace(CRLF_CHAR.ToString(), ""));
                        retVal.Append(CRLF);
                    }
                }

                for (int i = 0; i < ProcessorResultList.Count; i++)
                {

                    if (ProcessorResultList[i] != null)
                    {
                        foreach (KeyValuePair<Type, BrokenRulesList> brokenRuleListsPair in ProcessorResultList[i].BrokenRulesLists)
                        {
                            if (brokenRuleListsPair.Value != null && brokenRuleListsPair.Value.Count > 0)
                            {
                                // No separator is added here, so any line breaks come from the
                                // list's own text.
                                retVal.Append(brokenRuleListsPair.Value.ToString());
                            }
                        }
                    }
                }

                return retVal.ToString();
            }
        }

        /// <summary>
        /// Neither HasErrors nor Error reads this dictionary, so entries added here do not change
        /// either.
        /// </summary>
        public virtual Dictionary<ProcessorBase, BrokenRulesList> ProcessBrokenRuleLists
        {
            get
            {
                if (this.processBrokenRuleLists == null)
                {
                    this.processBrokenRuleLists = new Dictionary<ProcessorBase, BrokenRulesList>();
                }
                return this.processBrokenRuleLists;
            }
        }

        /// <summary>
        /// The lazy getters never return null, so callers can add entries without checking first.
        /// </summary>
        public virtual List<IProcessorResult> ProcessorResultList
        {
            get
            {
                if (this.processorResultList == null)
                {
                    this.processorResultList = new List<IProcessorResult>();
                }
                return this.processorResultList;
            }
        }

        public virtual Dictionary<ProcessorBase, Exception> ExceptionList
        {
            get
            {
                if (this.exceptionList == null)
                {
                    this.exceptionList = new Dictionary<ProcessorBase, Exception>();
                }
                return this.exceptionList;
            }
        }
    }
}
