using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Threading;
using System.IO;
using AgentUtilities;
using PCM_Utils;
using System.Collections.Specialized;
using PCUtil;

using DBAFunctionType = System.UInt16;
using System.Security;

namespace IxteLor
{
    public class RulesEngine : RulesEngineConstants
    {
        private XmlWriter m_writer;
        private StringBuilder m_stringBuilder;

        // For thread synchronization
        private IxteLor.PrintQuotas.PrintQuotaInfoManager m_QuotaManager = new IxteLor.PrintQuotas.PrintQuotaInfoManager();
        /// <summary>
        /// One reader-writer lock guards every manager below. The lock is reentrant, so public
        /// methods may call private helpers that take it again. Each acquire must be matched by
        /// exactly one release.
        /// </summary>
        private ReaderWriterLock m_ReaderWriterLock = new ReaderWriterLock();

        /// <summary>
        /// A reader that times out makes its caller skip the work and return its default value,
        /// such as Pass, false, 0 or empty.
        /// </summary>
        private static readonly TimeSpan m_ReaderLockTimeout = new TimeSpan(0, 1, 30);  // 1 minute and 30 seconds
        private static readonly TimeSpan m_WriterLockTimeout = new TimeSpan(0, 10, 0);  // 10 minutes

        private String m_CurrencySymbol = "US $";
        private string m_RulesFilePath = string.Empty;
        private string m_QuotasFilePath = string.Empty;

        // Print Control Xml data, broken out into different collections for ease of use when making decisions
        private PrintPolicyManager m_PrintPolicyManager = new PrintPolicyManager();
        private PrintControlRuleManager m_PrintControlRuleManager = new PrintControlRuleManager();
        private CustomerGroupManager m_CustomerGroupManager = new CustomerGroupManager();
        private PrinterPropertiesManager m_PrinterPropertiesManager = new PrinterPropertiesManager();
        private DocumentTypeManager m_DocumentTypeManager = new DocumentTypeManager();

        #region Locks and thread safety methods

        /// <summary>
        /// Returns false instead of throwing on a timeout, so every caller must release only after
        /// a true result.
        /// </summary>
        private bool AcquireReaderLock()
        {
            bool bStatus = false;
            try
            {
                m_ReaderWriterLock.AcquireReaderLock(m_ReaderLockTimeout);
                bStatus = true;
            }
            catch (Exception m_e)
            {
                String sBuffer = "AcquireReaderLock timed out in the rules engine. " + m_e.ToString();
                EventLogger.getInstance().WriteEntry(sBuffer, EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_READERLOCK_TIMEOUT);
            }
            return bStatus;
        }

        private void ReleaseReaderLock()
        {
            m_ReaderWriterLock.ReleaseReaderLock();
        }

        private bool AcquireWriterLock()
        {
            bool bStatus = false;
            try
            {
                m_ReaderWriterLock.AcquireWriterLock(m_WriterLockTimeout);
                bStatus = true;
            }
            catch (Exception m_e)
            {
                String sBuffer = "AcquireWriterLock timed out in the rules engine. " + m_e.ToString();
                EventLogger.getInstance().WriteEntry(sBuffer, EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_WRITERLOCK_TIMEOUT);
            }
            return bStatus;
        }

        private void ReleaseWriterLock()
        {
            m_ReaderWriterLock.ReleaseWriterLock();
        }

        #endregion

        #region Initialize methods

        /// Delete cache file and rewrite it from memory
        private void UpdateCacheFile()
        {
            RulesEngine.FileDelete_ExceptionsHandled(m_RulesFilePath);

            if (AcquireReaderLock())
            {
	            try
	            {
		                RulesEngine.ConvertFromXmlStringToXmlFile(GetXmlAsStringFromMemory(), m_RulesFilePath);
	            }
	            catch (Exception e)
	            {
	                EventLogger.getInstance().WriteEntry("RulesEngine.SetRuleDataAndUpdateCache exception: " + e,
	                    EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_07);
	            }
	            ReleaseReaderLock();
	        }
        }

        /// Update Memory
        public void SetRuleData(XPathDocument ruleData)
        {            
            InitializePrintControlData(ruleData);
        }

        public void SetRuleDataAndUpdateCache(String ruleData)
        {
            using (StringReader strReader = new System.IO.StringReader(ruleData))
            {
                XPathDocument xDom = new XPathDocument(strReader);
                SetRuleDataAndUpdateCache(xDom);
            }
        }

        /// <summary>
        /// Memory is updated before the cache is written, so the file always reflects the parsed
        /// in-memory state rather than the raw input.
        /// </summary>
        public void SetRuleDataAndUpdateCache(XPathDocument ruleData)
        {
            InitializePrintControlData(ruleData);
            UpdateCacheFile();
        }

