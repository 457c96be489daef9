using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;
using System.Globalization;

namespace IxteLor
{
    /// <summary>
    /// One rule read from a rule XML node, holding the characteristics it tests and what to do when
    /// a job matches. A characteristic counts as present only when its field is non-null or its
    /// Enabled flag is set, and AddToXmlWriter writes only those. Rules sort by Id.
    /// </summary>
    internal class PrintControlRule  : RulesEngineConstants, IComparable
    {
        #region Member declarations
        private string m_Id;

        private PrintControlRuleImpressionsCharacteristic m_ImpressionsCharacteristic;

        private PrintControlRuleImpressionsCharacteristic m_ColorImpressionsCharacteristic;

        private PrintControlRulePriceCharacteristic m_PriceCharacteristic;
        private PrintControlRuleColorCharacteristic m_ColorCharacteristic;

        private PrintControlRuleSidesCharacteristic m_SidesCharacteristic;

        private PrintControlRuleNUpCharacteristic m_NUpCharacteristic;

        private PrintControlRuleSubmissionTimeCharacteristic m_SubmissionTimeCharacteristic;

        private PrintControlRuleQuotaCharacteristic m_QuotaTotalImpressionsCharacteristic = null;
        private PrintControlRuleQuotaCharacteristic m_QuotaColorImpressionsCharacteristic = null;
        private PrintControlRuleQuotaCharacteristic m_QuotaPriceCharacteristic = null;

        private bool m_DocumentTypeCharacteristicEnabled = false;
        private DocumentTypeValue m_DocumentTypeCriteria = DocumentTypeValue.Except_Specified_Types;

        private bool m_CustomerGroupCharacteristicEnabled = false;
        private CustomerGroupValue m_CustomerGroupCriteria = CustomerGroupValue.Except_Specified_Groups;

        private CustomerGroup[] m_CustomerGroups;

        private List<DocumentType> m_DocumentTypes;

        private PrintControlRuleJobTypeCharacteristic m_JobTypeCharacteristic = null;

        private MatchCriteria m_MatchCriteria = MatchCriteria.All;

        private RuleBehavior m_RuleBehavior;
        private MessageFormat m_MessageFormat;
        private Dictionary<string, string> m_CustomMessages;
        private string m_CustomMessage = String.Empty;

        private StringCollection m_Applicability;
        #endregion

        public PrintControlRule(string printControlRuleId)
        {
            m_Id = printControlRuleId;
        }

        /// <summary>
        /// Each initializer reads the same rule node on its own, so their order matters only in
        /// that the first one to throw stops construction. Bad MatchCriteria, RuleBehavior, group,
        /// document-type or quota values throw here, as do duplicate characteristics and document
        /// type ids the manager does not know. Bad colour, sides, n-up, price and impression values
        /// are only logged.
        /// </summary>
        public PrintControlRule(System.Xml.XPath.XPathNodeIterator iter,
            CustomerGroupManager customerGroupManager, DocumentTypeManager docTypeManager)
        {
            // A missing id attribute comes back as an empty string, not null, so CompareTo still
            // works on such a rule.
            m_Id = iter.Current.GetAttribute(ruleIdAttribute, String.Empty);
            InitializeRuleProperties(iter);
            InitializeCustomMessages(iter);
            InitializeCharacteristicEnabledFlags(iter);
            InitializeQuotaCharacteristics(iter);
            InitializeCustomerGroups(iter, customerGroupManager);
            InitializeDocumentTypes(iter, docTypeManager);
            InitializeApplicability(iter);
        }

