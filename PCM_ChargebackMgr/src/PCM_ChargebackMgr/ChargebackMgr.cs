using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using PrintClientMessenger;
using PriteNia;
using System.Diagnostics.Contracts;

namespace PCM_ChargebackMgr
{
    /// <summary>
    /// One chargeback code for a user as read from the cache. codeFieldList has ten fixed slots,
    /// and only the first codeFieldCnt are filled.
    /// </summary>
    public class ChargebackCodeInfo
    {
        public int codeFieldCnt;
        public string[] codeFieldList;
        public string codeDescript;
        public string codePIN;
        public string codeName;

        public ChargebackCodeInfo()
        {
            codeFieldList = new string[10];
        }
    }

    /// <summary>
    /// The user's account definition. Ten field entries are created up front so the reader can
    /// assign by index. Entries past fieldCnt keep whatever they last held.
    /// </summary>
    public class ChargebackAccountInfo
    {
        public string name;
        public bool adHoc;
        public string chargebackSeparator;
        public int fieldCnt;
        public ChargebackFieldInfo[] chargebackFieldList;

        public ChargebackAccountInfo()
        {
            chargebackFieldList = new ChargebackFieldInfo[10];
            for (int cnt = 0; cnt < 10; cnt++)
            {
                chargebackFieldList[cnt] = new ChargebackFieldInfo();
            }
        }
    }

    public class ChargebackFieldInfo
    {
        public string name;
        public string translatedName;
        public int maxLength;
        public string regEx;
    }

    public class ChargebackMgr
    {
        #region Constant Definition
        
        private const string chargebackEntryNameTag = "ChargebackEntryName";

        private static readonly string DEFAULT_CHARGEBACK_SEPARATOR = "/";
        private static readonly bool DEFAULT_IS_ADHOC = false;
        private static readonly string xPathSeparator = "/";
        private static readonly string chargebackListTag = "ChargebackCodeList";
        private static readonly string chargebackCodeTag = "ChargebackCode";
        private static readonly string chargebackAccountTag = "ChargebackAccount";
        private static readonly string chargebackFieldTag = "ChargebackField";
        private static readonly string nameTag = "Name";
        private static readonly string adHocTag = "AdHoc";
        private static readonly string chargebackSeparatorTag = "ChargebackSeparator";
        private static readonly string userTag = "User";
        private static readonly string translatedNameTag = "TranslatedName";
        private static readonly string maxLengthTag = "MaxLength";
        private static readonly string regexTag = "RegEx";
        private static readonly string descriptionTag = "Description";
        private static readonly string chargebackPINTag = "ChargebackPIN";
        private static readonly string chargebackCodeLastTag = "LastSelectedChargebackCode";
        private static readonly string usernameAttribute = "Username";
        private static readonly string AccountingUserNameAttribute = "AccountingUserName";
        private static readonly string xPathBeginPredicateForAttribute = "[@";
        private static readonly string xPathAssignPredicate = "=\"";
        private static readonly string xPathEndPredicate = "\"]";
        #endregion

        /// <summary>
        /// The lock is static, so all instances in the process serialize on the same cache file. It
        /// has no effect on other processes.
        /// </summary>
        private static object m_ChargebackLock = new object();

        private XPathDocument m_doc;
        private XmlDocument m_docWrite;
        private string cacheFileFQ = "";
        private string m_xdmURL = string.Empty;
        private string m_shortLang = string.Empty;

        // Current chargeback codes...
        private List<ChargebackCodeInfo> chargebackCodeList;
        private ChargebackAccountInfo chargebackAccountInfo;
        //Methods that use XML
        private XmlWriter m_writer;
        private StringBuilder m_stringBuilder;


        #region Constructor, Deconstructor's, etc.
        /// <summary>
        /// This constructor sets neither cacheFileFQ nor m_xdmURL.
        /// </summary>
        public ChargebackMgr()
        {
            chargebackCodeList = new List<ChargebackCodeInfo>();
            chargebackAccountInfo = new ChargebackAccountInfo();

            chargebackCodeList.Clear();
        }

        /// <summary>
        /// for C++/CLI interop
        /// </summary>
        /// <param name="xdmURL"></param>
        /// <param name="shortLang"></param>
        public ChargebackMgr(string xdmURL, string shortLang)
        {
            m_xdmURL = xdmURL;
            m_shortLang = shortLang;

            chargebackCodeList = new List<ChargebackCodeInfo>();
            chargebackAccountInfo = new ChargebackAccountInfo();

            chargebackCodeList.Clear();

            cacheFileFQ = PCFolderPath.GetChargebackFilePath();
        }

