using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using IxteLor.PrintQuotas;

namespace IxteLor
{
    namespace PrintQuotas
    {
        /// <summary>
        /// Plain holder for quota mode and end date; the end date defaults to DateTime.MaxValue,
        /// meaning no expiry.
        /// </summary>
        public class PrintQuotaSettings
        {
            #region Constants
            private PrintQuotaMode m_Mode;
            private DateTime m_QuotasEndDate = DateTime.MaxValue;
            #endregion Constants

            #region Constructors
            public PrintQuotaSettings()
            {
            }
            #endregion Constructors

            #region Properties
            public DateTime EndDate
            {
                get { return m_QuotasEndDate; }
                set { m_QuotasEndDate = value; }
            }
            public PrintQuotaMode Mode
            {
                get { return m_Mode; }
                set { m_Mode = value; }
            }
            #endregion Properties
        }
    
        /// <summary>
        /// Keeps per-user quota data as an XML document in memory and, when a cache path is set,
        /// mirrors each change to that file.
        /// </summary>
        public class PrintQuotaInfoManager
        {
            #region Constants
            private XmlDocument m_quotaDoc = null;
            private PrintQuotaMode m_quotaMode = PrintQuotaMode.NONE;
            /// <summary>
            /// Overwritten by InitializeEndDate in every constructor path, which falls back to
            /// DateTime.MinValue when the document has no end date.
            /// </summary>
            private DateTime m_endDate = DateTime.MaxValue;

            /// <summary>
            /// Mode is accepted only if its integer value indexes into this array, so new enum
            /// values need a name added here.
            /// </summary>
            private static readonly string[] PRINT_QUOTA_MODE_NAMES = { "NONE", "USER" }; //PrintQuotaMode has enumeration PrintQuotaMode
            string m_QuotasCacheFilePath = string.Empty;
            #endregion Constants

            #region Functions
            public PrintQuotaInfoManager()
                : this(PrintQuotaMode.NONE)
            {
            }
            /// <summary>
            /// Starts from an empty quota document with an empty properties node and no user
            /// entries. No cache file is used.
            /// </summary>
            public PrintQuotaInfoManager(PrintQuotaMode mode)
            {
                String quotaXml = "<" + PrintQuotaInfoXMLTags.rootTag + ">\n\t<" +
                                                PrintQuotaInfoXMLTags.propertiesTag + "/>\n\t<" +
                                                PrintQuotaInfoXMLTags.usersQuotasTag + ">\n\t</" +
                                                PrintQuotaInfoXMLTags.usersQuotasTag + ">\n</" +
                                                PrintQuotaInfoXMLTags.rootTag + ">\n";
                this.m_quotaDoc = new XmlDocument();
                this.m_quotaDoc.LoadXml(quotaXml);

                this.m_quotaMode = mode;

                // The skeleton has no end-date attribute, so the end date becomes
                // DateTime.MinValue here, and IsPrintQuotasExpired reports expired.
                InitializeEndDate(this.m_quotaDoc);
            }

            /// <summary>
            /// Tries the supplied XML first, then the cache file, then an empty skeleton. Mode is
            /// set last, so cache loading below sees the default NONE mode when choosing its log
            /// level.
            /// </summary>
            public PrintQuotaInfoManager(string quotaXml, string cacheFilePath, PrintQuotaMode mode)
            {
                this.m_QuotasCacheFilePath = cacheFilePath;

                if (!this.SetQuotaDataAndUpdateCache(quotaXml, cacheFilePath))
                {
                    if (!this.LoadQuotasFromCache())
                    {
                        String memoryQuotaXml = "<" + PrintQuotaInfoXMLTags.rootTag + ">\n\t<" +
                                                PrintQuotaInfoXMLTags.propertiesTag + "/>\n\t<" +
                                                PrintQuotaInfoXMLTags.usersQuotasTag + ">\n\t</" +
                                                PrintQuotaInfoXMLTags.usersQuotasTag + ">\n</" +
                                                PrintQuotaInfoXMLTags.rootTag + ">\n";

                        this.m_quotaDoc = new XmlDocument();
                        this.m_quotaDoc.LoadXml(memoryQuotaXml);

                        InitializeEndDate(this.m_quotaDoc);
                    }
                }

                this.m_quotaMode = mode;
            }