        /// <summary>
        /// Writes the rule back in the element layout the constructor reads. Characteristics that
        /// are absent or disabled are left out entirely, so a reload leaves them disabled again.
        /// </summary>
        public void AddToXmlWriter(ref XmlWriter writer)
        {
            writer.WriteStartElement(ruleTag);
            writer.WriteAttributeString(ruleIdAttribute, this.m_Id);
            writer.WriteAttributeString(ruleBehaviorAttribute, m_RuleBehavior.ToString());
            writer.WriteAttributeString(ruleMatchCriteriaAttribute, m_MatchCriteria.ToString());
            writer.WriteAttributeString(ruleMessageFormatAttribute, m_MessageFormat.ToString());
            writer.WriteAttributeString(ruleCustomMessageAttribute, m_CustomMessage);
            // The translations wrapper is always written, even when empty. Entries with empty text
            // are dropped, so a reload drops those languages and GetLocalizedCustomMessage falls
            // back to the default message for them.
            writer.WriteStartElement(characteristicAllTranslatedCustomMessagesTag);
            foreach (string key in m_CustomMessages.Keys)
            {
                if (!String.IsNullOrEmpty(m_CustomMessages[key]))
                {
                    writer.WriteStartElement(characteristicTranslatedCustomMessageTag);
                    writer.WriteAttributeString(languageIdAttribute, key);
                    writer.WriteString(m_CustomMessages[key]);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            // Null means no applicability element was read. An empty but non-null collection still
            // writes the wrapper, so the difference between "no list" and "empty list" survives a
            // round trip.
            if (m_Applicability != null)
            {
                writer.WriteStartElement(printControlRuleApplicabilityTag);
                foreach (string item in m_Applicability)
                {
                    writer.WriteStartElement(printControlRuleApplicabilityIdTag);
                    writer.WriteString(item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            if (m_ImpressionsCharacteristic != null)
            {
                writer.WriteStartElement(characteristicImpressionsTag);
                writer.WriteAttributeString(characteristicAmountAttribute, m_ImpressionsCharacteristic.Quantity.ToString());
                writer.WriteAttributeString(characteristicComparisonAttribute, m_ImpressionsCharacteristic.ComparisonType.ToString());
                writer.WriteEndElement();
            }

            if (m_ColorImpressionsCharacteristic != null)
            {
                writer.WriteStartElement(characteristicColorImpressionsTag);
                writer.WriteAttributeString(characteristicAmountAttribute, m_ColorImpressionsCharacteristic.Quantity.ToString());
                writer.WriteAttributeString(characteristicComparisonAttribute, m_ColorImpressionsCharacteristic.ComparisonType.ToString());
                writer.WriteEndElement();
            }
            if (m_ColorCharacteristic != null)
            {
                writer.WriteStartElement(characteristicColorTag);
                writer.WriteAttributeString("Value", m_ColorCharacteristic.Setting.ToString());
                writer.WriteEndElement();
            }

            if (m_PriceCharacteristic != null)
            {
                writer.WriteStartElement(characteristicPriceTag);
                // Price is written with the invariant culture, which uses '.' as the decimal
                // separator, as does the en-US parse on load. For example, 12.5 is written as
                // "12.5" whatever the machine's culture.
                writer.WriteAttributeString(characteristicAmountAttribute, m_PriceCharacteristic.Quantity.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString(characteristicComparisonAttribute, m_PriceCharacteristic.ComparisonType.ToString());
                writer.WriteEndElement();
            }
            if (m_SidesCharacteristic != null)
            {
                writer.WriteStartElement(characteristicSideTag);
                writer.WriteAttributeString("Value", m_SidesCharacteristic.Setting.ToString());
                writer.WriteEndElement();
            }
            if (m_NUpCharacteristic != null)
            {
                writer.WriteStartElement(characteristicNUpTag);
                writer.WriteAttributeString("Value", m_NUpCharacteristic.NUpSetting.ToString());
                writer.WriteEndElement();
            }

            if (m_SubmissionTimeCharacteristic != null)
            {
                writer.WriteStartElement(characteristicAllTimesTag);
                // IsExclusive maps to Except and everything else maps to During. This mirrors the
                // load, where any value other than Except counts as During.
                if (m_SubmissionTimeCharacteristic.IsExclusive)
                    writer.WriteAttributeString("Value", TimeValue.Except.ToString());
                else
                    writer.WriteAttributeString("Value", TimeValue.During.ToString());

                foreach (DayTimeSpan dayTimeSpan in m_SubmissionTimeCharacteristic.DayTimeSpans)
                {
                    writer.WriteStartElement(characteristicTimeTag);
                    writer.WriteAttributeString(characteristicDayOfWeekAttribute, dayTimeSpan.DayOfWeekAsString);
                    writer.WriteAttributeString(characteristicHoursAndMinutesStartAttribute, dayTimeSpan.StartTimeOfDayAsString);
                    writer.WriteAttributeString(characteristicHoursAndMinutesEndAttribute, dayTimeSpan.EndTimeOfDayAsString);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            if (m_DocumentTypeCharacteristicEnabled)
            {
                writer.WriteStartElement(characteristicAllAssociatedDocumentTypesTag);
                writer.WriteAttributeString("Value", m_DocumentTypeCriteria.ToString());
                foreach (DocumentType docType in m_DocumentTypes)
                {
                    writer.WriteElementString(characteristicAssociatedDocumentTypeIdTag, docType.Id);
                }
                writer.WriteEndElement();
            }
            if (JobTypeCharacteristic != null && JobTypeCharacteristic.Enabled)
            {
                writer.WriteStartElement(characteristicAllAssociatedJobTypesTag);
                writer.WriteAttributeString("Value", JobTypeCharacteristic.ComparisonType.ToString());
                writer.WriteStartElement(characteristicAssociatedJobTypeIdTag);
                writer.WriteString(JobTypeCharacteristic.PrintJobTypes.ToString());
                writer.WriteEndElement();
                writer.WriteEndElement();               
            }


            if (m_CustomerGroupCharacteristicEnabled)
            {
                writer.WriteStartElement(characteristicAllAssociatedCustomerGroupsTag);
                writer.WriteAttributeString("Value", m_CustomerGroupCriteria.ToString());
                foreach (CustomerGroup group in m_CustomerGroups)
                {
                    writer.WriteElementString(characteristicAssociatedCustomerGroupIdTag, group.Id);
                }
                writer.WriteEndElement();
            }
            if (m_QuotaTotalImpressionsCharacteristic != null)
            {
                writer.WriteStartElement(characteristicQuotaTotalImpressionsTag);
                writer.WriteAttributeString(quotaRuleSettingAttribute, m_QuotaTotalImpressionsCharacteristic.Setting.ToString());
                writer.WriteAttributeString(quotaPercentageAttribute, m_QuotaTotalImpressionsCharacteristic.Percentage.ToString());
                writer.WriteEndElement();
            }
            if (m_QuotaColorImpressionsCharacteristic != null)
            {
                writer.WriteStartElement(characteristicQuotaColorImpressionsTag);
                writer.WriteAttributeString(quotaRuleSettingAttribute, m_QuotaColorImpressionsCharacteristic.Setting.ToString());
                writer.WriteAttributeString(quotaPercentageAttribute, m_QuotaColorImpressionsCharacteristic.Percentage.ToString());
                writer.WriteEndElement();
            }
            if (m_QuotaPriceCharacteristic != null)
            {
                writer.WriteStartElement(characteristicQuotaPriceTag);
                writer.WriteAttributeString(quotaRuleSettingAttribute, m_QuotaPriceCharacteristic.Setting.ToString());
                writer.WriteAttributeString(quotaPercentageAttribute, m_QuotaPriceCharacteristic.Percentage.ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Orders by Id using the current culture's string comparison. An object that is not a rule
        /// throws ArgumentException, and a rule with a null Id throws when it is compared.
        /// </summary>
        public int CompareTo(object obj)
        {
            PrintControlRule otherRule = obj as PrintControlRule;
            if (otherRule == null)
            {
            	throw new ArgumentException("Object is not a PrintControlRule");
            }
            return this.m_Id.CompareTo(otherRule.m_Id);
        }


        /// <summary>
        /// Keeps the text after the last backslash. "DOMAIN\jo" gives "jo". With no backslash,
        /// LastIndexOf returns -1, so the start index is 0 and the whole name comes back.
        /// </summary>
        private string GetUserFromNetworkName(string networkUsername)
        {
            return networkUsername.Substring(networkUsername.LastIndexOf('\\') + 1);
        }

        /// <summary>
        /// Returns an empty string when there is no backslash. IsThisUserAllowedToPrint uses that
        /// empty result to choose matching by user name only.
        /// </summary>
        private string GetDomainFromNetworkName(string networkUsername)
        {
            int separatorIndex = networkUsername.LastIndexOf('\\');
            if (separatorIndex < 0)
                return String.Empty;
            return networkUsername.Substring(0, separatorIndex);
        }

        /// <summary>
        /// Returns true whenever the customer group characteristic is disabled. When it is enabled,
        /// a user found in any listed group gets false under Specified_Groups and true under
        /// Except_Specified_Groups. A user found in no group gets the opposite result.
        /// </summary>
        public bool IsThisUserAllowedToPrint(string networkUsername)
        {
            bool isThisUserAllowedToPrint = true;
            CustomerGroupValue customerGroupSetting = CustomerGroupValue.Except_Specified_Groups;
            if (GetCustomerGroupCharacteristicEnabled(ref customerGroupSetting))
            {
                CustomerGroup[] customerGroups = GetCustomerGroups();
                StringCollection customers = new StringCollection();
                bool isThisUserAssociatedWithTheRule = false;

                string domain = GetDomainFromNetworkName(networkUsername);
                string user = GetUserFromNetworkName(networkUsername);

                for (int i = 0; i < customerGroups.Length && !isThisUserAssociatedWithTheRule; i++)
                {
                    if (!String.IsNullOrEmpty(domain))
                    {
                        isThisUserAssociatedWithTheRule = customerGroups[i].GetCustomerIds().Contains(networkUsername.ToLower());
                    }
                    else
                    {
                        // With no domain, only the user part of each stored id is compared,
                        // ignoring case. "jo" therefore matches both "A\Jo" and "B\jo".
                        for (int j = 0; j < customerGroups[i].GetCustomerIds().Count && !isThisUserAssociatedWithTheRule; j++)
                        {
                            string currentGroupUser = GetUserFromNetworkName(customerGroups[i].GetCustomerIds()[j]);
                            if (String.Compare(user, currentGroupUser, true) == 0)
                            {
                                isThisUserAssociatedWithTheRule = true;
                            }
                        }
                    }
                }

                if (customerGroupSetting == CustomerGroupValue.Specified_Groups)
                    isThisUserAllowedToPrint = !isThisUserAssociatedWithTheRule;
                else if (customerGroupSetting == CustomerGroupValue.Except_Specified_Groups)
                    isThisUserAllowedToPrint = isThisUserAssociatedWithTheRule;
                else throw new ApplicationException("Unrecognized RulesEngine.CustomerGroupValue encountered!");
            }

            return isThisUserAllowedToPrint;
        }

        private void InitializeQuotaCharacteristics( XPathNodeIterator ruleNode )
        {
            m_QuotaTotalImpressionsCharacteristic = GetQuotaTotalImpressionsCharacteristic(ruleNode);
            m_QuotaColorImpressionsCharacteristic = GetQuotaColorImpressionsCharacteristic(ruleNode);
            m_QuotaPriceCharacteristic = GetQuotaPriceCharacteristic(ruleNode);
        }

        /// <summary>
        /// The dictionary key is the languageId attribute exactly as written. Two translations with
        /// the same languageId make Dictionary.Add throw an ArgumentException, which aborts the
        /// constructor.
        /// </summary>
        private void InitializeCustomMessages(XPathNodeIterator ruleNode)
        {
            m_CustomMessages = new Dictionary<string, string>();
            XPathNavigator nav = ruleNode.Current.CreateNavigator();
            if (nav.MoveToChild(characteristicAllTranslatedCustomMessagesTag, String.Empty))
            {
                if (nav.MoveToChild(characteristicTranslatedCustomMessageTag, String.Empty))
                {
                    do
                    {
                        string languageId = nav.GetAttribute(languageIdAttribute, String.Empty);
                        // Value is the element's whole text content.
                        string message = nav.Value;
                        m_CustomMessages.Add(languageId, message);
                    }
                    while (nav.MoveToNext(characteristicTranslatedCustomMessageTag, String.Empty));
                }
            }
        }

        private void InitializeRuleProperties(XPathNodeIterator ruleNode)
        {
            // The comparisons are case-sensitive, so "any" is not accepted. A missing attribute
            // reads as an empty string and throws.
            string matchCriteria = ruleNode.Current.GetAttribute(ruleMatchCriteriaAttribute, String.Empty);
            if (String.Compare(matchCriteria, MatchCriteria.Any.ToString()) == 0)
            {
                m_MatchCriteria = MatchCriteria.Any;
            }
            else if (String.Compare(matchCriteria, MatchCriteria.All.ToString()) == 0)
            {
                m_MatchCriteria = MatchCriteria.All;
            }
            else
            {
                throw new ApplicationException("Unrecognized RulesEngine.MatchCriteria value encountered!");
            }
            
            string ruleBehaviorType = ruleNode.Current.GetAttribute(ruleBehaviorAttribute, String.Empty);
            if (String.Compare(ruleBehaviorType, RuleBehavior.Confirm.ToString()) == 0)
            {
                m_RuleBehavior = RuleBehavior.Confirm;
            }
            else if (String.Compare(ruleBehaviorType, RuleBehavior.Reject.ToString()) == 0)
            {
                m_RuleBehavior = RuleBehavior.Reject;
            }
            else if (String.Compare(ruleBehaviorType, RuleBehavior.Log_Only.ToString()) == 0)
            {
                m_RuleBehavior = RuleBehavior.Log_Only;
            }
            else if (String.Compare(ruleBehaviorType, RuleBehavior.Notify.ToString()) == 0)
            {
                m_RuleBehavior = RuleBehavior.Notify;
            }
            else
            {
                throw new ApplicationException("Unrecognized RulesEngine.RuleBehavior value encountered!");
            }

            // Unlike match criteria and behaviour, an unrecognised or missing format does not
            // throw. m_MessageFormat then keeps its default enum value.
            string ruleMessageFormat = ruleNode.Current.GetAttribute(ruleMessageFormatAttribute, String.Empty);
            if (String.Compare(ruleMessageFormat, MessageFormat.Dynamic_Only.ToString()) == 0)
            {
                m_MessageFormat = MessageFormat.Dynamic_Only;
            }
            else if (String.Compare(ruleMessageFormat, MessageFormat.Dynamic_Followed_By_Custom.ToString()) == 0)
            {
                m_MessageFormat = MessageFormat.Dynamic_Followed_By_Custom;
            }
            else if (String.Compare(ruleMessageFormat, MessageFormat.Custom_Only.ToString()) == 0)
            {
                m_MessageFormat = MessageFormat.Custom_Only;
            }
            else if (String.Compare(ruleMessageFormat, MessageFormat.Custom_Followed_By_Dynamic.ToString()) == 0)
            {
                m_MessageFormat = MessageFormat.Custom_Followed_By_Dynamic;
            }
            m_CustomMessage = ruleNode.Current.GetAttribute(ruleCustomMessageAttribute, String.Empty);
        }

        /// <summary>
        /// An exact key match on the language id, with no fallback to a parent culture. Any
        /// language not found gets the default m_CustomMessage.
        /// </summary>
        public string GetLocalizedCustomMessage(string language)
        {
            if (!this.m_CustomMessages.ContainsKey(language))
                return m_CustomMessage;
            else
                return m_CustomMessages[language];
        }

        public string CustomMessage
        {
            get { return m_CustomMessage; }
        }

        public MessageFormat MessageFormat
        {
            get
            {
                return this.m_MessageFormat;
            }
        }

        public MatchCriteria MatchCriteria
        {
            get { return this.m_MatchCriteria; }
        }

        public PrintControlRule.RuleBehavior Behavior
        {
            get
            {
                return this.m_RuleBehavior;
            }
        }



        private void InitializeCharacteristicEnabledFlags(XPathNodeIterator ruleNode)
        {
            if (ruleNode != null)
            {
                m_CustomerGroupCharacteristicEnabled = GetCustomerGroupCharacteristicEnabled(ref this.m_CustomerGroupCriteria, ruleNode);
                m_DocumentTypeCharacteristicEnabled = GetDocumentTypeCharacteristicEnabled(ref this.m_DocumentTypeCriteria, ruleNode);
                m_ImpressionsCharacteristic = GetImpressionsCharacteristic(ruleNode);
                m_ColorImpressionsCharacteristic = GetColorImpressionsCharacteristic(ruleNode);
                m_PriceCharacteristic = GetPriceCharacteristic(ruleNode);
                m_ColorCharacteristic = GetColorCharacteristic(ruleNode);
                m_SidesCharacteristic = GetSidesCharacteristic(ruleNode);
                m_NUpCharacteristic = GetNUpCharacteristic(ruleNode);
                m_SubmissionTimeCharacteristic = GetSubmissionTimeCharacteristic(ruleNode);
                m_JobTypeCharacteristic = GetJobTypeCharacteristic(ruleNode);
            }
        }

        private RuleComparison GetComparisonEnumFromString(string comparisonString)
        {
            return (RuleComparison)Enum.Parse(typeof(RuleComparison), comparisonString, false);
        }

        public PrintControlRuleColorCharacteristic ColorCharacteristic
        {
            get { return this.m_ColorCharacteristic; }
        }

        private ColorValue GetColorEnumFromString(string colorValueString)
        {
            return (ColorValue)Enum.Parse(typeof(ColorValue), colorValueString, false);
        }

        /// <summary>
        /// An unparseable Value is logged as a warning but still returns a non-null characteristic.
        /// Its Setting is left at the type's default, so the rule still treats colour as enabled.
        /// </summary>
        private PrintControlRuleColorCharacteristic GetColorCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleColorCharacteristic colorCharacteristic = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicColorTag);
            // XPath Select counts only direct children with this name. Two of them make the whole
            // rule fail to load rather than silently picking one.
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                colorCharacteristic = new PrintControlRuleColorCharacteristic();
                string colorValueString = iterLocal.Current.GetAttribute("Value", String.Empty);

                try
                {
                    colorCharacteristic.Setting = GetColorEnumFromString(colorValueString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize ColorCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Color_Characteristic_Error);
                }
            }
            return colorCharacteristic;
        }

        public PrintControlRuleSidesCharacteristic SidesCharacteristic
        {
            get { return this.m_SidesCharacteristic; }
        }

        private SideValue GetSideEnumFromString(string sideValueString)
        {
            return (SideValue)Enum.Parse(typeof(SideValue), sideValueString, false);
        }

        private PrintControlRuleSidesCharacteristic GetSidesCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleSidesCharacteristic sidesCharacteristic = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicSideTag);
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                sidesCharacteristic = new PrintControlRuleSidesCharacteristic();
                string sideValueString = iterLocal.Current.GetAttribute("Value", String.Empty);

                try
                {
                    sidesCharacteristic.Setting = GetSideEnumFromString(sideValueString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize SidesCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Sides_Characteristic_Error);                
                }
            }
            return sidesCharacteristic;
        }

        public PrintControlRuleNUpCharacteristic NUpCharacteristic
        {
            get { return this.m_NUpCharacteristic; }
        }

        private NUpValue GetNUpEnumFromString(string nUpValueString)
        {
            return (NUpValue)Enum.Parse(typeof(NUpValue), nUpValueString, false);
        }

        /// <summary>
        /// Like colour and sides, a bad value leaves an enabled characteristic with its default
        /// NUpSetting. The warning is logged under the sides event id.
        /// </summary>
        private PrintControlRuleNUpCharacteristic GetNUpCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleNUpCharacteristic nUpSetting = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicNUpTag);
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic NUp found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                nUpSetting = new PrintControlRuleNUpCharacteristic();
                string nUpValueString = iterLocal.Current.GetAttribute("Value", String.Empty);

                try
                {
                    nUpSetting.NUpSetting = GetNUpEnumFromString(nUpValueString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize nUpCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Sides_Characteristic_Error);
                }
            }
            return nUpSetting;
        }

        public PrintControlRulePriceCharacteristic PriceCharacteristic
        {
            get { return this.m_PriceCharacteristic; }
        }

        private PrintControlRulePriceCharacteristic GetPriceCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRulePriceCharacteristic rcc = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicPriceTag);
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                rcc = new PrintControlRulePriceCharacteristic();
                string compareString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicAmountAttribute, String.Empty);
                string comparisonTypeString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicComparisonAttribute, String.Empty);
                
