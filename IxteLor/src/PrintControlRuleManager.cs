namespace IxteLor
{
    using System.Collections.Generic;    
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// Represents a handler class for all print control rules 
    /// </summary>
    class PrintControlRuleManager : RulesEngineConstants
    {
        #region Members

        // Holds raw XML string for /RulesRoot/AllRules node
        private string m_PrintControlRuleNodeString;

        // Collection to hold one or more print control rules
        private List<PrintControlRule> m_PrintControlRules = new List<PrintControlRule>();

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Return value of teh allRules root node
        /// </summary>
        /// <param name="xNav"></param>
        /// <returns></returns>
        static XPathNodeIterator GetAllRulesNode(XPathNavigator xNav)
        {
            string allRulesPath = "/RulesRoot/AllRules";
            return xNav.Select(allRulesPath);
        }

        /// <summary>
        /// Returns an iterator to one or mroe rule nodes under <RulesRoot> node
        /// </summary>
        /// <param name="xNav"></param>
        /// <returns></returns>
        static XPathNodeIterator GetRulesNodes(XPathNavigator xNav)
        {
            string rulesPath = pathToRules;
            return xNav.Select(rulesPath);
        }
        #endregion

        #region Public Methods

        public PrintControlRuleManager()
        {
            ;
        }

        /// <summary>
        /// Returns the number of print control rules managed by the manager.
        /// </summary>
        /// <returns></returns>
        internal int GetNumPrintControlRules()
        {
            return m_PrintControlRules.Count;
        }

        /// <summary>
        /// Plug in routine to initialize the print control rules manager from an XML document
        /// </summary>
        internal bool InitializePrintControlRules (XPathDocument doc, CustomerGroupManager customerGroupManager, DocumentTypeManager docTypeManager)
        {
            // Clearing first means a reload with a null document leaves the manager empty, not
            // holding the previous rules.
            m_PrintControlRules.Clear();
            m_PrintControlRuleNodeString = null;

            bool resetCache = false;

            // Get the Rule root node
            if (doc != null)
            {
                XPathNavigator nav = doc.CreateNavigator();
                XPathNodeIterator ruleNodes = GetRulesNodes(nav);
                XPathNodeIterator allRulesNode = GetAllRulesNode(nav);

                if (allRulesNode != null && allRulesNode.MoveNext())
                {
                    // The first AllRules node is kept verbatim so saving can write it back
                    // unchanged instead of rebuilding it from the parsed rules.
                    m_PrintControlRuleNodeString = allRulesNode.Current.OuterXml;
                }

                if ( null != ruleNodes )
                {
                    while (ruleNodes.MoveNext())
                    {
						PrintControlRule rule = new PrintControlRule (ruleNodes, customerGroupManager, docTypeManager);

                        if ( null != rule )
                        {
                            m_PrintControlRules.Add(rule);
                        }
                    }
                }
            }

            // Sorting is required because GetPrintControlRule uses BinarySearch, which only works
            // on a list kept in the sort order PrintControlRule defines.
            m_PrintControlRules.Sort (); 

            // This method never sets resetCache, so callers always get false back.
            return resetCache;
        }

        internal PrintControlRule GetPrintControlRule(string RuleId)
        {
            // A rule built only from the identifier is used as the search key, so the rule's
            // ordering must rest on the identifier.
            PrintControlRule rule = new PrintControlRule (RuleId);

            int rulePos = m_PrintControlRules.BinarySearch (rule);

            // BinarySearch returns a negative value when no rule matches, and the method then
            // returns null.
            if ( rulePos >= 0 )
            {
                rule = m_PrintControlRules [rulePos];
            }
            else
            {
                rule = null;
            }

            return rule;
        }

        internal void AddPrintControlRuleToXmlWriter(ref XmlWriter writer)
        {
            // When the raw XML was captured at load time it is written back as is, so rules parsed
            // from it are not re-serialized.
            if (!string.IsNullOrEmpty(m_PrintControlRuleNodeString))
            {
                writer.WriteRaw(m_PrintControlRuleNodeString);
            }
            else
            {
                // Without captured XML, an AllRules element is built from each rule in the current
                // sorted order.
                writer.WriteStartElement(allRulesTag);

                foreach (PrintControlRule rule in m_PrintControlRules)
                {
                    rule.AddToXmlWriter(ref writer);
                }

                writer.WriteEndElement();
            }
        }

        #endregion        
    }
}