            /// <summary>
            /// Reads the end-date attribute from the properties node using en-US date parsing. A
            /// missing, empty or unparsable value leaves DateTime.MinValue.
            /// </summary>
            private void InitializeEndDate(XmlDocument quotaDoc)
            {
                DateTime endDate = DateTime.MinValue;
                XPathNodeIterator quotasPropertiesNode = GetQuotasPropertiesNode(quotaDoc);

                if (quotasPropertiesNode != null)
                {
                    try
                    {
                        string attributeValue = quotasPropertiesNode.Current.GetAttribute(PrintQuotaInfoXMLTags.EndDateAttribute, String.Empty);

                        if (!String.IsNullOrEmpty(attributeValue))
                        {
                            // A fixed culture keeps parsing independent of the machine's regional
                            // settings, matching the en-US format used when writing.
                            endDate = Convert.ToDateTime(attributeValue, new System.Globalization.CultureInfo("en-US"));
                        }
                    }
                    catch (Exception e)
                    {
                        EventLogger.getInstance().WriteEntry("Print Quotas xml contains invalid end date info! " + e,
                                                            EventLogger.LogLevelEnum.ERROR, EventLogger.SYREROEventLogEventId.QUOTAS_END_DATE_PROPERTY_CORRUPTED);
                    }
                }

                this.m_endDate = endDate;
            }

            #region Properties

            /// <summary>
            /// Setting the end date updates or creates the attribute on the properties node and
            /// rewrites the cache file if a path is set.
            /// </summary>
            public DateTime EndDate
            {
                get { return this.m_endDate; }
                set
                {
                    this.m_endDate = value;
                    XPathNodeIterator quotasPropertiesNode = GetQuotasPropertiesNode(this.m_quotaDoc);

                    if (quotasPropertiesNode != null)
                    {
                        try
                        {
                            XPathNavigator nav = quotasPropertiesNode.Current;

                            // MoveToAttribute leaves the navigator on the element when the
                            // attribute is absent, so the attribute is created on the element
                            // instead.
                            if (nav.MoveToAttribute(PrintQuotaInfoXMLTags.EndDateAttribute, String.Empty))
                            {
                                nav.SetValue(
                                    string.Format(value.ToString(PCConstants.TWENTY_FOUR_HOUR_TIME_FORMAT,
                                        new CultureInfo("en-US"))));
                            }
                            else
                            {
                                nav.CreateAttribute(null, PrintQuotaInfoXMLTags.EndDateAttribute, String.Empty, string.Format(value.ToString(PCConstants.TWENTY_FOUR_HOUR_TIME_FORMAT,
                                    new CultureInfo("en-US"))));
                            }
                        }
                        catch (Exception ePriceModified)
                        {
                            EventLogger.getInstance().WriteEntry("Error occurred while updating end date info! " + ePriceModified,
                                                                EventLogger.LogLevelEnum.ERROR, EventLogger.SYREROEventLogEventId.ERROR_UPDATING_QUOTA_PROPERTY);
                        }
                    }

                    if (!string.IsNullOrEmpty(this.m_QuotasCacheFilePath))
                    {
                        RulesEngine.ConvertFromXmlStringToXmlFile(this.m_quotaDoc.OuterXml, this.m_QuotasCacheFilePath);
                    }
                }
            }
            public PrintQuotaMode Mode
            {
                get { return m_quotaMode; }
                set
                {
                    // Rejects values outside 0 up to the mode-name count minus one, e.g. with two
                    // names only 0 and 1 pass.
                    if ((int)value >= (int)PrintQuotaMode.NONE &&
                        (int)value < PRINT_QUOTA_MODE_NAMES.Length) //the values for print quotamode start at 0
                    {
                        this.m_quotaMode = value;
                    }
                    else
                    {
                        throw new ApplicationException("Unsupported PrintQuotaMode encountered in PrintQuotaInfoManager.Mode");
                    }
                }
            }
            #endregion