        ~ChargebackMgr()
        {
        }
        #endregion

        #region Chargeback Public Methods

        /// <summary>
        /// LoadCodesIntoMemory
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <param name="acctUserName"></param>
        /// <returns></returns>
        private List<ChargebackCodeInfo> LoadCodesIntoMemory(string userName, string domainName, ref string acctUserName)
        {
            // Returns the chargebackCodeList field. When the file is missing or fails to parse,
            // this is the previous list, which starts empty, and acctUserName is left unchanged.
            try
            {
                string chargebackFileFQ = cacheFileFQ;
                if (File.Exists(chargebackFileFQ))
                {
                    GetChargebackCodes(userName, domainName, chargebackFileFQ, ref acctUserName);
                }
                else
                {
                    m_doc = null;
                }
            }
            catch (System.Exception)
            {
                //xml file seems corrupted or unreadable. Make it nonexisting.
                m_doc = null;
            }

            return chargebackCodeList;
        }

        /// <summary>
        /// GetChargebackData
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <param name="outChargeList"></param>
        /// <param name="outChargeAccountInfo"></param>
        /// <returns></returns>
        public int GetChargebackData(string userName, string domainName,
                        ref List<ChargebackCodeInfo> outChargeList, ref ChargebackAccountInfo outChargeAccountInfo, ref string accountingUserName)
        {
            // Returns 0 on success and 1 when the server returned nothing. On 1, the out lists are
            // left as passed and m_doc is cleared. The server is contacted only when the cache
            // file is missing or unparseable; a readable file is used as it is.
            int retCode = 0;
            // Get the chargebacks loaded
            lock (m_ChargebackLock)
            {
                string chargebackFileFQ = cacheFileFQ;
                if (File.Exists(chargebackFileFQ))
                {
                    if (!IsChargebackXMLReadable(chargebackFileFQ)) // Edge cases suggest that the file can be unreadable while another thread is updating it
                    {
                        // Deleting the unreadable file comes before the fetch because
                        // UpdateCacheNoLock would otherwise Load the same broken content, throw,
                        // and leave the cache unrebuilt.
                        File.Delete(chargebackFileFQ);
                        retCode = GetChargesFromXDMAndSendToChargeMgr();
                    }
                }
                else
                {
                    retCode = GetChargesFromXDMAndSendToChargeMgr();
                }

                if (retCode == 0)
                {
                    outChargeList = LoadCodesIntoMemory(userName, domainName, ref accountingUserName);
                    outChargeAccountInfo = LoadAccountDataIntoMemory(userName, domainName);
                }
                else
                {
                    m_doc = null;
                }
            }
            return retCode;
        }

        /// <summary>
        /// GetChargesFromXDMAndSendToChargeMgr
        /// </summary>
        /// <returns></returns>
        private int GetChargesFromXDMAndSendToChargeMgr()
        {
            int retCode = 0;
            //Invoke PCM web service to retrieve codes
            PCMWebServiceClient pCMWebServiceClient = new PCMWebServiceClient(m_xdmURL);

            string xmlStr = pCMWebServiceClient.GetChargebacksFromXDM("en");
            if (!string.IsNullOrEmpty(xmlStr))
            {
                // UpdateCacheNoLock swallows its own failures, so retCode stays 0 even when
                // writing the cache failed. The reads that follow then see whatever file exists.
                UpdateCacheNoLock(xmlStr);
            }
            else
            {
                retCode = 1;
            }
            return retCode;
        }

        /// <summary>
        /// IsChargebackXMLReadable
        /// </summary>
        /// <param name="chargeback"></param>
        /// <returns></returns>
        private bool IsChargebackXMLReadable(string chargeback)
        {
            // Parses the whole file into m_doc as a side effect, so on success the cached document
            // is already loaded. Returns false on any parse error.
            bool retCode = true;
            XmlReader xmlR = XmlReader.Create(chargeback);
            try
            {
                m_doc = new XPathDocument(xmlR);
            }
            catch (System.Exception)
            {
                retCode = false;
            }
            xmlR.Close();
            return retCode;
        }

        /// <summary>
        /// GetXmlStringFromXDM
        /// </summary>
        /// <returns></returns>
        public string GetXmlStringFromXDM()
        {
            if (m_stringBuilder != null)
            {   
                return m_stringBuilder.ToString();
            }

            return String.Empty;
        }

        #endregion


        #region Helper Methods