        /// <summary>
        /// The managers are filled in dependency order. Rules need groups and document types,
        /// policies need rules, and printers need policies. An exception partway through leaves the
        /// later managers holding the previous data.
        /// </summary>
        private void InitializePrintControlData(XPathDocument printControlXml)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    InitializeCurrencySymbol(printControlXml);
                    m_CustomerGroupManager.InitializeCustomerGroups(printControlXml);
                    m_DocumentTypeManager.InitializeDocumentTypes(printControlXml);
                    m_PrintControlRuleManager.InitializePrintControlRules(printControlXml, m_CustomerGroupManager, m_DocumentTypeManager);
                    m_PrintPolicyManager.InitializePrintPolicies(printControlXml, m_PrintControlRuleManager);
                    m_PrinterPropertiesManager.InitializePrinterProperties(printControlXml, m_PrintPolicyManager);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.PrintControlData.Set exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_08);
                }
                ReleaseWriterLock();
            }
        }

		/// <summary>
		/// Data and mode are set under the writer lock. The mode is left unchanged when storing the
		/// data throws.
		/// </summary>
		public Boolean SetQuotaDataAndMode(String quotaXml, IxteLor.PrintQuotas.PrintQuotaMode quotaMode)
        {
            Boolean Results = false;
			if (AcquireWriterLock())
			{
				try
				{
					Results = m_QuotaManager.SetQuotaDataAndUpdateCache(quotaXml,m_QuotasFilePath);
					m_QuotaManager.Mode = quotaMode;
				}
				catch (Exception e)
				{
					EventLogger.getInstance().WriteEntry("RulesEngine.SetQuotaDataAndMode exception: " + e,
						EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_09);
				}
				ReleaseWriterLock();
			}
            return Results;
        }

        #endregion Initialize methods

        #region Constructors

        public RulesEngine()
        {
        }

        public RulesEngine(String rulesXml, String quotasXml, IxteLor.PrintQuotas.PrintQuotaMode quotaMode) : this(rulesXml, quotasXml, quotaMode, String.Empty, String.Empty)
        {
        }

        /// Constructor sets printControlXml and quotas propoerties
        public RulesEngine(String rulesXml, String quotasXml, IxteLor.PrintQuotas.PrintQuotaMode quotaMode, String rulesCachePath, String quotasCachePath)
        {
            m_RulesFilePath = rulesCachePath;
            m_QuotasFilePath = quotasCachePath;

            // Invalid or empty rules XML falls back to the cached file and leaves the cache
            // untouched. When neither is usable, the managers stay empty and every job passes.
            if (ValidateRules(rulesXml))
            {
                using (StringReader strReader = new System.IO.StringReader(rulesXml))
                {
                    XPathDocument xDom = new XPathDocument(strReader);
                    SetRuleDataAndUpdateCache(xDom);
                }
            }
            else if (File.Exists(m_RulesFilePath))
            {
                using (XmlReader reader = XmlReader.Create(m_RulesFilePath))
                {
                    XPathDocument xDom = new XPathDocument(reader);
                    InitializePrintControlData(xDom);
                }
            }

			// This replaces the quota manager created by the field initialiser.
			m_QuotaManager = new IxteLor.PrintQuotas.PrintQuotaInfoManager(quotasXml, m_QuotasFilePath, quotaMode);
        }

        private static XmlWriterSettings CreateXmlWriterSettings()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;    // Want to close the output to avoid 'file alreday in use by another process' errors.
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            return settings;
        }

        private XmlWriter CreateXmlWriterWithStringBuilder()
        {
            XmlWriterSettings settings = CreateXmlWriterSettings();
            return XmlWriter.Create(m_stringBuilder, settings);
        }

        private static XmlWriter CreateXmlWriterWithXmlFile(String xmlFilePath)
        {
            XmlWriterSettings settings = CreateXmlWriterSettings();
            return XmlWriter.Create(xmlFilePath, settings);
        }

        #endregion Constructors

        #region To String

        public String GetXmlStringFromXDM()
        {
            if (m_stringBuilder != null) 
            {
                return m_stringBuilder.ToString();
            }
            return string.Empty;
        }

        public override string ToString()
        {
            return GetXmlStringFromXDM();
        }

        #endregion To String


        #region Create Methods

        #region General

        /// <summary>
        /// The builder methods below write one XML document in call order. The caller must pair
        /// every Start with its End, because each End closes one element, or two for groups and
        /// document types.
        /// </summary>
        public void StartRulesRoot()
        {
            m_stringBuilder = new StringBuilder();
            m_writer = CreateXmlWriterWithStringBuilder();
            m_writer.WriteStartElement(rootTag);
        }

        /// <summary>
        /// Closing the writer flushes to m_stringBuilder. GetXmlStringFromXDM is only complete
        /// after this call.
        /// </summary>
        public void EndRulesRoot()
        {
            m_writer.WriteEndElement();
            m_writer.Close();
        }

        #endregion General

        #region Customer Groups

        public void StartAllCustomerGroups()
        {
            EventLogger.getInstance().WriteEntry("Starting all customer groups in print control XML.",
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_47);
            m_writer.WriteStartElement(allCustomerGroupsTag);
        }

        public void StartCustomerGroup(string customerGroupId)
        {
            EventLogger.getInstance().WriteEntry("Starting a new customer group in print control XML.",
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_48);
            m_writer.WriteStartElement(customerGroupTag);
            m_writer.WriteAttributeString(customerGroupIdAttribute, customerGroupId);
            m_writer.WriteStartElement(customerGroupAllCustomersTag);
        }

        public void AddCustomerGroupCustomer(string customerName)
        {
            m_writer.WriteStartElement(customerGroupCustomerTag);
            m_writer.WriteAttributeString(customerGroupCustomerNetworkNameAttribute, customerName);
            m_writer.WriteEndElement();
        }

        /// <summary>
        /// Closes both the list element and the group element opened by StartCustomerGroup.
        /// </summary>
        public void EndCustomerGroup()
        {
            m_writer.WriteEndElement();
            m_writer.WriteEndElement();
        }

        public void EndAllCustomerGroups()
        {
            m_writer.WriteEndElement();
        }

        #endregion Customer Groups

        #region Document Types

        public void StartAllDocumentTypes()
        {
            EventLogger.getInstance().WriteEntry("Starting all document types in print control XML.",
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_49);
            m_writer.WriteStartElement(allDocumentTypesTag);
        }

        public void StartDocumentType(string documentId)
        {
            EventLogger.getInstance().WriteEntry("Starting a new document type in print control XML.", 
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_50);
            m_writer.WriteStartElement(documentTypeTag);
            m_writer.WriteAttributeString(documentTypeIdAttribute, documentId);
            m_writer.WriteStartElement(documentTypeAllMatchStringTag);
        }

        public void AddDocumentMatchString(string matchString, DocumentTypePosition position)
        {
            m_writer.WriteStartElement(documentTypeMatchStringTag);
            m_writer.WriteAttributeString(@"Value", matchString);
            m_writer.WriteAttributeString(documentTypeMatchStringPositionAttribute, position.ToString());
            m_writer.WriteEndElement();
        }

        public void EndDocumentType()
        {
            m_writer.WriteEndElement();
            m_writer.WriteEndElement();
        }

        public void EndAllDocumentTypes()
        {
            m_writer.WriteEndElement();
        }

        #endregion Document Types

        #region Printers (and their policies)

        public void StartAllPrinters()
        {
            EventLogger.getInstance().WriteEntry("Starting all printers in print control XML.",
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_51);
            m_writer.WriteStartElement(allPrintersTag);
        }
	
		public void StartPrinter(String associatedPolicyId, bool isRecommendedEnabled, bool recAlways, String BWPrice,
            String colorPrice, String printServer, String printerModel, String serialNumber, String assetTag)
        {
            EventLogger.getInstance().WriteEntry("Starting a new printer in print control XML.",
                EventLogger.LogLevelEnum.Information, EventLogger.SYREROEventLogEventId.IXTELOR_LOG_EVENT_52);
            m_writer.WriteStartElement(printerTag);
            m_writer.WriteAttributeString(printerAssociatedPolicyIdAttribute, associatedPolicyId);
            m_writer.WriteAttributeString(printerRecommendedEnabledAttribute, isRecommendedEnabled.ToString());
            
            // The recommend-always attribute is only written when both flags are true, so its
            // absence means false.
            if (isRecommendedEnabled)
            {
                if (recAlways)
                {
                    m_writer.WriteAttributeString(printerRecommendAlwaysAttribute, recAlways.ToString());
                }
            }

            m_writer.WriteAttributeString(printerBWPriceAttribute, BWPrice);
            m_writer.WriteAttributeString(printerColorPriceAttribute, colorPrice);
            m_writer.WriteAttributeString(printerPrintServerAttribute, printServer);
            m_writer.WriteAttributeString(printerModelAttribute, PCUtil.ProcessUtil.GetValidXmlString(printerModel));

            if (!String.IsNullOrEmpty(serialNumber))
            {
                m_writer.WriteAttributeString(printerSerialNumberAttribute, PCUtil.ProcessUtil.GetValidXmlString(serialNumber));
            }

            if (!String.IsNullOrEmpty(assetTag))
            {
                m_writer.WriteAttributeString(printerAssetTagAttribute, PCUtil.ProcessUtil.GetValidXmlString(assetTag));
            }
        }

        public void StartPrinter(String associatedPolicyId, bool isRecommendedEnabled, bool recAlways, String BWPrice, 
            String colorPrice, String printServer, String printerModel, System.Guid printerUniqueID, String serialNumber, String assetTag)
        {
            m_writer.WriteStartElement(printerTag);
            m_writer.WriteAttributeString(printerAssociatedPolicyIdAttribute, associatedPolicyId);
            m_writer.WriteAttributeString(printerRecommendedEnabledAttribute, isRecommendedEnabled.ToString());

            if (isRecommendedEnabled)
            {
                if (recAlways) 
                {
                    m_writer.WriteAttributeString(printerRecommendAlwaysAttribute, recAlways.ToString());
                }
            }

            m_writer.WriteAttributeString(printerBWPriceAttribute, BWPrice);
            m_writer.WriteAttributeString(printerColorPriceAttribute, colorPrice);
            m_writer.WriteAttributeString(printerPrintServerAttribute, printServer);
            m_writer.WriteAttributeString(printerModelAttribute, PCUtil.ProcessUtil.GetValidXmlString(printerModel));
            m_writer.WriteAttributeString(printerUniqueIDAttribute, printerUniqueID.ToString());

            if (!String.IsNullOrEmpty(serialNumber))
            {
                m_writer.WriteAttributeString(printerSerialNumberAttribute, PCUtil.ProcessUtil.GetValidXmlString(serialNumber));
            }

            if (!String.IsNullOrEmpty(assetTag))
            {
                m_writer.WriteAttributeString(printerAssetTagAttribute, PCUtil.ProcessUtil.GetValidXmlString(assetTag));
            }
        }

        public void AddPrinterStatus(PrinterStatus status, string message)
        {
            m_writer.WriteStartElement(printerStatusTag);
            m_writer.WriteElementString(printerStatusIconTag, status.ToString());
            m_writer.WriteElementString(printerStatusMessageTag, message);
            m_writer.WriteEndElement();
        }

		public void AddPrinterAddresses(String DNSName, String IPV4Address, String IPV6Address)
        {
            m_writer.WriteStartElement(printerAddressesTag);
            m_writer.WriteElementString(printerAddressesDNSTag, DNSName);
            m_writer.WriteElementString(printerAddressesIPV4Tag, IPV4Address);
            m_writer.WriteElementString(printerAddressesIPV6Tag, IPV6Address);
            m_writer.WriteEndElement();
        }

        public void AddDirectPrinterIdInfo(String serverName, String portName, String driverName)
        {
            m_writer.WriteStartElement(printerDirectPrinterIdInfoTag);
            m_writer.WriteElementString(printerServerNameTag, serverName.ToLower());
            m_writer.WriteElementString(printerPortNameTag, portName.ToLower());
            m_writer.WriteElementString(printerDriverNameTag, driverName.ToLower());
            m_writer.WriteEndElement();
        }

		public void AddPrinterCapabilities(Boolean colorDefined, Boolean doesColorPrinting, Boolean plexDefined,
			                Boolean doesDuplexPrinting, Int32 blackAndWhitePagesPerMinute, Int32 colorPagesPerMinute, Int32 dba_PS_Cmd, Int32 dba_Pcl_Cmd)
        {
            m_writer.WriteStartElement(printerCapabilitiesTag);

            if (colorDefined ) 
            {
                m_writer.WriteAttributeString(printerCapabilitiesDoesColorAttribute, doesColorPrinting.ToString());
            }
            if ( plexDefined ) 
            {
                m_writer.WriteAttributeString(printerCapabilitiesDoesDuplexAttribute, doesDuplexPrinting.ToString());
            }

            m_writer.WriteAttributeString(printerCapabilitiesBW_PPMAttribute, blackAndWhitePagesPerMinute.ToString());
            m_writer.WriteAttributeString(printerCapabilitiesColor_PPMAttribute, colorPagesPerMinute.ToString());

            // Zero or negative commands are omitted. A missing attribute means no command.
            if ( dba_PS_Cmd > 0 )
            {
                m_writer.WriteAttributeString(printerCapabilitiesDBA_PS_CmdAttribute, dba_PS_Cmd.ToString());
            }
            if ( dba_Pcl_Cmd > 0 )
            {
                m_writer.WriteAttributeString(printerCapabilitiesDBA_PCL_CmdAttribute, dba_Pcl_Cmd.ToString());
            }

            m_writer.WriteEndElement();
        }

		public void AddPrinterLocation(Boolean connected, String locationFull, String country, String state, String city, String campus, String building, String floor, String workArea)
        {
               locationFull = PCUtil.ProcessUtil.GetValidXmlString(locationFull);
            m_writer.WriteStartElement(printerLocationTag);

            // Only a connected location whose full text has a backslash is broken into parts.
            // Everything else is written as one value. Campus is never written.
            if (connected && locationFull.Contains(@"\"))
            {
                m_writer.WriteElementString(printerLocationCountryTag, PCUtil.ProcessUtil.GetValidXmlString(country));
                m_writer.WriteElementString(printerLocationStateTag, PCUtil.ProcessUtil.GetValidXmlString(state));
                m_writer.WriteElementString(printerLocationCityTag, PCUtil.ProcessUtil.GetValidXmlString(city));
                m_writer.WriteElementString(printerLocationBuildingTag,PCUtil.ProcessUtil.GetValidXmlString(building));
                m_writer.WriteElementString(printerLocationFloorTag, PCUtil.ProcessUtil.GetValidXmlString(floor));
                m_writer.WriteElementString(printerLocationWork_AreaTag, PCUtil.ProcessUtil.GetValidXmlString(workArea));
            }
            else
            {
                m_writer.WriteElementString(printerLocationLocationValueTag, locationFull);
            }

            m_writer.WriteEndElement();
        }

        public void EndPrinter()
        {
            m_writer.WriteEndElement();
        }

        public void EndAllPrinters()
        {
            m_writer.WriteEndElement();
        }

        public void StartAllPolicies()
        {
            m_writer.WriteStartElement(allPoliciesTag);
        }

        public void StartPolicy(String policyId)
        {
            StartPolicy(policyId, 0, RulesEngineConstants.DialogSkinType.Standard);
        }

        public void StartPolicy(String policyId, int chkCodeTracking, RulesEngineConstants.DialogSkinType dialogSkinType)
        {
        m_writer.WriteStartElement(policyTag);
        m_writer.WriteAttributeString(policyIdAttribute, policyId);
        // Only a tracking value of 2 marks the chargeback code as required. The raw value is also
        // stored.
        m_writer.WriteAttributeString(policyChargebackCodeRequiredAttribute, (chkCodeTracking == 2 ? @"true" : @"false").ToString());
        m_writer.WriteAttributeString(policyChargebackCodeTrackingAttribute, chkCodeTracking.ToString());
        m_writer.WriteAttributeString(policyDialogSkinTypeAttribute, dialogSkinType.ToString());
        }

        public void StartPolicyAllAssociatedRules()
        {
            m_writer.WriteStartElement(policyAllAssociatedRulesTag);
        }

        public void AddPolicyAssociatedRule(String associatedRuleId)
        {
            m_writer.WriteElementString(policyAssociatedRuleIdTag, associatedRuleId);
        }

        public void EndPolicyAllAssociatedRules()
        {
            m_writer.WriteEndElement();
        }

        public void EndPolicy()
        {
            m_writer.WriteEndElement();
        }

        public void EndAllPolicies()
        {
            m_writer.WriteEndElement();
        }

        #endregion Printers (and their policies)

        #region Print Control Rules

        public void StartAllRules()
        {
            m_writer.WriteStartElement(allRulesTag);
        }

        public void StartRule(String ruleId, RuleBehavior behavior, MatchCriteria matchCriteria)
        {
            StartRule(ruleId, behavior, matchCriteria, RulesEngineConstants.MessageFormat.Dynamic_Only, String.Empty);
        }

        public void StartRule(String ruleId, RuleBehavior behavior, MatchCriteria matchCriteria, MessageFormat messageFormat, String customMessage)
        {
            m_writer.WriteStartElement(ruleTag);
            m_writer.WriteAttributeString(ruleIdAttribute, ruleId);
            m_writer.WriteAttributeString(ruleBehaviorAttribute, behavior.ToString());
            m_writer.WriteAttributeString(ruleMatchCriteriaAttribute, matchCriteria.ToString());
            m_writer.WriteAttributeString(ruleMessageFormatAttribute, messageFormat.ToString());
            m_writer.WriteAttributeString(ruleCustomMessageAttribute, customMessage);
        }

        /// <summary>
        /// Languages with an empty or null message are skipped, so the element may end up with no
        /// children.
        /// </summary>
        public void AddCustomMessages(Dictionary<string, string> customMessages )
        {
            m_writer.WriteStartElement(characteristicAllTranslatedCustomMessagesTag);
            foreach (String language in customMessages.Keys)
            {
                if (!String.IsNullOrEmpty(customMessages[language]))
                {
                    m_writer.WriteStartElement(characteristicTranslatedCustomMessageTag);
                    m_writer.WriteAttributeString(languageIdAttribute, language);
                    m_writer.WriteString(customMessages[language]);
                    m_writer.WriteEndElement();
                }
            }
            m_writer.WriteEndElement();
        }

        public void AddApplicability(StringCollection jobSources)
        {
            m_writer.WriteStartElement(printControlRuleApplicabilityTag);

            foreach (String jobSource in jobSources)
            {
                m_writer.WriteStartElement(printControlRuleApplicabilityIdTag);
                m_writer.WriteString(jobSource.ToLower());
                m_writer.WriteEndElement();
            }

            m_writer.WriteEndElement();
        }

        /// <summary>
        /// Writes nothing unless recommended is true. The location filter is only written for codes
        /// found in the location list.
        /// </summary>
        public void AddPrinterRecommendation(bool recommended, int locationCode)
        {
            if (!recommended)
            {
                return;
            }

            IDictionary<int, string> LocationMetaData = getLocationList();

            m_writer.WriteStartElement(policyRecommendAlternativePrinterTag);

            if (LocationMetaData.ContainsKey(locationCode))
            {
                m_writer.WriteStartElement(policyRecommendFilterLocationTag);
                m_writer.WriteString(locationCode.ToString());
                m_writer.WriteEndElement();
            }

            m_writer.WriteEndElement();
        }

        public void AddAllowModificationOneSided(Boolean allow)
        {
            m_writer.WriteElementString(policyAllowModificationOneSidedTag, allow.ToString());
        }

        public void AddAllowModificationColor(Boolean allow)
        {
            m_writer.WriteElementString(policyAllowModificationColorTag, allow.ToString());
        }

        public void AddTrackPrintQuotas(Boolean track)
        {
            m_writer.WriteElementString(policyTrackPrintQuotasTag, track.ToString());
        }

        /// <summary>
        /// Writes nothing when the count is 0 or below. The downgrade attribute is written only
        /// when true.
        /// </summary>
        public void AddSuppressedMessagesTag(int suppressedMsgCount, Boolean suppressedMsgToNotify) 
        {
            if (suppressedMsgCount > 0) 
            {
                m_writer.WriteStartElement(policySuppressMessagesTag);
                m_writer.WriteAttributeString(RulesEngineConstants.policySuppressMessagesCountTag, suppressedMsgCount.ToString());
                if (suppressedMsgToNotify) 
                {
                    m_writer.WriteAttributeString(RulesEngineConstants.policySuppressMsgDowngradeToNotifyTag, suppressedMsgToNotify.ToString());
                }
                m_writer.WriteEndElement();
            }
        }

        public void EndRule()
        {
            m_writer.WriteEndElement();
        }

        public void EndAllRules()
        {
            m_writer.WriteEndElement();
        }

        public void AddImpressionsCharacteristic(int numberImpressions, RuleComparison impressionsComparison)
        {
            m_writer.WriteStartElement(characteristicImpressionsTag);
            m_writer.WriteAttributeString(characteristicAmountAttribute, numberImpressions.ToString());
            m_writer.WriteAttributeString(characteristicComparisonAttribute, impressionsComparison.ToString());
            m_writer.WriteEndElement();
        }

        public void AddColorImpressionsCharacteristic(int numberImpressions, RuleComparison impressionsComparison)
        {
            m_writer.WriteStartElement(characteristicColorImpressionsTag);
            m_writer.WriteAttributeString(characteristicAmountAttribute, numberImpressions.ToString());
            m_writer.WriteAttributeString(characteristicComparisonAttribute, impressionsComparison.ToString());
            m_writer.WriteEndElement();
        }

        /// <summary>
        /// Fixed two-decimal format, so the value can be parsed back and compared.
        /// </summary>
        public void AddPriceCharacteristic(double price, RuleComparison priceComparison)
        {
            m_writer.WriteStartElement(characteristicPriceTag);
            // Formatting specifier can't be culture sensitive -- definitely not for comparisons made in RulesEngine.AnalyzePrintJob()
            m_writer.WriteAttributeString(characteristicAmountAttribute, price.ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture));
            m_writer.WriteAttributeString(characteristicComparisonAttribute, priceComparison.ToString());
            m_writer.WriteEndElement();
        }

        public void AddColorCharacteristic(ColorValue colorValue)
        {
            m_writer.WriteStartElement(characteristicColorTag);
            m_writer.WriteAttributeString(@"Value", colorValue.ToString());
            m_writer.WriteEndElement();
        }

        public void AddSideCharacteristic(SideValue sideValue)
        {
            m_writer.WriteStartElement(characteristicSideTag);
            m_writer.WriteAttributeString(@"Value", sideValue.ToString());
            m_writer.WriteEndElement();
        }

        public void AddNUpCharacteristic(NUpValue nUpValue)
        {
            m_writer.WriteStartElement(characteristicNUpTag);
            m_writer.WriteAttributeString(@"Value", nUpValue.ToString());
            m_writer.WriteEndElement();
        }

        public void StartTimeCharacteristics(TimeValue timeValue)
        {
            m_writer.WriteStartElement(characteristicAllTimesTag);
            m_writer.WriteAttributeString(@"Value", timeValue.ToString());
        }

        public void AddTimeCharacteristic(DayOfWeek dayOfWeek, UInt32 startHour, UInt32 startMinute, UInt32 endHour, UInt32 endMinute)
        {
            DayTimeSpan dayTimeSpan = new DayTimeSpan(dayOfWeek, startHour, startMinute, endHour, endMinute);

            m_writer.WriteStartElement(characteristicTimeTag);
            m_writer.WriteAttributeString(characteristicDayOfWeekAttribute, dayTimeSpan.DayOfWeekAsString);
            m_writer.WriteAttributeString(characteristicHoursAndMinutesStartAttribute, dayTimeSpan.StartTimeOfDayAsString);
            m_writer.WriteAttributeString(characteristicHoursAndMinutesEndAttribute, dayTimeSpan.EndTimeOfDayAsString);
            m_writer.WriteEndElement();
        }

        public void EndTimeCharacteristics()
        {
            m_writer.WriteEndElement();
        }

        public void StartDocumentTypeCharacteristics(DocumentTypeValue specifiedOrExceptSpecified)
        {
            m_writer.WriteStartElement(characteristicAllAssociatedDocumentTypesTag);
            m_writer.WriteAttributeString(@"Value", specifiedOrExceptSpecified.ToString());
        }

        public void AddDocumentTypeCharacteristic(String associatedDocumentId)
        {
            m_writer.WriteElementString(characteristicAssociatedDocumentTypeIdTag, associatedDocumentId);
        }

        public void EndDocumentTypeCharacteristics()
        {
            m_writer.WriteEndElement();
        }

        public void StartJobTypeCharacteristics(JobTypeValue specifiedOrExceptSpecified)
        {
            m_writer.WriteStartElement(characteristicAllAssociatedJobTypesTag);
            m_writer.WriteAttributeString(@"Value", specifiedOrExceptSpecified.ToString());
        }

        public void AddJobTypeCharacteristic(String associatedJobId)
        {
            m_writer.WriteElementString(characteristicAssociatedJobTypeIdTag, associatedJobId);
        }

        public void EndJobTypeCharacteristics()
        {
            m_writer.WriteEndElement();
        }

        public void StartCustomerGroupCharacteristics(CustomerGroupValue specifiedOrExceptSpecified)
        {
            m_writer.WriteStartElement(characteristicAllAssociatedCustomerGroupsTag);
            m_writer.WriteAttributeString(@"Value", specifiedOrExceptSpecified.ToString());
        }

        public void AddCustomerGroupCharacteristic(String associatedCustomerGroupId)
        {
            m_writer.WriteElementString(characteristicAssociatedCustomerGroupIdTag, associatedCustomerGroupId);
        }

        public void EndCustomerGroupCharacteristics()
        {
            m_writer.WriteEndElement();
        }

        public void AddTotalImpressionsQuotaCharacteristic(QuotaRuleSetting setting, int percentage)
        {
            AddQuotaCharacteristic(setting, percentage, characteristicQuotaTotalImpressionsTag);
        }

        public void AddColorImpressionsQuotaCharacteristic(QuotaRuleSetting setting, int percentage)
        {
            AddQuotaCharacteristic(setting, percentage, characteristicQuotaColorImpressionsTag);
        }

        public void AddPriceQuotaCharacteristic(QuotaRuleSetting setting, int percentage)
        {
            AddQuotaCharacteristic(setting, percentage, characteristicQuotaPriceTag);
        }

        private void AddQuotaCharacteristic(QuotaRuleSetting setting, int percentage, string quotaCharacteristicTag)
        {
            m_writer.WriteStartElement(quotaCharacteristicTag);
            m_writer.WriteAttributeString(quotaRuleSettingAttribute, setting.ToString());
            m_writer.WriteAttributeString(quotaPercentageAttribute, percentage.ToString());
            m_writer.WriteEndElement();
        }

        #endregion Print Control Rules

        public void AddCurrencySymbol(String currencySymbol) 
        {
            m_writer.WriteElementString(currencySymbolTag, currencySymbol);
        }
        
        public void AddPrinterType(String printerType)
        {
            m_writer.WriteElementString(printerTypeTag, printerType);
        }
        #endregion Create Methods

        #region Too general of methods but being written and found a need:

        public int GetNumPrinters()
        {
            int numPrinters = 0;
            if (AcquireReaderLock())
            {
                try
                {
                    numPrinters = m_PrinterPropertiesManager.GetNumPrinters();
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetNumPrinters exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_09);
                }
                ReleaseReaderLock();
            }
            return numPrinters;
        }

        public Int32 GetNumPrintPolicies()
        {
            return m_PrintPolicyManager.GetNumPrintPolicies();
        }

        public List<String> GetAllPrintPolicyNames()
        {
            return m_PrintPolicyManager.GetAllPrintPolicyNames();
        }

        public int GetNumPrintControlRules()
        {
            return m_PrintControlRuleManager.GetNumPrintControlRules();
        }

        public int GetNumCustomerGroups()
        {
            return m_CustomerGroupManager.GetNumCustomerGroups();
        }

        public int GetNumDocumentTypes()
        {
            return m_DocumentTypeManager.GetNumDocumentTypes();
        }

        /// <summary>
        /// Builds the XML in a local builder and writer, so concurrent serialisations and an XML
        /// build that the builder methods have in progress do not share state.
        /// </summary>
        public String GetXmlAsStringFromMemory()
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (AcquireReaderLock())
            {
                try
                {
                    XmlWriterSettings settings = CreateXmlWriterSettings();
                    XmlWriter writer = XmlWriter.Create(stringBuilder, settings);
    
                    writer.WriteStartElement(rootTag);
                    // Element order here, with currency first and rules last, is the order the
                    // cache file and rules XML are read back in.
                    writer.WriteElementString(currencySymbolTag, this.GetCurrencySymbol());
                    m_DocumentTypeManager.AddDocumentTypesToXmlWriter(ref writer);
                    m_CustomerGroupManager.AddCustomerGroupsToXmlWriter(ref writer);
                    m_PrinterPropertiesManager.AddPrinterPropertiesToXmlWriter(ref writer);
                    m_PrintPolicyManager.AddPrintPoliciesToXmlWriter(ref writer);
                    m_PrintControlRuleManager.AddPrintControlRuleToXmlWriter(ref writer);
                    writer.WriteEndElement();
    
                    writer.Close();
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetXmlAsStringFromMemory exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_10);
                }
                ReleaseReaderLock();
            }

            return stringBuilder.ToString();
        }

		public String GetXmlAsStringFromMemory(String serverName, String[] ipV4addresses, String[] ipV6addresses, StringCollection customerCollection)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (AcquireReaderLock())
            {
                try
                {
                    XmlWriterSettings settings = CreateXmlWriterSettings();
                    XmlWriter writer = XmlWriter.Create(stringBuilder, settings);
    
                    writer.WriteStartElement(rootTag);
                    writer.WriteElementString(currencySymbolTag, this.GetCurrencySymbol());
                    m_DocumentTypeManager.AddDocumentTypesToXmlWriter(ref writer);
                    m_CustomerGroupManager.AddCustomerGroupsToXmlWriter(customerCollection, ref writer);
                    m_PrinterPropertiesManager.AddPrinterPropertiesToXmlWriter(serverName, ipV4addresses, ipV6addresses, ref writer);
                    m_PrintPolicyManager.AddPrintPoliciesToXmlWriter(ref writer);
                    m_PrintControlRuleManager.AddPrintControlRuleToXmlWriter(ref writer);
                    writer.WriteEndElement();
    
                    writer.Close();
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetXmlAsStringFromMemory exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_10);
                }
                ReleaseReaderLock();
            }

            return stringBuilder.ToString();
        }

        public String GetQuotaXmlString()
        {
            return m_QuotaManager.GetXmlAsStringFromMemory();
        }

		public Boolean IsPrintersAssignedPolicyEnabled(PrinterIDInfo printerIdInfo)
        {
			Boolean isPolicyAssigned = false;
        
            if (AcquireReaderLock())
            {
                try
                {
                    PrintPolicy assgndPolicy = GetAssignedPolicy(printerIdInfo);
                    isPolicyAssigned = (assgndPolicy != null);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.IsPrintersAssignedPolicyEnabled exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_11);
                }
                ReleaseReaderLock();
            }
            
            return isPolicyAssigned;
        }

        public Boolean DoesPrinterHaveAnyAssignedPolicy(PrinterIDInfo printerIdInfo)
        {
            Boolean anyPolicyAssgnd = false;
            if (AcquireReaderLock())
            {
                try
                {
                    anyPolicyAssgnd = (GetAssignedPolicyName(printerIdInfo) != string.Empty);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.DoesPrinterHaveAnyAssignedPolicy exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_12);
                }
                ReleaseReaderLock();
            }
            return anyPolicyAssgnd;
        }

        public Boolean IsPrintQuotasUpdateNeeded(String userId, PrinterIDInfo printerId)
        {
            Boolean updateNeeded = false;
            
            if (AcquireReaderLock())
            {
                try
                {
                    if (m_QuotaManager.Mode == IxteLor.PrintQuotas.PrintQuotaMode.USER)
                    {
                        Boolean trackPrintQuotas = false;
                        PrintPolicy policy = GetAssignedPolicy(printerId);
                        if (policy != null)
                        {
                            trackPrintQuotas = policy.TrackPrintQuotas;
                        }

                        if (trackPrintQuotas)
                        {
                                    // An update is needed only in USER mode, when the printer's
                                    // policy tracks quotas and there is no quota record for this
                                    // user yet.
                                    if (m_QuotaManager.GetUserPrintQuotaInfo(userId) == null)
                            {
                                updateNeeded = true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.IsPrintQuotasUpdateNeeded exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_13);
                }
                ReleaseReaderLock();
            }
            
            return updateNeeded;
        }

        public Boolean IsPrintQuotasExpired()
        {
            Boolean expired = false;

            if (AcquireReaderLock())
            {
                try
                {
                    if (m_QuotaManager.Mode == IxteLor.PrintQuotas.PrintQuotaMode.USER)
                    {
                        if (m_QuotaManager.IsPrintQuotasExpired())
                        {
                            expired = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.IsPrintQuotasExpired exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_14);
                }
                ReleaseReaderLock();
            }

            return expired;
        }

        public Guid GetUniqueId(PrinterIDInfo printerIdInfo)
        {
            Guid printersId = Guid.Empty;

            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printerProps != null)
                    {
                        printersId = printerProps.UniqueID;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetUniqueId exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_15);
                }
                ReleaseReaderLock();
            }

            return printersId;
        }

		private PrintPolicy GetAssignedPolicy(PrinterIDInfo printerIdInfo)
        {
            PrintPolicy assgndPolicy = null;

            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printerProps != null)
                    {
                        assgndPolicy = printerProps.AssociatedPolicy;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetAssignedPolicy exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_16);
                }
                ReleaseReaderLock();
            }

            return assgndPolicy;
        }

		public string GetAssignedPolicyName(PrinterIDInfo printerIdInfo)
        {
            string assgndPolicyName = string.Empty;
        
            if (AcquireReaderLock())
            {
                try
                {
                    PrintPolicy assgndPolicy = GetAssignedPolicy(printerIdInfo);
                    if (assgndPolicy != null)
                    {
                        assgndPolicyName = assgndPolicy.Id;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetAssignedPolicyName exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_17);
                }
                ReleaseReaderLock();
            }

            return assgndPolicyName;
        }

        public Boolean DoesPolicyHaveColorImpressionPriceOrDuplexRule(String policyName)
        {
            Boolean hasSupportedRule = false;

            if (AcquireReaderLock())
            {
                try
                {
                    List<PrintControlRule> rules = GetAllRules(policyName);
                    if (rules.Count > 0)
                    {
                        foreach (PrintControlRule rule in rules) 
                        {
                            if (rule != null)
                            {
                                if (rule.GetColorCharacteristicEnabled() ||
                                    rule.GetImpressionCharacteristicEnabled() ||
                                    rule.GetSidesCharacteristicEnabled() ||
                                    rule.GetPriceCharacteristicEnabled()) 
                                {
                                    hasSupportedRule = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.DoesPolicyHaveColorImpressionPriceOrDuplexRule exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_18);
                }
                ReleaseReaderLock();
            }

            return hasSupportedRule;
        }
        /// <summary>
        /// Printer serial and asset tag are only reported for jobs that are not rejected. Otherwise
        /// both are empty.
        /// </summary>
        private void getPrinterSerialNumberAndAssetTagInfo(PrinterIDInfo printerIdInfo, ref AnalyzePrintJobOutputs jobOutputs) 
        {
            // No need to attempt the lookup if the job is going to be rejected anyway.
            if (jobOutputs.JobState != JobState.Reject)
            {
                PrinterProperties printerProperties = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);

                jobOutputs.PrinterSerialNumber = (printerProperties != null && !String.IsNullOrEmpty(printerProperties.SerialNumber)) ? printerProperties.SerialNumber : String.Empty;
                jobOutputs.PrinterAssetTag = (printerProperties != null && !String.IsNullOrEmpty(printerProperties.AssetTag)) ? printerProperties.AssetTag : String.Empty;
            }
            else 
            {
                jobOutputs.PrinterSerialNumber = String.Empty;
                jobOutputs.PrinterAssetTag = String.Empty;
            }
        }

        /// <summary>
        /// Legacy overload. It always tags the job with the SYRERO job source and uses the
        /// process-wide StrResource language. dialogSkinType is accepted but never written.
        /// </summary>
        public JobState AnalyzePrintJob
        (
            PrinterIDInfo printerIdInfo,
            uint numberOfBWImpressions,
            uint numberOfColorImpressions,
            int numberOfCopies,
            SideValue sideValue,
            int nUpValue,
            DateTime submissionDateTime,
            String documentName,
            String networkUserName,
            int jobTypeDetected,
            ref List<string> errorList,
            ref List<string> triggeredRules,
            ref PolicyInfo policyInfo,
            ref DialogSkinType dialogSkinType,
            ref string currencySymbol,
            ref double printJobPrice
        )
        {
            AnalyzePrintJobInfo jobInfo = new AnalyzePrintJobInfo(numberOfBWImpressions, numberOfColorImpressions, numberOfCopies,
                sideValue == SideValue.Duplex, nUpValue, submissionDateTime, documentName, networkUserName, JobSource_XPA, jobTypeDetected);

            return AnalyzePrintJob(printerIdInfo, jobInfo, ref errorList, ref triggeredRules, ref policyInfo, ref currencySymbol, ref printJobPrice, 
                PCM_Utils.StrResource.Language);
        }

        /// <summary>
        /// Runs the full analysis once per language, collecting localised messages for each. Only
        /// the last run's triggered rules, policy info, currency and price are kept. Since the
        /// inputs are the same on every run, these values should match across languages. An empty
        /// language list returns default outputs, with no analysis and no serial or asset lookup.
        /// </summary>
        public AnalyzePrintJobOutputs AnalyzePrintJob(PrinterIDInfo printerIdInfo, AnalyzePrintJobInfo jobInfo, List<String> languages)
        {
            // collect language specific error messages here:
            AnalyzePrintJobOutputs outputs = new AnalyzePrintJobOutputs();
            if (languages.Count > 0)
            {
                List<String> errors = new List<string>();
                List<string> triggeredRules = new List<string>();
                PolicyInfo policyInfo = new PolicyInfo();
                string currencySymbol = string.Empty;
                double printJobPrice = 0.0;
                foreach (String language in languages )
                {
                    errors = new List<string>();
                    triggeredRules = new List<string>();
                    policyInfo = new PolicyInfo();
                    currencySymbol = string.Empty;
                    printJobPrice = 0.0;

                    // The triggered-rules list was just recreated, so this Clear has no effect.
                    // Each language pass still starts from an empty list, which keeps rule ids
                    // from accumulating across languages.
                    triggeredRules.Clear();
                    outputs.JobState = AnalyzePrintJob(printerIdInfo: printerIdInfo, jobInfo: jobInfo, errorList: ref errors, triggeredRules: ref triggeredRules
                        ,policyInfo: ref policyInfo, currencySymbol: ref currencySymbol, printJobPrice: ref printJobPrice, 
                        language:language);

                    
                    outputs.SetErrorList(language, errors);
                }
                outputs.TriggeredRules = triggeredRules;
                outputs.PolicyInfo = policyInfo;
                outputs.CurrencySymbol = currencySymbol;
                outputs.PrintJobPrice = printJobPrice;
                getPrinterSerialNumberAndAssetTagInfo(printerIdInfo , ref outputs);
            }
           
            return outputs;
        }

        public AnalyzePrintJobOutputs AnalyzePrintJob(PrinterIDInfo printerIdInfo, AnalyzePrintJobInfo jobInfo)
        {
            List<String> supportedLanguages = ProcessUtil.GetSupportedLanguages();            
            return AnalyzePrintJob(printerIdInfo, jobInfo, supportedLanguages);
        }

        /// <summary>
        /// Evaluates the rules of the printer's assigned policy in tiers: reject rules first, then
        /// confirm, then notify, then log-only. A lower tier is only evaluated when no higher tier
        /// triggered, except that confirm rules are still evaluated after a reject so their
        /// messages are added. The returned state is that of the highest tier that triggered, or
        /// Pass when none did, when the printer or policy is unknown, or when the reader lock times
        /// out.
        /// </summary>
        public JobState AnalyzePrintJob
        (
            PrinterIDInfo printerIdInfo,
            AnalyzePrintJobInfo jobInfo,
            ref List<string> errorList,
            ref List<string> triggeredRules,
            ref PolicyInfo policyInfo,
            ref string currencySymbol,
            ref double printJobPrice,
            string language
        )
        {
            // Pass is also what comes back when an exception is logged partway through, so callers
            // cannot tell a clean pass from a failed analysis.
            JobState jobState = JobState.Pass; // assume all is well

            if (AcquireReaderLock())
            {
                try
                {
					if (printerIdInfo != null)
					{
						PrinterProperties printerProperties = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
						double pricePerBWImpression;
						double pricePerColorImpression;
						GetBWAndColorPerImpressionPrices(printerProperties, out pricePerBWImpression, out pricePerColorImpression);
						// The price uses the per-impression prices as stored, even when they are
						// unassigned and left at -1. For example, 10 BW at 0.05 plus 2 colour at
						// 0.25 gives 1.00. Copies are not applied here, although ProcessRule
						// multiplies by copies for its own price checks.
						printJobPrice = (jobInfo.NumberOfBWImpressions * pricePerBWImpression) + (jobInfo.NumberOfColorImpressions * pricePerColorImpression);
						currencySymbol = GetCurrencySymbol();

						PrintPolicy assignedPolicy = null;
						if (printerProperties != null)
						{
							assignedPolicy = printerProperties.AssociatedPolicy;
						}
						if (assignedPolicy != null)
						{
                            policyInfo.promptChargeback = assignedPolicy.RequireChargebackCode;
                            policyInfo.chkCodeTracking = assignedPolicy.ChargebackCodeTracking;
                            policyInfo.SuppressedMsgCount = assignedPolicy.SuppressMsgCount;
                            policyInfo.SuppressedToNotify = assignedPolicy.SuppressToNotify;

							if (assignedPolicy.RecommendedPrintersEnabled) 
							{
								policyInfo.policyPrinterRecInfo.enabled = true;
								if (assignedPolicy.RecommendedPrintersLocationFilterEnabled) 
								{
									policyInfo.policyPrinterRecInfo.filterLocationEnabled = true;
									policyInfo.policyPrinterRecInfo.filterLocation = assignedPolicy.RecommendedPrinterLocationFilterSetting;
								}
								else 
								{
									policyInfo.policyPrinterRecInfo.filterLocationEnabled = false;
								}
							}

							List<PrintControlRule> allRules = new List<PrintControlRule>();
							List<PrintControlRule> confirmRules = new List<PrintControlRule>();
							List<PrintControlRule> logOnlyRules = new List<PrintControlRule>();
                            List<PrintControlRule> notifyRules = new List<PrintControlRule>();

							// Despite its name, allRules receives only the reject-behaviour rules,
							// because it is passed into the rejectRules slot.
							InitializeRulesLists(assignedPolicy.AssociatedRules, ref allRules, ref confirmRules, ref logOnlyRules, ref notifyRules);

							Boolean bRuleTriggered = false;

							foreach (PrintControlRule rule in allRules)
							{
								if (ProcessRule(rule, jobInfo, pricePerBWImpression, pricePerColorImpression, RuleBehavior.Reject, policyInfo.policyPrinterRecInfo.enabled, ref errorList, language))
								{
									triggeredRules.Add(rule.Id);
									bRuleTriggered = true;
								}
							}

							// Once a reject has triggered, the state stays Reject. The confirm
							// pass below only adds rule ids and messages and never changes
							// jobState.
							if (bRuleTriggered)
							{
								policyInfo.policyName = assignedPolicy.Id;
								jobState = JobState.Reject;
								foreach (PrintControlRule rule in confirmRules)
								{
									if (ProcessRule(rule, jobInfo, pricePerBWImpression, pricePerColorImpression, RuleBehavior.Confirm, policyInfo.policyPrinterRecInfo.enabled, ref errorList, language))
									{
										triggeredRules.Add(rule.Id);
									}
								}
							}
							else
							{
                                foreach (PrintControlRule rule in confirmRules)
								{
									if (ProcessRule(rule, jobInfo, pricePerBWImpression, pricePerColorImpression, RuleBehavior.Confirm, policyInfo.policyPrinterRecInfo.enabled, ref errorList, language))
									{
										triggeredRules.Add(rule.Id);
										bRuleTriggered = true;
                                    }
								}

								if (bRuleTriggered)
								{
                                    policyInfo.policyName = assignedPolicy.Id;
									jobState = JobState.Confirm;
								}
								else
								{
                                    foreach (PrintControlRule rule in notifyRules)
                                    {
                                        if (ProcessRule(rule, jobInfo, pricePerBWImpression, pricePerColorImpression, RuleBehavior.Notify, policyInfo.policyPrinterRecInfo.enabled, ref errorList, language))
                                        {
                                            triggeredRules.Add(rule.Id);
                                            bRuleTriggered = true;
                                        }
                                    }

                                    if (bRuleTriggered)
                                    {
                                        policyInfo.policyName = assignedPolicy.Id;
                                        jobState = JobState.Notify;
                                    }
                                    else
                                    {
                                        // Log-only rules are processed with Notify behaviour, so
                                        // they produce the notify-style message variants. The
                                        // resulting state is Log_Only.
                                        foreach (PrintControlRule rule in logOnlyRules)
                                        {
                                            if (ProcessRule(rule, jobInfo, pricePerBWImpression, pricePerColorImpression, RuleBehavior.Notify, policyInfo.policyPrinterRecInfo.enabled, ref errorList, language))
                                            {
                                                triggeredRules.Add(rule.Id);
                                                bRuleTriggered = true;
                                            }
                                        }
                                        if (bRuleTriggered)
                                        {
                                            policyInfo.policyName = assignedPolicy.Id;
                                            jobState = JobState.Log_Only;
                                        }
                                    }
								}
							}
						}
					}
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.AnalyzePrintJob exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_20);
                }
                ReleaseReaderLock();
            }

            return jobState;
        } // AnalyzePrintJob

        /// <summary>
        /// Treats a printer as recommendable when the engine has no rules at all, or when it is
        /// marked RecommendAlways and can print the job. Otherwise a re-analysis against its own
        /// policy must end in neither Reject nor Confirm. Production printers use the shared
        /// production properties.
        /// </summary>
        private Boolean IsDeviceRecommended
        (
            PrinterIDInfo printerIdInfo,
            UInt32 numBwImpressions,
            UInt32 numColorImpressions,
            SideValue sideValue,
            int nUpValue,
            DateTime submissionDateTime,
            String documentName,
            String networkUserName,
            int jobTypeDetected
        )
        {
            Boolean recommended = false;

            if (AcquireReaderLock())
            {
                try
                {
                    if (m_PrintControlRuleManager.GetNumPrintControlRules() == 0)
                    {
                        recommended = true;
                    }
                    else
                    {
                        PrinterProperties printerProps = (PrinterPropertiesManager.IsProductionPrinter(printerIdInfo.DriverName)) ? 
                            m_PrinterPropertiesManager.GetProductionPrinterProperties() 
                            : m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);

                        if (printerProps != null && printerProps.RecommendationEnabled)
                        {
                            if (printerProps.IsDeviceCapableOfPrintingJob((numColorImpressions > 0) ? ColorValue.Color : ColorValue.BW, sideValue))
                            {
                                if (printerProps.RecommendAlways)
                                {
                                    recommended = true;
                                }
                                else
                                {
                                    // no error messages or details here:
                                    List<string> iceTriggeredRules = new List<string>();
                                    // The impressions passed to this re-analysis are used once,
                                    // with one copy, so copies do not inflate the check.
                                    int iceOnePerCallCopyCount = 1;
                                    List<string> iceErrorList = new List<string>();
                                    PolicyInfo icePolicyInfo = new PolicyInfo();
                                    string iceCurrencySymbol = string.Empty;
                                    double icePrintJobPrice = 0.0;
                                    DialogSkinType iceDialogSkinType = DialogSkinType.Standard;

                                    // This re-analysis reads the printer's own properties, not the
                                    // production ones, so for a production driver it may find no
                                    // policy and return Pass.
                                    JobState jobState = AnalyzePrintJob(printerIdInfo, numBwImpressions, numColorImpressions, iceOnePerCallCopyCount, sideValue, nUpValue,
                                        submissionDateTime, documentName, networkUserName, jobTypeDetected, ref iceErrorList, ref iceTriggeredRules, ref icePolicyInfo,
                                        ref iceDialogSkinType, ref iceCurrencySymbol, ref icePrintJobPrice);

                                    recommended = ((jobState != JobState.Reject) && (jobState != JobState.Confirm));
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.IsDeviceRecommended exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_22);
                }
                ReleaseReaderLock();
            }
            return recommended;
        }

        /// <summary>
        /// Returns how deep a location is filled in, 0 to 6, stopping at the first empty level. For
        /// example, Country, State and City set with Building empty gives 3, even if Floor is set.
        /// </summary>
        private static int GetLowestLevelAssignedLocation(RecommendedPrinterInfoLocation location)
        {
            int lowestLocLevel = 0;

            if (!String.IsNullOrEmpty(location.Country))
            {
                lowestLocLevel = 1;

                if (!String.IsNullOrEmpty(location.State))
                {
                    lowestLocLevel = 2;

                    if (!String.IsNullOrEmpty(location.City))
                    {
                        lowestLocLevel = 3;

                        if (!String.IsNullOrEmpty(location.Building))
                        {
                            lowestLocLevel = 4;

                            if (!String.IsNullOrEmpty(location.Floor))
                            {
                                lowestLocLevel = 5;

                                if (!String.IsNullOrEmpty(location.Work_Area))
                                {
                                    lowestLocLevel = 6;
                                }
                            }
                        }
                    }
                }
            }

            return lowestLocLevel;
        }
        
        /// <summary>
        /// Compares locations level by level, ignoring case, until locLevel levels match. A
        /// locLevel of 0 is always a match. For example, with locLevel 2 and the same country and
        /// state, the result is true whatever the city.
        /// </summary>
        private static bool AreLocationsEquivalent(RecommendedPrinterInfoLocation targetLoc, RecommendedPrinterInfoLocation compareLoc, int locLevel)
        {
        bool matchFlag = false;
        int foundLevel = 0;

        if ((String.Compare(targetLoc.Country, compareLoc.Country, true) == 0) && (foundLevel < locLevel)) 
        {
            foundLevel++;
            if ((String.Compare(targetLoc.State, compareLoc.State, true) == 0) && (foundLevel < locLevel))
            {
                foundLevel++;
                if ((String.Compare(targetLoc.City, compareLoc.City, true) == 0) && (foundLevel < locLevel)) 
                {
                    foundLevel++;
                    if ((String.Compare(targetLoc.Building, compareLoc.Building, true) == 0) && (foundLevel < locLevel)) 
                    {
                        foundLevel++;
                        if ((String.Compare(targetLoc.Floor, compareLoc.Floor, true) == 0) && (foundLevel < locLevel)) 
                        {
                            foundLevel++;
                            if ((String.Compare(targetLoc.Work_Area, compareLoc.Work_Area, true) == 0) && (foundLevel < locLevel)) 
                            {
                                foundLevel++;
                            }
                        }
                    }
                }
            }
        }

        if (foundLevel >= locLevel)
        {
            matchFlag = true;
        }
        return matchFlag;
        } // AreLocationsEquivalent

        /// <summary>
        /// The filter comes from the target printer's policy. When the filter is off, or the
        /// candidate has no location, the candidate counts as same-location.
        /// </summary>
        private Boolean IsDeviceInSameLocation(PrinterIDInfo targetPrinter, PrinterIDInfo comparePrinter)
        {
            Boolean isDeviceInSameLocation = false;

            if (AcquireReaderLock())
            {
                try
                {
                    // Get information about the target print queue.
                    // Get information about the compare print queue.
                    // Get the most specific location granularity that is assigned on both the target and compare print queues.
                    // If that is less than that in this rule then return false: Can't use that as a source of recommendation because it doesn't know enough.
                    // Use the most specific granularity that is assigned of the target and compare print queues.
                    // Compare the target and compare print queue on that location value and return
                    //   the result.

                    RecommendedPrinterInfoLocation targetLoc = new RecommendedPrinterInfoLocation();
                    RecommendedPrinterInfoLocation compareLoc = new RecommendedPrinterInfoLocation();
                    PrinterProperties targetPrinterProperties = m_PrinterPropertiesManager.GetPrinterProperties(targetPrinter);
                    PrinterProperties comparePrinterProperties = m_PrinterPropertiesManager.GetPrinterProperties(comparePrinter);
                    PrintPolicy assignedPolicy = null;

                    if (targetPrinterProperties != null)
                    {
                        targetLoc = targetPrinterProperties.Location;
                        assignedPolicy = targetPrinterProperties.AssociatedPolicy;
                    }

                    if (comparePrinterProperties != null)
                    {
                        compareLoc = comparePrinterProperties.Location;
                    }

                    /// Validate the parameters passed to this function.
                    //  if filterenabled is not specified
                    //      just test to see if the compare printer is non empty to get a definite answer.
                    //      if the comare printer location is empty return true for IsFilterEnabled
                    //      if the compare printer location is not empty return false
                    //  If the compare printer is not empty:
                    //      get the lowest level that is assigned for the compare and target printers. That's an important qualifier for the compare.
                    //      if the assigned location level is less than that in the rule then return false from here.
                    //      if the compare and target location levels are both at least as good as that in the rule then get the assigned location
                    //      at the location level in the rule.
                    //      get the compare printer location at that location level
                    //      get the target printer location at that location level
                    //      test to see if those are equal
                    //      return result.
                    //

                    Int32 locationFilter = 0;
                    if (!GetRecommendFilterLocation(assignedPolicy, out locationFilter) || IsLocationEmpty(compareLoc))
                    {
                        isDeviceInSameLocation = true;
                    }
                    else
                    {
                        int targetQueueLowestLocLevel = GetLowestLevelAssignedLocation(targetLoc);
                        int compareQueueLowestLocLevel = GetLowestLevelAssignedLocation(compareLoc);

                        // The candidate is rejected only when its location is shallower than both
                        // the filter and the target. For example, with filter 4, target 5 and
                        // compare 3, the result is false.
                        if (compareQueueLowestLocLevel < locationFilter && compareQueueLowestLocLevel < targetQueueLowestLocLevel)
                        {
                            isDeviceInSameLocation = false;
                        }
                        else
                        {
                            // The comparison depth is the filter, reduced to the target's depth
                            // when the target is no deeper. For example, with filter 4 and target
                            // 2, only country and state are compared.
                            int locLevel = locationFilter;
                            if (targetQueueLowestLocLevel <= locationFilter)
                            {
                                locLevel = targetQueueLowestLocLevel;
                            }

                            isDeviceInSameLocation = AreLocationsEquivalent(targetLoc, compareLoc, locLevel);
                        }  // AreLocationsEquivalent
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.IsDeviceInSameLocation exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_23);
                }
                ReleaseReaderLock();
            }
            return isDeviceInSameLocation;
        }

        private static bool IsLocationEmpty(RecommendedPrinterInfoLocation targetLoc)
        {
            Boolean isLocationEmpty = false;
            if (String.IsNullOrEmpty(targetLoc.Country) && String.IsNullOrEmpty(targetLoc.State) &&
                String.IsNullOrEmpty(targetLoc.City) && String.IsNullOrEmpty(targetLoc.Building) &&
                String.IsNullOrEmpty(targetLoc.Floor) && String.IsNullOrEmpty(targetLoc.Work_Area)) 
            {
                isLocationEmpty = true;
                return isLocationEmpty;
            }
            return isLocationEmpty;
        }
        private Boolean GetRecommendFilterLocation(PrintPolicy printPolicy, out Int32 location)
        {
            Boolean isEnabled = false;
            location = 0;

            if (AcquireReaderLock())
            {
                try
                {
                    if (printPolicy != null)
                    {
                        isEnabled = printPolicy.RecommendedPrintersLocationFilterEnabled;
                        location = printPolicy.RecommendedPrinterLocationFilterSetting;
                    }
                }
                catch (Exception e) 
                {
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.GetRecommendFilterLocation " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_24);
                }
                ReleaseReaderLock();
            }

            return isEnabled;
        }

        /// <summary>
        /// Production printers skip the location filter. A candidate is added only when it passes
        /// both the location test and the recommendation test, and results keep the input order.
        /// </summary>
        public List<RecommendedPrinterInfo> GetRecommendedPrinters_RadioButton1(List<InstalledRecommendedPrinterInfo> printerIdInfos,
            UInt32 numBWImpressions,
            UInt32 numColorImpressions,
            SideValue sideValue,
            int nUpValue,
            DateTime submissionDateTime,
            String documentName,
            String networkUserName,
            PrinterIDInfo targetPrinter,
            int jobTypeDetected
        )
        {
            List<RecommendedPrinterInfo> recommendedPrinterInfos = new List<RecommendedPrinterInfo>();
            RecommendedPrinterInfo recPrinterInfo = null;

            if (AcquireReaderLock())
            {
                try
                {
                    Boolean isInSameLocation;

                    foreach (InstalledRecommendedPrinterInfo printerInfo in printerIdInfos)
                    {
                        isInSameLocation = false;
                        recPrinterInfo = new RecommendedPrinterInfo();

                        if (PrinterPropertiesManager.IsProductionPrinter(printerInfo.PrinterIdInfo.DriverName))
                        {
                            isInSameLocation = true; // no location usage applied to production printers at present
                        }
                        else
                        {
                            isInSameLocation = IsDeviceInSameLocation(targetPrinter, printerInfo.PrinterIdInfo);
                        }
                        if (isInSameLocation && IsDeviceRecommended(printerInfo.PrinterIdInfo, numBWImpressions, numColorImpressions,
                            sideValue, nUpValue, submissionDateTime, documentName, networkUserName, jobTypeDetected))
                        {
                            FillRecommendedPrinterMembers(printerInfo.PrinterIdInfo, printerInfo.QueueName, numBWImpressions,
                                numColorImpressions, ref recPrinterInfo);
                            recommendedPrinterInfos.Add(recPrinterInfo);
                        }
                    }
                    recPrinterInfo = null;
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetRecommendedPrinters_RadioButton1 exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_26);
                }
                ReleaseReaderLock();
            }

            return recommendedPrinterInfos;
        }

        private string GetContentsOfSibling(XPathNavigator xNav, string siblingTagName)
        {
            String contents = string.Empty;

            if (AcquireReaderLock())
            {
                try
                {
                    if (xNav.MoveToNext(siblingTagName, string.Empty))
                    {
                        contents = xNav.InnerXml;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetContentsOfSibling exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_28);
                }
                ReleaseReaderLock();
            }
                return contents;
        }

        private String GetCurrencySymbol()
        {
            return m_CurrencySymbol;
        }

        /// <summary>
        /// Keeps the current symbol, "US $" by default, unless the root has a currency element that
        /// has a child node.
        /// </summary>
        private void InitializeCurrencySymbol(XPathDocument doc)
        {
            if (AcquireReaderLock())
            {
                try
                {
                    if (doc != null)
                    {
                        XPathNavigator xNav = doc.CreateNavigator();
                        if (xNav.MoveToChild(rootTag, String.Empty))
                        {
                            if (xNav.MoveToChild(currencySymbolTag, String.Empty))
                            {
                                if (xNav.MoveToChild(XPathNodeType.All))
                                {
                                    m_CurrencySymbol = xNav.Value;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetCurrencySymbol exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_30);
                }
                ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Defaults to true for unknown printers or printers without a policy. Defaults to false
        /// after an exception.
        /// </summary>
        public Boolean IsPolicyCertifiedForDuplexModification (PrinterIDInfo printerIdInfo)
        {
			Boolean canSupportDuplexModification = true;
            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printerProps != null && printerProps.AssociatedPolicy != null)
                    {
                        canSupportDuplexModification = printerProps.AssociatedPolicy.AllowDuplexModification;
                    }
                }
                catch (Exception e)
                {
                    canSupportDuplexModification = false;
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.IsPolicyCertifiedForDuplexModification " + e, 
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_31);
                }
                ReleaseReaderLock();
            }
            return canSupportDuplexModification;

        }

        /// <summary>
        /// The policy setting wins when specified. Otherwise the caller's default applies. Unknown
        /// printers or printers without a policy get true.
        /// </summary>
        public Boolean IsPolicyCertifiedForColorToBwModification(PrinterIDInfo printerIdInfo, bool defaultColorModificationAtPolicyLevel)
        {
            Boolean canSupportColorToBWModification = true;
            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printerProps != null && printerProps.AssociatedPolicy != null)
                    {
                        // No override at the rule level present or none supported at this time, so skip over it.
                        // Need to apply policy level setting if supplied
                        // or device default level setting (passed into this method) in the case that
                        // no policy level setting has been supplied.
                        if (printerProps.AssociatedPolicy.AllowColorModificationSpecified)
                        {
                            canSupportColorToBWModification = printerProps.AssociatedPolicy.AllowColorModification;
                        }
                        else 
                        {
                            canSupportColorToBWModification = defaultColorModificationAtPolicyLevel;
                        }
                    }
                }
                catch (Exception e)
                {
                    canSupportColorToBWModification = false;
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.IsPolicyCertifiedForColorToBwModification " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_31);
                }
                ReleaseReaderLock();
            }
            return canSupportColorToBWModification;
        }

        /// <summary>
        /// Returns 0 for unknown printers or for PDL types other than PS and PCL.
        /// </summary>
        public DBAFunctionType GetPrinterDbaFunctionType(PrinterIDInfo printerIdInfo, PdlType pdlType) 
        {
            DBAFunctionType dbaFunc = 0x0000;

            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printerProps != null)
                    {
                        switch (pdlType) 
                        {
                            case PdlType.PS:
                                dbaFunc = printerProps.DbaPSCmd;
                                break;
                            case PdlType.PCL5:
                            case PdlType.PCL6:
                                dbaFunc = printerProps.DbaPCLCmd;
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.GetPrinterPDLModificationForDBAFunctionTypes " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_27);
                }
                ReleaseReaderLock();
            }
            return dbaFunc;
        }

        public Boolean GetDeviceDuplexCapableInfo(PrinterIDInfo printerIdInfo, out Boolean duplexCapable) 
        {
            Boolean infoKnown = false;
            duplexCapable = false;

            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printer = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    if (printer != null)
                    {
                        infoKnown = printer.DuplexCapableKnown;
                        duplexCapable = printer.DuplexCapable;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.IsDeviceDuplexCapable " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_31);
                }
                ReleaseReaderLock();
            }
            return infoKnown;
        }
        
        public Boolean GetBWAndColorPerImpressionPrices (PrinterIDInfo printerIdInfo, out double pricePerBWImpression, out double pricePerColorImpression)
        {
			Boolean pricesAreSet = false;
            pricePerBWImpression = -1;
            pricePerColorImpression = -1;

            if (AcquireReaderLock())
            {
				// A null printerIdInfo leaves both prices at -1 and returns false.
				if (printerIdInfo != null)
				{
					PrinterProperties printer = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
					if (printer != null)
					{
						pricesAreSet = GetBWAndColorPerImpressionPrices(printer, out pricePerBWImpression, out pricePerColorImpression);
					}
				}
                ReleaseReaderLock();
            }

            return pricesAreSet;
        }

        /// <summary>
        /// Both prices must be assigned for this to return true. The out values are always copied
        /// from the properties, so they can hold unassigned values while the result is false.
        /// </summary>
        private Boolean GetBWAndColorPerImpressionPrices(PrinterProperties printerProperties, out double pricePerBWImpression, out double pricePerColorImpression)
        {
			Boolean pricesAreSet = false;

            pricePerBWImpression = -1;
            pricePerColorImpression = -1;

            if (AcquireReaderLock())
            {
                try
                {
                    if (printerProperties != null)
                    {
                        pricesAreSet = printerProperties.BWPriceAssigned && printerProperties.ColorPriceAssigned;
                        pricePerBWImpression = printerProperties.BWPrice;
                        pricePerColorImpression = printerProperties.ColorPrice;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("Error occurred in RulesEngine.GetBWAndColorPerImpressionPrices " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_32);
                }
                ReleaseReaderLock();
            }

            return pricesAreSet;
        }

		private void FillRecommendedPrinterMembers(PrinterIDInfo printerIdInfo, String queueName, UInt32 numBWImpressions, UInt32 numColorImpressions, ref RecommendedPrinterInfo recPrinterInfo)
        {
            if (AcquireReaderLock())
            {
                try
                {
                    PrinterProperties printer = null;
                    if (PrinterPropertiesManager.IsProductionPrinter(printerIdInfo.DriverName))
                    {
                        printer = m_PrinterPropertiesManager.GetProductionPrinterProperties();
                    }
                    else
                    {
                        printer = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
                    }

                    // When the printer is not found, the exception is caught and logged below. The
                    // recPrinterInfo passed in is left unfilled, yet the caller still adds it to
                    // the list.
                    if (printer == null)
                    {
                        throw new System.ApplicationException(printerIdInfo.ToString() +
                            " element not found for Recommended Printer search!");
                    }

                    recPrinterInfo.PrinterIdInfo = printerIdInfo;
                    recPrinterInfo.Model = printer.Model;
                    recPrinterInfo.StatusMessage = printer.StatusMessage;
                    recPrinterInfo.StatusIcon = printer.StatusIcon.ToString();
                    recPrinterInfo.Location = printer.Location;
                    recPrinterInfo.PrintServer = printer.PrintServer;
                    recPrinterInfo.IsColorDefined = printer.ColorCapableKnown;
                    recPrinterInfo.IsColor = printer.ColorCapable;
                    recPrinterInfo.IsPlexDefined = printer.DuplexCapableKnown;
                    recPrinterInfo.IsDuplex = printer.DuplexCapable;
                    recPrinterInfo.BlackAndWhitePPM = printer.BWPagesPerMinute;
                    recPrinterInfo.ColorPPM = printer.ColorPagesPerMinute;
                    recPrinterInfo.Finishing = String.Empty;

                    Double pricePerBWImpression = printer.BWPrice;
                    Double pricePerColorImpression = printer.ColorPrice;
                    recPrinterInfo.IsPriceDefined = printer.BWPriceAssigned && printer.ColorPriceAssigned;
                    // The recommendation price excludes copies and uses the stored prices even
                    // when unassigned. IsPriceDefined tells callers whether to trust it.
                    recPrinterInfo.Price = (pricePerBWImpression * numBWImpressions) + (pricePerColorImpression * numColorImpressions);
                    recPrinterInfo.CurrencySymbol = GetCurrencySymbol();

                    recPrinterInfo.QueueName = queueName;
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.FillRecommendedPrinterMembers exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_33);
                }
                ReleaseReaderLock();
            }
        }
        #endregion

        #region CUSTOM HELPER ROUTINES
        internal static void FileDelete_ExceptionsHandled(String filePath)
        {
            try {
                File.Delete(filePath);                
            }
            catch { }
        }

        /// <summary>
        /// Only a cheap shape check. The text must start with "&lt;RulesRoot" and end with the root
        /// closing tag, so trailing whitespace or a declaration makes it fail.
        /// </summary>
        private static Boolean ValidateRules(String xmlAsString)
        {
            Boolean bIsValidXml = false;

            if ( !String.IsNullOrEmpty(xmlAsString) && xmlAsString.StartsWith(@"<RulesRoot") )
            {
                bIsValidXml = xmlAsString.EndsWith(rootTag + @">");
            }

            return bIsValidXml;
        }

        /// <summary>
        /// An empty path is a silent no-op, which is how an engine built without cache paths avoids
        /// writing files. WriteNode on the initial reader state copies the whole document.
        /// </summary>
        internal static void ConvertFromXmlStringToXmlFile(String xmlAsString, String xmlFilePath)
        {
            if (!String.IsNullOrEmpty(xmlFilePath))
            {
                using (StringReader strReader = new System.IO.StringReader(xmlAsString))
                {
                    using (XmlReader reader = XmlReader.Create(strReader))
                    {
                        using (XmlWriter writer = CreateXmlWriterWithXmlFile(xmlFilePath)) 
                        {
                            do 
                            {
                                writer.WriteNode(reader, true);
                            } while (reader.Read());
                        }
                    }
                }
            }
        }

        private static RuleComparison GetComparisonEnumFromString(String comparisonString)
        {
            return (RuleComparison)Enum.Parse(typeof(RuleComparison), comparisonString, false);
        }

        private static ColorValue GetColorEnumFromString(String colorValueString)
        {
            return (ColorValue)Enum.Parse(typeof(ColorValue), colorValueString, false);
        }

        private static DayOfWeek GetDayOfWeekEnumFromString(String dayOfWeekString)
        {
            return (DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayOfWeekString, false);
        }

        private static SideValue GetSideEnumFromString(String sideValueString)
        {
            return (SideValue)Enum.Parse(typeof(SideValue), sideValueString, false);
        }

        /// <summary>
        /// The strings to search for requiring escape logic are a list of user input
        /// enterable data like printer model or document type.  These may consist of
        /// double quotes symbols.  As the .NET Xml libraries rely on double quotes for
        /// attribute body string delimitting, it is necessary to handle these cases by
        /// representing the quote to avoid conflict with xml grammar.
        /// </summary>
        internal static string GetXPathAttributeLookupString(string attributeName, String input)
        {
            string[] aParts = input.Split('\"');
            StringBuilder buffer = new StringBuilder(RulesEngineConstants.xPathBeginPredicateForAttribute);
            buffer.Append(attributeName);
            buffer.Append("=concat(\'\',");
            for (int i = 0; i < aParts.Length; i++) 
            {
                aParts[i]="\""+aParts[i]+"\"";
            }
            for (int i = 0; i < aParts.Length; i++)
            {
                if (i != 0)
                {
                    buffer.Append(",\'\"\',");
                }
                buffer.Append(aParts[i]);
            }
            buffer.Append(")]");
            return buffer.ToString();
        }

        /// <summary>
        /// Rules are sorted by behaviour. An unknown behaviour throws, which aborts the whole
        /// analysis and leaves it at Pass.
        /// </summary>
        private static void AddRuleToRejectOrConfirmList(PrintControlRule rule,
                    ref List<PrintControlRule> rejectRules, ref List<PrintControlRule> confirmRules, ref List<PrintControlRule> logOnlyRules,
                    ref List<PrintControlRule> notifyRules)
        {
            switch (rule.Behavior)
            {
                case RuleBehavior.Reject:
                    rejectRules.Add(rule);
                    break;
                case RuleBehavior.Confirm:
                    confirmRules.Add(rule);
                    break;
                case RuleBehavior.Log_Only:
                    logOnlyRules.Add(rule);
                    break;
                case RuleBehavior.Notify:
                    notifyRules.Add(rule);
                    break;
                default:
                    throw new System.ApplicationException(
                            "Unsupported rule behavior type encountered in AddRuleToRejectOrConfirmList");
            }
        }

        private List<PrintControlRule> GetAllRules(String policyName)
        {
            List<PrintControlRule> assocRules = new List<PrintControlRule>();
            PrintPolicy assocPolicy = m_PrintPolicyManager.GetPrintPolicy(policyName);

            if (assocPolicy != null)
            {
                assocRules = assocPolicy.AssociatedRules;
            }

            return assocRules;
        }

        /// collect reject and confirm behavior printcontrolrules seperately
        private void InitializeRulesLists(List<PrintControlRule> rules,
			ref List<PrintControlRule> rejectRules, ref List<PrintControlRule> confirmRules, ref List<PrintControlRule> logOnlyRules, ref List<PrintControlRule> notifyRules)
        {
            foreach (PrintControlRule rule in rules)
            {
                if (rule != null)
                {
                    AddRuleToRejectOrConfirmList(rule, ref rejectRules, ref confirmRules, ref logOnlyRules, ref notifyRules);
                }
            }
        }

        /// <summary>
        /// LessThan means the job must stay at or below Quantity, so exceeding it fails. Anything
        /// else is treated as GreaterThan, where falling below Quantity fails.
        /// </summary>
        private static void ProcessPotentialImpressionsCharacteristic(PrintControlRule rule, uint numberOfImpressions, ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, string language) 
        {
            if (rule.GetImpressionCharacteristicEnabled())
            {
                numberOfCharacteristicsFoundInRule++;
                PrintControlRuleImpressionsCharacteristic impressionsCharacteristic;
                impressionsCharacteristic = rule.ImpressionsCharacteristic;

                if (impressionsCharacteristic.ComparisonType == RuleComparison.LessThan)
                {
                    if (numberOfImpressions > impressionsCharacteristic.Quantity)
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_TOTAL_IMPRESSONS_EXCEEDS", language) + " " + impressionsCharacteristic.Quantity.ToString());
                    }
                }
                else // RuleComparison.GreatThan
                {
                    if (numberOfImpressions < impressionsCharacteristic.Quantity)
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_TOTAL_IMPRESSIONS_BELOW", language) + " " + impressionsCharacteristic.Quantity.ToString());
                    }
                }
            }
        }

        private static void ProcessPotentialColorImpressionsCharacteristic(PrintControlRule rule, uint numberOfColorImpressions, ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, string language) 
        {
            if (rule.GetColorImpressionCharacteristicEnabled()) 
            {
                numberOfCharacteristicsFoundInRule++;
                PrintControlRuleImpressionsCharacteristic impressionsCharacteristic;
                impressionsCharacteristic = rule.ColorImpressionsCharacteristic;

                if (impressionsCharacteristic.ComparisonType == RuleComparison.LessThan)
                {
                    if (numberOfColorImpressions > impressionsCharacteristic.Quantity)
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_COLOR_IMPRESSIONS_EXCEEDS", language) + " " + impressionsCharacteristic.Quantity.ToString());
                    }
                }
                else // RuleComparison.GreatThan
                {
                    if (numberOfColorImpressions < impressionsCharacteristic.Quantity)
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_COLOR_IMPRESSIONS_BELOW", language) + " " + impressionsCharacteristic.Quantity.ToString());
                    }
                }
            }
        }

        private static void ProcessPotentialPriceCharacteristic(PrintControlRule rule, double pricePerBWImpression, double pricePerColorImpression, 
            uint numberOfBWImpressions, uint numberOfColorImpressions, ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule,
            string currencySymbol, string language) 
        {
            if (rule.GetPriceCharacteristicEnabled()) 
            {
                numberOfCharacteristicsFoundInRule++;
                // The price is compared at full precision, but shown to two decimals. For example,
                // 12 times 0.05 plus 3 times 0.20 gives 1.20, which exceeds a limit of 1.00.
                double totalPrice = (pricePerBWImpression * numberOfBWImpressions) + (pricePerColorImpression * numberOfColorImpressions);
                PrintControlRulePriceCharacteristic priceCharacteristic = rule.PriceCharacteristic;

                if ( priceCharacteristic.ComparisonType == RuleComparison.LessThan ) 
                {
                    if ( totalPrice > priceCharacteristic.Quantity ) 
                    {
                        errorList.Add(indentForPCM + String.Format(
                            GetLabel("LBL_SDE_CHARGEBACK_PRICE_EXCEEDS1", language), currencySymbol, priceCharacteristic.Quantity.ToString("0.00")));
                    }
                } 
                else // RuleComparison.GreatThan 
                {
                    if ( totalPrice < priceCharacteristic.Quantity )
                    {
                        errorList.Add(indentForPCM + String.Format(
                            GetLabel("LBL_SDE_CHARGEBACK_PRICE_BELOW1", language), currencySymbol, priceCharacteristic.Quantity.ToString("0.00")));
                    }
                }
            }
        }

        /// <summary>
        /// Emitted Message Pattern
        // Printing today is
        // not Color Printing
        // Avoid Color Printing
        // Allowed Color Printing
        // Color Printing Not Allowed
        /// </summary>
        private static void ProcessPotentialColorCharacteristic(PrintControlRule rule, ColorValue colorValue, ref List<string> errorList,
                ref int numberOfCharacteristicsFoundInRule, String commonErrorStringForRejectVsConfirm, string language) 
        {
            if (rule.GetColorCharacteristicEnabled()) 
            {
                numberOfCharacteristicsFoundInRule++;
                ColorValue colorSetting = rule.ColorCharacteristic.Setting;

                // A Color setting fails colour jobs. Any other setting fails BW jobs.
                // commonErrorStringForRejectVsConfirm must have a {0} placeholder for the label.
                if (colorSetting == ColorValue.Color) 
                {
                    if (colorValue == ColorValue.Color) 
                    {
                        String err = String.Format(commonErrorStringForRejectVsConfirm, GetLabel("LBL_SDE_COLOR_PRINTING_NOT", language));
                        errorList.Add(indentForPCM + err);
                    }
                } 
                else 
                {
                    if (colorValue == ColorValue.BW) 
                    {
                        String err = String.Format(commonErrorStringForRejectVsConfirm, GetLabel("LBL_SDE_BW_PRINTING_NOT", language));
                        errorList.Add(indentForPCM + err);
                    }
                }
            }
        }

        /// <summary>
        /// The characteristic counts toward MatchAll even when it is skipped for jobs under 2
        /// impressions.
        /// </summary>
        private static void ProcessPotentialSideCharacteristic(PrintControlRule rule, SideValue sideValue, uint numberOfJobImpressions, 
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language) 
        {
            if (rule.GetSidesCharacteristicEnabled()) 
            {
                numberOfCharacteristicsFoundInRule++;
                if (numberOfJobImpressions < 2)
                {
                    return;
                }

                SideValue sideSetting = rule.SidesCharacteristic.Setting;

                if (sideSetting == SideValue.Simplex) 
                {
                    if (sideValue == SideValue.Simplex) 
                    {
                        if (ruleType == RuleBehavior.Reject)
                        {
                            errorList.Add(indentForPCM + GetLabel("LBL_SDE_1SIDED_PRINTING_NOT2", language));
                        }
                        else
                        {
                            errorList.Add(indentForPCM + GetLabel("LBL_SDE_1SIDED_PRINTING_NOT1", language));
                        }
                    }
                } 
                else 
                {
                    if (sideValue == SideValue.Duplex) 
                    {
                        if (ruleType == RuleBehavior.Reject)
                        {
                            errorList.Add(indentForPCM + GetLabel("LBL_SDE_2SIDED_PRINTING_NOT2", language));
                        }
                        else
                        {
                            errorList.Add(indentForPCM + GetLabel("LBL_SDE_2SIDED_PRINTING_NOT1", language));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Unknown n-up value, meaning a count of 0 or below, is counted but can never fail.
        /// This check reuses the 1-sided and 2-sided message labels.
        /// </summary>
        private static void ProcessPotentialNUpCharacteristic(PrintControlRule rule, NUpValue nUpValue, uint numberOfJobImpressions,
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language)
        {
            if (rule.GetNUpCharacteristicEnabled())
            {
                numberOfCharacteristicsFoundInRule++;
                if (numberOfJobImpressions <= 1)
                {
                    return;
                }

                if (nUpValue != NUpValue.Unknown) {

                    NUpValue nUpSetting = rule.NUpCharacteristic.NUpSetting;

                    if (nUpSetting == NUpValue.NoNUp) {
                        if (nUpValue == NUpValue.NoNUp) {
                            if (ruleType == RuleBehavior.Reject)
                            {
                                errorList.Add(indentForPCM + GetLabel("LBL_SDE_1SIDED_PRINTING_NOT2", language));
                            }
                            else
                            {
                                errorList.Add(indentForPCM + GetLabel("LBL_SDE_1SIDED_PRINTING_NOT1", language));
                            }
                        }
                    }
                    else {
                        if (nUpValue == NUpValue.NUp) {
                            if (ruleType == RuleBehavior.Reject)
                            {
                                errorList.Add(indentForPCM + GetLabel("LBL_SDE_2SIDED_PRINTING_NOT2", language));
                            }
                            else
                            {
                                errorList.Add(indentForPCM + GetLabel("LBL_SDE_2SIDED_PRINTING_NOT1", language));
                            }
                        }
                    }
                }
            }
        }

        private static void Process_All_PotentialTimeCharacteristics(PrintControlRule rule, DateTime submissionDateTime,
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language) 
        {
            if (rule.GetSubmissionTimeCharacteristicEnabled())
            {
                numberOfCharacteristicsFoundInRule++;
                PrintControlRuleSubmissionTimeCharacteristic submissionTimeCharacteristic;
                submissionTimeCharacteristic = rule.SubmissionTimeCharacteristic;

                Boolean isTimeCharacTriggered = false;
                //loop through the time span and see if datetime objhect is within any, as soon as we find one we break.
                DayTimeSpan[] spans = submissionTimeCharacteristic.DayTimeSpans;
                foreach (DayTimeSpan span in spans)
                {
                    if (span.IsDateTimeWithinRange(submissionDateTime))
                    {
                        isTimeCharacTriggered = true;
                        break;
                    }
                }

                // Triggers when a matching span and IsExclusive disagree. With IsExclusive false,
                // a job inside any span triggers. With IsExclusive true, a job outside every span
                // triggers. An empty span list triggers only when IsExclusive is true.
                if (isTimeCharacTriggered != submissionTimeCharacteristic.IsExclusive)
                {
                    if (ruleType == RuleBehavior.Reject)
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_PRINTING_TIME_INTERVAL2", language));
                    }
                    else
                    {
                        errorList.Add(indentForPCM + GetLabel("LBL_SDE_PRINTING_TIME_INTERVAL1", language));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other checks, this always asks IsThisUserAllowedToPrint. It adds a message
        /// even when the group characteristic is disabled and has not been counted.
        /// </summary>
        private static void Process_All_PotentialCustomerGroupCharacteristics(PrintControlRule rule, String networkUsername, 
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language)
        {
            CustomerGroupValue customerGroupCriteria = CustomerGroupValue.Except_Specified_Groups;
            if (rule.GetCustomerGroupCharacteristicEnabled(ref customerGroupCriteria) )
            {
                numberOfCharacteristicsFoundInRule++;
            }

            // Confirm and every other behaviour use the same message label here. Only Reject uses
            // the "1" variant.
            if ( ! rule.IsThisUserAllowedToPrint(networkUsername))
            {
                string errStr;
                if (ruleType == RuleBehavior.Reject)
                {
                    errStr = String.Format(GetLabel("LBL_SDE_CURRENT_USER_FMTSTR1", language), networkUsername);
                    errorList.Add(indentForPCM + errStr);
                }
                else if (ruleType == RuleBehavior.Confirm)
                {
                    errStr = String.Format(GetLabel("LBL_SDE_CURRENT_USER_FMTSTR", language), networkUsername);
                    errorList.Add(indentForPCM + errStr);
                }
                else // Log Only rule message in which username member has no value
                {
                    errStr = String.Format(GetLabel("LBL_SDE_CURRENT_USER_FMTSTR", language), networkUsername);
                    errorList.Add(indentForPCM + errStr);
                }
            }
        }

        /// <summary>
        /// Emitted Message Pattern
        // Total print impressions would exceed maximum allocated for user
        // Total print impressions would exceed 90% of remaining allocated for user
        // Total print impressions would allow user to print 99% or less of remaining allocation
        /// </summary>
        private void ProcessPotentialQuotaTotalImpressionsCharacteristic(PrintControlRule rule, String networkUserName,
            uint numberOfBWImpressions, uint numberOfColorImpressions, ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, string language)
        {
            // Quota checks count toward MatchAll even when quotas are not in USER mode, have
            // expired, or the user has no quota record. In those cases they can never fail.
            PrintControlRuleQuotaCharacteristic quotaCharacteristic = rule.GetQuotaTotalImpressionsCharacteristic();
            if (quotaCharacteristic != null) 
            {
                numberOfCharacteristicsFoundInRule++;

                if (m_QuotaManager.Mode == IxteLor.PrintQuotas.PrintQuotaMode.USER &&
                    !m_QuotaManager.IsPrintQuotasExpired() )
                {
                    IxteLor.PrintQuotas.UserPrintQuotaInfo printQuotaInfo = m_QuotaManager.GetUserPrintQuotaInfo(networkUserName);

                    if (printQuotaInfo != null)
                    {
                        // Total-impression quota compares BW plus colour impressions, copies
                        // included, against the user's usage and availability.
                        if (quotaCharacteristic.IsTriggeredByJob(printQuotaInfo.TotalImpressionQuotaUsage, (numberOfBWImpressions + numberOfColorImpressions), printQuotaInfo.TotalImpressionQuotaAvailable))
                        {
                            string errStr = string.Empty;
                            if (quotaCharacteristic.Setting == QuotaRuleSetting.Exceeds)
                            {
                                errStr = GetLabel("LBL_SDE_TOTAL_IMPRESSIONS_QUOTA", language); 
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.ExceedsBy)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_TOTAL_IMPRESSIONS_QUOTA1", language), quotaCharacteristic.Percentage.ToString());     
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.RemainingLessThan)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_REMAINING_TOTAL_IMPRESSIONS", language), quotaCharacteristic.Percentage.ToString());
                            }

                            errorList.Add(indentForPCM + errStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emitted Message Pattern
        // Color impressions quota exceeded for user
        // Color impressions quota would be exceeded by 90% for user
        // Color impressions quota remaining for user is 8% or less
        /// </summary>
        private void ProcessPotentialQuotaColorImpressionsCharacteristic(PrintControlRule rule, String networkUserName, 
            uint numberOfBWImpressions, uint numberOfColorImpressions, ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, string language)
        {
            PrintControlRuleQuotaCharacteristic quotaCharacteristic = rule.GetQuotaColorImpressionsCharacteristic();
            if (quotaCharacteristic != null)
            {
                numberOfCharacteristicsFoundInRule++;

                if (m_QuotaManager.Mode == IxteLor.PrintQuotas.PrintQuotaMode.USER &&
                    !m_QuotaManager.IsPrintQuotasExpired())
                {
                    IxteLor.PrintQuotas.UserPrintQuotaInfo printQuotaInfo = m_QuotaManager.GetUserPrintQuotaInfo(networkUserName);

                    if (printQuotaInfo != null)
                    {
                        if (quotaCharacteristic.IsTriggeredByJob(printQuotaInfo.ColorImpressionQuotaUsage, numberOfColorImpressions, printQuotaInfo.ColorImpressionQuotaAvailable))
                        {
                            string errStr = string.Empty;
                            if (quotaCharacteristic.Setting == QuotaRuleSetting.Exceeds)
                            {
                                errStr = GetLabel("LBL_SDE_COLOR_IMPRESSIONS_QUOTA", language);
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.ExceedsBy)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_COLOR_IMPRESSIONS_QUOTA1", language), quotaCharacteristic.Percentage.ToString());
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.RemainingLessThan)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_REMAINING_COLOR_IMPRESSIONS", language), quotaCharacteristic.Percentage.ToString());
                            }

                            errorList.Add(indentForPCM + errStr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emitted Message Pattern
        // Price quota exceeded for user
        // Price quota would be exceeded by 91% for user
        // Price quota remaining for user is 7% or less
        /// </summary>
        private void ProcessPotentialQuotaPriceCharacteristic(PrintControlRule rule, string networkUserName, uint numberOfBWImpressions,
            uint numberOfColorImpressions, double pricePerBWImpression, double pricePerColorImpression, ref List<string> errorList,
            ref int numberOfCharacteristicsFoundInRule, string language)
        {
            PrintControlRuleQuotaCharacteristic quotaCharacteristic = rule.GetQuotaPriceCharacteristic();

            if (quotaCharacteristic != null)
            {
                numberOfCharacteristicsFoundInRule++;

                if (m_QuotaManager.Mode == IxteLor.PrintQuotas.PrintQuotaMode.USER &&
                    !m_QuotaManager.IsPrintQuotasExpired())
                {
                    IxteLor.PrintQuotas.UserPrintQuotaInfo printQuotaInfo = m_QuotaManager.GetUserPrintQuotaInfo(networkUserName);

                    if (printQuotaInfo != null)
                    {
                        double jobPrice = (numberOfBWImpressions * pricePerBWImpression) + (numberOfColorImpressions * pricePerColorImpression);

                        if (quotaCharacteristic.IsTriggeredByJob(printQuotaInfo.PriceQuotaUsage, jobPrice, printQuotaInfo.PriceQuotaAvailable))
                        {
                            string errStr = string.Empty;
                            if (quotaCharacteristic.Setting == QuotaRuleSetting.Exceeds)
                            {
                                errStr = GetLabel("LBL_SDE_PRICE_QUOTA_EXCEEDED", language);
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.ExceedsBy)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_PRICE_QUOTA_EXCEEDED1", language), quotaCharacteristic.Percentage.ToString());
                            }
                            else if (quotaCharacteristic.Setting == QuotaRuleSetting.RemainingLessThan)
                            {
                                errStr = String.Format(GetLabel("LBL_SDE_REMAINING_PRICE_QUOTA", language), quotaCharacteristic.Percentage.ToString());
                            }

                            errorList.Add(indentForPCM + errStr);
                        }
                    }
                }
            }
        }

        private void Process_All_PotentialDocumentTypeCharacteristics(PrintControlRule rule, String documentName,
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language) 
        {
            DocumentTypeValue specifiedOrExceptSpecifiedDocTypes = DocumentTypeValue.Except_Specified_Types;
            if (rule.GetDocumentTypeCharacteristicEnabled(ref specifiedOrExceptSpecifiedDocTypes) )
            {
                numberOfCharacteristicsFoundInRule++;
            }
            else
            {
                return;
            }

            // With Except_Specified_Types a match is expected, so a non-match triggers. With
            // Specified types a match triggers.
            Boolean expectTripple = specifiedOrExceptSpecifiedDocTypes == DocumentTypeValue.Except_Specified_Types;
            Boolean isDocTypeMatch = rule.IsDocumentTypeMatch(documentName);

            if ( isDocTypeMatch != expectTripple ) 
            {
                if (ruleType == RuleBehavior.Reject)
                {
                    errorList.Add(indentForPCM + GetLabel("LBL_SDE_PRINTING_DOCUMENT_TYPE2", language));
                }
                else
                {
                    errorList.Add(indentForPCM + GetLabel("LBL_SDE_PRINTING_DOCUMENT_TYPE1", language));
                }
            }
        }

        private void Process_All_PotentialJobTypeCharacteristics(PrintControlRule rule, int jobTypeId,
            ref List<string> errorList, ref int numberOfCharacteristicsFoundInRule, RuleBehavior ruleType, string language) 
        {
            PrintControlRuleJobTypeCharacteristic jobTypeCharacteristic = rule.JobTypeCharacteristic;
            // A jobTypeId of 0 or below skips the check entirely, and it is not counted.
            if (jobTypeCharacteristic != null && jobTypeCharacteristic.Enabled && jobTypeId > 0)
            {
                numberOfCharacteristicsFoundInRule++;
                Boolean typeMatch = IsJobTypeRuleTriggered(jobTypeCharacteristic.PrintJobTypes, jobTypeId,
                                jobTypeCharacteristic.ComparisonType == JobTypeValue.Specified_Types);

				if (typeMatch)
                {
                    if (ruleType == RuleBehavior.Reject)
                    {
                        errorList.Add(indentForPCM + GetFormatedMessage(GetLabel("LBL_SDE_PRINTING_JOB_TYPE1", language), jobTypeId, language));
                    }
                    else
                    {
                        errorList.Add(indentForPCM + GetFormatedMessage(GetLabel("LBL_SDE_PRINTING_JOB_TYPE", language), jobTypeId, language));
                    }
                }
            }
        }

        private Boolean IsJobTypeRuleTriggered(int jobTypes, int jobTypeDetected, Boolean specified) 
        {
            if (!specified)
            {
                // Masks the rule's job-type flags with the detected type. Specified triggers when
                // the masked result equals one of the four known types. Otherwise it triggers only
                // when it equals none of them, so a result of 0 triggers here.
                return ((jobTypes & jobTypeDetected) != (int)PCUtil.ProcessUtil.JobTypes.NORMAL)
                    && ((jobTypes & jobTypeDetected) != (int)PCUtil.ProcessUtil.JobTypes.SECURE)
                    && ((jobTypes & jobTypeDetected) != (int)PCUtil.ProcessUtil.JobTypes.DELAYED)
                    && ((jobTypes & jobTypeDetected) != (int)PCUtil.ProcessUtil.JobTypes.SAMPLESET);
            }
            else
            {
                return ((jobTypes & jobTypeDetected) == (int)PCUtil.ProcessUtil.JobTypes.NORMAL)
                    || ((jobTypes & jobTypeDetected) == (int)PCUtil.ProcessUtil.JobTypes.SECURE)
                    || ((jobTypes & jobTypeDetected) == (int)PCUtil.ProcessUtil.JobTypes.DELAYED)
                    || ((jobTypes & jobTypeDetected) == (int)PCUtil.ProcessUtil.JobTypes.SAMPLESET);
            }
        }
        
        /// <summary>
        /// Returns an empty string for any job type outside the four known ones, which leaves an
        /// indent-only message.
        /// </summary>
        private string GetFormatedMessage(string messge, int jobTypeDetected, string language) 
        {
            string str = String.Empty;
            switch ((PCUtil.ProcessUtil.JobTypes)jobTypeDetected)
            {
                 case PCUtil.ProcessUtil.JobTypes.NORMAL:
                        str = String.Format(messge, GetLabel("LBL_SDE_NORMAL_PRINT", language));
                        break;
                 case PCUtil.ProcessUtil.JobTypes.SECURE:
                        str = String.Format(messge, GetLabel("LBL_SDE_SECURE_PRINT", language));
                        break;
                 case PCUtil.ProcessUtil.JobTypes.DELAYED:
                        str = String.Format(messge , GetLabel("LBL_SDE_DELAYED_PRINT", language));
                        break;
                 case PCUtil.ProcessUtil.JobTypes.SAMPLESET:
                        str = String.Format(messge, GetLabel("LBL_SDE_DRAFT_PRINT_SAMPLE", language));
                        break;
            }
            return str;
        }

		/// <param name="language">language to present information about the rule.</param>
		private Boolean ProcessRule(PrintControlRule rule, AnalyzePrintJobInfo jobInfo, 
			double pricePerBWImpression, double pricePerColorImpression, RuleBehavior ruleType, Boolean recPrinterEnabled,
			ref List<string> errorList, string language)
        {
            Boolean isRuleTriggered = false;

            if (rule.IsApplicable(jobInfo.JobSource))
            {
                int numberOfCharacteristicsFoundInRule = 0;
                List<string> ruleSpecificErrorList = new List<string>();
                string statement;

                if (ruleType == RuleBehavior.Reject)
                {
                    statement = GetLabel("LBL_SDE_FMTSTR_ALLOWED", language);
                }
                else
                {
                    statement = GetLabel("LBL_SDE_FMTSTR_RECOMMENDED", language);
                }

                // Get the printer properties for rule triggering final decision making:
                uint totalNumberBWImpressions = (uint)(jobInfo.NumberOfBWImpressions * jobInfo.NumberOfCopies);
                uint totalNumberOfColorImpressions = (uint)(jobInfo.NumberOfColorImpressions * jobInfo.NumberOfCopies);
                uint totalNumberOfImpressions = totalNumberBWImpressions + totalNumberOfColorImpressions;
                ColorValue colorValue = ColorValue.BW;
                if (jobInfo.NumberOfColorImpressions > 0)
                {
                    colorValue = ColorValue.Color;
                }

                // Legit impressions are only valid if passed in; O impressions imply impressions could
                // not be determined accurately (ex: PCL3 Monitor for non-XML posted submissions).

                // Need to avoid displaying an error output listing for the reject conditions that cannot be returned to client correctly
                // in a valid XML format. Makes the get productinfo call itself error out to client/rulescript. Typically will occur only when
                // a print shop user tries to print after an error in the print control management tool to ensure they always have a chance
                // and are protected against the error.

                if (jobInfo.IsNumberOfImpressionsValid())
                {
                    String currencySymbol = GetCurrencySymbol();

                    ProcessPotentialImpressionsCharacteristic(rule, totalNumberOfImpressions, ref ruleSpecificErrorList,
                        ref numberOfCharacteristicsFoundInRule, language);
                    ProcessPotentialColorImpressionsCharacteristic(rule, totalNumberOfColorImpressions, ref ruleSpecificErrorList,
                        ref numberOfCharacteristicsFoundInRule, language);
                    ProcessPotentialPriceCharacteristic(rule, pricePerBWImpression, pricePerColorImpression, totalNumberBWImpressions,
                        totalNumberOfColorImpressions, ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule,
                        currencySymbol, language);

                    ProcessPotentialColorCharacteristic(rule, colorValue, ref ruleSpecificErrorList,
                        ref numberOfCharacteristicsFoundInRule, statement, language);
                    // The side and n-up checks use per-copy impressions, not totals. A 1-page job
                    // printed 5 times therefore skips the side check.
                    ProcessPotentialSideCharacteristic(rule, jobInfo.SideValue, (jobInfo.NumberOfBWImpressions + jobInfo.NumberOfColorImpressions),
                        ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);
                }
                ProcessPotentialNUpCharacteristic(rule, GetNUpValue(jobInfo.NUpValue), (jobInfo.NumberOfBWImpressions + jobInfo.NumberOfColorImpressions),
                        ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);

                Process_All_PotentialTimeCharacteristics(rule, jobInfo.SubmissionDateTime,
                    ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);
                Process_All_PotentialDocumentTypeCharacteristics(rule, jobInfo.DocumentName,
                    ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);
                Process_All_PotentialJobTypeCharacteristics(rule, jobInfo.JobType,
                    ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);
                Process_All_PotentialCustomerGroupCharacteristics(rule, jobInfo.NetworkUserName,
                    ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, ruleType, language);
                ProcessPotentialQuotaTotalImpressionsCharacteristic(rule, jobInfo.NetworkUserName,
                    totalNumberBWImpressions, totalNumberOfColorImpressions, ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, language);
                ProcessPotentialQuotaColorImpressionsCharacteristic(rule, jobInfo.NetworkUserName,
                    totalNumberBWImpressions, totalNumberOfColorImpressions, ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, language);
                ProcessPotentialQuotaPriceCharacteristic(rule, jobInfo.NetworkUserName, totalNumberBWImpressions, totalNumberOfColorImpressions,
                    pricePerBWImpression, pricePerColorImpression, ref ruleSpecificErrorList, ref numberOfCharacteristicsFoundInRule, language);

                if (ruleSpecificErrorList.Count > 0)
                {
                    if ( rule.MatchCriteria == MatchCriteria.Any )
                    {
                        if ( ruleSpecificErrorList.Count > 0 )
                        {
                            isRuleTriggered = true;
                        }
                    }
                    else // MatchCriteria == MatchCriteria.MatchAll 
                    {
                        // MatchAll relies on every enabled characteristic adding at most one
                        // message. The customer-group check can add a message without counting a
                        // characteristic, and the side and n-up checks count without being able to
                        // fail below 2 impressions. Either case breaks the equality.
                        if (ruleSpecificErrorList.Count == numberOfCharacteristicsFoundInRule)
                        {
                            isRuleTriggered = true;
                        }
                    }
                }

                if (isRuleTriggered)
                {
                    if (rule.MessageFormat == MessageFormat.Custom_Followed_By_Dynamic || rule.MessageFormat == MessageFormat.Custom_Only)
                    {
                        errorList.Add(rule.GetLocalizedCustomMessage(language));
                    }

                    // Blank entries act as separators between rule blocks. A separator is only
                    // added when errorList already holds something, so the list never starts with
                    // a blank line.
                    if (rule.MessageFormat != MessageFormat.Custom_Only)
                    {
                        // Add separator between this rules according to specific rule messages.
                        if (errorList.Count > 0)
                        {
                            errorList.Add(string.Empty);
                        }

                        // Insert explanation message at the beginning of a rules messages.
                        if (rule.MatchCriteria == RulesEngineConstants.MatchCriteria.Any)
                        {
						    if (ruleType == RulesEngineConstants.RuleBehavior.Reject)
						    {
							    if (recPrinterEnabled)
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_CONTINUE6", language));
							    }
							    else
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_CONTINUE3", language));
							    }
						    }
						    else if (ruleType == RulesEngineConstants.RuleBehavior.Confirm)
						    {
							    if (recPrinterEnabled)
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID6", language));
							    }
							    else
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID7", language));
							    }
						    }
						    else
						    {
							    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID7", language));
						    }
                        }
                        else // RuleMatchCriteria.MatchAll
                        {
                            if (ruleType == RulesEngineConstants.RuleBehavior.Reject)
                            {
							    if (recPrinterEnabled)
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_CONTINUE5", language));
							    }
							    else
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_CONTINUE4", language));
							    }
                            }
                            else if (ruleType == RulesEngineConstants.RuleBehavior.Confirm)
                            {
							    if (recPrinterEnabled)
							    {
								    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID5", language));
							    }
							    else
							    {
                                    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID8", language));
							    }
                            }
                            else
                            {
							    errorList.Add(GetLabel("LBL_SDE_IN_ORDER_AVOID8", language));
                            }
                        }

                        // Add all of rule specific messages into policy message list.                    
                        errorList.AddRange(ruleSpecificErrorList);
                    }

                    if (rule.MessageFormat == MessageFormat.Dynamic_Followed_By_Custom)
                    {
                        if (errorList.Count > 0)
                        {
                            errorList.Add(string.Empty);
                        }

                        errorList.Add(rule.GetLocalizedCustomMessage(language));
                    }

                    // At the end of policy message list, each rule message should be seperated by a blank line.
                    if (rule.MessageFormat == MessageFormat.Custom_Followed_By_Dynamic || rule.MessageFormat == MessageFormat.Dynamic_Only)
                    {
                        if (errorList.Count > 0)
                        {
                            errorList.Add(string.Empty);
                        }
                    }
                }
            }

            return isRuleTriggered;
        } // ProcessRule

        #region Get Customer Group

        public StringCollection GetCustomerGroupCustomerIds(String customerGroupId)
        {
            CustomerGroup customerGroup = null;

            if (AcquireReaderLock())
            {
                try
                {
                    customerGroup = m_CustomerGroupManager.GetCustomerGroup(customerGroupId);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetCustomerGroupCustomerIds exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_35);
                }
                ReleaseReaderLock();
            }

            // Throws NullReferenceException when the group is not found, or when the lock timed
            // out.
            return customerGroup.GetCustomerIds();
        }

        #endregion Get Customer Group

        #region Get Print Control Rule CustomerGroup

        public StringCollection GetPrintControlRuleCustomerGroupIds(String ruleId)
        {
            StringCollection customerGroupIds = new StringCollection();

            if (AcquireReaderLock())
            {
                try
                {
                    PrintControlRule printControlRule = m_PrintControlRuleManager.GetPrintControlRule(ruleId);
    
                    if (printControlRule != null)
                    {
                        CustomerGroup[] customerGroups = printControlRule.GetCustomerGroups();
                        foreach (CustomerGroup customerGroup in customerGroups)
                        {
                            customerGroupIds.Add(customerGroup.Id);
                        }
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetPrintControlRuleCustomerGroupIds exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_36);
                }
                ReleaseReaderLock();
            }

            return customerGroupIds;
        }

        public Boolean GetPrintControlRuleGetCustomerGroupCharacteristicEnabled(String ruleId, ref CustomerGroupValue customerGroupCriteria)
        {
            Boolean enabled = false;

            if (AcquireReaderLock())
            {
                try
                {
                    PrintControlRule printControlRule = m_PrintControlRuleManager.GetPrintControlRule(ruleId);
                    if (printControlRule != null)
                    {
                        enabled = printControlRule.GetCustomerGroupCharacteristicEnabled(ref customerGroupCriteria);
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetPrintControlRuleGetCustomerGroupCharacteristicEnabled exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_37);
                }
                ReleaseReaderLock();
            }

            return enabled;
        }

        public IxteLor.PrintQuotas.UserPrintQuotaInfo GetUserPrintQuotaInfo(String userId)
        {
            IxteLor.PrintQuotas.UserPrintQuotaInfo userQuotaInfo = null;

            if (AcquireReaderLock())
            {
                try
                {
                    userQuotaInfo = m_QuotaManager.GetUserPrintQuotaInfo(userId);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.GetUserPrintQuotaInfo exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_41);
                }
                ReleaseReaderLock();
            }

            return userQuotaInfo;
        }

		/// <summary>
		/// Takes the writer lock because it changes quota usage. Usage is only recorded when the
		/// printer's policy tracks quotas, and the return value reports whether recording happened.
		/// </summary>
		public Boolean ConditionallyUpdateUserPrintQuotaUsage(String userId, int numBwImpressions, int numColorImpressions, PrinterIDInfo printerIdInfo)
        {
            Boolean updateActual = false;

            if (AcquireWriterLock())
            {
                try
                {
					PrinterProperties printerProps = m_PrinterPropertiesManager.GetPrinterProperties(printerIdInfo);
					if (printerProps != null && printerProps.AssociatedPolicy != null)
					{
						if (printerProps.AssociatedPolicy.TrackPrintQuotas)
						{
							Double pricePerBWImpression;
							Double pricePerColorImpression;
							Double price = 0.0;

							// Just ignore any get exceptions and handle, that will just send a 0 down to the quotas manager.
							Boolean isPricing = GetBWAndColorPerImpressionPrices(printerProps, out pricePerBWImpression,
																	out pricePerColorImpression);
							// When pricing is incomplete, usage still records the impressions with
							// a price of 0.
							if ( isPricing ) {
								price = (pricePerBWImpression*numBwImpressions) + (pricePerColorImpression*numColorImpressions);
							}

							m_QuotaManager.UpdateUsage(userId, numBwImpressions, numColorImpressions, price);
							updateActual = true;
						}
					}
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.ConditionallyUpdateUserPrintQuotaUsage exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_42);
                }
                ReleaseWriterLock();
            }

            return updateActual;
        }

        public void AddOrUpdateUserPrintQuotaInfo(IxteLor.PrintQuotas.UserPrintQuotaInfo quotaInfo)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    m_QuotaManager.AddOrUpdateUserPrintQuotaInfo(quotaInfo);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.AddOrUpdateUserPrintQuotaInfo exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_43);
                }
                ReleaseWriterLock();
            }
        }

        public void AddOrUpdateUserPrintQuotaInfo(List<IxteLor.PrintQuotas.UserPrintQuotaInfo> usersQuotaInfo)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    m_QuotaManager.AddOrUpdateUserPrintQuotaInfo(usersQuotaInfo);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.AddOrUpdateUserPrintQuotaInfo exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_44);
                }
                ReleaseWriterLock();
            }
        }

        public void AddOrUpdateUserPrintQuotaInfo(String xmlString)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    m_QuotaManager.AddOrUpdateUserPrintQuotaInfo(xmlString);
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.AddOrUpdateUserPrintQuotaInfo exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_45);
                }
                ReleaseWriterLock();
            }
        }

        public void SetQuotaMode(IxteLor.PrintQuotas.PrintQuotaMode mode)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    m_QuotaManager.Mode= mode;
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.SetQuotaMode exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_46);
                }
                ReleaseWriterLock();
            }
        }

        public void SetQuotaEndDate(DateTime endDate)
        {
            if (AcquireWriterLock())
            {
                try
                {
                    m_QuotaManager.EndDate = endDate;
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("RulesEngine.SetQuotaEndDate exception: " + e,
                        EventLogger.LogLevelEnum.Error, EventLogger.SYREROEventLogEventId.IXTELOR_EXCEPTION_47);
                }
                ReleaseWriterLock();
            }
        }

        /// <summary>
        /// 1 maps to NoNUp and above 1 maps to NUp. Zero or negative maps to Unknown, which
        /// disables the n-up check.
        /// </summary>
        private NUpValue GetNUpValue(int nUpCount)
        {
            NUpValue nUpValue = NUpValue.Unknown;

            if (nUpCount == 1)
            {
                nUpValue = NUpValue.NoNUp;
            }
            else if (nUpCount > 1)
            {
                nUpValue = NUpValue.NUp;
            }
            
            return nUpValue;
        }

        public static IxteLor.PrintQuotas.UserPrintQuotaInfo ConvertToUserPrintQuotaInfo(String quotaXmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops external entities and DTD references from being fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(quotaXmlString); // Not processed through ToString so xml document structure can't be presupposed.
            XPathNodeIterator xmlNodes = xmlDoc.CreateNavigator().Select(IxteLor.PrintQuotas.PrintQuotaInfoXMLTags.userTag);
            // Only the first user element is used. If there is none, the iterator is left
            // unpositioned.
            xmlNodes.MoveNext();

            return new IxteLor.PrintQuotas.UserPrintQuotaInfo(xmlNodes);
        }

        #endregion

        #endregion CUSTOM HELPER ROUTINES

        #region Localization of custom messages:
        // grabs a language specific label into multiple error message lists indexed by language:
        private static void GetLabel
        (
            String lblName,
            List<String> languages,
            ref Dictionary<string, List<string>> errorLists
        )
        {
            foreach (string language in languages)
            {
                // Throws KeyNotFoundException when a language has no entry in errorLists. The null
                // check only covers keys present with null lists.
                List<string> ruleSpecificErrorList = errorLists[language];
                if (ruleSpecificErrorList != null)
                {
                    ruleSpecificErrorList.Add(PCM_Utils.StrResource.GetLabel(lblName, language));
                }
            }
        }

        // grabs a language specific label:
        private static string GetLabel
        (
            String lblName,
            string language
        )
        {
            return PCM_Utils.StrResource.GetLabel(lblName, language);
        }
        #endregion
    }
}