            /// <summary>
            /// Cheap shape check only: the text must start with "&lt;" plus the root tag and end
            /// with the root tag plus "&gt;". It is case-sensitive and does not check that the XML
            /// is well formed.
            /// </summary>
            static private bool ValidateQuotas(string xmlAsString)
            {
                bool retStatus = false;
                if (!string.IsNullOrEmpty(xmlAsString))
                {
                    string xmlLowered = xmlAsString;
                    if (xmlLowered.StartsWith((PrintQuotaInfoXMLTags.leftAngle + PrintQuotaInfoXMLTags.rootTag)))//case match
                    {
                        if (xmlLowered.EndsWith((PrintQuotaInfoXMLTags.rootTag + PrintQuotaInfoXMLTags.rightAngle)))//case match
                        {
                            retStatus = true;
                        }
                    }
                }
                return retStatus;
            }

            /// <summary>
            /// On a passing shape check, replaces the in-memory document and rewrites the cache.
            /// Malformed XML that passes the check makes LoadXml throw before anything is replaced.
            /// </summary>
            public bool SetQuotaDataAndUpdateCache(string quotaXml, string cacheFilePath)
            {
                bool retStatus = false;
                if (PrintQuotaInfoManager.ValidateQuotas(quotaXml))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external entities and DTDs are not fetched while loading.
                    doc.XmlResolver = null;
                    doc.LoadXml(quotaXml);

                    //on success validating the quotaXml, set this to the in-memory quotaDoc.
                    this.m_quotaDoc = doc;

                    InitializeEndDate(this.m_quotaDoc);

                    retStatus = true;

                    //update the cache.
                    if (!string.IsNullOrEmpty(cacheFilePath))
                    {
                        // The old cache is deleted before writing so that no stale content is left
                        // if the new file is shorter.
                        RulesEngine.FileDelete_ExceptionsHandled(cacheFilePath);
                        RulesEngine.ConvertFromXmlStringToXmlFile(quotaXml, cacheFilePath);
                    }
                }

                return retStatus;
            }

