using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IxteLor
{
    /// <summary>
    /// Holds the print policies read from the rules document, kept sorted so lookups by id can use
    /// a binary search.
    /// </summary>
    internal class PrintPolicyManager : RulesEngineConstants
    {
        #region Constants
        /// <summary>
        /// Outer XML of the whole AllPolicies node as read; when set it is written back verbatim
        /// instead of rebuilding from the parsed list.
        /// </summary>
        private string m_PrintPolicyNodeString;
        private List<PrintPolicy> m_PrintPolicies = new List<PrintPolicy>();
        #endregion

        #region Functions
        public PrintPolicyManager()
        {

        }

        // providing document is the responsibility of this caller
        static XPathNodeIterator GetAllPoliciesNode(XPathNavigator xNav)
        {
            string xqueryString = "/RulesRoot/AllPolicies";
            return xNav.Select(xqueryString);
        }

        // providing document is the responsibility of this caller
        static XPathNodeIterator GetPoliciesNodes(XPathNavigator xNav)
        {
            string xqueryString = "/RulesRoot/AllPolicies/Policy";
            return xNav.Select(xqueryString);
        }

        internal int GetNumPrintPolicies()
        {
            return m_PrintPolicies.Count;
        }


        /// <summary>
        /// Clears and reloads the policy list from /RulesRoot/AllPolicies/Policy. The return value
        /// is always false, whatever is loaded. A null document leaves the list empty.
        /// </summary>
        internal bool InitializePrintPolicies(XPathDocument doc, PrintControlRuleManager ruleManager)
        {
            // Clearing first means a reload never keeps policies from an earlier document. The
            // cached node string is cleared too, so a document without AllPolicies does not keep
            // the previous string.
            m_PrintPolicies.Clear();
            m_PrintPolicyNodeString = null;
            bool retVal = false;

            if (doc != null)
            {
                XPathNavigator xNav = doc.CreateNavigator();
                XPathNodeIterator xNavIter = GetPoliciesNodes(xNav);
                //Get all policies for printing method based on Printer Identification Associations and Print Policies
                XPathNodeIterator xAllPolicies = GetAllPoliciesNode(xNav);
                // Only the first AllPolicies node is captured; any further ones are ignored.
                if (xAllPolicies != null && xAllPolicies.MoveNext())
                {
                    m_PrintPolicyNodeString = xAllPolicies.Current.OuterXml;
                }

                if (xNavIter != null)
                {
                    while (xNavIter.MoveNext())
                    {
                        PrintPolicy thisPrintPolicy = new PrintPolicy(xNavIter, ruleManager);
                        // A constructor never returns null, so this check always passes.
                        if (thisPrintPolicy != null)
                        {
                            m_PrintPolicies.Add(thisPrintPolicy);
                        }
                    }
                }
            }
            // Sorting is required because GetPrintPolicy uses BinarySearch, which gives wrong
            // results on an unsorted list.
            m_PrintPolicies.Sort();
            return retVal;
        }

        /// <summary>
        /// The raw cached node takes priority, so changes made to policy objects after loading are
        /// not written while a cached string exists.
        /// </summary>
        internal void AddPrintPoliciesToXmlWriter(ref XmlWriter writer)
        {
            if (!String.IsNullOrEmpty(m_PrintPolicyNodeString))
            {
                writer.WriteRaw(m_PrintPolicyNodeString);
                return;
            }

            writer.WriteStartElement(allPoliciesTag);
            //Add all policies for printing method based on Printer Identification Associations and Print Policies
            foreach (PrintPolicy policy in m_PrintPolicies)
            {
                policy.AddToXmlWriter(ref writer);
            }
            writer.WriteEndElement();
        }

        #region Lookup Rule to get rule by Guid

        /// <summary>
        /// Builds a probe policy from the id and binary-searches the sorted list. Returns null when
        /// no policy compares equal.
        /// </summary>
        internal PrintPolicy GetPrintPolicy(string PolicyId)
        {
            PrintPolicy policy = new PrintPolicy(PolicyId);
            // A negative index means not found, per List.BinarySearch.
            int policyIndex = m_PrintPolicies.BinarySearch(policy);
            if (policyIndex >= 0)
            {
                policy = m_PrintPolicies[policyIndex];
            }
            else
            {
                policy = null;
            }
            return policy;
        }
        #endregion Lookup Rule to get rule by Guid

        /// <summary>
        /// Ids are returned lower-cased with the invariant-free ToLower, so callers should compare
        /// in lower case.
        /// </summary>
        internal List<String> GetAllPrintPolicyNames()
        {
            List<String> retVal = new List<string>();
            foreach (PrintPolicy policy in m_PrintPolicies)
            {
                retVal.Add(policy.Id.ToLower());
            }
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// Per-job print details used when analysing a job. The job source is always stored lower-cased
    /// unless null or empty.
    /// </summary>
    public class AnalyzePrintJobInfo
    {
        #region Constants
        private UInt32 _bwImpressions;
        private UInt32 _colorImpressions;
        private Int32 _copies;
        private RulesEngineConstants.SideValue _sideValue;
        private int _jobType;
        /// <summary>
        /// -1 marks an n-up count that was not supplied, which is what the obsolete constructor
        /// leaves in place.
        /// </summary>
        private Int32 _nUpValue = -1;
        DateTime _submissionTime = DateTime.MinValue;
        string _documentName = String.Empty;
        string _networkUserName = string.Empty;
        string _jobSource = string.Empty;
        #endregion
        #region Functions
        public AnalyzePrintJobInfo()
        {
        }
        /// <summary>
        /// This overload leaves the job source empty and the job type 0.
        /// </summary>
        [Obsolete("The AnalyzePrintJobInfo ctor that doesn't provide the JobSource value has been deprecated.  Use the ctor that provides the JobSource argument")]
        public AnalyzePrintJobInfo(UInt32 bwImpressions, UInt32 colorImpressions, Int32 copies
                                  , bool duplex, DateTime submissionTime, string docName, string userName)
        {
            _bwImpressions = bwImpressions;
            _colorImpressions = colorImpressions;
            _copies = copies;
            _sideValue = duplex ? RulesEngineConstants.SideValue.Duplex : RulesEngineConstants.SideValue.Simplex;
            _submissionTime = submissionTime;
            _documentName = docName;
            _networkUserName = userName;
        }
        public AnalyzePrintJobInfo(UInt32 bwImpressions, UInt32 colorImpressions, Int32 copies
                                  , bool duplex, Int32 nUpCount, DateTime submissionTime, string docName, string userName, string jobSource, int jobType)
        {
            _bwImpressions = bwImpressions;
            _colorImpressions = colorImpressions;
            _copies = copies;
            _sideValue = duplex ? RulesEngineConstants.SideValue.Duplex : RulesEngineConstants.SideValue.Simplex;
            _nUpValue = nUpCount;
            _submissionTime = submissionTime;
            _documentName = docName;
            _networkUserName = userName;
            // Null or empty is kept as given, since calling ToLower on null would throw.
            _jobSource = string.IsNullOrEmpty(jobSource) ? jobSource : jobSource.ToLower();
            _jobType = jobType;
        }
        /// <summary>
        /// Copy constructor. Side value is turned back into the duplex flag, so any side value
        /// other than Duplex becomes Simplex in the copy.
        /// </summary>
        public AnalyzePrintJobInfo(AnalyzePrintJobInfo printJobInfo)
            : this(printJobInfo._bwImpressions, printJobInfo._colorImpressions, printJobInfo._copies,
                   printJobInfo._sideValue == RulesEngineConstants.SideValue.Duplex, printJobInfo._nUpValue,
                   printJobInfo._submissionTime, printJobInfo._documentName, printJobInfo._networkUserName, printJobInfo._jobSource, printJobInfo._jobType)
        {
        }

        /// <summary>
        /// True when at least one impression is counted. The UInt32 sum wraps on overflow, e.g.
        /// 4294967295 + 1 gives 0 and reports invalid.
        /// </summary>
        public bool IsNumberOfImpressionsValid()
        {
            return (this._bwImpressions + this._colorImpressions != 0);
        }
        #endregion

        #region Properties

        public UInt32 NumberOfBWImpressions
        {
            get { return _bwImpressions; }
            set { _bwImpressions = value; }
        }

        public UInt32 NumberOfColorImpressions
        {
            get { return _colorImpressions; }
            set { _colorImpressions = value; }
        }

        public Int32 NumberOfCopies
        {
            get { return _copies; }
            set { _copies = value; }
        }

        public RulesEngineConstants.SideValue SideValue
        {
            get { return _sideValue; }
            set { _sideValue = value; }
        }

        public Int32 NUpValue
        {
            get { return _nUpValue; }
            set { _nUpValue = value; }
        }

        public DateTime SubmissionDateTime
        {
            get { return _submissionTime; }
            set { _submissionTime = value; }
        }
        public string DocumentName
        {
            get { return _documentName; }
            set { _documentName = value; }
        }

        public string NetworkUserName
        {
            get { return _networkUserName; }
            set { _networkUserName = value; }
        }

        public string JobSource
        {
            get { return _jobSource; }
            // Same lower-casing rule as the constructor, so values set later match those given at
            // construction.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _jobSource = value;
                }
                else
                {
                    _jobSource = value.ToLower();
                }
            }
        }
        public int JobType
        {
            get { return _jobType; }
            set { _jobType = value; }
        }
        #endregion
    }
}