        private XmlWriterSettings CreateXmlWriterSettings()
        {
            XmlWriterSettings xwSettings = new XmlWriterSettings();
            xwSettings.CloseOutput = true;
            xwSettings.Indent = true;
            // A writer over a StringBuilder would otherwise emit a declaration naming utf-16,
            // whatever encoding the text is later sent in.
            xwSettings.OmitXmlDeclaration = true;

            return xwSettings;
        }

        private XmlWriter CreateXmlWriterWithStringBuilder()
        {
            return XmlWriter.Create(m_stringBuilder, CreateXmlWriterSettings());
        }

        private XmlWriter CreateXmlWriterWithXmlFile(string xmlFilePath)
        {
            CreateXmlWriterSettings();
            return XmlWriter.Create(xmlFilePath);
        }

        /// <summary>
        /// Building follows the order StartChargebackList, StartUser, StartAccount, account adds,
        /// EndAccount, then each StartChargebackCode to EndChargebackCode, EndUser,
        /// EndChargebackList. Each Start needs its End, or XmlWriter throws. Starting a new list
        /// discards the previous text.
        /// </summary>
        public void StartChargebackList()
        {
            m_stringBuilder = new StringBuilder();
            m_writer = CreateXmlWriterWithStringBuilder();

            m_writer.WriteStartElement(chargebackListTag);
        }

        public void EndChargebackList()
        {
            m_writer.WriteEndElement();
            // Closing flushes the writer. GetXmlStringFromXDM returns complete text only after
            // this call.
            m_writer.Close();
        }

        public void StartUser(string userName, string domainName, string accountingUserName)
        {
            m_writer.WriteStartElement(userTag);
            // This attribute must keep the "domain/user" form that every XPath lookup in this
            // class builds.
            m_writer.WriteAttributeString(usernameAttribute, domainName + "/" + userName);
            m_writer.WriteAttributeString(AccountingUserNameAttribute, accountingUserName);
        }

        public void EndUser()
        {
            m_writer.WriteEndElement();
        }

        public void StartAccount()
        {
            m_writer.WriteStartElement(chargebackAccountTag);
        }

        public void AddAccountName(string name)
        {
            m_writer.WriteElementString(nameTag, name);
        }

        public void AddAccountIsAdHoc(bool adHoc)
        {
            // Written as 1 or 0, which GetIsAdHoc reads back through ValueAsBoolean.
            int adHocInt = adHoc == true ? 1 : 0;

            m_writer.WriteElementString(adHocTag, adHocInt.ToString());
        }

        public void AddChargebackSeparator(string separator)
        {
            m_writer.WriteElementString(chargebackSeparatorTag, separator);
        }

        public void AddAccountChargebackField(string name, string translatedName, int maxLength, string regex)
        {
            m_writer.WriteStartElement(chargebackFieldTag);
            m_writer.WriteElementString(nameTag, name);
            m_writer.WriteElementString(translatedNameTag, translatedName);
            m_writer.WriteElementString(maxLengthTag, maxLength.ToString());
            m_writer.WriteElementString(regexTag, regex);
            m_writer.WriteEndElement();
        }

        public void EndAccount()
        {
            m_writer.WriteEndElement();
        }

        public void StartChargebackCode()
        {
            m_writer.WriteStartElement(chargebackCodeTag);
        }

        public void AddChargebackCodeDescript(string description)
        {
            m_writer.WriteElementString(descriptionTag, description);
        }

        public void AddChargebackEntryName(string name)
        {
            m_writer.WriteElementString(chargebackEntryNameTag, name);
        }

        public void AddChargebackFieldValue(string codeValue)
        {
            // Values share the ChargebackField tag with account field definitions, but here they
            // hold plain text. They are read back by position.
            m_writer.WriteElementString(chargebackFieldTag, codeValue);
        }

        public void AddChargebackPin(string codePIN)
        {
            m_writer.WriteElementString(chargebackPINTag, codePIN);
        }

        public void EndChargebackCode()
        {
            m_writer.WriteEndElement();
        }

        private void ConvertFromXmlStringToXmlFile(string xmlAsString, string xmlFilePath)
        {
            XmlReader xmlR = XmlReader.Create(new StringReader(xmlAsString));
            XmlWriter xmlW = CreateXmlWriterWithXmlFile(xmlFilePath);

            do
            {
                xmlW.WriteNode(xmlR, true);
            }
            while (xmlR.Read());

            xmlR.Close();
            xmlW.Close();
        }