            /// <summary>
            /// Loads the cache file into memory if it exists. Returns false for no path, a missing
            /// file, or any load error. A missing file is logged as info in NONE mode and as a
            /// warning otherwise.
            /// </summary>
            private bool LoadQuotasFromCache()
            {
                bool retStatus = false;
                //read from file
                try
                {
                    if (!string.IsNullOrEmpty(this.m_QuotasCacheFilePath))
                    {
                        if (System.IO.File.Exists(this.m_QuotasCacheFilePath))
                        {
                            // The document is replaced before Load. If Load throws, the in-memory
                            // document is a new empty one, and the caller then falls back to the
                            // skeleton.
                            this.m_quotaDoc = new XmlDocument();
                            this.m_quotaDoc.XmlResolver = null;
                            this.m_quotaDoc.Load(this.m_QuotasCacheFilePath);
                            InitializeEndDate(this.m_quotaDoc);
                            retStatus = true;
                        }
                        else
                        {
                            if (this.m_quotaMode == PrintQuotaMode.NONE)
                            {
                                EventLogger.getInstance().WriteEntry(
                                    "Print Quota File not found.",
                                        EventLogger.LogLevelEnum.INFO, EventLogger.SYREROEventLogEventId.QUOTAS_CACHE_FILE_NOT_FOUND_PRINT_QUOTA_MODE_NONE);
                            }
                            else
                            {
                                EventLogger.getInstance().WriteEntry(
                                   "Print Quota File not found.",
                                       EventLogger.LogLevelEnum.WARN, EventLogger.SYREROEventLogEventId.QUOTAS_CACHE_FILE_NOT_FOUND);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    EventLogger.getInstance().WriteEntry(
                        "Print Quota File not loaded.",
                            EventLogger.LogLevelEnum.ERROR, EventLogger.SYREROEventLogEventId.QUOTAS_CACHE_FILE_LOAD_ERROR);
                }
                return retStatus;
            }

            #region quotadoc interaction funcs
            static private XPathNodeIterator GetThisUserPrintQuotaInfoNode(XmlDocument document, string idString)
            {
                return GetThisPrintQuotaInfoNode(document, PrintQuotaInfoXMLTags.userTag, idString);
            }

            static private XPathNodeIterator GetUserQuotasNode(XmlDocument document)
            {
                return GetQuotasNode(document, PrintQuotaInfoXMLTags.usersQuotasTag);
            }

            /// <summary>
            /// Returns the iterator positioned on the single root node. It throws if the root is
            /// absent or repeated, and returns null only for a null document.
            /// </summary>
            static private XPathNodeIterator GetQuotasRootNode(XmlDocument document)
            {
                XPathNodeIterator xNavIter = null;

                if (document != null)
                {
                    XPathNavigator xNav = document.CreateNavigator();
                    string xqueryString = PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.rootTag;
                    xNavIter = xNav.Select(xqueryString);

                    if (xNavIter.Count == 0)
                    {
                        throw new ApplicationException("No quotas root node found!");
                    }
                    else if (xNavIter.Count > 1)
                    {
                        throw new ApplicationException("More than 1 quotas root node found!");
                    }
                    else
                    {
                        xNavIter.MoveNext();
                    }
                }

                return xNavIter;
            }

            /// <summary>
            /// Returns the properties node, first adding an empty one under the root if it is
            /// missing. It throws if it still cannot be found.
            /// </summary>
            static private XPathNodeIterator GetQuotasPropertiesNode(XmlDocument document)
            {
                XPathNodeIterator xNavIter = GetQuotasNode(document, PrintQuotaInfoXMLTags.propertiesTag);

                if (xNavIter == null)
                {
                    xNavIter = GetQuotasRootNode(document);//add node under root node

                    if (xNavIter != null)
                    {
                        xNavIter.Current.AppendChildElement(null, PrintQuotaInfoXMLTags.propertiesTag, String.Empty, null);//empty props tag
                    }
                }

                // The query is run again after appending so the returned iterator is positioned on
                // the new node.
                xNavIter = GetQuotasNode(document, PrintQuotaInfoXMLTags.propertiesTag);

                if (xNavIter == null)
                {
                    throw new Exception("Unable to create print quotas properties node!");
                }

                return xNavIter;
            }

            /// <summary>
            /// Selects the single child of the root with the given tag. Zero matches log a warning
            /// and return null; more than one throws.
            /// </summary>
            static private XPathNodeIterator GetQuotasNode(XmlDocument document, string quotaTypeTage)
            {
                XPathNodeIterator xNavIter = null;

                if (document != null)
                {
                    XPathNavigator xNav = document.CreateNavigator();
                    string xqueryString = PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.rootTag +
                                          PrintQuotaInfoXMLTags.xPathSeparator + quotaTypeTage;
                    xNavIter = xNav.Select(xqueryString);

                    if (xNavIter.Count == 0)
                    {
                        EventLogger.getInstance().WriteEntry("No quotas node found with tag " +
                                                              quotaTypeTage + " !",
                                                              EventLogger.LogLevelEnum.WARN, EventLogger.SYREROEventLogEventId.QUOTAS_NODE_NOT_FOUND);
                        xNavIter = null;
                    }
                    else if (xNavIter.Count > 1)
                    {
                        throw new ApplicationException("More than 1 node found with tag " +
                                                        quotaTypeTage + " !");
                    }
                    else
                    {
                        xNavIter.MoveNext();
                    }
                }

                return xNavIter;
            }

            /// <summary>
            /// Finds the single user entry whose user-name attribute equals the id. The match is
            /// exact, so callers must pass ids in the case stored.
            /// </summary>
            static private XPathNodeIterator GetThisPrintQuotaInfoNode(XmlDocument document, string quotaTypeTage, string idString)
            {
                XPathNodeIterator retXPathNodeIterator = null;

                if (document != null)
                {
                    XPathNavigator xNav = document.CreateNavigator();

                    string xqueryString = PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.rootTag + PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.usersQuotasTag + PrintQuotaInfoXMLTags.xPathSeparator + quotaTypeTage;//Print Quota Info is a user print quota so far.

                    string finalXPath = xqueryString + RulesEngine.GetXPathAttributeLookupString(PrintQuotaInfoXMLTags.userNameAttribute, idString);

                    retXPathNodeIterator = xNav.Select(finalXPath);

                    if (retXPathNodeIterator.Count == 0)
                    {
                        EventLogger.getInstance().WriteEntry("No print quota node with this unique ID found!",
                                                              EventLogger.LogLevelEnum.WARN, EventLogger.SYREROEventLogEventId.PRINT_QUOTA_INFO_NODE_NOT_FOUND);
                        retXPathNodeIterator = null;
                    }
                    else if (retXPathNodeIterator.Count > 1)
                    {
                        throw new ApplicationException("More than 1 print quota node with the same unique ID encountered!");
                    }
                    else
                    {
                        retXPathNodeIterator.MoveNext();
                    }
                }

                return retXPathNodeIterator;
            }
            //providing document is the responsibility of the caller
            #endregion

            static private void SetUserQuotaAttribute(XPathNavigator nav, string attributeName, string value)
            {
                if (nav.MoveToAttribute(attributeName, string.Empty))
                {
                    nav.SetValue(value);
                    nav.MoveToParent();
                }
                else
                {
                    nav.CreateAttribute(null, attributeName, string.Empty, value);
                }
            }

            public void AddOrUpdateUserPrintQuotaInfo(UserPrintQuotaInfo quotaInfo)
            {
                // The id is used as given here, unlike GetUserPrintQuotaInfo, which lower-cases it
                // first.
                XPathNodeIterator thisUserQuotaNode = GetThisUserPrintQuotaInfoNode(this.m_quotaDoc, quotaInfo.ID);

                //if it does not exist add new quota info
                if (thisUserQuotaNode == null)
                {
                    #region add quota entry
                    string message = string.Format("PrintQuotaInfoManager.AddOrUpdateUserPrintQuotaInfo(): Add PrintQuota Info for user:{0}", quotaInfo.ID);
                    EventLogger.getInstance().WriteEntry(message, EventLogger.LogLevelEnum.DEBUG,
                                                            EventLogger.SYREROEventLogEventId.PQ_ADDED_PRINT_QUOTA_INFO_FOR_USER);

                    XPathNodeIterator userQuotasNode = GetUserQuotasNode(this.m_quotaDoc);

                    if (userQuotasNode != null)
                    {
                        // A new entry is appended as the node string built by the quota info. If
                        // the users node is missing, the entry is dropped without error.
                        userQuotasNode.Current.AppendChild(quotaInfo.GetXmlNodeString());
                    }
                    #endregion
                }
                else
                {
                    #region update quota entry
                    string message = string.Format("PrintQuotaInfoManager.AddOrUpdateUserPrintQuotaInfo(): Update PrintQuota Info for user:{0}", quotaInfo.ID);
                    EventLogger.getInstance().WriteEntry(message, EventLogger.LogLevelEnum.DEBUG,
                                                            EventLogger.SYREROEventLogEventId.PQ_UPDATED_PRINT_QUOTA_INFO_FOR_USER);

                    //UPDATE THE QUOTA ATTRIBUTES == TOTAL ALLOCATION, COLOR ALLOCATION, TOTAL USED, COLOR USED
                    XPathNavigator nav = thisUserQuotaNode.Current;

                    //total allocated
                    // If an attribute is missing, it is created on the user element.
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.TotalAllocatedAttribute, quotaInfo.TotalImpressionQuotaAllocation.ToString());

                    //color allocated
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.ColorAllocatedAttribute, quotaInfo.ColorImpressionQuotaAllocation.ToString());

                    //total available
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.TotalAvailableAttribute, quotaInfo.TotalImpressionQuotaAvailable.ToString());

                    //color available
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.ColorAvailableAttribute, quotaInfo.ColorImpressionQuotaAvailable.ToString());

                    //total used
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.TotalUsedAttribute, quotaInfo.TotalImpressionQuotaUsage.ToString());