                try
                {
					// The amount is always parsed as en-US, so "12.5" means twelve and a half on
					// any machine culture. This matches the invariant-culture write.
					CultureInfo culture = new CultureInfo("en-US");
					// If the number parses but the comparison does not, Quantity is already set
					// while ComparisonType keeps its default. The characteristic is still
					// returned.
					rcc.Quantity = Convert.ToDouble(compareString, culture.NumberFormat);

                    rcc.ComparisonType = GetComparisonEnumFromString(comparisonTypeString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize PriceCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Price_Characteristic_Error);                
                }
            }
            return rcc;
        }

        public PrintControlRuleImpressionsCharacteristic ImpressionsCharacteristic
        {
            get { return this.m_ImpressionsCharacteristic; }
        }

        public PrintControlRuleImpressionsCharacteristic ColorImpressionsCharacteristic
        {
            get { return this.m_ColorImpressionsCharacteristic; }
        }

        private PrintControlRuleImpressionsCharacteristic GetImpressionsCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleImpressionsCharacteristic impressionsCharacteristic = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicImpressionsTag);
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                impressionsCharacteristic = new PrintControlRuleImpressionsCharacteristic();
                string compareString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicAmountAttribute, String.Empty);
                string comparisonTypeString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicComparisonAttribute, String.Empty);
                
                try
                {
                    // The count is parsed with the current culture. Empty text or a value beyond
                    // Int32 range throws, which is caught and logged, leaving Quantity at its
                    // default.
                    impressionsCharacteristic.Quantity = Convert.ToInt32(compareString);
                    impressionsCharacteristic.ComparisonType = GetComparisonEnumFromString(comparisonTypeString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize ImpressionsCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Impressions_Characteristic_Error);
                }
            }
            return impressionsCharacteristic;
        }

        private PrintControlRuleImpressionsCharacteristic GetColorImpressionsCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleImpressionsCharacteristic impressionsCharacteristic = null;
            XPathNavigator nav = iter.Current;
            XPathNodeIterator iterLocal = nav.Select(RulesEngineConstants.characteristicColorImpressionsTag);
            if (iterLocal.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iterLocal.Count == 1)
            {
                iterLocal.MoveNext();
                impressionsCharacteristic = new PrintControlRuleImpressionsCharacteristic();
                string compareString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicAmountAttribute, String.Empty);
                string comparisonTypeString = iterLocal.Current.GetAttribute(RulesEngineConstants.characteristicComparisonAttribute, String.Empty);
                
                try
                {
                    impressionsCharacteristic.Quantity = Convert.ToInt32(compareString);
                    impressionsCharacteristic.ComparisonType = GetComparisonEnumFromString(comparisonTypeString);
                }
                catch (Exception ex)
                {
                    string warnMsg = "Unable to initialize ImpressionsColorCharacteristic: " + ex.ToString();
                    IxteLor.EventLogger.getInstance().WriteEntry(warnMsg, IxteLor.EventLogger.LogLevelEnum.Warning, IxteLor.EventLogger.SYREROEventLogEventId.SYRERO_Rule_Impressions_Characteristic_Error);
                }
            }
            return impressionsCharacteristic;
        }

        private bool GetCharacteristicEnabled(string characteristicTag, XPathNodeIterator iter)
        {
            bool characteristicEnabled = false;

            XPathNavigator nav = iter.Current;
            iter = nav.Select(characteristicTag);
            if (iter.Count > 1)
                throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
            if (iter.Count == 1)
                characteristicEnabled = true;
            return characteristicEnabled;
        }

        public PrintControlRuleSubmissionTimeCharacteristic SubmissionTimeCharacteristic
        {
            get { return this.m_SubmissionTimeCharacteristic; }
        }

        public bool GetSubmissionTimeCharacteristicEnabled()
        {
            return (this.m_SubmissionTimeCharacteristic == null) ? false : true;
        }

        public bool GetColorCharacteristicEnabled()
        {
            return (this.m_ColorCharacteristic == null) ? false : true;
        }

        public bool GetImpressionCharacteristicEnabled()
        {
            return (this.m_ImpressionsCharacteristic == null) ? false : true;
        }

        public bool GetColorImpressionCharacteristicEnabled()
        {
            return (this.m_ColorImpressionsCharacteristic == null) ? false : true;
        }

        public bool GetSidesCharacteristicEnabled()
        {
            return (this.m_SidesCharacteristic == null) ? false : true;
        }

        public bool GetNUpCharacteristicEnabled()
        {
            return (this.m_NUpCharacteristic == null) ? false : true;
        }

        public bool GetPriceCharacteristicEnabled()
        {
            return (this.m_PriceCharacteristic == null) ? false : true;
        }

        public bool GetQuotaTotalImpressionsCharacteristicEnabled()
        {
            return (this.m_QuotaTotalImpressionsCharacteristic == null) ? false : true;
        }

        public bool GetQuotaColorImpressionsCharacteristicEnabled()
        {
            return (this.m_QuotaColorImpressionsCharacteristic == null) ? false : true;
        }

        public bool GetQuotaPriceCharacteristicEnabled()
        {
            return (this.m_QuotaPriceCharacteristic == null) ? false : true;
        }

        public bool GetDocumentTypeCharacteristicEnabled(ref DocumentTypeValue documentTypeCriteria)
        {
            documentTypeCriteria = m_DocumentTypeCriteria;
            return m_DocumentTypeCharacteristicEnabled;
        }

        /// <summary>
        /// Sets documentTypeCriteria only when the element exists. Otherwise the caller's value is
        /// left as it was and false is returned. The Value attribute must match an enum name
        /// exactly, case included.
        /// </summary>
        private bool GetDocumentTypeCharacteristicEnabled(ref DocumentTypeValue documentTypeCriteria, XPathNodeIterator iter)
        {
            bool characteristicEnabled = false;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string documentTypeAssociatedAttribute = RulesEngineConstants.characteristicAllAssociatedDocumentTypesTag;
                iter = nav.Select(documentTypeAssociatedAttribute);
                if (iter.Count > 1)
                    throw new ApplicationException("Two Document Type Characteristics found in the same rule!");
                if (iter.Count == 1)
                {
                    characteristicEnabled = true;
                    iter.MoveNext();
                    string documentTypeAssociatedSetting = iter.Current.GetAttribute("Value", String.Empty);
                    if (documentTypeAssociatedSetting == DocumentTypeValue.Specified_Types.ToString())
                        documentTypeCriteria = DocumentTypeValue.Specified_Types;
                    else if (documentTypeAssociatedSetting == DocumentTypeValue.Except_Specified_Types.ToString())
                        documentTypeCriteria = DocumentTypeValue.Except_Specified_Types;
                    else throw new ApplicationException("Unrecognized RulesEngine.DocumentTypeValue encountered!");
                }
            }
            return characteristicEnabled;
        }

        public bool GetCustomerGroupCharacteristicEnabled(ref CustomerGroupValue customerGroupCriteria)
        {
            customerGroupCriteria = m_CustomerGroupCriteria;
            return m_CustomerGroupCharacteristicEnabled;
        }

        /// <summary>
        /// Same pattern as the document-type version: the criteria is written only when the element
        /// is present, and any unknown Value throws.
        /// </summary>
        private bool GetCustomerGroupCharacteristicEnabled(ref CustomerGroupValue customerGroupCriteria, XPathNodeIterator iter)
        {
            bool characteristicEnabled = false;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string customerGroupAssociatedAttribute = RulesEngineConstants.characteristicAllAssociatedCustomerGroupsTag;
                iter = nav.Select(customerGroupAssociatedAttribute);
                if (iter.Count > 1)
                    throw new ApplicationException("Two Customer Group Characteristics found in the same rule!");
                if (iter.Count == 1)
                {
                    characteristicEnabled = true;
                    iter.MoveNext();
                    string customerGroupAssociatedSetting = iter.Current.GetAttribute("Value", String.Empty);
                    if (customerGroupAssociatedSetting == CustomerGroupValue.Specified_Groups.ToString())
                        customerGroupCriteria = CustomerGroupValue.Specified_Groups;
                    else if (customerGroupAssociatedSetting == CustomerGroupValue.Except_Specified_Groups.ToString())
                        customerGroupCriteria = CustomerGroupValue.Except_Specified_Groups;
                    else throw new ApplicationException("Unrecognized RulesEngine.CustomerGroupValue encountered!");
                }
            }
            return characteristicEnabled;
        }

        private DayOfWeek GetDayOfWeekEnumFromString(string dayOfWeekString)
        {
            return (DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayOfWeekString, false);
        }

        /// <summary>
        /// Value "Except" makes the time spans exclusive, and any other Value, including a missing
        /// one, makes them inclusive. A time element with no spans yields an empty array, not null.
        /// </summary>
        private PrintControlRuleSubmissionTimeCharacteristic GetSubmissionTimeCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleSubmissionTimeCharacteristic st = null;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string characteristicAllTimesTag = RulesEngineConstants.characteristicAllTimesTag;
                XPathNodeIterator j = nav.Select(characteristicAllTimesTag);
                if (j.Count > 1)
                    throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
                if (j.Count == 1)
                {
                    j.MoveNext();
                    st = new PrintControlRuleSubmissionTimeCharacteristic();
                    string timeValue = j.Current.GetAttribute("Value", String.Empty);
                    st.IsExclusive = (timeValue == TimeValue.Except.ToString()) ? true : false;
                    XPathNodeIterator k = j.Current.Select(characteristicTimeTag);
                    DayTimeSpan[] dayTimeSpans = new DayTimeSpan[k.Count];	// Yes, we can create arrays with 0 elements
                    for (int i = 0; i < k.Count; i++)
                    {
                        // A fresh XPath iterator sits before its first node, so MoveNext has to
                        // run before Current is read on each pass.
                        k.MoveNext(); // We have to move to the first one first
                        string dayOfWeek = k.Current.GetAttribute(characteristicDayOfWeekAttribute, String.Empty);
                        string startHoursMinutes = k.Current.GetAttribute(characteristicHoursAndMinutesStartAttribute, String.Empty);
                        string endHoursMinutes = k.Current.GetAttribute(characteristicHoursAndMinutesEndAttribute, String.Empty);

                        // HH:MM Format is required in Xml file - strip out the hours and minutes
                        dayTimeSpans[i] = new DayTimeSpan(GetDayOfWeekEnumFromString(dayOfWeek),
                            Convert.ToUInt32(startHoursMinutes.Substring(0, 2)),
                            Convert.ToUInt32(startHoursMinutes.Substring(3, 2)),
                            Convert.ToUInt32(endHoursMinutes.Substring(0, 2)),
                            Convert.ToUInt32(endHoursMinutes.Substring(3, 2)));
                    }
                    st.DayTimeSpans = dayTimeSpans;
                }
            }
            return st;
        }

        public PrintControlRuleJobTypeCharacteristic JobTypeCharacteristic
        {
            get
            {
                return m_JobTypeCharacteristic;
            }
        }


        /// <summary>
        /// Only the two JobTypeValue names enable the characteristic, and any other Value throws.
        /// If the id text cannot be parsed as an Int32, the exception is swallowed and
        /// PrintJobTypes keeps its default while Enabled stays true.
        /// </summary>
        private PrintControlRuleJobTypeCharacteristic GetJobTypeCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleJobTypeCharacteristic st = null;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string characteristicAllJobTypesTag = RulesEngineConstants.characteristicAllAssociatedJobTypesTag;
                XPathNodeIterator j = nav.Select(characteristicAllJobTypesTag);
                if (j.Count > 1)
                    throw new ApplicationException("Two entries for the same characteristic (JobType) found in the same rule!");
                if (j.Count == 1)
                {
                    j.MoveNext();
                    st = new PrintControlRuleJobTypeCharacteristic();
                    string JobTypesValue = j.Current.GetAttribute("Value", String.Empty);
                    if (JobTypesValue == JobTypeValue.Specified_Types.ToString())
                    {
                        st.ComparisonType = JobTypeValue.Specified_Types;
                        st.Enabled = true;
                    }
                    else if (JobTypesValue == JobTypeValue.Except_Specified_Types.ToString())
                    {
                        st.ComparisonType = JobTypeValue.Except_Specified_Types;
                        st.Enabled = true;
                    }
                    else 
                        throw new ApplicationException("Unrecognized RulesEngine.DocumentTypeValue encountered!");

                    XPathNodeIterator k = j.Current.Select(characteristicAssociatedJobTypeIdTag);

                    try
                    {
                        st.PrintJobTypes = Int32.Parse(k.Current.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return st;
        }

        public CustomerGroup[] GetCustomerGroups()
        {
            return this.m_CustomerGroups;
        }

        /// <summary>
        /// Ids are looked up in document order, and each array slot holds whatever the manager
        /// returns for that id. No null check is made here, unlike for document types.
        /// </summary>
        private void InitializeCustomerGroups(XPathNodeIterator iter, CustomerGroupManager customerGroupManager)
        {
            StringCollection customerGroupIds = GetCustomerGroupIds(iter);
            m_CustomerGroups = new CustomerGroup[customerGroupIds.Count];

            for (int i = 0; i < customerGroupIds.Count; i++)
            {
                m_CustomerGroups[i] = customerGroupManager.GetCustomerGroup(customerGroupIds[i]);
            }
        }

        public List<DocumentType> GetDocumentTypes()
        {
            return this.m_DocumentTypes;
        }

        /// <summary>
        /// The path is fixed text rather than a constant. An id the manager does not know makes the
        /// whole rule fail to load.
        /// </summary>
        private void InitializeDocumentTypes(XPathNodeIterator iter, DocumentTypeManager docTypeManager)
        {
            m_DocumentTypes = new List<DocumentType>();

            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string path = "AllAssociated_DocumentTypes/Associated_DocumentTypeId";
                XPathNodeIterator docTypeIdIter = nav.Select(path);
                for (int i = 0; i < docTypeIdIter.Count; i++)
                {
                    docTypeIdIter.MoveNext();
                    string currentDocTypeId = docTypeIdIter.Current.Value;
                    DocumentType docType = docTypeManager.GetDocumentType(currentDocTypeId);
                    if (docType != null)
                        m_DocumentTypes.Add(docType);
                    else
                        throw new ApplicationException("PrintControlRule.InitializeDocumentTypes : Associated document type " + currentDocTypeId + " not found ");
                }
            }
        }

        /// <summary>
        /// True when any listed document type matches the name. An empty list always gives false.
        /// </summary>
        internal bool IsDocumentTypeMatch(string documentName)
        {
            bool match = false;
            foreach (DocumentType documentType in m_DocumentTypes)
            {
                if (documentType.IsDocumentMatch(documentName))
                {
                    match = true;
                    break;
                }
            }
            return match;
        }

        /// <summary>
        /// A rule with no applicability element applies to every source, and so does a null or
        /// empty jobSource. Stored ids are lowercased on load but jobSource is compared as given,
        /// so "Web" never matches a stored "web".
        /// </summary>
        internal bool IsApplicable(string jobSource)
        {
            bool isApplicable = true;

            if (m_Applicability != null && !string.IsNullOrEmpty(jobSource))
            {
                isApplicable = (m_Applicability.Contains(jobSource));
            }

            return isApplicable;
        }


        private StringCollection GetCustomerGroupIds(XPathNodeIterator iter)
        {
            StringCollection customerGroupIds = new StringCollection();

            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string path = "AllAssociated_CustomerGroups/Associated_CustomerGroupId";
                iter = nav.Select(path);
                for (int i = 0; i < iter.Count; i++)
                {
                    iter.MoveNext();
                    customerGroupIds.Add(iter.Current.Value);
                }
            }
            return customerGroupIds;
        }

        /// <summary>
        /// The collection is created as soon as the wrapper element exists. A wrapper with no id
        /// children therefore gives an empty list, which matches no non-empty source.
        /// </summary>
        private void InitializeApplicability(XPathNodeIterator iter)
        {
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                if (nav.MoveToChild(printControlRuleApplicabilityTag, String.Empty))
                {
                    m_Applicability = new StringCollection();
                    if (nav.MoveToChild(printControlRuleApplicabilityIdTag, String.Empty))
                    {
                        do
                        {
                            m_Applicability.Add(nav.Value.ToLower());
                        }
                        while (nav.MoveToNext(printControlRuleApplicabilityIdTag, String.Empty));
                    }
                }
            }
        }

        #region Properties
        public string Id
        {
            get { return this.m_Id; }
        }
        #endregion //Properties

        internal PrintControlRuleQuotaCharacteristic GetQuotaTotalImpressionsCharacteristic()
        {
            return m_QuotaTotalImpressionsCharacteristic;
        }

        internal PrintControlRuleQuotaCharacteristic GetQuotaColorImpressionsCharacteristic()
        {
            return m_QuotaColorImpressionsCharacteristic;
        }

        internal PrintControlRuleQuotaCharacteristic GetQuotaPriceCharacteristic()
        {
            return m_QuotaPriceCharacteristic;
        }

        private PrintControlRuleQuotaCharacteristic GetQuotaTotalImpressionsCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleQuotaCharacteristic quotaTotalImpressionsCharacteristic = null;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string xpath = RulesEngineConstants.characteristicQuotaTotalImpressionsTag;
                iter = nav.Select(xpath);
                if (iter.Count > 1)
                    throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
                if (iter.Count == 1)
                {
                    iter.MoveNext();
                    quotaTotalImpressionsCharacteristic = ConvertXmlToPrintControlRuleQuotaCharacteristic(iter.Current);
                }
            }
            return quotaTotalImpressionsCharacteristic;
        }

        private PrintControlRuleQuotaCharacteristic GetQuotaColorImpressionsCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleQuotaCharacteristic quotaColorImpressionsCharacteristic = null;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string xpath = RulesEngineConstants.characteristicQuotaColorImpressionsTag;
                iter = nav.Select(xpath);
                if (iter.Count > 1)
                    throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
                if (iter.Count == 1)
                {
                    iter.MoveNext();
                    quotaColorImpressionsCharacteristic = ConvertXmlToPrintControlRuleQuotaCharacteristic(iter.Current);
                }
            }
            return quotaColorImpressionsCharacteristic;
        }

        private PrintControlRuleQuotaCharacteristic GetQuotaPriceCharacteristic(XPathNodeIterator iter)
        {
            PrintControlRuleQuotaCharacteristic quotaPriceCharacteristic = null;
            if (iter != null)
            {
                XPathNavigator nav = iter.Current;
                string xpath = RulesEngineConstants.characteristicQuotaPriceTag;
                iter = nav.Select(xpath);
                if (iter.Count > 1)
                    throw new ApplicationException("Two entries for the same characteristic found in the same rule!");
                if (iter.Count == 1)
                {
                    iter.MoveNext();
                    quotaPriceCharacteristic = ConvertXmlToPrintControlRuleQuotaCharacteristic(iter.Current);
                }
            }
            return quotaPriceCharacteristic;
        }

        /// <summary>
        /// The setting must be Exceeds, ExceedsBy or RemainingLessThan, matched case-sensitively,
        /// or a plain Exception is thrown. A missing percentage reads as an empty string and
        /// Convert.ToInt32 throws a FormatException. Neither exception is caught here.
        /// </summary>
        private PrintControlRuleQuotaCharacteristic ConvertXmlToPrintControlRuleQuotaCharacteristic(XPathNavigator xnav)
        {
            PrintControlRuleQuotaCharacteristic retVal = null;

            QuotaRuleSetting setting = QuotaRuleSetting.Exceeds;
            string settingString = xnav.GetAttribute(quotaRuleSettingAttribute, String.Empty);
            if (String.Compare(settingString, QuotaRuleSetting.Exceeds.ToString()) == 0)
            {
                setting = QuotaRuleSetting.Exceeds;
            }
            else if (String.Compare(settingString, QuotaRuleSetting.ExceedsBy.ToString()) == 0)
            {
                setting = QuotaRuleSetting.ExceedsBy;
            }
            else if (String.Compare(settingString, QuotaRuleSetting.RemainingLessThan.ToString()) == 0)
            {
                setting = QuotaRuleSetting.RemainingLessThan;
            }
            else
            {
                throw new Exception("Unexpected value for m_Setting encountered in PrintControlRuleQuotaCharacteristic::UsagePercentageRequiredToTrigger.");
            }

            int percentage = Convert.ToInt32(xnav.GetAttribute(quotaPercentageAttribute,
                                                                   String.Empty));
            retVal = new PrintControlRuleQuotaCharacteristic(setting, percentage);
            return retVal;
        }
    }
}