        private void FileDelete_ExceptionsHandled(string filePath)
        {
            try
            {
                File.Delete(filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only loads m_doc and leaves both lists untouched. Unlike GetChargebackData, it takes no
        /// lock.
        /// </summary>
        public void LoadChargebackCodesIntoMemory()
        {
            try
            {
                if (File.Exists(cacheFileFQ))
                {
                    XmlReader xmlR = XmlReader.Create(cacheFileFQ);
                    m_doc = new XPathDocument(xmlR);
                    xmlR.Close();
                }
                else
                {
                    m_doc = null;
                }
            }
            catch (System.Exception)
            {
                //xml file seems corrupted or unreadable. Make it nonexisting.
                m_doc = null;
            }
        }

        /// <summary>
        /// Replaces the current Windows user's User element in the cache file with the User
        /// elements in the given XML. The user comes from Environment, not from any caller's
        /// arguments. The caller must hold m_ChargebackLock. Exceptions are logged and not
        /// rethrown, and m_docWrite is left null.
        /// </summary>
        private void UpdateCacheNoLock(string xmlAsString)
        {
            // PURPOSE : This function updates the chargeback cache file with information from the given 
            //           XML string, for the current user.
            // INPUT   : Chargeback XML strinq
            // RETURNS : Nothing

            try
            {
                // Create a new Xml document for writing, but don't save it to disk just yet
                m_docWrite = new XmlDocument();
                // With no resolver, Load does not fetch external resources referenced by the cache
                // file.
                m_docWrite.XmlResolver = null;

                if (!File.Exists(cacheFileFQ))
                {
                    if (m_docWrite != null)
                    {
                        // Just create a chargeback list highest Node
                        XPathNavigator epNav = m_docWrite.CreateNavigator();
                        // Prefix is required.
                        string sPrefix = epNav.Prefix;
                        string sNamespace = epNav.LookupNamespace(sPrefix);
                        // A fresh document gets a bare ChargebackCodeList root so that
                        // DocumentElement exists for the insertion below.
                        epNav.AppendChildElement(sPrefix, chargebackListTag, epNav.LookupNamespace(epNav.Prefix), "");
                    }
                }
                else
                {
                    //Load it in
                    m_docWrite.Load(cacheFileFQ);
                }

                // Found? Then remove existing chargebacks, and append the new ones for this user
                if (m_docWrite != null)
                {
                    XPathNavigator xpNav = m_docWrite.CreateNavigator();
                    string userName = Environment.UserName;  // Use the PC user's credentials, to mitigate against users who store favorites using with different credentials (favorites, chargebacks ... fix all scenarios!)
                    string domainName = Environment.UserDomainName;

                    // Set the xpNav to the existing user's Chargeback list (if any)
                    if (MoveToUser(ref xpNav, userName, domainName) > 0)
                    {
                        // Removing the whole User element makes a refresh replace that user's
                        // entries instead of duplicating them. Only the first match is removed.
                        xpNav.DeleteSelf();
                    }
                    // Append the new user's chargeback list
                    XPathDocument xd = new XPathDocument(XmlReader.Create(new StringReader(xmlAsString)));  // Get the XPath DOM Tree, containing the chargebacks for this user - convert string to XPathNav
                    XPathNavigator xd_nav = xd.CreateNavigator();

                    // Make sure to focus in right at the Chargeback List so that all Users get added to the Chargeback List, not just the newest one provided by XDM
                    MoveToCodeList(ref xd_nav, userName, domainName); 

                    // Insert all chargeback user data for this user, immediately after firstChild
                    XmlDocumentFragment ipChargebackUserSection = m_docWrite.CreateDocumentFragment();
                    ipChargebackUserSection.InnerXml = xd_nav.InnerXml;
                    XmlNode firstXmlChild = m_docWrite.DocumentElement.FirstChild;
                    // New users go directly after the root's first child. When the root has no
                    // children, FirstChild is null and InsertAfter places them at the start.
                    m_docWrite.DocumentElement.InsertAfter(ipChargebackUserSection, firstXmlChild);

                }

                //Save the file to disk, overwriting whatever was there
                if (File.Exists(cacheFileFQ))
                {
                    // The old file is gone before Save runs. If Save throws, no cache file
                    // remains, and the next GetChargebackData fetches from the server again.
                    File.Delete(cacheFileFQ);
                }

                m_docWrite.Save(cacheFileFQ);
            }
            catch (Exception cbExc)
            {
                m_docWrite = null;
                EventLogger.getInstance().WriteEntry("Exception in ChargebackMgr.UpdateCacheNoLock():  " + cbExc,
                                                     EventLogger.LogLevelEnum.ERROR_CONDITION,
                                                     EventLogger.XPAEventLogEventId.XPA_CHARGEBACK_MGR);
            }
        }

        /// <summary>
        /// UpdateCache
        /// </summary>
        /// <param name="xmlAsString"></param>
        /// <returns></returns>
        public int UpdateCache(string xmlAsString)
        {            
            // Always returns 0. Failures inside are only logged.
            lock (m_ChargebackLock) // Locking the critical code section inside while the file is being written
            {
                UpdateCacheNoLock(xmlAsString);
            }
            return 0;
        }

        /// <summary>
        /// StoreLastSelectedChargeback
        /// </summary>
        /// <param name="xmlAsString"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public int StoreLastSelectedChargeback(string xmlAsString, string userName, string domainName)
        {
            // The path is resolved here as well, so this works on an instance built with the
            // parameterless constructor, which never sets cacheFileFQ.
            cacheFileFQ = PCFolderPath.GetChargebackFilePath();            
            try
            {
                m_docWrite = new XmlDocument();
                m_docWrite.XmlResolver = null;
                if (File.Exists(cacheFileFQ))
                {
                    m_docWrite.Load(cacheFileFQ);
                }

                XPathNavigator xpNav = m_docWrite.CreateNavigator();
                MoveToCodeLastSelected(ref xpNav, userName, domainName);  // Set the pointer to the xpNav

            }
            catch (Exception ex)
            {
                m_docWrite = null;
                EventLogger.getInstance().WriteEntry("Exception in ChargebackMgr.StoreLastSelectedChargeback():  " + ex, 
                                                     EventLogger.LogLevelEnum.ERROR_CONDITION, 
                                                     EventLogger.XPAEventLogEventId.XPA_CHARGEBACK_MGR_STORE);
            }

            return 0;
        }

        /// <summary>
        /// Returns the whole document most recently loaded into m_doc. Every read method overwrites
        /// m_doc, and a failed load clears it, so the result is empty.
        /// </summary>
        public string GetXmlAsStringFromMemory()
        {
            if (m_doc != null)
            {
                XPathNavigator xpNav = m_doc.CreateNavigator();
                return xpNav.OuterXml;
            }

            return string.Empty;
        }

        private ChargebackAccountInfo LoadAccountDataIntoMemory(string userName, string domainName)
        {
            // PURPOSE : This function loads the user's chargeback account data from the chargeback cache file
            // INPUT   : userName, domainName - the user, whose chargeback account data is to be loaded
            // RETURNS : the chargebackAccountInfo member variable

            try
            {
                string chargebackFileFQ = cacheFileFQ;
                if (File.Exists(chargebackFileFQ))
                {
                    GetChargebackAccountInfo(userName, domainName, chargebackFileFQ);
                }
                else
                {
                    m_doc = null;
                }
            }
            catch (System.Exception)
            {
                //xml file seems corrupted or unreadable. Make it nonexisting.
                m_doc = null;
            }

            return chargebackAccountInfo;
        }

        /// <summary>
        /// GetChargebackCodes
        /// This method retrieves the chargeback codes from the chargeback cache document and returns it to
        /// it's caller
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <param name="chargebackFileFQ"></param>
        /// <param name="acctUserName"></param>
        private void GetChargebackCodes(string userName, string domainName, string chargebackFileFQ, ref string acctUserName)
        {
            // Each call rereads the file into m_doc and starts a fresh list, so results never mix
            // with an earlier load.
            XmlReader xmlR = XmlReader.Create(chargebackFileFQ);
            m_doc = new XPathDocument(xmlR);
            chargebackCodeList = new List<ChargebackCodeInfo>();
            chargebackCodeList.Clear();

            if (m_doc != null)
            {
                XPathNavigator xpNav = m_doc.CreateNavigator();
                acctUserName = GetAccountingUserName(xpNav, userName, domainName);

                // Find out how many chargeback codes that there are in the xml doc for this user...
                int codeCnt = 0;
                codeCnt = GetChargebackCodeCount(ref xpNav, userName, domainName);

                // Set the navigator to the first chargeback code...
                MoveToCode(ref xpNav, userName, domainName);
                // Codes are walked with MoveToNext from the first match, so the user's
                // ChargebackCode elements must be adjacent siblings with nothing else between
                // them. Otherwise later entries read the wrong element.
                for (int i = 0; i < codeCnt; i++)
                {
                    ChargebackCodeInfo chargebackCodeInfo = new ChargebackCodeInfo();
                    GetChargebackCodeInfo(ref xpNav, userName, domainName, i, ref chargebackCodeInfo);
                    chargebackCodeList.Add(chargebackCodeInfo);
                    xpNav.MoveToNext();
                }
            }

            xmlR.Close();
        }

        /// <summary>
        /// GetChargebackAccountInfo
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <param name="chargebackFileFQ"></param>
        private void GetChargebackAccountInfo(string userName, string domainName, string chargebackFileFQ)
        {
            // The fields fill chargebackAccountInfo in place. Entries at or beyond a smaller new
            // fieldCnt keep values from an earlier load. A MaxLength that is not an integer throws
            // FormatException, which LoadAccountDataIntoMemory catches, leaving the info partly
            // filled.
            XmlReader xmlR = XmlReader.Create(chargebackFileFQ);
            m_doc = new XPathDocument(xmlR);

            if (m_doc != null)
            {
                XPathNavigator xpNav = m_doc.CreateNavigator();

                // Find out how many chargeback fields there are in the xml doc for this user...
                int fieldCnt = GetChargebackFieldCount(ref xpNav, userName, domainName);
                chargebackAccountInfo.fieldCnt = fieldCnt;

                MoveToAccount(ref xpNav, userName, domainName);

                // Each helper gets a clone so its moves do not shift xpNav away from the account
                // element.
                GetAccountName(xpNav.CreateNavigator(), out chargebackAccountInfo.name);
                GetIsAdHoc(xpNav.CreateNavigator(), out chargebackAccountInfo.adHoc);
                GetChargebackSeparator(xpNav.CreateNavigator(), out chargebackAccountInfo.chargebackSeparator);

                // Set the navigator to the first chargeback field of the account...
                MoveToChargebackField(ref xpNav, userName, domainName);
                // More than 10 field definitions throws IndexOutOfRangeException, since
                // chargebackFieldList is preallocated with ten entries.
                for (int i = 0; i < fieldCnt; i++)
                {
                    XPathNavigator xPathAcct = xpNav.CreateNavigator();

                    xPathAcct.MoveToChild(nameTag, String.Empty);
                    xPathAcct.MoveToChild(XPathNodeType.All);
                    chargebackAccountInfo.chargebackFieldList[i].name = xPathAcct.Value;

                    xPathAcct = xpNav.CreateNavigator();
                    xPathAcct.MoveToChild(translatedNameTag, String.Empty);
                    xPathAcct.MoveToChild(XPathNodeType.All);
                    chargebackAccountInfo.chargebackFieldList[i].translatedName = xPathAcct.Value;

                    xPathAcct = xpNav.CreateNavigator();
                    xPathAcct.MoveToChild(maxLengthTag, String.Empty);
                    xPathAcct.MoveToChild(XPathNodeType.All);
                    chargebackAccountInfo.chargebackFieldList[i].maxLength = xPathAcct.ValueAsInt;

                    xPathAcct = xpNav.CreateNavigator();
                    xPathAcct.MoveToChild(regexTag, String.Empty);
                    xPathAcct.MoveToChild(XPathNodeType.All);
                    chargebackAccountInfo.chargebackFieldList[i].regEx = xPathAcct.Value;

                    xpNav.MoveToNext();
                }
            }

            xmlR.Close();
        }

        /// <summary>
        /// GetChargebackSeparator
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="separator"></param>
        private void GetChargebackSeparator(XPathNavigator xNav, out string separator)
        {
            // Falls back to "/" when the element is missing or has no text node.
            separator = DEFAULT_CHARGEBACK_SEPARATOR;
            if (xNav.MoveToChild(chargebackSeparatorTag, String.Empty))
            {
                if (xNav.MoveToChild(XPathNodeType.All))
                {
                    separator = xNav.Value;
                }
            }
        }

        /// <summary>
        /// GetIsAdHoc
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="isadhoc"></param>
        private void GetIsAdHoc(XPathNavigator xNav, out bool isadhoc)
        {
            // ValueAsBoolean accepts the xs:boolean forms "1", "0", "true" and "false". Any other
            // text throws FormatException.
            isadhoc = DEFAULT_IS_ADHOC;
            if (xNav.MoveToChild(adHocTag, String.Empty))
            {
                if (xNav.MoveToChild(XPathNodeType.All))
                {
                    isadhoc = xNav.ValueAsBoolean;
                }
            }
        }

        /// <summary>
        /// GetAccountName
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="accountName"></param>
        private void GetAccountName(XPathNavigator xNav, out string accountName)
        {
            accountName = "";
            if (xNav.MoveToChild(nameTag, String.Empty))
            {
                if (xNav.MoveToChild(XPathNodeType.All))
                {
                    accountName = xNav.Value;
                }
            }
        }


        /// <summary>
        /// GetChargebackCodeCount
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private int GetChargebackCodeCount(ref XPathNavigator xNav, string userName, string domainName)
        {
            // Users are matched by exact string equality on "domain/user". Example: domain DOMAIN
            // and user user1 give
            // /ChargebackCodeList/User[@Username="DOMAIN/user1"]/ChargebackCode. StartUser writes
            // the attribute in the same form, and the two must stay in step.
            String xPath = xPathSeparator +
                chargebackListTag +
                xPathSeparator +
                userTag +
                xPathBeginPredicateForAttribute +
                usernameAttribute +
                xPathAssignPredicate +
                domainName +
                "/" +
                userName +
                xPathEndPredicate;

            xPath += xPathSeparator + chargebackCodeTag;

            XPathNodeIterator xNi;
            xNi = xNav.Select(xPath);

            return xNi.Count;
        }

        /// <summary>
        /// GetChargebackFieldCount
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private int GetChargebackFieldCount(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                chargebackListTag +
                xPathSeparator +
                userTag +
                xPathBeginPredicateForAttribute +
                usernameAttribute +
                xPathAssignPredicate +
                domainName +
                "/" +
                userName +
                xPathEndPredicate;

            xPath += xPathSeparator + chargebackAccountTag + xPathSeparator + chargebackFieldTag;

            XPathNodeIterator xNi;
            xNi = xNav.Select(xPath);

            return xNi.Count;
        }

        /// <summary>
        /// GetChargebackCodeInfo
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <param name="chargeIndex"></param>
        /// <param name="codeInfo"></param>
        /// <returns></returns>
        private bool GetChargebackCodeInfo(ref XPathNavigator xNav, string userName, string domainName,
                                           int chargeIndex, ref ChargebackCodeInfo codeInfo)
        {
            bool contNeeded = true;

            // First, the number of chargeback code fields...
            XPathNavigator xNav1, xNav2;
            // The count comes from the user's ChargebackAccount field definitions, not from this
            // code element, so every code is expected to carry one value per account field.
            int codeFieldCnt = GetChargebackFieldCount(ref xNav, userName, domainName);
            codeInfo.codeFieldCnt = codeFieldCnt;

            // Next, the ChargebackCode description
            xNav1 = xNav.CreateNavigator();
            xNav1.MoveToChild(descriptionTag, String.Empty);
            xNav2 = xNav1.CreateNavigator();
            xNav2.MoveToChild(XPathNodeType.All);
            codeInfo.codeDescript = xNav2.Value;

            // Next, the actual ChargebackCode (variable fields)
            xNav1 = xNav1.CreateNavigator();
            xNav1.MoveToNext();
            xNav2 = xNav1.CreateNavigator();
            xNav2.MoveToChild(XPathNodeType.All);
            // Field values are read by position, not by tag. The sibling right after Description
            // is skipped, and the next codeFieldCnt siblings fill codeFieldList in order. Example:
            // Description, one element, then three ChargebackField elements gives
            // codeFieldList[0..2]. More than 10 fields throws IndexOutOfRangeException.
            for (int cfCnt = 0; cfCnt < codeFieldCnt; cfCnt++)
            {
                xNav1 = xNav1.CreateNavigator();
                xNav1.MoveToNext();

                xNav2 = xNav1.CreateNavigator();
                xNav2.MoveToChild(XPathNodeType.All);
                codeInfo.codeFieldList[cfCnt] = xNav2.Value;
            }


            // Next, the ChargebackPINs
            xNav1 = xNav.CreateNavigator();
            xNav1.MoveToChild(chargebackPINTag, String.Empty);
            xNav2 = xNav1.CreateNavigator();
            xNav2.MoveToChild(XPathNodeType.All);
            codeInfo.codePIN = xNav2.Value;
            

            // Finally, the ChargebackNames
            xNav1 = xNav.CreateNavigator();
            xNav1.MoveToChild(chargebackEntryNameTag, String.Empty);
            xNav2 = xNav1.CreateNavigator();
            xNav2.MoveToChild(XPathNodeType.All);
            codeInfo.codeName = xNav2.Value;

            return contNeeded;
        }

        /// <summary>
        /// MoveToCode
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        private void MoveToCode(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                            chargebackListTag +
                            xPathSeparator +
                            userTag +
                            xPathBeginPredicateForAttribute +
                            usernameAttribute +
                            xPathAssignPredicate +
                            domainName +
                            "/" +
                            userName +
                            xPathEndPredicate;
            xPath += xPathSeparator + chargebackCodeTag;

            XPathNodeIterator iter = xNav.Select(xPath);

            xNav = ValidateUniqueElementAndReturnCurrent(iter, chargebackCodeTag);
        }

        /// <summary>
        /// MoveToAccount
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        private void MoveToAccount(ref XPathNavigator xNav, string userName, string domainName)
        {
            string xPath = xPathSeparator +
                           chargebackListTag +
                           xPathSeparator +
                           userTag +
                           xPathBeginPredicateForAttribute +
                           usernameAttribute +
                           xPathAssignPredicate +
                           domainName +
                           "/" +
                           userName +
                           xPathEndPredicate;

            xPath += xPathSeparator + chargebackAccountTag;

            XPathNodeIterator iter = xNav.Select(xPath);

            xNav = ValidateUniqueElementAndReturnCurrent(iter, chargebackAccountTag);
        }

        /// <summary>
        /// MoveToCodeLastSelected
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private int MoveToCodeLastSelected(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                chargebackListTag +
                xPathSeparator +
                userTag +
                xPathBeginPredicateForAttribute +
                usernameAttribute +
                xPathAssignPredicate +
                domainName +
                "/" +
                userName +
                xPathEndPredicate;

            xPath += xPathSeparator + chargebackCodeLastTag;

            XPathNodeIterator xNi;
            xNi = xNav.Select(xPath);

            xNav = ValidateUniqueElementAndReturnCurrent(xNi, chargebackAccountTag);

            return xNi.Count;
        }

        /// <summary>
        /// MoveToChargebackField
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        private void MoveToChargebackField(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                            chargebackListTag +
                            xPathSeparator +
                            userTag +
                            xPathBeginPredicateForAttribute +
                            usernameAttribute +
                            xPathAssignPredicate +
                            domainName +
                            "/" +
                            userName +
                            xPathEndPredicate;

            xPath += xPathSeparator + chargebackAccountTag + xPathSeparator + chargebackFieldTag;

            XPathNodeIterator iter = xNav.Select(xPath);
            xNav = ValidateUniqueElementAndReturnCurrent(iter, chargebackFieldTag);
        }

        /// <summary>
        /// MoveToUser
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private int MoveToUser(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                            chargebackListTag +
                            xPathSeparator +
                            userTag +
                            xPathBeginPredicateForAttribute +
                            usernameAttribute +
                            xPathAssignPredicate +
                            domainName +
                            "/" +
                            userName +
                            xPathEndPredicate;

            XPathNodeIterator iter = xNav.Select(xPath);

            xNav = ValidateUniqueElementAndReturnCurrent(iter, userTag);

            // Returns how many User elements matched. The navigator is left on the first match.
            return iter.Count;
        }

        /// <summary>
        /// MoveToCodeList
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        private void MoveToCodeList(ref XPathNavigator xNav, string userName, string domainName)
        {
            String xPath = xPathSeparator +
                chargebackListTag;

            XPathNodeIterator iter = xNav.Select(xPath);

            // Don't worry if it's unique or not for this function - the desired outcome is to return all chargeback codes
            xNav = ValidateUniqueElementAndReturnCurrent(iter, userTag);
        }

        private XPathNavigator ValidateUniqueElementAndReturnCurrent(XPathNodeIterator iter, String elementTag)
        {
            //this MoveNext is here so that we could move to the first node without having to use a ref object
            iter.MoveNext();
            return iter.Current;
        }

        private void CheckElementIsUnique(XPathNodeIterator iter, String elementTag)
        {
            // Throws unless exactly one node matched.
            if (iter.Count != 1)
            {
                throw new ApplicationException("Zero or more than 1 " + elementTag + " element encountered!");
            }
        }

        /// <summary>
        /// GetAccountingUserName
        /// </summary>
        /// <param name="xNav"></param>
        /// <param name="userName"></param>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private string GetAccountingUserName(XPathNavigator xNav, string userName, string domainName)
        {
            string accountingUserName = String.Empty;
            string xPath = xPathSeparator +
                           chargebackListTag +
                           xPathSeparator +
                           userTag +
                           xPathBeginPredicateForAttribute +
                           usernameAttribute +
                           xPathAssignPredicate +
                           domainName +
                           "/" +
                           userName +
                           xPathEndPredicate;

            // The first matching User supplies the attribute. GetAttribute yields an empty string
            // when AccountingUserName is absent.
            XPathNodeIterator iter = xNav.Select(xPath);
            iter.MoveNext();
            xNav = iter.Current;
            accountingUserName = xNav.GetAttribute(AccountingUserNameAttribute, String.Empty);

            return accountingUserName;
        }

        #endregion
    }
}