                    //color used
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.ColorUsedAttribute, quotaInfo.ColorImpressionQuotaUsage.ToString());

                    //price available
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.PriceAvailableAttribute, quotaInfo.PriceQuotaAvailable.ToString(CultureInfo.InvariantCulture));

                    //price allocated
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.PriceAllocatedAttribute, quotaInfo.PriceQuotaAllocation.ToString(CultureInfo.InvariantCulture));

                    //price used
                    SetUserQuotaAttribute(nav, PrintQuotaInfoXMLTags.PriceUsedAttribute, quotaInfo.PriceQuotaUsage.ToString(CultureInfo.InvariantCulture));
                    #endregion
                }

                // Every add or update rewrites the whole cache file, so batch overloads write once
                // per user.
                if (!string.IsNullOrEmpty(this.m_QuotasCacheFilePath))
                {
                    RulesEngine.ConvertFromXmlStringToXmlFile(this.m_quotaDoc.OuterXml, this.m_QuotasCacheFilePath);
                }
            }


            public void AddOrUpdateUserPrintQuotaInfo(List<UserPrintQuotaInfo> usersQuotaInfo)
            {
                foreach (UserPrintQuotaInfo theInfo in usersQuotaInfo)
                {
                    this.AddOrUpdateUserPrintQuotaInfo(theInfo);
                }
            }

            /// <summary>
            /// Loads each user element from a full quota document string and merges it into the
            /// in-memory document. Malformed XML throws from LoadXml.
            /// </summary>
            public void AddOrUpdateUserPrintQuotaInfo(string xmlString)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(xmlString);

                XPathNavigator xNav = doc.CreateNavigator();

                //select user elements
                string xqueryString = PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.rootTag + PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.usersQuotasTag + PrintQuotaInfoXMLTags.xPathSeparator + PrintQuotaInfoXMLTags.userTag;

                XPathNodeIterator upqNodes = xNav.Select(xqueryString);

                // The loop runs by Count and advances manually, so each pass reads the next user
                // node.
                for (int i = 0; i < upqNodes.Count; i++)
                {
                    upqNodes.MoveNext();
                    UserPrintQuotaInfo newUPQI = new UserPrintQuotaInfo(upqNodes);
                    AddOrUpdateUserPrintQuotaInfo(newUPQI);
                }
            }

            /// <summary>
            /// Lower-cases the id before the lookup, so stored entries must use lower-case user
            /// names to be found. Returns null when absent.
            /// </summary>
            public UserPrintQuotaInfo GetUserPrintQuotaInfo(string userId)
            {
                UserPrintQuotaInfo retPrintQuotaInfo = null;
                // A null userId throws here.
                userId = userId.ToLower();

                XPathNodeIterator quotaInfoNode = GetThisUserPrintQuotaInfoNode(this.m_quotaDoc, userId);

                if (quotaInfoNode != null)
                {
                    retPrintQuotaInfo = new UserPrintQuotaInfo(quotaInfoNode);
                }

                return retPrintQuotaInfo; //will be null if not found
            }

            internal bool DoesUserPrintQuotaInfoExist(string userId)
            {
                return (GetThisUserPrintQuotaInfoNode(this.m_quotaDoc, userId) != null);
            }

            public string GetXmlAsStringFromMemory()
            {
                if (this.m_quotaDoc != null)
                {
                    XPathNavigator nav = this.m_quotaDoc.CreateNavigator();
                    return nav.OuterXml;
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// Applies usage to an existing record and writes it back. Users without a record are
            /// only logged.
            /// </summary>
            public void UpdateUsage(string userId, int monoImpressions, int colorImpressions, double price)
            {
                //get the record - set user attributes+save+ write back to file
                UserPrintQuotaInfo updateQuotaRecord = GetUserPrintQuotaInfo(userId);

                if (updateQuotaRecord != null)
                {
                    updateQuotaRecord.UpdateUsage(monoImpressions, colorImpressions, price);
                    AddOrUpdateUserPrintQuotaInfo(updateQuotaRecord);
                }
                else
                {
                    EventLogger.getInstance().WriteEntry("UpdateUsage: usage could not be updated for user: " + userId + ". No quota info present for this user.",
                                                        EventLogger.LogLevelEnum.WARN, EventLogger.SYREROEventLogEventId.ERROR_UPDATING_QUOTAS);
                }
            }

            /// <summary>
            /// Compares the stored end date with the current UTC time. A missing end date is
            /// MinValue and so reads as expired.
            /// </summary>
            public bool IsPrintQuotasExpired()
            {
                bool retVal = false;

                try
                {
                    if (this.EndDate < DateTime.UtcNow)
                    {
                        retVal = true;
                    }
                }
                catch (Exception e)
                {
                    EventLogger.getInstance().WriteEntry("Print Quotas xml contains an invalid PrintQuotasProperties node! " + e,
                                        EventLogger.LogLevelEnum.ERROR, EventLogger.SYREROEventLogEventId.QUOTAS_PROPERTIES_NODE_CORRUPTED);
                }
                return retVal;
            }
            #endregion
        }
    }

}
